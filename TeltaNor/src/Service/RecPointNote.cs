using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    public class RecPointNote : RecBase<tblPointNoteModel>
            {
            /// <summary>
            /// m_oDBConnection, which every method below reads, comes from the base constructor,
            /// and all commands of this class are created from it.
            /// </summary>
            public RecPointNote(DBConnection oDbConnection) : base(oDbConnection) { }

            //Add
            public override bool AddItem(tblPointNoteModel item)
            {
                var nReturn = 0;

                var oDBConnection = m_oDBConnection;

                using (var oDbTrans = oDBConnection.BeginSafeTransaction())
                {
                    using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                    {
                        // Setting Transaction is required because Microsoft.Data.Sqlite will not
                        // execute a command on a connection that has a pending transaction unless
                        // the command is bound to it.
                        oSQLiteCommand.Transaction = oDbTrans.SafeTransaction;

                        oSQLiteCommand.CommandText = @"
                        INSERT INTO [PointNote]
                        ( 
                              gPK
                            , gRoute
                            , nType
                            , szNote
                        )
                        VALUES
                        (
                              $gPK
                            , $gRoute
                            , $nType
                            , $szNote
                        );
                        ";
    				    // Keys are stored as upper-case text, so
    				    // 3f2504e0-4f89-11d3-9a0c-0305e82c3301 becomes
    				    // 3F2504E0-4F89-11D3-9A0C-0305E82C3301. Every key lookup in this class
    				    // converts the same way, so the comparisons match.
    				    oSQLiteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                        oSQLiteCommand.Parameters.AddWithValue("$gRoute", item.gRoute.ToString().ToUpper());
                        // nType and szNote are bound unconverted; the provider maps the integer
                        // and the string to SQLite INTEGER and TEXT values.
                        oSQLiteCommand.Parameters.AddWithValue("$nType", item.nType);
                        oSQLiteCommand.Parameters.AddWithValue("$szNote", item.szNote);
	
                        nReturn = oSQLiteCommand.ExecuteNonQuery();
                        oDbTrans.Commit();
                    }
                }


                // One inserted row gives ExecuteNonQuery a result of 1, and hence true.
                return nReturn > 0;
            }

            //Update
            public override bool UpdateItem(tblPointNoteModel item)
            {
                var nReturn = 0;

                var oDBConnection = m_oDBConnection;

                using (var oDbTrans = oDBConnection.BeginSafeTransaction())
                {
                    using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                    {
                        oSQLiteCommand.Transaction = oDbTrans.SafeTransaction;

                        oSQLiteCommand.CommandText = @"
                        UPDATE [PointNote] SET
                              gRoute = $gRoute
                            , nType = $nType
                            , szNote = $szNote
                        WHERE gPK = $gPK
                        ";
    				    // All three data columns are overwritten from item, so a caller that only
    				    // wants to change the note must also pass the current gRoute and nType.
    				    oSQLiteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                        oSQLiteCommand.Parameters.AddWithValue("$gRoute", item.gRoute.ToString().ToUpper());
                        oSQLiteCommand.Parameters.AddWithValue("$nType", item.nType);
                        oSQLiteCommand.Parameters.AddWithValue("$szNote", item.szNote);
	
                        nReturn = oSQLiteCommand.ExecuteNonQuery();
                        oDbTrans.Commit();
                    }
                }


                // If no row has this gPK, nothing changes and the method returns false, after
                // committing the empty transaction.
                return nReturn > 0;
            }

            //Delete
            public override bool DeleteItem(tblPointNoteModel item)
            {
                var oDBConnection = m_oDBConnection;

                using (var oDbTrans = oDBConnection.BeginSafeTransaction())
                {
                    using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                    {
                        oSQLiteCommand.Transaction = oDbTrans.SafeTransaction;

                        oSQLiteCommand.CommandText = @"DELETE FROM [PointNote] WHERE gPK = $gPK;";
    				    oSQLiteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
    				
                        oSQLiteCommand.ExecuteNonQuery();
                        oDbTrans.Commit();
                    }
                }

                // The reported delete count is discarded, so true comes back even when no
                // PointNote row had the key.
                return true;
            }

            //Select
            public override tblPointNoteModel GetItem(Guid gPK)
            {
                var oDBConnection = m_oDBConnection;

                // Returned as is when no row matches, so callers get an unfilled object instead of
                // null.
                var oItem = new tblPointNoteModel();

                using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                {
                    oSQLiteCommand.CommandText = @"
                    SELECT
                          gPK
                        , gRoute
                        , nType
                        , szNote
                    FROM PointNote
                    WHERE gPK = $gPK
                    ";
			        oSQLiteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                    using (SqliteDataReader oReader = oSQLiteCommand.ExecuteReader())
                    {
                        if (oReader.Read())
                        {
                            oItem.gPK = oReader.GetGuid(0);
                            oItem.gRoute = oReader.GetGuid(1);
                            // nType is read with GetInt16, so the model receives it as a 16-bit
                            // value.
                            oItem.nType = oReader.GetInt16(2);
                            oItem.szNote = oReader.GetString(3);
                        }
                    }
                }

                return oItem;
            }

            //SelectList
            public override IEnumerable<tblPointNoteModel> GetItems(string strFilter = "", params object[] args)
            {
                var oDBConnection = m_oDBConnection;

                var oListItems = new List<tblPointNoteModel>();

                using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                {
                    // strFilter is spliced in after FROM PointNote, for example "WHERE nType = $0
                    // ORDER BY szNote". An empty filter lists every note.
                    oSQLiteCommand.CommandText = $@"
                    SELECT
                          gPK
                        , gRoute
                        , nType
                        , szNote
                    FROM PointNote {strFilter};";

                    // args are bound in order as $0, $1 and so on, and the filter text must use
                    // these names. Values are passed as given rather than converted to upper-case
                    // GUID strings.
                    for (int i = 0; i < args.Length; i++)
                    {
                        oSQLiteCommand.Parameters.AddWithValue($"${i}", args[i]);
                    }

                    using (SqliteDataReader oReader = oSQLiteCommand.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            var oItem = new tblPointNoteModel();

                            oItem.gPK = oReader.GetGuid(0);
                            oItem.gRoute = oReader.GetGuid(1);
                            oItem.nType = oReader.GetInt16(2);
                            oItem.szNote = oReader.GetString(3);

                            oListItems.Add(oItem);
                        }
                    }
                }

                return oListItems;
            }

            //Check
            public override bool FindItem(Guid gPK)
            {
                var oDBConnection = m_oDBConnection;

                bool bReturn = false;

                using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                {
                    oSQLiteCommand.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM PointNote
                    WHERE gPK = $gPK
                    ";
			        oSQLiteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                    using (SqliteDataReader oReader = oSQLiteCommand.ExecuteReader())
                    {
                        if (oReader.Read())
                        {
                            // The COUNT query returns exactly one row, so Read succeeds, and the
                            // result is true whenever a matching key exists.
                            bReturn = oReader.GetInt32(0) > 0;
                        }
                    }
                }

                return bReturn;
            }
        }
}

using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    public class RecPreDefNote : RecBase<tblPreDefNoteModel>
            {
            /// <summary>
            /// Hands the connection to the base class, where it becomes m_oDBConnection for all the
            /// queries here.
            /// </summary>
            public RecPreDefNote(DBConnection oDbConnection) : base(oDbConnection) { }

            //Add
            public override bool AddItem(tblPreDefNoteModel item)
            {
                var nReturn = 0;

                var oDBConnection = m_oDBConnection;

                // If ExecuteNonQuery throws, Commit is never reached and the transaction wrapper
                // is disposed uncommitted; a successful call commits before leaving the block.
                using (var oDbTrans = oDBConnection.BeginSafeTransaction())
                {
                    using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                    {
                        // Needed because Microsoft.Data.Sqlite rejects commands on a connection
                        // with a pending transaction unless they carry that transaction.
                        oSQLiteCommand.Transaction = oDbTrans.SafeTransaction;

                        oSQLiteCommand.CommandText = @"
                        INSERT INTO [PreDefNote]
                        ( 
                              gPK
                            , szID
                            , szNote
                        )
                        VALUES
                        (
                              $gPK
                            , $szID
                            , $szNote
                        );
                        ";
    				    // Upper-casing the key text keeps it equal, under SQLite's default
    				    // case-sensitive text comparison, to the strings that GetItem, FindItem,
    				    // UpdateItem and DeleteItem bind for their lookups.
    				    oSQLiteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                        // szID is stored unchanged; no uniqueness or case rule is applied to it
                        // here.
                        oSQLiteCommand.Parameters.AddWithValue("$szID", item.szID);
                        oSQLiteCommand.Parameters.AddWithValue("$szNote", item.szNote);
	
                        nReturn = oSQLiteCommand.ExecuteNonQuery();
                        oDbTrans.Commit();
                    }
                }


                // True when the insert affected one row.
                return nReturn > 0;
            }

            //Update
            public override bool UpdateItem(tblPreDefNoteModel item)
            {
                var nReturn = 0;

                var oDBConnection = m_oDBConnection;

                using (var oDbTrans = oDBConnection.BeginSafeTransaction())
                {
                    using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                    {
                        oSQLiteCommand.Transaction = oDbTrans.SafeTransaction;

                        oSQLiteCommand.CommandText = @"
                        UPDATE [PreDefNote] SET
                              szID = $szID
                            , szNote = $szNote
                        WHERE gPK = $gPK
                        ";
    				    // Both szID and szNote are replaced with item's values; gPK is used only
    				    // to find the row.
    				    oSQLiteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                        oSQLiteCommand.Parameters.AddWithValue("$szID", item.szID);
                        oSQLiteCommand.Parameters.AddWithValue("$szNote", item.szNote);
	
                        nReturn = oSQLiteCommand.ExecuteNonQuery();
                        oDbTrans.Commit();
                    }
                }


                // Zero changed rows, which happens when the key is not present, give false; the
                // transaction is committed either way.
                return nReturn > 0;
            }

            //Delete
            public override bool DeleteItem(tblPreDefNoteModel item)
            {
                var oDBConnection = m_oDBConnection;

                using (var oDbTrans = oDBConnection.BeginSafeTransaction())
                {
                    using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                    {
                        oSQLiteCommand.Transaction = oDbTrans.SafeTransaction;

                        oSQLiteCommand.CommandText = @"DELETE FROM [PreDefNote] WHERE gPK = $gPK;";
    				    oSQLiteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
    				
                        oSQLiteCommand.ExecuteNonQuery();
                        oDbTrans.Commit();
                    }
                }

                // Always true after a normal run, since the row count from ExecuteNonQuery is not
                // kept, so an absent key cannot be told apart from a deleted one.
                return true;
            }

            //Select
            public override tblPreDefNoteModel GetItem(Guid gPK)
            {
                var oDBConnection = m_oDBConnection;

                // Stays unfilled when no row matches and is still returned, never null.
                var oItem = new tblPreDefNoteModel();

                using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                {
                    oSQLiteCommand.CommandText = @"
                    SELECT
                          gPK
                        , szID
                        , szNote
                    FROM PreDefNote
                    WHERE gPK = $gPK
                    ";
			        oSQLiteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                    using (SqliteDataReader oReader = oSQLiteCommand.ExecuteReader())
                    {
                        if (oReader.Read())
                        {
                            oItem.gPK = oReader.GetGuid(0);
                            // szID and szNote are read as strings from ordinals 1 and 2, following
                            // the column order of the SELECT list.
                            oItem.szID = oReader.GetString(1);
                            oItem.szNote = oReader.GetString(2);
                        }
                    }
                }

                return oItem;
            }

            //SelectList
            public override IEnumerable<tblPreDefNoteModel> GetItems(string strFilter = "", params object[] args)
            {
                var oDBConnection = m_oDBConnection;

                var oListItems = new List<tblPreDefNoteModel>();

                using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                {
                    // strFilter follows the table name unchanged, for example "WHERE szID = $0"
                    // with args holding the ID. Leaving it empty returns the whole table.
                    oSQLiteCommand.CommandText = $@"
                    SELECT
                          gPK
                        , szID
                        , szNote
                    FROM PreDefNote {strFilter};";

                    // Parameter names are generated from the index, so the first argument is $0,
                    // the second $1, and so on.
                    for (int i = 0; i < args.Length; i++)
                    {
                        oSQLiteCommand.Parameters.AddWithValue($"${i}", args[i]);
                    }

                    using (SqliteDataReader oReader = oSQLiteCommand.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            var oItem = new tblPreDefNoteModel();

                            oItem.gPK = oReader.GetGuid(0);
                            oItem.szID = oReader.GetString(1);
                            oItem.szNote = oReader.GetString(2);

                            oListItems.Add(oItem);
                        }
                    }
                }

                // The list is fully built before it is returned, so the reader and command are
                // already disposed when the caller enumerates it.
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
                    FROM PreDefNote
                    WHERE gPK = $gPK
                    ";
			        oSQLiteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                    using (SqliteDataReader oReader = oSQLiteCommand.ExecuteReader())
                    {
                        if (oReader.Read())
                        {
                            // COUNT yields a single row, and a value of 1 or more means the key is
                            // present.
                            bReturn = oReader.GetInt32(0) > 0;
                        }
                    }
                }

                return bReturn;
            }
        }
}

/*
 * Stores PointFile rows in a SQLite table through the shared DBConnection, mapping each
 * tblPointFileModel to three GUID columns: the key gPK, gRoute and gPointFileData. AddItem,
 * UpdateItem and DeleteItem each open their own transaction, enlist one command in it and commit
 * as soon as the statement has run. GetItem, GetItems and FindItem read without a transaction.
 * Every GUID is written and matched as its upper-case hyphenated string, so rows written here and
 * lookups by key use the same text form.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    public class RecPointFile : RecBase<tblPointFileModel>
            {
            /// <summary>
            /// The base class keeps the connection as m_oDBConnection, which every method below
            /// reads; this class declares no state of its own.
            /// </summary>
            public RecPointFile(DBConnection oDbConnection) : base(oDbConnection) { }

            //Add
            public override bool AddItem(tblPointFileModel item)
            {
                var nReturn = 0;

                var oDBConnection = m_oDBConnection;

                // Commit is reached only if ExecuteNonQuery returns normally; if it throws, the
                // using block disposes the transaction wrapper without committing.
                using (var oDbTrans = oDBConnection.BeginSafeTransaction())
                {
                    using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                    {
                        // Microsoft.Data.Sqlite will not run a command on a connection with a
                        // pending transaction unless the command's Transaction is set, so this
                        // assignment is required.
                        oSQLiteCommand.Transaction = oDbTrans.SafeTransaction;

                        oSQLiteCommand.CommandText = @"
                        INSERT INTO [PointFile]
                        ( 
                              gPK
                            , gRoute
                            , gPointFileData
                        )
                        VALUES
                        (
                              $gPK
                            , $gRoute
                            , $gPointFileData
                        );
                        ";
    				    // Guid.ToString() gives the lower-case hyphenated form, and ToUpper turns
    				    // for example 3f2504e0-4f89-11d3-9a0c-0305e82c3301 into
    				    // 3F2504E0-4F89-11D3-9A0C-0305E82C3301. Under SQLite's default binary
    				    // collation text comparison is case-sensitive, so GetItem, FindItem,
    				    // UpdateItem and DeleteItem apply the same conversion in order to match.
    				    oSQLiteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                        oSQLiteCommand.Parameters.AddWithValue("$gRoute", item.gRoute.ToString().ToUpper());
                        oSQLiteCommand.Parameters.AddWithValue("$gPointFileData", item.gPointFileData.ToString().ToUpper());
	
                        nReturn = oSQLiteCommand.ExecuteNonQuery();
                        oDbTrans.Commit();
                    }
                }


                // ExecuteNonQuery reports the number of rows inserted, so a single-row insert
                // yields 1 and therefore true.
                return nReturn > 0;
            }

            //Update
            public override bool UpdateItem(tblPointFileModel item)
            {
                var nReturn = 0;

                var oDBConnection = m_oDBConnection;

                using (var oDbTrans = oDBConnection.BeginSafeTransaction())
                {
                    using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                    {
                        oSQLiteCommand.Transaction = oDbTrans.SafeTransaction;

                        oSQLiteCommand.CommandText = @"
                        UPDATE [PointFile] SET
                              gRoute = $gRoute
                            , gPointFileData = $gPointFileData
                        WHERE gPK = $gPK
                        ";
    				    oSQLiteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                        oSQLiteCommand.Parameters.AddWithValue("$gRoute", item.gRoute.ToString().ToUpper());
                        oSQLiteCommand.Parameters.AddWithValue("$gPointFileData", item.gPointFileData.ToString().ToUpper());
	
                        nReturn = oSQLiteCommand.ExecuteNonQuery();
                        oDbTrans.Commit();
                    }
                }


                // False when no row has this gPK, because 0 rows changed; the transaction is still
                // committed.
                return nReturn > 0;
            }

            //Delete
            public override bool DeleteItem(tblPointFileModel item)
            {
                var oDBConnection = m_oDBConnection;

                using (var oDbTrans = oDBConnection.BeginSafeTransaction())
                {
                    using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                    {
                        oSQLiteCommand.Transaction = oDbTrans.SafeTransaction;

                        oSQLiteCommand.CommandText = @"DELETE FROM [PointFile] WHERE gPK = $gPK;";
    				    oSQLiteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
    				
                        oSQLiteCommand.ExecuteNonQuery();
                        oDbTrans.Commit();
                    }
                }

                // True is returned whatever ExecuteNonQuery reported, including when no row had
                // this key; call FindItem first if the difference matters.
                return true;
            }

            //Select
            public override tblPointFileModel GetItem(Guid gPK)
            {
                var oDBConnection = m_oDBConnection;

                // Created before the query runs, so when no row matches, the caller receives this
                // unfilled instance rather than null.
                var oItem = new tblPointFileModel();

                using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                {
                    oSQLiteCommand.CommandText = @"
                    SELECT
                          gPK
                        , gRoute
                        , gPointFileData
                    FROM PointFile
                    WHERE gPK = $gPK
                    ";
			        oSQLiteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                    using (SqliteDataReader oReader = oSQLiteCommand.ExecuteReader())
                    {
                        // Only the first returned row is mapped; any further rows are ignored.
                        if (oReader.Read())
                        {
                            oItem.gPK = oReader.GetGuid(0);
                            oItem.gRoute = oReader.GetGuid(1);
                            oItem.gPointFileData = oReader.GetGuid(2);
                        }
                    }
                }

                return oItem;
            }

            //SelectList
            public override IEnumerable<tblPointFileModel> GetItems(string strFilter = "", params object[] args)
            {
                var oDBConnection = m_oDBConnection;

                var oListItems = new List<tblPointFileModel>();

                using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                {
                    // strFilter is appended verbatim after the table name, for example "WHERE
                    // gRoute = $0". With the default empty string, every row is returned.
                    oSQLiteCommand.CommandText = $@"
                    SELECT
                          gPK
                        , gRoute
                        , gPointFileData
                    FROM PointFile {strFilter};";

                    // Each argument is bound by position as $0, $1 and so on, so args[0] fills $0
                    // in strFilter. Values are bound exactly as passed, without the upper-case
                    // string conversion this class applies to keys.
                    for (int i = 0; i < args.Length; i++)
                    {
                        oSQLiteCommand.Parameters.AddWithValue($"${i}", args[i]);
                    }

                    using (SqliteDataReader oReader = oSQLiteCommand.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            var oItem = new tblPointFileModel();

                            oItem.gPK = oReader.GetGuid(0);
                            oItem.gRoute = oReader.GetGuid(1);
                            oItem.gPointFileData = oReader.GetGuid(2);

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
                    FROM PointFile
                    WHERE gPK = $gPK
                    ";
			        oSQLiteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                    using (SqliteDataReader oReader = oSQLiteCommand.ExecuteReader())
                    {
                        if (oReader.Read())
                        {
                            // COUNT always yields one row; any value above zero means the key
                            // exists.
                            bReturn = oReader.GetInt32(0) > 0;
                        }
                    }
                }

                return bReturn;
            }
        }
}

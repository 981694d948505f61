using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    public class RecReadingDataBool : RecBase<tblReadingDataBoolModel>
            {
            public RecReadingDataBool(DBConnection oDbConnection) : base(oDbConnection) { }

            //Add
            public override bool AddItem(tblReadingDataBoolModel item)
            {
                var nReturn = 0;

                var oDBConnection = m_oDBConnection;

                // The transaction is opened before the command so that the command can be attached
                // to it; Commit is reached only when ExecuteNonQuery returns without throwing.
                using (var oDbTrans = oDBConnection.BeginSafeTransaction())
                {
                    using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                    {
                        // Without this assignment, Microsoft.Data.Sqlite would refuse to execute
                        // the command while the connection's transaction is pending.
                        oSQLiteCommand.Transaction = oDbTrans.SafeTransaction;

                        oSQLiteCommand.CommandText = @"
                        INSERT INTO [ReadingDataBool]
                        ( 
                              gPK
                            , gReading
                            , gReadingParamBool
                            , bValue
                        )
                        VALUES
                        (
                              $gPK
                            , $gReading
                            , $gReadingParamBool
                            , $bValue
                        );
                        ";
    				    // Each GUID becomes its upper-case string form, so
    				    // 3f2504e0-4f89-11d3-9a0c-0305e82c3301 is stored as
    				    // 3F2504E0-4F89-11D3-9A0C-0305E82C3301. The lookups by gPK below convert
    				    // the same way, so the text matches under SQLite's default binary
    				    // comparison.
    				    oSQLiteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                        oSQLiteCommand.Parameters.AddWithValue("$gReading", item.gReading.ToString().ToUpper());
                        oSQLiteCommand.Parameters.AddWithValue("$gReadingParamBool", item.gReadingParamBool.ToString().ToUpper());
                        // bValue is passed as a bool, which the provider stores as the integer 1
                        // for true and 0 for false; GetBoolean turns it back into a bool.
                        oSQLiteCommand.Parameters.AddWithValue("$bValue", item.bValue);
	
                        nReturn = oSQLiteCommand.ExecuteNonQuery();
                        oDbTrans.Commit();
                    }
                }


                // A one-row insert makes ExecuteNonQuery return 1, so the method returns true.
                return nReturn > 0;
            }

            //Update
            public override bool UpdateItem(tblReadingDataBoolModel item)
            {
                var nReturn = 0;

                var oDBConnection = m_oDBConnection;

                using (var oDbTrans = oDBConnection.BeginSafeTransaction())
                {
                    using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                    {
                        oSQLiteCommand.Transaction = oDbTrans.SafeTransaction;

                        oSQLiteCommand.CommandText = @"
                        UPDATE [ReadingDataBool] SET
                              gReading = $gReading
                            , gReadingParamBool = $gReadingParamBool
                            , bValue = $bValue
                        WHERE gPK = $gPK
                        ";
    				    // gReading, gReadingParamBool and bValue are all rewritten from item; gPK
    				    // only identifies the row to change.
    				    oSQLiteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                        oSQLiteCommand.Parameters.AddWithValue("$gReading", item.gReading.ToString().ToUpper());
                        oSQLiteCommand.Parameters.AddWithValue("$gReadingParamBool", item.gReadingParamBool.ToString().ToUpper());
                        oSQLiteCommand.Parameters.AddWithValue("$bValue", item.bValue);
	
                        nReturn = oSQLiteCommand.ExecuteNonQuery();
                        oDbTrans.Commit();
                    }
                }


                // False if no row has this gPK, though the transaction still commits.
                return nReturn > 0;
            }

            //Delete
            public override bool DeleteItem(tblReadingDataBoolModel item)
            {
                var oDBConnection = m_oDBConnection;

                using (var oDbTrans = oDBConnection.BeginSafeTransaction())
                {
                    using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                    {
                        oSQLiteCommand.Transaction = oDbTrans.SafeTransaction;

                        oSQLiteCommand.CommandText = @"DELETE FROM [ReadingDataBool] WHERE gPK = $gPK;";
    				    oSQLiteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
    				
                        oSQLiteCommand.ExecuteNonQuery();
                        oDbTrans.Commit();
                    }
                }

                // Returns true after any run that does not throw, since the affected-row count is
                // ignored; the result does not show whether the row existed.
                return true;
            }

            //Select
            public override tblReadingDataBoolModel GetItem(Guid gPK)
            {
                var oDBConnection = m_oDBConnection;

                // Returned unfilled, not null, when the key is not found.
                var oItem = new tblReadingDataBoolModel();

                using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                {
                    oSQLiteCommand.CommandText = @"
                    SELECT
                          gPK
                        , gReading
                        , gReadingParamBool
                        , bValue
                    FROM ReadingDataBool
                    WHERE gPK = $gPK
                    ";
			        oSQLiteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                    using (SqliteDataReader oReader = oSQLiteCommand.ExecuteReader())
                    {
                        if (oReader.Read())
                        {
                            oItem.gPK = oReader.GetGuid(0);
                            oItem.gReading = oReader.GetGuid(1);
                            oItem.gReadingParamBool = oReader.GetGuid(2);
                            // GetBoolean treats any nonzero stored integer as true, so a stored
                            // value of 2 would also read as true.
                            oItem.bValue = oReader.GetBoolean(3);
                        }
                    }
                }

                return oItem;
            }

            //SelectList
            public override IEnumerable<tblReadingDataBoolModel> GetItems(string strFilter = "", params object[] args)
            {
                var oDBConnection = m_oDBConnection;

                var oListItems = new List<tblReadingDataBoolModel>();

                using (SqliteCommand oSQLiteCommand = oDBConnection.CreateCommand())
                {
                    // strFilter is inserted after the table name as written, for example "WHERE
                    // gReading = $0" to select rows with a given gReading. An empty filter returns
                    // all rows.
                    oSQLiteCommand.CommandText = $@"
                    SELECT
                          gPK
                        , gReading
                        , gReadingParamBool
                        , bValue
                    FROM ReadingDataBool {strFilter};";

                    // args[i] is bound as $i, so the filter must refer to $0, $1 and so on. A Guid
                    // argument is bound as given, not converted to the upper-case text form the
                    // key columns are written in, so pass such values as that string.
                    for (int i = 0; i < args.Length; i++)
                    {
                        oSQLiteCommand.Parameters.AddWithValue($"${i}", args[i]);
                    }

                    using (SqliteDataReader oReader = oSQLiteCommand.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            var oItem = new tblReadingDataBoolModel();

                            oItem.gPK = oReader.GetGuid(0);
                            oItem.gReading = oReader.GetGuid(1);
                            oItem.gReadingParamBool = oReader.GetGuid(2);
                            oItem.bValue = oReader.GetBoolean(3);

                            oListItems.Add(oItem);
                        }
                    }
                }

                // The list is complete when it is returned, so the reader is closed before the
                // caller iterates.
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
                    FROM ReadingDataBool
                    WHERE gPK = $gPK
                    ";
			        oSQLiteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                    using (SqliteDataReader oReader = oSQLiteCommand.ExecuteReader())
                    {
                        if (oReader.Read())
                        {
                            // COUNT returns one row even when nothing matches, giving 0 and false;
                            // any count above 0 gives true.
                            bReturn = oReader.GetInt32(0) > 0;
                        }
                    }
                }

                return bReturn;
            }
        }
}

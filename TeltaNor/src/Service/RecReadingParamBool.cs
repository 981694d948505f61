/*
 * Persists and reads rows of the ReadingParamBool table, where each row holds a description and
 * two alarm-status keys, one for the selected state and one for the unselected state. AddItem,
 * UpdateItem and DeleteItem each run a single command inside a transaction opened on the inherited
 * m_oDBConnection and commit it once the command has run. GetItem, GetItems and FindItem query
 * without a transaction and fill tblReadingParamBoolModel by column position. All GUID values,
 * both the primary key and the two alarm-status references, are written as upper-case strings, so
 * equality comparisons against them match the stored text.
 */
using System;
using System.Collections.Generic;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    public class RecReadingParamBool : RecBase<tblReadingParamBoolModel>
    {
        public RecReadingParamBool(DBConnection oDbConnection) : base(oDbConnection)
        {
        }

        /// <summary>
        /// Inserts the item as a new row and returns true when at least one row was added. It does
        /// not check first whether gPK already exists.
        /// </summary>
        public override bool AddItem(tblReadingParamBoolModel item)
        {
            int nResult = 0;
            var oDBConnection = m_oDBConnection;
            using (var oDBTransaction = oDBConnection.BeginSafeTransaction())
            {
                using (var oSqliteCommand = oDBConnection.CreateCommand())
                {
                    // The command must be attached to the transaction before execution. The insert
                    // is committed only at the Commit call below.
                    oSqliteCommand.Transaction = oDBTransaction.SafeTransaction;
                    oSqliteCommand.CommandText =
                        @"
                        INSERT INTO [ReadingParamBool]
                        (
                              gPK
                            , szDesc
                            , gAlarmStatusSelected
                            , gAlarmStatusUnselected
                        )
                        VALUES
                        (
                              $gPK
                            , $szDesc
                            , $gAlarmStatusSelected
                            , $gAlarmStatusUnselected
                        );
                        ";

                    oSqliteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$szDesc", item.szDesc);
                    // Both alarm-status keys are upper-cased like gPK, so a filter over these
                    // columns in GetItems must supply upper-case text to match.
                    oSqliteCommand.Parameters.AddWithValue("$gAlarmStatusSelected", item.gAlarmStatusSelected.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$gAlarmStatusUnselected", item.gAlarmStatusUnselected.ToString().ToUpper());
                    nResult = oSqliteCommand.ExecuteNonQuery();

                    // Commit runs only after ExecuteNonQuery returns normally. If the command
                    // throws, control leaves through the using blocks without reaching Commit.
                    oDBTransaction.Commit();
                }
            }

            // A return of false means the database reported zero inserted rows.
            return (nResult > 0);
        }

        /// <summary>
        /// Overwrites the description and both alarm-status keys of the row whose gPK matches. The
        /// primary key itself stays as it is.
        /// </summary>
        public override bool UpdateItem(tblReadingParamBoolModel item)
        {
            int nResult = 0;
            var oDBConnection = m_oDBConnection;
            using (var oDBTransaction = oDBConnection.BeginSafeTransaction())
            {
                using (var oSqliteCommand = oDBConnection.CreateCommand())
                {
                    oSqliteCommand.Transaction = oDBTransaction.SafeTransaction;
                    oSqliteCommand.CommandText =
                        @"
                        UPDATE [ReadingParamBool] SET
                              szDesc = $szDesc
                            , gAlarmStatusSelected = $gAlarmStatusSelected
                            , gAlarmStatusUnselected = $gAlarmStatusUnselected
                        WHERE gPK = $gPK
                        ";

                    oSqliteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$szDesc", item.szDesc);
                    oSqliteCommand.Parameters.AddWithValue("$gAlarmStatusSelected", item.gAlarmStatusSelected.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$gAlarmStatusUnselected", item.gAlarmStatusUnselected.ToString().ToUpper());
                    nResult = oSqliteCommand.ExecuteNonQuery();

                    oDBTransaction.Commit();
                }
            }

            // Returns false when gPK matches no row, since the UPDATE then affects 0 rows.
            return (nResult > 0);
        }

        /// <summary>
        /// Only item.gPK is used to select the row to delete.
        /// </summary>
        public override bool DeleteItem(tblReadingParamBoolModel item)
        {
            var oDBConnection = m_oDBConnection;
            using (var oDBTransaction = oDBConnection.BeginSafeTransaction())
            {
                using (var oSqliteCommand = oDBConnection.CreateCommand())
                {
                    oSqliteCommand.Transaction = oDBTransaction.SafeTransaction;

                    oSqliteCommand.CommandText = @"DELETE FROM [ReadingParamBool] WHERE gPK = $gPK;";

                    oSqliteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());

                    oSqliteCommand.ExecuteNonQuery();

                    oDBTransaction.Commit();
                }
            }

            // Always returns true, even when no row had this key, because the count from
            // ExecuteNonQuery is not used.
            return true;
        }

        /// <summary>
        /// When no row matches, the model is returned as freshly constructed, with nothing read
        /// from the database. Callers that must tell a missing row from an empty one use FindItem
        /// first.
        /// </summary>
        public override tblReadingParamBoolModel GetItem(Guid gPK)
        {
            var oDBConnection = m_oDBConnection;

            var oItem = new tblReadingParamBoolModel();

            using (var oSqliteCommand = oDBConnection.CreateCommand())
            {
                oSqliteCommand.CommandText = @"
                    SELECT
                          gPK
                        , szDesc
                        , gAlarmStatusSelected
                        , gAlarmStatusUnselected
                    FROM ReadingParamBool
                    WHERE gPK = $gPK
                    ";
                oSqliteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (var result = oSqliteCommand.ExecuteReader())
                {
                    // The key is compared by equality, so only the first row read, if any, is
                    // mapped.
                    if (result.Read())
                    {
                        // Column ordinals 0 to 3 follow the SELECT list, so the list and these
                        // indexes must change together.
                        oItem.gPK = result.GetGuid(0);
                        oItem.szDesc = result.GetString(1);
                        oItem.gAlarmStatusSelected = result.GetGuid(2);
                        oItem.gAlarmStatusUnselected = result.GetGuid(3);
                    }
                }
            }

            return oItem;
        }

        /// <summary>
        /// Returns every row when strFilter is empty, or the rows selected by the clause appended
        /// after the table name, for example "WHERE gAlarmStatusSelected = $0".
        /// </summary>
        public override IEnumerable<tblReadingParamBoolModel> GetItems(string strFilter = "", params object[] args)
        {
            var oDBConnection = m_oDBConnection;

            var oItems = new List<tblReadingParamBoolModel>();

            using (var oSqliteCommand = oDBConnection.CreateCommand())
            {
                oSqliteCommand.CommandText = $@"
                    SELECT
                          gPK
                        , szDesc
                        , gAlarmStatusSelected
                        , gAlarmStatusUnselected
                    FROM ReadingParamBool {strFilter};";

                for (int ii = 0; ii < args.Length; ii++)
                {
                    // Positional args become $0, $1 and so on, in array order. They are bound
                    // exactly as passed, without the upper-case string conversion used for keys
                    // elsewhere.
                    oSqliteCommand.Parameters.AddWithValue($"${ii}", args[ii]);
                }

                using (var result = oSqliteCommand.ExecuteReader())
                {
                    // Each row read produces its own new model, so the list holds one distinct
                    // object per row.
                    while (result.Read())
                    {
                        var oItem = new tblReadingParamBoolModel();

                        oItem.gPK = result.GetGuid(0);
                        oItem.szDesc = result.GetString(1);
                        oItem.gAlarmStatusSelected = result.GetGuid(2);
                        oItem.gAlarmStatusUnselected = result.GetGuid(3);

                        oItems.Add(oItem);
                    }
                }
            }

            return oItems;
        }

        /// <summary>
        /// Reports whether a row with the given key exists, without loading it.
        /// </summary>
        public override bool FindItem(Guid gPK)
        {
            var oDBConnection = m_oDBConnection;
            bool bResult = false;

            using (var oSqliteCommand = oDBConnection.CreateCommand())
            {
                oSqliteCommand.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM ReadingParamBool
                    WHERE gPK = $gPK
                    ";
                oSqliteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (var result = oSqliteCommand.ExecuteReader())
                {
                    if (result.Read())
                    {
                        // COUNT always yields one row, so Read succeeds and the value is 0 when no
                        // key matches.
                        bResult = result.GetInt32(0) > 0;
                    }
                }
            }

            return bResult;
        }
    }
}

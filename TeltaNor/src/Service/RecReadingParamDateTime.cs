/*
 * Keeps rows of the ReadingParamDateTime table, which carry a description, a bDateOnly flag and
 * optional lower and upper date-time limits. Writes run one command each inside a transaction
 * opened on the inherited m_oDBConnection and then commit, while reads query without a transaction
 * and map columns by position onto tblReadingParamDateTimeModel. The bDateOnly flag decides the
 * time handling on both paths. When it is false, limits are converted to UTC before storing and
 * back to local time after reading. When it is true, they are stored and returned unconverted. A
 * null limit goes through Utility.AddNullableParameter on the way in and comes back as null
 * through the IsDBNull check.
 */
using System;
using System.Collections.Generic;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    public class RecReadingParamDateTime : RecBase<tblReadingParamDateTimeModel>
    {
        public RecReadingParamDateTime(DBConnection oDbConnection) : base(oDbConnection)
        {
        }

        /// <summary>
        /// Inserts one row and returns true when the database reports at least one row written. A
        /// repeated gPK is not checked here.
        /// </summary>
        public override bool AddItem(tblReadingParamDateTimeModel item)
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
                        INSERT INTO [ReadingParamDateTime]
                        (
                              gPK
                            , szDesc
                            , bDateOnly
                            , dtMin
                            , dtMax
                        )
                        VALUES
                        (
                              $gPK
                            , $szDesc
                            , $bDateOnly
                            , $dtMin
                            , $dtMax
                        );
                        ";

                    oSqliteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$szDesc", item.szDesc);
                    // bDateOnly is bound as stored, and the reads rely on it to choose whether to
                    // convert the two limits back to local time.
                    oSqliteCommand.Parameters.AddWithValue("$bDateOnly", item.bDateOnly);
                    // Example: with bDateOnly false, on a machine at UTC+2, a local 14:00 is
                    // stored as 12:00 UTC. With bDateOnly true, it is stored unchanged as 14:00.
                    // ToUniversalTime treats an Unspecified-kind value as local time.
                    Utility.AddNullableParameter(oSqliteCommand, "$dtMin", item.dtMin.HasValue ? (item.bDateOnly ? item.dtMin.Value : item.dtMin.Value.ToUniversalTime()) : (DateTime?)null);
                    Utility.AddNullableParameter(oSqliteCommand, "$dtMax", item.dtMax.HasValue ? (item.bDateOnly ? item.dtMax.Value : item.dtMax.Value.ToUniversalTime()) : (DateTime?)null);
                    // The affected-row count becomes the return value.
                    nResult = oSqliteCommand.ExecuteNonQuery();

                    // Commit runs only if the insert did not throw. Otherwise the using blocks
                    // exit without committing.
                    oDBTransaction.Commit();
                }
            }

            return (nResult > 0);
        }

        /// <summary>
        /// Rewrites all non-key columns, including both limits, of the row whose gPK matches. A
        /// limit that is null on the item is written through the null branch, replacing any stored
        /// value.
        /// </summary>
        public override bool UpdateItem(tblReadingParamDateTimeModel item)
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
                        UPDATE [ReadingParamDateTime] SET
                              szDesc = $szDesc
                            , bDateOnly = $bDateOnly
                            , dtMin = $dtMin
                            , dtMax = $dtMax
                        WHERE gPK = $gPK
                        ";

                    oSqliteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$szDesc", item.szDesc);
                    oSqliteCommand.Parameters.AddWithValue("$bDateOnly", item.bDateOnly);
                    // The UTC conversion must match AddItem's, so that GetItem converts both kinds
                    // of row back the same way.
                    Utility.AddNullableParameter(oSqliteCommand, "$dtMin", item.dtMin.HasValue ? (item.bDateOnly ? item.dtMin.Value : item.dtMin.Value.ToUniversalTime()) : (DateTime?)null);
                    Utility.AddNullableParameter(oSqliteCommand, "$dtMax", item.dtMax.HasValue ? (item.bDateOnly ? item.dtMax.Value : item.dtMax.Value.ToUniversalTime()) : (DateTime?)null);
                    nResult = oSqliteCommand.ExecuteNonQuery();

                    oDBTransaction.Commit();
                }
            }

            // Returns false when no row carries the item's gPK.
            return (nResult > 0);
        }

        /// <summary>
        /// Deletes by gPK alone. The rest of item is ignored.
        /// </summary>
        public override bool DeleteItem(tblReadingParamDateTimeModel item)
        {
            var oDBConnection = m_oDBConnection;
            using (var oDBTransaction = oDBConnection.BeginSafeTransaction())
            {
                using (var oSqliteCommand = oDBConnection.CreateCommand())
                {
                    oSqliteCommand.Transaction = oDBTransaction.SafeTransaction;

                    oSqliteCommand.CommandText = @"DELETE FROM [ReadingParamDateTime] WHERE gPK = $gPK;";

                    oSqliteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());

                    oSqliteCommand.ExecuteNonQuery();

                    oDBTransaction.Commit();
                }
            }

            // Returns true even if nothing was deleted, since the affected-row count is not
            // checked.
            return true;
        }

        /// <summary>
        /// Returns an unpopulated new model when no row has this key. Use FindItem to tell a
        /// missing row from one that matches.
        /// </summary>
        public override tblReadingParamDateTimeModel GetItem(Guid gPK)
        {
            var oDBConnection = m_oDBConnection;

            var oItem = new tblReadingParamDateTimeModel();

            using (var oSqliteCommand = oDBConnection.CreateCommand())
            {
                oSqliteCommand.CommandText = @"
                    SELECT
                          gPK
                        , szDesc
                        , bDateOnly
                        , dtMin
                        , dtMax
                    FROM ReadingParamDateTime
                    WHERE gPK = $gPK
                    ";
                oSqliteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (var result = oSqliteCommand.ExecuteReader())
                {
                    if (result.Read())
                    {
                        // The ordinals 0 to 4 must follow the SELECT column order.
                        oItem.gPK = result.GetGuid(0);
                        oItem.szDesc = result.GetString(1);
                        // bDateOnly is read before the limits because their conversion depends on
                        // it.
                        oItem.bDateOnly = result.GetBoolean(2);
                        // ToLocalTime treats an Unspecified-kind value as UTC. So, on a machine at
                        // UTC+2, a stored 12:00 becomes 14:00 local, reversing AddItem's
                        // conversion. Date-only values are returned as read.
                        oItem.dtMin = result.IsDBNull(3) ? (DateTime?)null : (oItem.bDateOnly ? result.GetDateTime(3) : result.GetDateTime(3).ToLocalTime());
                        oItem.dtMax = result.IsDBNull(4) ? (DateTime?)null : (oItem.bDateOnly ? result.GetDateTime(4) : result.GetDateTime(4).ToLocalTime());
                    }
                }
            }

            return oItem;
        }

        /// <summary>
        /// Lists every row when strFilter is empty, or the rows chosen by the clause appended after
        /// the table name, such as "WHERE bDateOnly = $0".
        /// </summary>
        public override IEnumerable<tblReadingParamDateTimeModel> GetItems(string strFilter = "", params object[] args)
        {
            var oDBConnection = m_oDBConnection;

            var oItems = new List<tblReadingParamDateTimeModel>();

            using (var oSqliteCommand = oDBConnection.CreateCommand())
            {
                oSqliteCommand.CommandText = $@"
                    SELECT
                          gPK
                        , szDesc
                        , bDateOnly
                        , dtMin
                        , dtMax
                    FROM ReadingParamDateTime {strFilter};";

                for (int ii = 0; ii < args.Length; ii++)
                {
                    // Args are bound positionally as $0, $1 and so on, exactly as passed. A
                    // DateTime arg is therefore not converted to UTC, unlike the limits written by
                    // AddItem.
                    oSqliteCommand.Parameters.AddWithValue($"${ii}", args[ii]);
                }

                using (var result = oSqliteCommand.ExecuteReader())
                {
                    while (result.Read())
                    {
                        var oItem = new tblReadingParamDateTimeModel();

                        oItem.gPK = result.GetGuid(0);
                        oItem.szDesc = result.GetString(1);
                        oItem.bDateOnly = result.GetBoolean(2);
                        // The same null check and time conversion as in GetItem, so both read
                        // paths return equal values for the same row.
                        oItem.dtMin = result.IsDBNull(3) ? (DateTime?)null : (oItem.bDateOnly ? result.GetDateTime(3) : result.GetDateTime(3).ToLocalTime());
                        oItem.dtMax = result.IsDBNull(4) ? (DateTime?)null : (oItem.bDateOnly ? result.GetDateTime(4) : result.GetDateTime(4).ToLocalTime());

                        oItems.Add(oItem);
                    }
                }
            }

            return oItems;
        }

        /// <summary>
        /// Tests only whether the key exists, without loading the row.
        /// </summary>
        public override bool FindItem(Guid gPK)
        {
            var oDBConnection = m_oDBConnection;
            bool bResult = false;

            using (var oSqliteCommand = oDBConnection.CreateCommand())
            {
                oSqliteCommand.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM ReadingParamDateTime
                    WHERE gPK = $gPK
                    ";
                oSqliteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (var result = oSqliteCommand.ExecuteReader())
                {
                    if (result.Read())
                    {
                        // COUNT always produces one row, so 0 means no row had the key.
                        bResult = result.GetInt32(0) > 0;
                    }
                }
            }

            return bResult;
        }
    }
}

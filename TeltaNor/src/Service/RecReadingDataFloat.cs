/*
 * Stores and reads float readings in the ReadingDataFloat table; each row links to a reading, a
 * float parameter and an alarm status by Guid. Writes open a transaction on the shared base-class
 * connection, bind one statement, execute it and commit. Reads run a plain command and copy
 * columns into new model objects by position. All Guid values are written and compared as
 * uppercase text, which keeps inserts, updates, deletes and lookups on the same key form.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    public class RecReadingDataFloat
    : RecBase<tblReadingDataFloatModel>
    {
        public RecReadingDataFloat(DBConnection oDbConnection) : base(oDbConnection) { }

        /// <summary>
        /// Inserts one row and returns true when at least one row was affected. If the statement
        /// throws, Commit is skipped and the exception propagates to the caller.
        /// </summary>
        public override bool AddItem(tblReadingDataFloatModel item)
        {
            int nReturn = 0;
            DBConnection oDbConn = m_oDBConnection;

            using (DBTransaction oDbTrans = oDbConn.BeginSafeTransaction())
            {
                using (SqliteCommand oCmd = oDbConn.CreateCommand())
                {
                    // Microsoft.Data.Sqlite requires the command to be enlisted in the open
                    // transaction before it will execute while that transaction is active.
                    oCmd.Transaction = oDbTrans.SafeTransaction;

                    oCmd.CommandText = @"
                        INSERT INTO [ReadingDataFloat]
                        (
                              gPK
                            , gReading
                            , gReadingParamFloat
                            , fValue
                            , gAlarmStatus
                        )
                        VALUES
                        (
                              $gPK
                            , $gReading
                            , $gReadingParamFloat
                            , $fValue
                            , $gAlarmStatus
                        );
                        ";

                    oCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$gReading", item.gReading.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$gReadingParamFloat", item.gReadingParamFloat.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$fValue", item.fValue);
                    // gAlarmStatus is stored as uppercase text like the keys, so any GetItems
                    // filter on it needs an argument in the same form.
                    oCmd.Parameters.AddWithValue("$gAlarmStatus", item.gAlarmStatus.ToString().ToUpper());

                    nReturn = oCmd.ExecuteNonQuery();
                    // Reached only when ExecuteNonQuery did not throw.
                    oDbTrans.Commit();
                }
            }

            return nReturn > 0;
        }

        /// <summary>
        /// Overwrites all non-key columns of the row with item.gPK. It returns false when no row
        /// has that key, since zero rows are then affected.
        /// </summary>
        public override bool UpdateItem(tblReadingDataFloatModel item)
        {
            int nReturn = 0;
            DBConnection oDbConn = m_oDBConnection;

            using (DBTransaction oDbTrans = oDbConn.BeginSafeTransaction())
            {
                using (SqliteCommand oCmd = oDbConn.CreateCommand())
                {
                    oCmd.Transaction = oDbTrans.SafeTransaction;

                    oCmd.CommandText = @"
                        UPDATE [ReadingDataFloat] SET
                              gReading = $gReading
                            , gReadingParamFloat = $gReadingParamFloat
                            , fValue = $fValue
                            , gAlarmStatus = $gAlarmStatus
                        WHERE gPK = $gPK
                        ";

                    oCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$gReading", item.gReading.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$gReadingParamFloat", item.gReadingParamFloat.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$fValue", item.fValue);
                    // Binds parameters identically to AddItem, so an updated row reads back in the
                    // same shape as an inserted one.
                    oCmd.Parameters.AddWithValue("$gAlarmStatus", item.gAlarmStatus.ToString().ToUpper());

                    nReturn = oCmd.ExecuteNonQuery();
                    oDbTrans.Commit();
                }
            }

            return nReturn > 0;
        }

        /// <summary>
        /// Returns true whenever the delete runs without throwing, even if no row matched the key.
        /// </summary>
        public override bool DeleteItem(tblReadingDataFloatModel item)
        {
            DBConnection oDbConn = m_oDBConnection;

            using (DBTransaction oDbTrans = oDbConn.BeginSafeTransaction())
            {
                using (SqliteCommand oCmd = oDbConn.CreateCommand())
                {
                    oCmd.Transaction = oDbTrans.SafeTransaction;

                    oCmd.CommandText = "DELETE FROM [ReadingDataFloat] WHERE gPK = $gPK;";
                    oCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oCmd.ExecuteNonQuery();
                    oDbTrans.Commit();
                }
            }

            return true;
        }

        /// <summary>
        /// Returns a new model with constructor defaults when the key is absent, never null. Use
        /// FindItem to tell a miss from a hit.
        /// </summary>
        public override tblReadingDataFloatModel GetItem(Guid gPK)
        {
            DBConnection oDbConn = m_oDBConnection;
            tblReadingDataFloatModel oItem = new tblReadingDataFloatModel();

            using (SqliteCommand oCmd = oDbConn.CreateCommand())
            {
                oCmd.CommandText = @"
                    SELECT
                          gPK
                        , gReading
                        , gReadingParamFloat
                        , fValue
                        , gAlarmStatus
                    FROM ReadingDataFloat
                    WHERE gPK = $gPK
                    ";
                oCmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (SqliteDataReader oReader = oCmd.ExecuteReader())
                {
                    if (oReader.Read())
                    {
                        oItem.gPK = oReader.GetGuid(0);
                        oItem.gReading = oReader.GetGuid(1);
                        oItem.gReadingParamFloat = oReader.GetGuid(2);
                        // Reads go by ordinal and follow the SELECT list: 0 gPK, 1 gReading, 2
                        // gReadingParamFloat, 3 fValue, 4 gAlarmStatus. Reordering the SELECT
                        // means renumbering these reads.
                        oItem.fValue = oReader.GetFloat(3);
                        oItem.gAlarmStatus = oReader.GetGuid(4);
                    }
                }
            }
            return oItem;
        }

        /// <summary>
        /// Appends strFilter after the table name and binds args as $0, $1 and so on. For example,
        /// "WHERE gAlarmStatus = $0 ORDER BY fValue" with one argument returns the matching rows
        /// sorted by value. An empty filter returns all rows, and no match yields an empty list.
        /// </summary>
        public override IEnumerable<tblReadingDataFloatModel> GetItems(string strFilter = "", params object[] args)
        {
            DBConnection oDbConn = m_oDBConnection;
            List<tblReadingDataFloatModel> lstItems = new List<tblReadingDataFloatModel>();

            using (SqliteCommand oCmd = oDbConn.CreateCommand())
            {
                oCmd.CommandText = string.Format(@"
                    SELECT
                          gPK
                        , gReading
                        , gReadingParamFloat
                        , fValue
                        , gAlarmStatus
                    FROM ReadingDataFloat {0};",
                strFilter);


                for (int i = 0; i < args.Length; ++i)
                {
                    // Parameter names come from position only, so the filter text must use $0 for
                    // args[0], $1 for args[1], and so on.
                    oCmd.Parameters.AddWithValue(string.Format("${0}", i), args[i]);
                }

                using (SqliteDataReader oReader = oCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        tblReadingDataFloatModel oItem = new tblReadingDataFloatModel();
                        oItem.gPK = oReader.GetGuid(0);
                        oItem.gReading = oReader.GetGuid(1);
                        oItem.gReadingParamFloat = oReader.GetGuid(2);
                        // Uses the same ordinal mapping as GetItem, with a fresh model for each
                        // row so list entries share no state.
                        oItem.fValue = oReader.GetFloat(3);
                        oItem.gAlarmStatus = oReader.GetGuid(4);
                        lstItems.Add(oItem);
                    }
                }
            }
            return lstItems;
        }

        /// <summary>
        /// Reports whether a row with the key exists. COUNT without GROUP BY always produces
        /// exactly one row, so the answer depends only on whether that count is above zero.
        /// </summary>
        public override bool FindItem(Guid gPK)
        {
            DBConnection oDbConn = m_oDBConnection;

            bool blnReturn = false;

            using (SqliteCommand oCmd = oDbConn.CreateCommand())
            {
                oCmd.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM ReadingDataFloat
                    WHERE gPK = $gPK
                    ";
                oCmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (SqliteDataReader oReader = oCmd.ExecuteReader())
                {
                    if (oReader.Read())
                    {
                        blnReturn = oReader.GetInt32(0) > 0;
                    }
                }
            }

            return blnReturn;
        }
    }
}

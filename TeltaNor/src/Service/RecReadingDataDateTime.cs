/*
 * Persists date-time readings in the ReadingDataDateTime table of a SQLite database, using the
 * connection passed to the base class. Each write opens a transaction on that shared connection,
 * binds one parameterised statement, executes it and commits. The reads run plain commands and
 * copy each row into a new model object. Keys and references are written and looked up as
 * uppercase Guid text, so the stored form and every WHERE comparison agree. The bDateOnly flag
 * decides whether dtValue is shifted to UTC on the way in and back to local time on the way out.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    public class RecReadingDataDateTime
    : RecBase<tblReadingDataDateTimeModel>
    {
        public RecReadingDataDateTime(DBConnection oDbConnection) : base(oDbConnection) { }

        /// <summary>
        /// Inserts one row and returns true when SQLite reports at least one affected row. If
        /// ExecuteNonQuery throws, Commit is skipped and the exception leaves the method.
        /// </summary>
        public override bool AddItem(tblReadingDataDateTimeModel item)
        {
            int nReturn = 0;
            DBConnection oDbConn = m_oDBConnection;

            using (DBTransaction oDbTrans = oDbConn.BeginSafeTransaction())
            {
                using (SqliteCommand oCmd = oDbConn.CreateCommand())
                {
                    // Microsoft.Data.Sqlite will not run a command on a connection with an open
                    // transaction unless the command is enlisted in that transaction, so this
                    // assignment must come before execution.
                    oCmd.Transaction = oDbTrans.SafeTransaction;

                    oCmd.CommandText = @"
                        INSERT INTO [ReadingDataDateTime]
                        (
                              gPK
                            , gReading
                            , gReadingParamDateTime
                            , bDateOnly
                            , dtValue
                            , datValue
                        )
                        VALUES
                        (
                              $gPK
                            , $gReading
                            , $gReadingParamDateTime
                            , $bDateOnly
                            , $dtValue
                            , $datValue
                        );
                        ";

                    // Guids are bound as uppercase text. GetItem, FindItem, UpdateItem and
                    // DeleteItem bind keys the same way, so stored keys and lookups use one text
                    // form.
                    oCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$gReading", item.gReading.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$gReadingParamDateTime", item.gReadingParamDateTime.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$bDateOnly", item.bDateOnly);
                    // Timestamps are stored in UTC, but date-only values are stored as given,
                    // because converting them could move the calendar day. For example, 00:30
                    // local at UTC+2 becomes 22:30 of the previous day. A dtValue with no value is
                    // passed on as null.
                    Utility.AddNullableParameter(oCmd, "$dtValue", item.dtValue.HasValue ? (item.bDateOnly ? item.dtValue.Value : item.dtValue.Value.ToUniversalTime()) : (DateTime?)null);
                    // datValue is bound unchanged whichever way bDateOnly is set, and as null when
                    // it has no value.
                    Utility.AddNullableParameter(oCmd, "$datValue", item.datValue.HasValue ? (item.bDateOnly ? item.datValue.Value : item.datValue.Value) : (DateTime?)null);

                    nReturn = oCmd.ExecuteNonQuery();
                    // Reached only when ExecuteNonQuery returned without throwing.
                    oDbTrans.Commit();
                }
            }

            return nReturn > 0;
        }

        /// <summary>
        /// Rewrites every non-key column of the row whose gPK matches item.gPK. It returns false
        /// when no row has that key, because zero rows are then affected.
        /// </summary>
        public override bool UpdateItem(tblReadingDataDateTimeModel item)
        {
            int nReturn = 0;
            DBConnection oDbConn = m_oDBConnection;

            using (DBTransaction oDbTrans = oDbConn.BeginSafeTransaction())
            {
                using (SqliteCommand oCmd = oDbConn.CreateCommand())
                {
                    oCmd.Transaction = oDbTrans.SafeTransaction;

                    oCmd.CommandText = @"
                        UPDATE [ReadingDataDateTime] SET
                              gReading = $gReading
                            , gReadingParamDateTime = $gReadingParamDateTime
                            , bDateOnly = $bDateOnly
                            , dtValue = $dtValue
                            , datValue = $datValue
                        WHERE gPK = $gPK
                        ";

                    oCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$gReading", item.gReading.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$gReadingParamDateTime", item.gReadingParamDateTime.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$bDateOnly", item.bDateOnly);
                    // Uses the same conversion as AddItem, so an updated timestamp reads back
                    // through GetItem the same way an inserted one does.
                    Utility.AddNullableParameter(oCmd, "$dtValue", item.dtValue.HasValue ? (item.bDateOnly ? item.dtValue.Value : item.dtValue.Value.ToUniversalTime()) : (DateTime?)null);
                    Utility.AddNullableParameter(oCmd, "$datValue", item.datValue.HasValue ? (item.bDateOnly ? item.datValue.Value : item.datValue.Value) : (DateTime?)null);

                    nReturn = oCmd.ExecuteNonQuery();
                    oDbTrans.Commit();
                }
            }

            return nReturn > 0;
        }

        /// <summary>
        /// Deletes by key and returns true whenever the statement completes, whether or not a row
        /// matched. A caller that needs to know the row existed can call FindItem first.
        /// </summary>
        public override bool DeleteItem(tblReadingDataDateTimeModel item)
        {
            DBConnection oDbConn = m_oDBConnection;

            using (DBTransaction oDbTrans = oDbConn.BeginSafeTransaction())
            {
                using (SqliteCommand oCmd = oDbConn.CreateCommand())
                {
                    oCmd.Transaction = oDbTrans.SafeTransaction;

                    oCmd.CommandText = "DELETE FROM [ReadingDataDateTime] WHERE gPK = $gPK;";
                    oCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oCmd.ExecuteNonQuery();
                    oDbTrans.Commit();
                }
            }

            return true;
        }

        /// <summary>
        /// Looks up one row by key. When nothing matches, the method returns the freshly
        /// constructed model with its constructor defaults rather than null. Callers must use
        /// FindItem, or check the fields, to tell a miss from a hit.
        /// </summary>
        public override tblReadingDataDateTimeModel GetItem(Guid gPK)
        {
            DBConnection oDbConn = m_oDBConnection;
            tblReadingDataDateTimeModel oItem = new tblReadingDataDateTimeModel();

            using (SqliteCommand oCmd = oDbConn.CreateCommand())
            {
                oCmd.CommandText = @"
                    SELECT
                          gPK
                        , gReading
                        , gReadingParamDateTime
                        , bDateOnly
                        , dtValue
                        , datValue
                    FROM ReadingDataDateTime
                    WHERE gPK = $gPK
                    ";
                oCmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (SqliteDataReader oReader = oCmd.ExecuteReader())
                {
                    // Only the first returned row is mapped.
                    if (oReader.Read())
                    {
                        oItem.gPK = oReader.GetGuid(0);
                        oItem.gReading = oReader.GetGuid(1);
                        oItem.gReadingParamDateTime = oReader.GetGuid(2);
                        oItem.bDateOnly = oReader.GetBoolean(3);
                        if (!oReader.IsDBNull(4))
                        {
                            // Reverses the write-side conversion: a stored UTC timestamp becomes
                            // local time, while a date-only value comes back as stored. The NULL
                            // check above leaves the nullable field unset when the column is
                            // empty.
                            oItem.dtValue = oItem.bDateOnly ? oReader.GetDateTime(4) : oReader.GetDateTime(4).ToLocalTime();
                        }
                        if (!oReader.IsDBNull(5))
                        {
                            // datValue is read back unchanged in both cases, matching how it was
                            // written.
                            oItem.datValue = oItem.bDateOnly ? oReader.GetDateTime(5) : oReader.GetDateTime(5);
                        }
                    }
                }
            }
            return oItem;
        }

        /// <summary>
        /// Returns every row that matches an optional SQL tail. strFilter is inserted verbatim
        /// after the table name, and each args[i] is bound as $i. For example, the filter "WHERE
        /// gReading = $0" with args[0] set to a reading's uppercase Guid text returns that
        /// reading's rows. An empty filter returns the whole table, and no match gives an empty
        /// list.
        /// </summary>
        public override IEnumerable<tblReadingDataDateTimeModel> GetItems(string strFilter = "", params object[] args)
        {
            DBConnection oDbConn = m_oDBConnection;
            List<tblReadingDataDateTimeModel> lstItems = new List<tblReadingDataDateTimeModel>();

            using (SqliteCommand oCmd = oDbConn.CreateCommand())
            {
                oCmd.CommandText = string.Format(@"
                    SELECT
                          gPK
                        , gReading
                        , gReadingParamDateTime
                        , bDateOnly
                        , dtValue
                        , datValue
                    FROM ReadingDataDateTime {0};",
                strFilter);


                for (int i = 0; i < args.Length; ++i)
                {
                    // Parameter names are built from the index alone, so the filter must refer to
                    // $0, $1 and so on in argument order.
                    oCmd.Parameters.AddWithValue(string.Format("${0}", i), args[i]);
                }

                using (SqliteDataReader oReader = oCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        tblReadingDataDateTimeModel oItem = new tblReadingDataDateTimeModel();
                        oItem.gPK = oReader.GetGuid(0);
                        oItem.gReading = oReader.GetGuid(1);
                        oItem.gReadingParamDateTime = oReader.GetGuid(2);
                        oItem.bDateOnly = oReader.GetBoolean(3);
                        if (!oReader.IsDBNull(4))
                        {
                            // Applies the same mapping as GetItem, once per row, so each model
                            // gets its own converted values.
                            oItem.dtValue = oItem.bDateOnly ? oReader.GetDateTime(4) : oReader.GetDateTime(4).ToLocalTime();
                        }
                        if (!oReader.IsDBNull(5))
                        {
                            oItem.datValue = oItem.bDateOnly ? oReader.GetDateTime(5) : oReader.GetDateTime(5);
                        }
                        lstItems.Add(oItem);
                    }
                }
            }
            return lstItems;
        }

        /// <summary>
        /// Reports whether a row with the key exists. COUNT yields one row even when nothing
        /// matches, so the result is false only when that count is zero.
        /// </summary>
        public override bool FindItem(Guid gPK)
        {
            DBConnection oDbConn = m_oDBConnection;

            bool blnReturn = false;

            using (SqliteCommand oCmd = oDbConn.CreateCommand())
            {
                oCmd.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM ReadingDataDateTime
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

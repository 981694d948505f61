/*
 * Stores and reads float reading-parameter rows in the SQLite table ReadingParamFloat, mapping
 * each row to a tblReadingParamFloatModel by column position. Each method creates its own command
 * on the connection kept by RecBase and binds values as $-named parameters. Insert, update and
 * delete each run one statement inside a transaction from BeginSafeTransaction and commit straight
 * after it, while the read methods run without a transaction. Every key the class binds itself is
 * written as uppercase GUID text, so stored keys and lookup keys share one textual form. The first
 * five columns are required; the eight graph, range and alarm columns may be NULL.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Xamarin.Essentials;
using Microsoft.Data.Sqlite;
using TeltaNor.Model;
namespace TeltaNor.Service
{
    /// <summary>
    /// Table gateway for ReadingParamFloat; the column order in the SELECT lists fixes the ordinals
    /// 0 to 12 that GetItem and GetItems read.
    /// </summary>
    public class RecReadingParamFloat : RecBase<tblReadingParamFloatModel>
    {
        /// <summary>
        /// The connection is handed to RecBase, which exposes it as m_oDBConnection for every
        /// method here; no other state is kept.
        /// </summary>
        public RecReadingParamFloat(DBConnection oDbConnection)
            : base(oDbConnection)
        {

        }

        /// <summary>
        /// Inserts one row and reports true when SQLite says a row was written (normally 1 for a
        /// single-row INSERT). An error raised by ExecuteNonQuery leaves the method before Commit,
        /// so the result is never true for a write that threw.
        /// </summary>
        public override bool AddItem(tblReadingParamFloatModel item)
        {
            int nRowsAffected = 0;

            DBConnection oDbConnection = m_oDBConnection;
            // The command must be tied to this transaction through SafeTransaction before it runs;
            // Commit is reached only if the statement returns normally.
            using (DBTransaction oTransaction = oDbConnection.BeginSafeTransaction())
            {
                using SqliteCommand oCmd = oDbConnection.CreateCommand();
                oCmd.Transaction = oTransaction.SafeTransaction;
                oCmd.CommandText =
                    @"
                        INSERT INTO [ReadingParamFloat]
                        (
                              gPK
                            , szDesc
                            , gUnit
                            , szAltUnitDesc
                            , nDecPlaces
                            , nGraphType
                            , fLowRange
                            , fHighRange
                            , nAlarmType
                            , fCautionHi
                            , fCriticalHi
                            , fCautionLo
                            , fCriticalLo
                        )
                        VALUES
                        (
                              $gPK
                            , $szDesc
                            , $gUnit
                            , $szAltUnitDesc
                            , $nDecPlaces
                            , $nGraphType
                            , $fLowRange
                            , $fHighRange
                            , $nAlarmType
                            , $fCautionHi
                            , $fCriticalHi
                            , $fCautionLo
                            , $fCriticalLo
                        );
                        ";
                // Guid.ToString() gives lowercase hyphenated text; ToUpper turns it into the
                // uppercase form that GetItem, FindItem, UpdateItem and DeleteItem also use, so
                // the same key text is written and searched.
                oCmd.Parameters.AddWithValue(@"$gPK", item.gPK.ToString().ToUpper());
                oCmd.Parameters.AddWithValue(@"$szDesc", item.szDesc);
                oCmd.Parameters.AddWithValue(@"$gUnit", item.gUnit.ToString().ToUpper());
                oCmd.Parameters.AddWithValue(@"$szAltUnitDesc", item.szAltUnitDesc);
                oCmd.Parameters.AddWithValue(@"$nDecPlaces", item.nDecPlaces);

                // These eight optional columns go through Utility.AddNullableParameter, unlike the
                // five required ones above; GetItem and GetItems read the same columns back with
                // IsDBNull checks.
                Utility.AddNullableParameter(oCmd, "$nGraphType", item.nGraphType);
                Utility.AddNullableParameter(oCmd, "$fLowRange", item.fLowRange);
                Utility.AddNullableParameter(oCmd, "$fHighRange", item.fHighRange);
                Utility.AddNullableParameter(oCmd, "$nAlarmType", item.nAlarmType);
                Utility.AddNullableParameter(oCmd, "$fCautionHi", item.fCautionHi);
                Utility.AddNullableParameter(oCmd, "$fCriticalHi", item.fCriticalHi);
                Utility.AddNullableParameter(oCmd, "$fCautionLo", item.fCautionLo);
                Utility.AddNullableParameter(oCmd, "$fCriticalLo", item.fCriticalLo);

                // For an INSERT the affected-row count is 1 on success, which makes the return
                // value below true.
                nRowsAffected = oCmd.ExecuteNonQuery();

                // Commit comes after ExecuteNonQuery so the row is persisted only once the
                // statement has succeeded.
                oTransaction.Commit();
            }

            return nRowsAffected > 0;
        }

        /// <summary>
        /// Overwrites every non-key column of the row whose gPK matches the item's key; the key
        /// itself is never changed.
        /// </summary>
        public override bool UpdateItem(tblReadingParamFloatModel item)
        {
            int nRowsAffected = 0;

            DBConnection oDbConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oDbConnection.BeginSafeTransaction())
            {
                using SqliteCommand oCmd = oDbConnection.CreateCommand();
                oCmd.Transaction = oTransaction.SafeTransaction;
                oCmd.CommandText =
                    @"
                        UPDATE [ReadingParamFloat] SET
                              szDesc = $szDesc
                            , gUnit = $gUnit
                            , szAltUnitDesc = $szAltUnitDesc
                            , nDecPlaces = $nDecPlaces
                            , nGraphType = $nGraphType
                            , fLowRange = $fLowRange
                            , fHighRange = $fHighRange
                            , nAlarmType = $nAlarmType
                            , fCautionHi = $fCautionHi
                            , fCriticalHi = $fCriticalHi
                            , fCautionLo = $fCautionLo
                            , fCriticalLo = $fCriticalLo
                        WHERE gPK = $gPK
                        ";
                // The WHERE clause matches on uppercase text, so the item's key is converted the
                // same way AddItem stored it.
                oCmd.Parameters.AddWithValue(@"$gPK", item.gPK.ToString().ToUpper());
                oCmd.Parameters.AddWithValue(@"$szDesc", item.szDesc);
                oCmd.Parameters.AddWithValue(@"$gUnit", item.gUnit.ToString().ToUpper());
                oCmd.Parameters.AddWithValue(@"$szAltUnitDesc", item.szAltUnitDesc);
                oCmd.Parameters.AddWithValue(@"$nDecPlaces", item.nDecPlaces);


                Utility.AddNullableParameter(oCmd, "$nGraphType", item.nGraphType);
                Utility.AddNullableParameter(oCmd, "$fLowRange", item.fLowRange);
                Utility.AddNullableParameter(oCmd, "$fHighRange", item.fHighRange);
                Utility.AddNullableParameter(oCmd, "$nAlarmType", item.nAlarmType);
                Utility.AddNullableParameter(oCmd, "$fCautionHi", item.fCautionHi);
                Utility.AddNullableParameter(oCmd, "$fCriticalHi", item.fCriticalHi);
                Utility.AddNullableParameter(oCmd, "$fCautionLo", item.fCautionLo);
                Utility.AddNullableParameter(oCmd, "$fCriticalLo", item.fCriticalLo);

                // Zero rows affected means no row had this key; the method then still commits and
                // returns false rather than inserting.
                nRowsAffected = oCmd.ExecuteNonQuery();

                oTransaction.Commit();
            }

            return nRowsAffected > 0;
        }

        /// <summary>
        /// Removes the row with the item's key; only gPK is read from the item.
        /// </summary>
        public override bool DeleteItem(tblReadingParamFloatModel item)
        {
            DBConnection oDbConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oDbConnection.BeginSafeTransaction())
            {
                using SqliteCommand oCmd = oDbConnection.CreateCommand();
                oCmd.Transaction = oTransaction.SafeTransaction;
                oCmd.CommandText = "DELETE FROM [ReadingParamFloat] WHERE gPK = $gPK;";
                oCmd.Parameters.AddWithValue(@"$gPK", item.gPK.ToString().ToUpper());
                oCmd.ExecuteNonQuery();
                oTransaction.Commit();
            }

            // Returns true whenever the DELETE ran without throwing, whether or not a row with
            // that key existed; the affected-row count is discarded.
            return true;
        }

        /// <summary>
        /// Looks up one row by key, uppercasing it to match the stored form, and copies its columns
        /// into a new model.
        /// </summary>
        public override tblReadingParamFloatModel GetItem(Guid gPK)
        {
            DBConnection oDbConnection = m_oDBConnection;
            // Created before the query, so when no row matches the caller gets this fresh model
            // with its default values instead of null.
            tblReadingParamFloatModel oItem = new tblReadingParamFloatModel();
            using SqliteCommand oCmd = oDbConnection.CreateCommand();
            oCmd.CommandText =
                @"
                    SELECT
                          gPK
                        , szDesc
                        , gUnit
                        , szAltUnitDesc
                        , nDecPlaces
                        , nGraphType
                        , fLowRange
                        , fHighRange
                        , nAlarmType
                        , fCautionHi
                        , fCriticalHi
                        , fCautionLo
                        , fCriticalLo
                    FROM ReadingParamFloat
                    WHERE gPK = $gPK
                    ";
            oCmd.Parameters.AddWithValue(@"$gPK", gPK.ToString().ToUpper());
            using SqliteDataReader oReader = oCmd.ExecuteReader();
            // At most the first matching row is read; a single Read is enough because the lookup
            // is by key.
            if (oReader.Read())
            {
                // GetGuid parses the stored GUID text back into a Guid, so the uppercase form
                // written by AddItem reads back as an ordinary Guid value.
                oItem.gPK = oReader.GetGuid(0);
                oItem.szDesc = oReader.GetString(1);
                oItem.gUnit = oReader.GetGuid(2);
                oItem.szAltUnitDesc = oReader.GetString(3);
                // nDecPlaces and the two type columns are read as 16-bit integers, and the range
                // and alarm values with GetFloat, which gives single precision.
                oItem.nDecPlaces = oReader.GetInt16(4);
                // Each nullable column is assigned only when it holds a value; for a NULL column
                // the property keeps what the fresh model set.
                if (!oReader.IsDBNull(5))
                {
                	oItem.nGraphType = oReader.GetInt16(5);
                }
                
                if (!oReader.IsDBNull(6))
                {
                	oItem.fLowRange = oReader.GetFloat(6);
                }
                
                if (!oReader.IsDBNull(7))
                {
                	oItem.fHighRange = oReader.GetFloat(7);
                }
                
                if (!oReader.IsDBNull(8))
                {
                	oItem.nAlarmType = oReader.GetInt16(8);
                }
                
                if (!oReader.IsDBNull(9))
                {
                	oItem.fCautionHi = oReader.GetFloat(9);
                }
                
                if (!oReader.IsDBNull(10))
                {
                	oItem.fCriticalHi = oReader.GetFloat(10);
                }
                
                if (!oReader.IsDBNull(11))
                {
                	oItem.fCautionLo = oReader.GetFloat(11);
                }
                
                if (!oReader.IsDBNull(12))
                {
                	oItem.fCriticalLo = oReader.GetFloat(12);
                }
            }
            // Returned whether or not a row was found, so callers that need to know should check
            // FindItem or compare gPK with the requested key.
            return oItem;

        }
        /// <summary>
        /// Returns every row matching an optional SQL tail placed after the table name; an empty
        /// strFilter returns the whole table.
        /// </summary>
        public override IEnumerable<tblReadingParamFloatModel> GetItems(string strFilter = "", params object[] args)
        {
            DBConnection oDbConnection = m_oDBConnection;
            List<tblReadingParamFloatModel> oList = new List<tblReadingParamFloatModel>();
            using SqliteCommand oCmd = oDbConnection.CreateCommand();
            // strFilter is spliced in as text where {0} stands, e.g. "WHERE gUnit = $0 ORDER BY
            // szDesc"; braces inside strFilter are not parsed because only the first argument is a
            // format string.
            oCmd.CommandText =
                string.Format(
                    @"
                    SELECT
                          gPK
                        , szDesc
                        , gUnit
                        , szAltUnitDesc
                        , nDecPlaces
                        , nGraphType
                        , fLowRange
                        , fHighRange
                        , nAlarmType
                        , fCautionHi
                        , fCriticalHi
                        , fCautionLo
                        , fCriticalLo
                    FROM ReadingParamFloat {0};"
                    , strFilter);
            // Each extra argument is bound by position as $0, $1, and so on, so the filter must
            // name them that way; these values are bound as given and not uppercased.
            for (int i = 0; i < args.Length; i++)
            {
                oCmd.Parameters.AddWithValue(string.Format("${0}", i), args[i]);
            }
            using SqliteDataReader oReader = oCmd.ExecuteReader();
            // Every returned row gets its own model, filled with the same ordinal mapping and NULL
            // checks as GetItem.
            while (oReader.Read())
            {
                tblReadingParamFloatModel oItem = new tblReadingParamFloatModel();
                oItem.gPK = oReader.GetGuid(0);
                oItem.szDesc = oReader.GetString(1);
                oItem.gUnit = oReader.GetGuid(2);
                oItem.szAltUnitDesc = oReader.GetString(3);
                oItem.nDecPlaces = oReader.GetInt16(4);
                if (!oReader.IsDBNull(5))
                {
                	oItem.nGraphType = oReader.GetInt16(5);
                }
                
                if (!oReader.IsDBNull(6))
                {
                	oItem.fLowRange = oReader.GetFloat(6);
                }
                
                if (!oReader.IsDBNull(7))
                {
                	oItem.fHighRange = oReader.GetFloat(7);
                }
                
                if (!oReader.IsDBNull(8))
                {
                	oItem.nAlarmType = oReader.GetInt16(8);
                }
                
                if (!oReader.IsDBNull(9))
                {
                	oItem.fCautionHi = oReader.GetFloat(9);
                }
                
                if (!oReader.IsDBNull(10))
                {
                	oItem.fCriticalHi = oReader.GetFloat(10);
                }
                
                if (!oReader.IsDBNull(11))
                {
                	oItem.fCautionLo = oReader.GetFloat(11);
                }
                
                if (!oReader.IsDBNull(12))
                {
                	oItem.fCriticalLo = oReader.GetFloat(12);
                }
                
                oList.Add(oItem);
            }
            return oList;

        }
        /// <summary>
        /// Reports whether a row with this key exists, without loading its columns.
        /// </summary>
        public override bool FindItem(Guid gPK)
        {
            DBConnection oDbConnection = m_oDBConnection;
            bool bFound = false;
            using SqliteCommand oCmd = oDbConnection.CreateCommand();
            oCmd.CommandText =
                @"
                    SELECT COUNT(gPK) AS nCount
                    FROM ReadingParamFloat
                    WHERE gPK = $gPK
                    ";
            oCmd.Parameters.AddWithValue(@"$gPK", gPK.ToString().ToUpper());
            using SqliteDataReader oReader = oCmd.ExecuteReader();
            if (oReader.Read())
            {
                // COUNT always yields one row, so Read succeeds; the result is true for a count of
                // one or more and false for zero.
                bFound = oReader.GetInt32(0) > 0;
            }
            return bFound;

        }
    }
}

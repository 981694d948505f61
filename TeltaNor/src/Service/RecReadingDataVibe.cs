/*
 * Maps tblReadingDataVibeModel objects, with their seventeen non-key columns, to rows of the
 * SQLite table ReadingDataVibe keyed by gPK. Writes open a transaction on the shared connection,
 * bind every field, run one statement and commit. Reads use a plain command and fill a new model
 * by column ordinal. GUIDs travel as uppercase text. The two float arrays arrFFT and arrTWF are
 * converted through Utility helpers on the way in and out. A new column must be added in six
 * places: the INSERT list, VALUES, UPDATE SET, both SELECTs and both read blocks.
 */
using System;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    /// <summary>
    /// Each method overrides a RecBase member and uses the inherited m_oDBConnection, so all calls
    /// on one instance share that connection.
    /// </summary>
    public class RecReadingDataVibe : RecBase<tblReadingDataVibeModel>
    {

        /// <summary>
        /// The connection is passed to the base unchanged.
        /// </summary>
        public RecReadingDataVibe (DBConnection oDbConnection) : base(oDbConnection){}

        /// <summary>
        /// Inserts one row holding every model field and returns true when ExecuteNonQuery reports
        /// at least one affected row.
        /// </summary>
        public override bool AddItem(tblReadingDataVibeModel item)
        {
            int nResult = 0;

            DBConnection oConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oConnection.BeginSafeTransaction())
            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                // The command must carry the open transaction. Without it, Microsoft.Data.Sqlite
                // will not run a command on a connection that has a pending transaction.
                oCommand.Transaction = oTransaction.SafeTransaction;
                oCommand.CommandText =
                    @"
                        INSERT INTO [ReadingDataVibe]
                        (
                              gPK
                            , gReading
                            , gReadingParamVibe
                            , gFMaxSel
                            , gDataSaveType
                            , gFilterType
                            , gLinesResolution
                            , nCollectionMethod
                            , gWindowType
                            , gDetectionType
                            , gSaveRawWaveFormType
                            , gCalculatedSpeedType
                            , fFullScale
                            , fCalculatedSpeedHz
                            , fRealSampleRate
                            , fRealFMax
                            , arrFFT
                            , arrTWF
                        )
                        VALUES
                        (
                              $gPK
                            , $gReading
                            , $gReadingParamVibe
                            , $gFMaxSel
                            , $gDataSaveType
                            , $gFilterType
                            , $gLinesResolution
                            , $nCollectionMethod
                            , $gWindowType
                            , $gDetectionType
                            , $gSaveRawWaveFormType
                            , $gCalculatedSpeedType
                            , $fFullScale
                            , $fCalculatedSpeedHz
                            , $fRealSampleRate
                            , $fRealFMax
                            , $arrFFT
                            , $arrTWF
                        );
                        ";
                // All Guid fields, including the type and selection references below, are bound as
                // uppercase text, e.g. "a1b2…" becomes "A1B2…". GetItem and FindItem bind keys the
                // same way, so the text they compare matches the stored text.
                oCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gReading", item.gReading.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gReadingParamVibe", item.gReadingParamVibe.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gFMaxSel", item.gFMaxSel.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gDataSaveType", item.gDataSaveType.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gFilterType", item.gFilterType.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gLinesResolution", item.gLinesResolution.ToString().ToUpper());
                // nCollectionMethod is bound as its numeric value and read back with GetInt16, so
                // stored values must fit in a 16-bit integer.
                oCommand.Parameters.AddWithValue("$nCollectionMethod", item.nCollectionMethod);
                oCommand.Parameters.AddWithValue("$gWindowType", item.gWindowType.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gDetectionType", item.gDetectionType.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gSaveRawWaveFormType", item.gSaveRawWaveFormType.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gCalculatedSpeedType", item.gCalculatedSpeedType.ToString().ToUpper());
                // The four float fields are bound directly. The read path takes them back with
                // GetFloat at ordinals 12 to 15.
                oCommand.Parameters.AddWithValue("$fFullScale", item.fFullScale);
                oCommand.Parameters.AddWithValue("$fCalculatedSpeedHz", item.fCalculatedSpeedHz);
                oCommand.Parameters.AddWithValue("$fRealSampleRate", item.fRealSampleRate);
                oCommand.Parameters.AddWithValue("$fRealFMax", item.fRealFMax);
                // Each float array is turned into bytes by Utility.FloatArrayToByteArray and bound
                // through Utility.AddNullableParameter rather than AddWithValue. Reads turn the
                // column back with Utility.ObjectToFloatArray, so these two helpers must stay
                // paired in their byte layout.
                Utility.AddNullableParameter(oCommand, "$arrFFT", Utility.FloatArrayToByteArray(item.arrFFT));
                Utility.AddNullableParameter(oCommand, "$arrTWF", Utility.FloatArrayToByteArray(item.arrTWF));
                nResult = oCommand.ExecuteNonQuery();
                // Commit follows the statement. An exception from ExecuteNonQuery skips it and
                // leaves the transaction to be disposed uncommitted by the using block.
                oTransaction.Commit();
            }

            return nResult > 0;
        }

        /// <summary>
        /// Rewrites all seventeen non-key columns of the row with this gPK, including both arrays,
        /// from the model. It returns false when no row has that key, because zero rows are
        /// affected.
        /// </summary>
        public override bool UpdateItem(tblReadingDataVibeModel item)
        {
            int nResult = 0;

            DBConnection oConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oConnection.BeginSafeTransaction())
            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                // Like the insert, the update runs inside the transaction opened just above.
                oCommand.Transaction = oTransaction.SafeTransaction;
                oCommand.CommandText =
                    @"
                        UPDATE [ReadingDataVibe] SET
                              gReading = $gReading
                            , gReadingParamVibe = $gReadingParamVibe
                            , gFMaxSel = $gFMaxSel
                            , gDataSaveType = $gDataSaveType
                            , gFilterType = $gFilterType
                            , gLinesResolution = $gLinesResolution
                            , nCollectionMethod = $nCollectionMethod
                            , gWindowType = $gWindowType
                            , gDetectionType = $gDetectionType
                            , gSaveRawWaveFormType = $gSaveRawWaveFormType
                            , gCalculatedSpeedType = $gCalculatedSpeedType
                            , fFullScale = $fFullScale
                            , fCalculatedSpeedHz = $fCalculatedSpeedHz
                            , fRealSampleRate = $fRealSampleRate
                            , fRealFMax = $fRealFMax
                            , arrFFT = $arrFFT
                            , arrTWF = $arrTWF
                        WHERE gPK = $gPK
                        ";
                // The parameter set matches AddItem one for one. The key goes only into the WHERE
                // clause, so gPK itself is never changed.
                oCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gReading", item.gReading.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gReadingParamVibe", item.gReadingParamVibe.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gFMaxSel", item.gFMaxSel.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gDataSaveType", item.gDataSaveType.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gFilterType", item.gFilterType.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gLinesResolution", item.gLinesResolution.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$nCollectionMethod", item.nCollectionMethod);
                oCommand.Parameters.AddWithValue("$gWindowType", item.gWindowType.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gDetectionType", item.gDetectionType.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gSaveRawWaveFormType", item.gSaveRawWaveFormType.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gCalculatedSpeedType", item.gCalculatedSpeedType.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$fFullScale", item.fFullScale);
                oCommand.Parameters.AddWithValue("$fCalculatedSpeedHz", item.fCalculatedSpeedHz);
                oCommand.Parameters.AddWithValue("$fRealSampleRate", item.fRealSampleRate);
                oCommand.Parameters.AddWithValue("$fRealFMax", item.fRealFMax);
                Utility.AddNullableParameter(oCommand, "$arrFFT", Utility.FloatArrayToByteArray(item.arrFFT));
                Utility.AddNullableParameter(oCommand, "$arrTWF", Utility.FloatArrayToByteArray(item.arrTWF));
                nResult = oCommand.ExecuteNonQuery();
                oTransaction.Commit();
            }

            return nResult > 0;
        }

        /// <summary>
        /// Only item.gPK is read. The result is true whether or not a row existed, because the
        /// affected count is ignored.
        /// </summary>
        public override bool DeleteItem(tblReadingDataVibeModel item)
        {
            DBConnection oConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oConnection.BeginSafeTransaction())
            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                oCommand.Transaction = oTransaction.SafeTransaction;
                oCommand.CommandText = @"DELETE FROM [ReadingDataVibe] WHERE gPK = $gPK;";
                oCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                oCommand.ExecuteNonQuery();
                oTransaction.Commit();
            }

            return true;
        }

        /// <summary>
        /// Returns a new model filled from the matching row, or an unfilled new model, never null,
        /// when no row matches. FindItem distinguishes the two cases.
        /// </summary>
        public override tblReadingDataVibeModel GetItem(Guid gPK)
        {
            DBConnection oConnection = m_oDBConnection;

            tblReadingDataVibeModel oItemResult = new tblReadingDataVibeModel();

            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                oCommand.CommandText =
                    @"
                    SELECT
                          gPK
                        , gReading
                        , gReadingParamVibe
                        , gFMaxSel
                        , gDataSaveType
                        , gFilterType
                        , gLinesResolution
                        , nCollectionMethod
                        , gWindowType
                        , gDetectionType
                        , gSaveRawWaveFormType
                        , gCalculatedSpeedType
                        , fFullScale
                        , fCalculatedSpeedHz
                        , fRealSampleRate
                        , fRealFMax
                        , arrFFT
                        , arrTWF
                    FROM ReadingDataVibe
                    WHERE gPK = $gPK
                    ";
                // The key is uppercased to match how AddItem stored it.
                oCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (SqliteDataReader oSqlReader = oCommand.ExecuteReader())
                {
                    if (oSqlReader.Read())
                    {
                        // Ordinals mirror the SELECT list, from 0 for gPK through 17 for arrTWF. A
                        // column inserted mid-list shifts every later index.
                        oItemResult.gPK = oSqlReader.GetGuid(0);
                        oItemResult.gReading = oSqlReader.GetGuid(1);
                        oItemResult.gReadingParamVibe = oSqlReader.GetGuid(2);
                        oItemResult.gFMaxSel = oSqlReader.GetGuid(3);
                        oItemResult.gDataSaveType = oSqlReader.GetGuid(4);
                        oItemResult.gFilterType = oSqlReader.GetGuid(5);
                        oItemResult.gLinesResolution = oSqlReader.GetGuid(6);
                        // GetInt16 pairs with the numeric binding of nCollectionMethod on write.
                        oItemResult.nCollectionMethod = oSqlReader.GetInt16(7);
                        oItemResult.gWindowType = oSqlReader.GetGuid(8);
                        oItemResult.gDetectionType = oSqlReader.GetGuid(9);
                        oItemResult.gSaveRawWaveFormType = oSqlReader.GetGuid(10);
                        oItemResult.gCalculatedSpeedType = oSqlReader.GetGuid(11);
                        oItemResult.fFullScale = oSqlReader.GetFloat(12);
                        oItemResult.fCalculatedSpeedHz = oSqlReader.GetFloat(13);
                        oItemResult.fRealSampleRate = oSqlReader.GetFloat(14);
                        oItemResult.fRealFMax = oSqlReader.GetFloat(15);
                        // The arrays are converted only when the column is not NULL. A NULL column
                        // leaves the model's arrays as the constructor set them, instead of
                        // passing DBNull to ObjectToFloatArray.
                        if (!oSqlReader.IsDBNull(16)) oItemResult.arrFFT = Utility.ObjectToFloatArray(oSqlReader.GetValue(16));
                        if (!oSqlReader.IsDBNull(17)) oItemResult.arrTWF = Utility.ObjectToFloatArray(oSqlReader.GetValue(17));
                    }
                }
            }

            return oItemResult;
        }

        /// <summary>
        /// strFilter is placed as raw SQL after FROM, and args are bound by position as $0, $1 and
        /// so on. For example, "WHERE gReading = $0" with args { id.ToString().ToUpper() } lists
        /// one reading's rows, and an empty filter lists all rows. Args are not uppercased here, so
        /// GUIDs should be passed as uppercase text.
        /// </summary>
        public override IEnumerable<tblReadingDataVibeModel> GetItems (string strFilter = "", params object[] args)
        {
            DBConnection oConnection = m_oDBConnection;

            List<tblReadingDataVibeModel> oListResult = new List<tblReadingDataVibeModel>();

            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                // Because the filter ends up before the trailing semicolon, it must be a clause
                // that can close a SELECT, such as WHERE or ORDER BY.
                oCommand.CommandText = string.Format(
                @"
                    SELECT
                          gPK
                        , gReading
                        , gReadingParamVibe
                        , gFMaxSel
                        , gDataSaveType
                        , gFilterType
                        , gLinesResolution
                        , nCollectionMethod
                        , gWindowType
                        , gDetectionType
                        , gSaveRawWaveFormType
                        , gCalculatedSpeedType
                        , fFullScale
                        , fCalculatedSpeedHz
                        , fRealSampleRate
                        , fRealFMax
                        , arrFFT
                        , arrTWF
                    FROM ReadingDataVibe {0};", strFilter);

                for (int i = 0; i < args.Length; i++)
                {
                    // The parameter name is the array index, so args[0] answers $0 in the filter,
                    // args[1] answers $1 and so on.
                    oCommand.Parameters.AddWithValue(string.Format("${0}", i),  args[i]);
                }

                using (SqliteDataReader oSqlReader = oCommand.ExecuteReader())
                {
                    while (oSqlReader.Read())
                    {
                        // Each row gets its own model and uses the same ordinals and NULL checks
                        // as GetItem. A column change must be made in both places.
                        tblReadingDataVibeModel oItem = new tblReadingDataVibeModel();
                            oItem.gPK = oSqlReader.GetGuid(0);
                            oItem.gReading = oSqlReader.GetGuid(1);
                            oItem.gReadingParamVibe = oSqlReader.GetGuid(2);
                            oItem.gFMaxSel = oSqlReader.GetGuid(3);
                            oItem.gDataSaveType = oSqlReader.GetGuid(4);
                            oItem.gFilterType = oSqlReader.GetGuid(5);
                            oItem.gLinesResolution = oSqlReader.GetGuid(6);
                            oItem.nCollectionMethod = oSqlReader.GetInt16(7);
                            oItem.gWindowType = oSqlReader.GetGuid(8);
                            oItem.gDetectionType = oSqlReader.GetGuid(9);
                            oItem.gSaveRawWaveFormType = oSqlReader.GetGuid(10);
                            oItem.gCalculatedSpeedType = oSqlReader.GetGuid(11);
                            oItem.fFullScale = oSqlReader.GetFloat(12);
                            oItem.fCalculatedSpeedHz = oSqlReader.GetFloat(13);
                            oItem.fRealSampleRate = oSqlReader.GetFloat(14);
                            oItem.fRealFMax = oSqlReader.GetFloat(15);
                            if (!oSqlReader.IsDBNull(16)) oItem.arrFFT = Utility.ObjectToFloatArray(oSqlReader.GetValue(16));
                            if (!oSqlReader.IsDBNull(17)) oItem.arrTWF = Utility.ObjectToFloatArray(oSqlReader.GetValue(17));

                        oListResult.Add(oItem);
                    }
                }
            }

            return oListResult;
        }

        /// <summary>
        /// COUNT returns one row even when nothing matches. The result is true when that count is
        /// above zero.
        /// </summary>
        public override bool FindItem (Guid gPK)
        {
            DBConnection oConnection = m_oDBConnection;
            bool bIsFound = false;

            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                oCommand.CommandText =
                    @"
                    SELECT COUNT(gPK) AS nCount
                    FROM ReadingDataVibe
                    WHERE gPK = $gPK
                    ";
                oCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (SqliteDataReader oSqlReader = oCommand.ExecuteReader())
                {
                    if (oSqlReader.Read())
                    {
                        bIsFound = oSqlReader.GetInt32(0) > 0;
                    }
                }
            }

            return bIsFound;
        }
    }
}

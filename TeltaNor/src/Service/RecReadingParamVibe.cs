/*
 * Persists tblReadingParamVibeModel objects in the ReadingParamVibe table. The table has twelve
 * columns: nine GUID references stored as upper-case text, a short integer nCollectionMethod and
 * two floats. Writes open a transaction through the inherited m_oDBConnection, bind every field,
 * execute and commit; reads use a plain command and map columns back by position. No column is
 * treated as nullable on either side, so each field is written and read unconditionally. GetItem,
 * FindItem and DeleteItem all key on gPK converted the same way AddItem stores it.
 */
using System;
using Microsoft.Data.Sqlite;
using System.Collections.Generic;

namespace TeltaNor.Service
{
    public class RecReadingParamVibe : RecBase<Model.tblReadingParamVibeModel>
    {
        public RecReadingParamVibe(DBConnection oDbConnection)
            : base(oDbConnection)
        { }
        /// <summary>
        /// Returns true when the INSERT reports at least one affected row. If ExecuteNonQuery
        /// throws, Commit is skipped and the exception leaves the method.
        /// </summary>
        public override Boolean AddItem(Model.tblReadingParamVibeModel item)
        {
            int nResult = 0;
            using (var oDBTrans = m_oDBConnection.BeginSafeTransaction())
            {
                using (var oDbCmd = m_oDBConnection.CreateCommand())
                {
                    // The command carries the transaction opened above, so the insert becomes
                    // durable with the Commit that follows it.
                    oDbCmd.Transaction = oDBTrans.SafeTransaction;
                    oDbCmd.CommandText = @"
                        INSERT INTO [ReadingParamVibe]
                        (
                              gPK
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
                            , fDefinedSpeedHz
                        )
                        VALUES
                        (
                              $gPK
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
                            , $fDefinedSpeedHz
                        );
                        ";
                    // Each GUID field becomes its default hyphenated string in upper case; reads
                    // and key lookups depend on this single textual form.
                    oDbCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gFMaxSel", item.gFMaxSel.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gDataSaveType", item.gDataSaveType.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gFilterType", item.gFilterType.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gLinesResolution", item.gLinesResolution.ToString().ToUpper());
                    // nCollectionMethod and the two float fields are bound as numbers without
                    // string conversion, and the readers take them back with GetInt16 and
                    // GetFloat.
                    oDbCmd.Parameters.AddWithValue("$nCollectionMethod", item.nCollectionMethod);
                    oDbCmd.Parameters.AddWithValue("$gWindowType", item.gWindowType.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gDetectionType", item.gDetectionType.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gSaveRawWaveFormType", item.gSaveRawWaveFormType.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gCalculatedSpeedType", item.gCalculatedSpeedType.ToString().ToUpper());
                    // SQLite keeps these float values as REAL, and GetFloat narrows them back to
                    // single precision on read.
                    oDbCmd.Parameters.AddWithValue("$fFullScale", item.fFullScale);
                    oDbCmd.Parameters.AddWithValue("$fDefinedSpeedHz", item.fDefinedSpeedHz);
                    // The row count is captured before Commit and alone decides the return value.
                    nResult = oDbCmd.ExecuteNonQuery();
                    oDBTrans.Commit();
                }
            }
            return nResult > 0;
        }
        /// <summary>
        /// Rewrites all eleven non-key columns of the row matching item.gPK, so even a change to
        /// one field needs a fully populated model: any field left at its default overwrites the
        /// stored value. With no matching row, nothing changes, the commit still runs and false is
        /// returned.
        /// </summary>
        public override Boolean UpdateItem(Model.tblReadingParamVibeModel item)
        {
            int nResult = 0;
            using (var oDBTrans = m_oDBConnection.BeginSafeTransaction())
            {
                using (var oDbCmd = m_oDBConnection.CreateCommand())
                {
                    oDbCmd.Transaction = oDBTrans.SafeTransaction;
                    oDbCmd.CommandText = @"
                        UPDATE [ReadingParamVibe] SET
                              gFMaxSel = $gFMaxSel
                            , gDataSaveType = $gDataSaveType
                            , gFilterType = $gFilterType
                            , gLinesResolution = $gLinesResolution
                            , nCollectionMethod = $nCollectionMethod
                            , gWindowType = $gWindowType
                            , gDetectionType = $gDetectionType
                            , gSaveRawWaveFormType = $gSaveRawWaveFormType
                            , gCalculatedSpeedType = $gCalculatedSpeedType
                            , fFullScale = $fFullScale
                            , fDefinedSpeedHz = $fDefinedSpeedHz
                        WHERE gPK = $gPK
                        ";
                    // Parameters are matched by their $ name rather than by position, so the order
                    // of these calls need not follow the SQL text.
                    oDbCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gFMaxSel", item.gFMaxSel.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gDataSaveType", item.gDataSaveType.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gFilterType", item.gFilterType.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gLinesResolution", item.gLinesResolution.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$nCollectionMethod", item.nCollectionMethod);
                    oDbCmd.Parameters.AddWithValue("$gWindowType", item.gWindowType.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gDetectionType", item.gDetectionType.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gSaveRawWaveFormType", item.gSaveRawWaveFormType.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gCalculatedSpeedType", item.gCalculatedSpeedType.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$fFullScale", item.fFullScale);
                    oDbCmd.Parameters.AddWithValue("$fDefinedSpeedHz", item.fDefinedSpeedHz);
                    nResult = oDbCmd.ExecuteNonQuery();
                    oDBTrans.Commit();
                }
            }
            return nResult > 0;
        }
        /// <summary>
        /// Removes the row with item.gPK, the only field read from the model. It returns true for
        /// any run that does not throw, whether a row was removed or not.
        /// </summary>
        public override Boolean DeleteItem(Model.tblReadingParamVibeModel item)
        {
            using (var oDBTrans = m_oDBConnection.BeginSafeTransaction())
            {
                using (var oDbCmd = m_oDBConnection.CreateCommand())
                {
                    oDbCmd.Transaction = oDBTrans.SafeTransaction;
                    oDbCmd.CommandText = "DELETE FROM [ReadingParamVibe] WHERE gPK = $gPK;";
                    oDbCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oDbCmd.ExecuteNonQuery();
                    oDBTrans.Commit();
                }
            }
            return true;
        }
        /// <summary>
        /// Returns a new model in every case; if no row matches, it comes back as constructed with
        /// no field set from the database, so FindItem is the way to tell that a row is missing.
        /// </summary>
        public override Model.tblReadingParamVibeModel GetItem(Guid gPK)
        {
            Model.tblReadingParamVibeModel item = new Model.tblReadingParamVibeModel();
            using (var oDbCmd = m_oDBConnection.CreateCommand())
            {
                oDbCmd.CommandText = @"
                    SELECT
                          gPK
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
                        , fDefinedSpeedHz
                    FROM ReadingParamVibe
                    WHERE gPK = $gPK
                    ";
                oDbCmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());
                using (SqliteDataReader oDbRdr = oDbCmd.ExecuteReader())
                {
                    if (oDbRdr.Read())
                    {
                        // Ordinals 0 to 11 follow the SELECT list exactly. Adding or reordering a
                        // column means updating this block and the matching one in GetItems.
                        item.gPK = oDbRdr.GetGuid(0);
                        item.gFMaxSel = oDbRdr.GetGuid(1);
                        item.gDataSaveType = oDbRdr.GetGuid(2);
                        item.gFilterType = oDbRdr.GetGuid(3);
                        item.gLinesResolution = oDbRdr.GetGuid(4);
                        item.nCollectionMethod = oDbRdr.GetInt16(5);
                        item.gWindowType = oDbRdr.GetGuid(6);
                        item.gDetectionType = oDbRdr.GetGuid(7);
                        item.gSaveRawWaveFormType = oDbRdr.GetGuid(8);
                        item.gCalculatedSpeedType = oDbRdr.GetGuid(9);
                        // No column is checked with IsDBNull, so a NULL in any of the twelve
                        // columns makes its typed getter throw instead of leaving a default.
                        item.fFullScale = oDbRdr.GetFloat(10);
                        item.fDefinedSpeedHz = oDbRdr.GetFloat(11);
                    }
                }
            }
            return item;
        }
        /// <summary>
        /// strFilter is placed verbatim between the table name and the closing semicolon, so it can
        /// carry a WHERE or ORDER BY clause. For example, "WHERE gFilterType = $0" with args[0] set
        /// to an upper-case GUID string binds that string as $0. An empty filter with no args
        /// yields every row.
        /// </summary>
        public override IEnumerable<Model.tblReadingParamVibeModel> GetItems(String strFilter = "", params object[] args)
        {
            List<Model.tblReadingParamVibeModel> lstItems = new List<Model.tblReadingParamVibeModel>();
            using (var oDbCmd = m_oDBConnection.CreateCommand())
            {
                oDbCmd.CommandText = string.Format(@"
                    SELECT
                          gPK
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
                        , fDefinedSpeedHz
                    FROM ReadingParamVibe {0};", strFilter);
                for (int nIndex = 0; nIndex < args.Length; nIndex++)
                {
                    // Arguments are named by index ($0, $1, …) and bound without the
                    // ToString().ToUpper() that this class applies to its own keys, so GUID
                    // arguments must already be in that upper-case text form to match.
                    oDbCmd.Parameters.AddWithValue(string.Format("${0}", nIndex), args[nIndex]);
                }
                using (SqliteDataReader oDbRdr = oDbCmd.ExecuteReader())
                {
                    // A fresh model is created for each row, and an empty result gives an empty
                    // list, not null.
                    while (oDbRdr.Read())
                    {
                        Model.tblReadingParamVibeModel item = new Model.tblReadingParamVibeModel();
                        item.gPK = oDbRdr.GetGuid(0);
                        item.gFMaxSel = oDbRdr.GetGuid(1);
                        item.gDataSaveType = oDbRdr.GetGuid(2);
                        item.gFilterType = oDbRdr.GetGuid(3);
                        item.gLinesResolution = oDbRdr.GetGuid(4);
                        item.nCollectionMethod = oDbRdr.GetInt16(5);
                        item.gWindowType = oDbRdr.GetGuid(6);
                        item.gDetectionType = oDbRdr.GetGuid(7);
                        item.gSaveRawWaveFormType = oDbRdr.GetGuid(8);
                        item.gCalculatedSpeedType = oDbRdr.GetGuid(9);
                        item.fFullScale = oDbRdr.GetFloat(10);
                        item.fDefinedSpeedHz = oDbRdr.GetFloat(11);
                        lstItems.Add(item);
                    }
                }
            }
            return lstItems;
        }
        /// <summary>
        /// An aggregate COUNT query returns one row even when no key matches, so Read succeeds and
        /// a count of 0 becomes false.
        /// </summary>
        public override Boolean FindItem(Guid gPK)
        {
            Boolean bResult = false;
            using (var oDbCmd = m_oDBConnection.CreateCommand())
            {
                oDbCmd.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM ReadingParamVibe
                    WHERE gPK = $gPK
                    ";
                oDbCmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());
                using (SqliteDataReader oDbRdr = oDbCmd.ExecuteReader())
                {
                    if (oDbRdr.Read())
                    {
                        // Any count above zero, including several rows with the same key, gives
                        // true.
                        bResult = oDbRdr.GetInt32(0) > 0;
                    }
                }
            }
            return bResult;
        }
    }
}

/*
 * Stores and reads route rows in a SQLite table named Route, mapping each tblRouteModel field to a
 * column by position. Add, update and delete each open a transaction on the shared DBConnection
 * held in m_oDBConnection, bind parameters by name and commit, while the read methods query
 * without a transaction. Every GUID is written as upper-case text, and gPK lookups bind the same
 * form, so the stored and queried text match. Dates are converted to UTC on write and back to
 * local time on read, and optional columns go through Utility.AddNullableParameter on write and
 * IsDBNull checks on read.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    /// <summary>
    /// Data-access class for the Route table; all work goes through the m_oDBConnection inherited
    /// from RecBase.
    /// </summary>
    public class RecRoute : RecBase<tblRouteModel>
    {

        #region Constructors

        /// <summary>
        /// The connection is handed to the base class, which keeps it as m_oDBConnection for every
        /// method below.
        /// </summary>
        public RecRoute(DBConnection oDbConnection) : base(oDbConnection)
        {
        }

        #endregion



        #region Public methods

        /// <summary>
        /// Add Method
        /// </summary>
        public override bool AddItem(tblRouteModel item)
        {
            // Starts at false and only becomes true from the row count at the end; an exception
            // leaves the method without returning a value.
            bool bRetVal = false;
            int iRows = 0;
            DBConnection oDbConnection = null;

            oDbConnection = m_oDBConnection;

            // The transaction's using block ends after Commit; if ExecuteNonQuery throws, Commit
            // is skipped and the exception propagates to the caller.
            using (DBTransaction oDbTransaction = oDbConnection.BeginSafeTransaction())
            {
                using (SqliteCommand oDbCommand = oDbConnection.CreateCommand())
                {
                    // Microsoft.Data.Sqlite requires a command to be enlisted in the connection's
                    // open transaction, otherwise execution throws InvalidOperationException, so
                    // this assignment must come before ExecuteNonQuery.
                    oDbCommand.Transaction = oDbTransaction.SafeTransaction;
                    // The column list and the VALUES list must keep the same order, 20 entries
                    // each; parameters are bound by name, so the order of the AddWithValue calls
                    // below does not matter.
                    oDbCommand.CommandText = @"
                        INSERT INTO [Route]
                        (
                              gPK
                            , gObj
                            , szHier
                            , nDepth
                            , gObjType
                            , szID
                            , szDescription
                            , szReadingType
                            , szBarcode
                            , szUser
                            , iFormID
                            , dtCurrent
                            , dtPrevious
                            , nPreSkippedState
                            , nCollectionState
                            , gAlarmStatus
                            , gPrevAlarmStatus
                            , gDueStatus
                            , dtDue
                            , dtOverdue
                        )
                        VALUES
                        (
                              $gPK
                            , $gObj
                            , $szHier
                            , $nDepth
                            , $gObjType
                            , $szID
                            , $szDescription
                            , $szReadingType
                            , $szBarcode
                            , $szUser
                            , $iFormID
                            , $dtCurrent
                            , $dtPrevious
                            , $nPreSkippedState
                            , $nCollectionState
                            , $gAlarmStatus
                            , $gPrevAlarmStatus
                            , $gDueStatus
                            , $dtDue
                            , $dtOverdue
                        );
                        ";

                    // Guid.ToString() gives the hyphenated form, and ToUpper makes the hex digits
                    // upper case; every method in this class binds gPK this way, so WHERE gPK
                    // comparisons see identical text.
                    oDbCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oDbCommand.Parameters.AddWithValue("$gObj", item.gObj.ToString().ToUpper());
                    // These required fields bypass AddNullableParameter, so they are meant to
                    // always hold a value; the readers call GetString on these columns without an
                    // IsDBNull check.
                    oDbCommand.Parameters.AddWithValue("$szHier", item.szHier);
                    oDbCommand.Parameters.AddWithValue("$nDepth", item.nDepth);
                    oDbCommand.Parameters.AddWithValue("$gObjType", item.gObjType.ToString().ToUpper());
                    oDbCommand.Parameters.AddWithValue("$szID", item.szID);
                    oDbCommand.Parameters.AddWithValue("$szDescription", item.szDescription);

                    // Optional fields go through Utility.AddNullableParameter, the write-side
                    // counterpart of the IsDBNull checks in GetItem and GetItems.
                    Utility.AddNullableParameter(oDbCommand, "$szReadingType", item.szReadingType);
                    Utility.AddNullableParameter(oDbCommand, "$szBarcode", item.szBarcode);
                    Utility.AddNullableParameter(oDbCommand, "$szUser", item.szUser);
                    Utility.AddNullableParameter(oDbCommand, "$iFormID", item.iFormID);
                    // The null-conditional keeps a missing date as null; otherwise the value is
                    // converted to UTC, and the readers apply ToLocalTime. For example, 10:00
                    // local in a UTC+2 zone is stored as 08:00 and read back as 10:00.
                    Utility.AddNullableParameter(oDbCommand, "$dtCurrent", item.dtCurrent?.ToUniversalTime());
                    Utility.AddNullableParameter(oDbCommand, "$dtPrevious", item.dtPrevious?.ToUniversalTime());
                    Utility.AddNullableParameter(oDbCommand, "$nPreSkippedState", item.nPreSkippedState);
                    Utility.AddNullableParameter(oDbCommand, "$nCollectionState", item.nCollectionState);
                    // Status GUIDs stay null when absent, otherwise they use the same upper-case
                    // text form as gPK.
                    Utility.AddNullableParameter(oDbCommand, "$gAlarmStatus", item.gAlarmStatus?.ToString().ToUpper());
                    Utility.AddNullableParameter(oDbCommand, "$gPrevAlarmStatus", item.gPrevAlarmStatus?.ToString().ToUpper());
                    Utility.AddNullableParameter(oDbCommand, "$gDueStatus", item.gDueStatus?.ToString().ToUpper());
                    Utility.AddNullableParameter(oDbCommand, "$dtDue", item.dtDue?.ToUniversalTime());
                    Utility.AddNullableParameter(oDbCommand, "$dtOverdue", item.dtOverdue?.ToUniversalTime());
                    // ExecuteNonQuery returns the number of rows affected, 1 for a successful
                    // single-row insert.
                    iRows = oDbCommand.ExecuteNonQuery();
                    // Commit runs only after the insert succeeds.
                    oDbTransaction.Commit();
                }
            }
            // True when at least one row was inserted.
            bRetVal = iRows > 0;

            return bRetVal;
        }

        /// <summary>
        /// Update Method
        /// </summary>
        public override bool UpdateItem(tblRouteModel item)
        {
            bool bRetVal = false;
            int iRows = 0;
            DBConnection oDbConnection = null;
            oDbConnection = m_oDBConnection;

            // Same transaction pattern as AddItem: begin, enlist the command, execute, commit.
            using (DBTransaction oDbTransaction = oDbConnection.BeginSafeTransaction())
            {
                using (SqliteCommand oDbCommand = oDbConnection.CreateCommand())
                {
                    // Enlisting is required here for the same reason as in AddItem.
                    oDbCommand.Transaction = oDbTransaction.SafeTransaction;
                    // gPK is absent from the SET list and only selects the row, so a record's key
                    // cannot be changed through this method; every other column is overwritten
                    // with the item's values.
                    oDbCommand.CommandText = @"
                        UPDATE [Route] SET
                              gObj = $gObj
                            , szHier = $szHier
                            , nDepth = $nDepth
                            , gObjType = $gObjType
                            , szID = $szID
                            , szDescription = $szDescription
                            , szReadingType = $szReadingType
                            , szBarcode = $szBarcode
                            , szUser = $szUser
                            , iFormID = $iFormID
                            , dtCurrent = $dtCurrent
                            , dtPrevious = $dtPrevious
                            , nPreSkippedState = $nPreSkippedState
                            , nCollectionState = $nCollectionState
                            , gAlarmStatus = $gAlarmStatus
                            , gPrevAlarmStatus = $gPrevAlarmStatus
                            , gDueStatus = $gDueStatus
                            , dtDue = $dtDue
                            , dtOverdue = $dtOverdue
                        WHERE gPK = $gPK
                        ";

                    // gPK must be bound in the same upper-case form AddItem wrote, or the WHERE
                    // clause matches nothing.
                    oDbCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oDbCommand.Parameters.AddWithValue("$gObj", item.gObj.ToString().ToUpper());
                    oDbCommand.Parameters.AddWithValue("$szHier", item.szHier);
                    oDbCommand.Parameters.AddWithValue("$nDepth", item.nDepth);
                    oDbCommand.Parameters.AddWithValue("$gObjType", item.gObjType.ToString().ToUpper());
                    oDbCommand.Parameters.AddWithValue("$szID", item.szID);
                    oDbCommand.Parameters.AddWithValue("$szDescription", item.szDescription);

                    Utility.AddNullableParameter(oDbCommand, "$szReadingType", item.szReadingType);
                    Utility.AddNullableParameter(oDbCommand, "$szBarcode", item.szBarcode);
                    Utility.AddNullableParameter(oDbCommand, "$szUser", item.szUser);
                    Utility.AddNullableParameter(oDbCommand, "$iFormID", item.iFormID);
                    Utility.AddNullableParameter(oDbCommand, "$dtCurrent", item.dtCurrent?.ToUniversalTime());
                    Utility.AddNullableParameter(oDbCommand, "$dtPrevious", item.dtPrevious?.ToUniversalTime());
                    Utility.AddNullableParameter(oDbCommand, "$nPreSkippedState", item.nPreSkippedState);
                    Utility.AddNullableParameter(oDbCommand, "$nCollectionState", item.nCollectionState);
                    Utility.AddNullableParameter(oDbCommand, "$gAlarmStatus", item.gAlarmStatus?.ToString().ToUpper());
                    Utility.AddNullableParameter(oDbCommand, "$gPrevAlarmStatus", item.gPrevAlarmStatus?.ToString().ToUpper());
                    Utility.AddNullableParameter(oDbCommand, "$gDueStatus", item.gDueStatus?.ToString().ToUpper());
                    Utility.AddNullableParameter(oDbCommand, "$dtDue", item.dtDue?.ToUniversalTime());
                    Utility.AddNullableParameter(oDbCommand, "$dtOverdue", item.dtOverdue?.ToUniversalTime());
                    // Returns 0 when no row has this gPK; the statement does not insert in that
                    // case, so UpdateItem returns false.
                    iRows = oDbCommand.ExecuteNonQuery();
                    oDbTransaction.Commit();
                }
            }

            // False means no row matched the key.
            bRetVal = iRows > 0;

            return bRetVal;
        }

        /// <summary>
        /// Delete Method
        /// </summary>
        public override bool DeleteItem(tblRouteModel item)
        {
            bool bRetVal = false;
            DBConnection oDbConnection = null;

            oDbConnection = m_oDBConnection;

            // Deletion runs in its own transaction like the other writes.
            using (DBTransaction oDbTransaction = oDbConnection.BeginSafeTransaction())
            {
                using (SqliteCommand oDbCommand = oDbConnection.CreateCommand())
                {
                    oDbCommand.Transaction = oDbTransaction.SafeTransaction;

                    oDbCommand.CommandText =
                        @"DELETE FROM [Route] WHERE gPK = $gPK;";

                    // The key is bound in the same upper-case text form used on insert.
                    oDbCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    // The affected-row count is discarded, so a key with no matching row is not
                    // detected here.
                    oDbCommand.ExecuteNonQuery();

                    oDbTransaction.Commit();
                }
            }

            // True whenever no exception occurred, whether or not a row was removed; FindItem is
            // the way to check existence.
            bRetVal = true;

            return bRetVal;
        }

        /// <summary>
        /// Get Method
        /// </summary>
        public override tblRouteModel GetItem(Guid gPK)
        {
            DBConnection oDbConnection = null;
            tblRouteModel oRoute = null;

            // The model is created before the query, so a key with no row yields a default
            // tblRouteModel rather than null; callers cannot detect a missing row by a null check.
            oRoute = new tblRouteModel();
            oDbConnection = m_oDBConnection;

            // Reads run without a transaction, unlike the write methods.
            using (SqliteCommand oDbCommand = oDbConnection.CreateCommand())
            {

                oDbCommand.CommandText = @"
                    SELECT
                          gPK
                        , gObj
                        , szHier
                        , nDepth
                        , gObjType
                        , szID
                        , szDescription
                        , szReadingType
                        , szBarcode
                        , szUser
                        , iFormID
                        , dtCurrent
                        , dtPrevious
                        , nPreSkippedState
                        , nCollectionState
                        , gAlarmStatus
                        , gPrevAlarmStatus
                        , gDueStatus
                        , dtDue
                        , dtOverdue
                    FROM Route
                    WHERE gPK = $gPK
                    ";

                oDbCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (SqliteDataReader oDataReader = oDbCommand.ExecuteReader())
                {
                    // Only the first row is read, since gPK is the lookup key.
                    if (oDataReader.Read())
                    {
                        // Reader ordinals follow the SELECT column order, so a new column must be
                        // added at the same position in the query, the reader calls and GetItems.
                        oRoute.gPK = oDataReader.GetGuid(0);
                        oRoute.gObj = oDataReader.GetGuid(1);
                        oRoute.szHier = oDataReader.GetString(2);
                        oRoute.nDepth = oDataReader.GetInt16(3);
                        oRoute.gObjType = oDataReader.GetGuid(4);
                        oRoute.szID = oDataReader.GetString(5);
                        oRoute.szDescription = oDataReader.GetString(6);
                        // Optional columns are assigned only when not NULL, leaving the model's
                        // default in place otherwise.
                        if (!oDataReader.IsDBNull(7)) { oRoute.szReadingType = oDataReader.GetString(7); }
                        if (!oDataReader.IsDBNull(8)) { oRoute.szBarcode = oDataReader.GetString(8); }
                        if (!oDataReader.IsDBNull(9)) { oRoute.szUser = oDataReader.GetString(9); }
                        if (!oDataReader.IsDBNull(10)) { oRoute.iFormID = oDataReader.GetInt32(10); }
                        // ToLocalTime reverses the ToUniversalTime applied when the date was
                        // written.
                        if (!oDataReader.IsDBNull(11)) { oRoute.dtCurrent = oDataReader.GetDateTime(11).ToLocalTime(); }
                        if (!oDataReader.IsDBNull(12)) { oRoute.dtPrevious = oDataReader.GetDateTime(12).ToLocalTime(); }
                        if (!oDataReader.IsDBNull(13)) { oRoute.nPreSkippedState = oDataReader.GetInt16(13); }
                        if (!oDataReader.IsDBNull(14)) { oRoute.nCollectionState = oDataReader.GetInt16(14); }
                        if (!oDataReader.IsDBNull(15)) { oRoute.gAlarmStatus = oDataReader.GetGuid(15); }
                        if (!oDataReader.IsDBNull(16)) { oRoute.gPrevAlarmStatus = oDataReader.GetGuid(16); }
                        if (!oDataReader.IsDBNull(17)) { oRoute.gDueStatus = oDataReader.GetGuid(17); }
                        if (!oDataReader.IsDBNull(18)) { oRoute.dtDue = oDataReader.GetDateTime(18).ToLocalTime(); }
                        if (!oDataReader.IsDBNull(19)) { oRoute.dtOverdue = oDataReader.GetDateTime(19).ToLocalTime(); }
                    }
                }
            }

            return oRoute;
        }

        /// <summary>
        /// strFilter is pasted into the SQL text after FROM Route, so it must be a complete clause
        /// or empty, and values are passed in args and referenced as $0, $1 and so on. For example,
        /// GetItems("WHERE nDepth = $0", 2) binds $0 to 2, and the default empty filter returns
        /// every row.
        /// </summary>
        public override IEnumerable<tblRouteModel> GetItems(string strFilter = "", params object[] args)
        {
            DBConnection oDbConnection = null;
            List<tblRouteModel> oRoute = null;

            // The list is created up front, so no matching rows yields an empty list, not null.
            oRoute = new List<tblRouteModel>();
            oDbConnection = m_oDBConnection;

            using (SqliteCommand oDbCommand = oDbConnection.CreateCommand())
            {

                // The trailing semicolon follows the inserted filter, so the filter must not end
                // with its own statement terminator followed by more text.
                oDbCommand.CommandText = string.Format(@"
                    SELECT
                          gPK
                        , gObj
                        , szHier
                        , nDepth
                        , gObjType
                        , szID
                        , szDescription
                        , szReadingType
                        , szBarcode
                        , szUser
                        , iFormID
                        , dtCurrent
                        , dtPrevious
                        , nPreSkippedState
                        , nCollectionState
                        , gAlarmStatus
                        , gPrevAlarmStatus
                        , gDueStatus
                        , dtDue
                        , dtOverdue
                    FROM Route {0};", strFilter);


                //add filter params
                for (int i = 0; i < args.Length; i++)
                {
                    var arg = args[i];
                    // Parameter names are "$" plus the argument's index, matching $0, $1 in the
                    // filter. Other methods bind GUIDs as upper-case strings, so a GUID argument
                    // compares equal to stored values only in that form.
                    oDbCommand.Parameters.AddWithValue($"${i}", arg);
                }


                using (SqliteDataReader oDataReader = oDbCommand.ExecuteReader())
                {
                    // Each row becomes a new model, mapped the same way as in GetItem.
                    while (oDataReader.Read())
                    {
                        tblRouteModel item = new tblRouteModel();
                        item.gPK = oDataReader.GetGuid(0);
                        item.gObj = oDataReader.GetGuid(1);
                        item.szHier = oDataReader.GetString(2);
                        item.nDepth = oDataReader.GetInt16(3);
                        item.gObjType = oDataReader.GetGuid(4);
                        item.szID = oDataReader.GetString(5);
                        item.szDescription = oDataReader.GetString(6);
                        if (!oDataReader.IsDBNull(7)) { item.szReadingType = oDataReader.GetString(7); }
                        if (!oDataReader.IsDBNull(8)) { item.szBarcode = oDataReader.GetString(8); }
                        if (!oDataReader.IsDBNull(9)) { item.szUser = oDataReader.GetString(9); }
                        if (!oDataReader.IsDBNull(10)) { item.iFormID = oDataReader.GetInt32(10); }
                        if (!oDataReader.IsDBNull(11)) { item.dtCurrent = oDataReader.GetDateTime(11).ToLocalTime(); }
                        if (!oDataReader.IsDBNull(12)) { item.dtPrevious = oDataReader.GetDateTime(12).ToLocalTime(); }
                        if (!oDataReader.IsDBNull(13)) { item.nPreSkippedState = oDataReader.GetInt16(13); }
                        if (!oDataReader.IsDBNull(14)) { item.nCollectionState = oDataReader.GetInt16(14); }
                        if (!oDataReader.IsDBNull(15)) { item.gAlarmStatus = oDataReader.GetGuid(15); }
                        if (!oDataReader.IsDBNull(16)) { item.gPrevAlarmStatus = oDataReader.GetGuid(16); }
                        if (!oDataReader.IsDBNull(17)) { item.gDueStatus = oDataReader.GetGuid(17); }
                        if (!oDataReader.IsDBNull(18)) { item.dtDue = oDataReader.GetDateTime(18).ToLocalTime(); }
                        if (!oDataReader.IsDBNull(19)) { item.dtOverdue = oDataReader.GetDateTime(19).ToLocalTime(); }
                        // Rows are added in the order SQLite returns them, which is only defined
                        // if the filter includes ORDER BY.
                        oRoute.Add(item);
                    }
                }
            }

            return oRoute;
        }

        /// <summary>
        /// FindItems Method
        /// </summary>
        public override bool FindItem(Guid gPK)
        {
            // Stays false unless the count shows a matching row.
            bool bRetVal = false;
            DBConnection oDbConnection = null;

            oDbConnection = m_oDBConnection;

            using (SqliteCommand oDbCommand = oDbConnection.CreateCommand())
            {
                // COUNT always returns exactly one row, 0 when nothing matches, so Read succeeds
                // even for a missing key.
                oDbCommand.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM Route
                    WHERE gPK = $gPK
                    ";

                // The key is bound in the same upper-case text form used on insert.
                oDbCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (SqliteDataReader oDataReader = oDbCommand.ExecuteReader())
                {
                    if (oDataReader.Read())
                    {
                        // Any count above zero means a row with this key exists, so a count of 1
                        // gives true.
                        bRetVal = oDataReader.GetInt32(0) > 0;
                    }
                }
            }

            return bRetVal;
        }

        #endregion

    }
}

/*
 * Maps rows of the SQLite table WorkReq to and from tblWorkReqModel objects through the connection
 * held by the RecBase base class. Insert, update and delete each open a transaction from that
 * connection, attach it to a single command, execute it and commit. Reads run a plain command and
 * map each column by its position in the SELECT list. Every key and every Guid column is written
 * as the uppercase text of the Guid, so all lookups must bind gPK the same way. The upload time is
 * converted to UTC when written and back to local time when read, while the required and available
 * dates pass through unchanged.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    /// <summary>
    /// 
    /// </summary>
    public class RecWorkReq : RecBase<tblWorkReqModel>
	{
        #region Construction

        /// <summary>
        /// 
        /// </summary>
        /// <param name="oDbConnection"></param>
        public RecWorkReq(DBConnection oDbConnection) : base(oDbConnection)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// 
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override bool AddItem(tblWorkReqModel item)
        {
            // Holds the row count returned by ExecuteNonQuery, and the method's result is derived
            // from it alone.
            int nChanges = 0;

            DBConnection oDBConnection = m_oDBConnection;
            // The transaction and the command are both disposed when the block ends, including
            // when execution throws before Commit is reached.
            using (DBTransaction oTransaction = oDBConnection.BeginSafeTransaction())
            using (SqliteCommand oCommand = oDBConnection.CreateCommand())
            {
                // The command has to be enlisted in the transaction explicitly, because
                // Microsoft.Data.Sqlite refuses to execute a command on a connection with an open
                // transaction unless the command's Transaction is set to it.
                oCommand.Transaction = oTransaction.SafeTransaction;

                // The column list and the VALUES list are matched by position, so a new column
                // needs a parameter in the same place below and a matching read at the next
                // ordinal in GetItem and GetItems.
                oCommand.CommandText = @"
                        INSERT INTO [WorkReq]
                        (
                              gPK
                            , szWorkID
                            , szWorkDesc
                            , datRequired
                            , datAvailable
                            , gPriority
                            , gObj
                            , gTargetType
                            , szTargetID
                            , szTargetDesc
                            , szTargetBarCode
                            , szTargetLocationDesc
                            , szUserID
                            , szContact
                            , szTitle
                            , szPhone
                            , szEMail
                            , szNote
                            , dtUploaded
                        )
                        VALUES
                        (
                              $gPK
                            , $szWorkID
                            , $szWorkDesc
                            , $datRequired
                            , $datAvailable
                            , $gPriority
                            , $gObj
                            , $gTargetType
                            , $szTargetID
                            , $szTargetDesc
                            , $szTargetBarCode
                            , $szTargetLocationDesc
                            , $szUserID
                            , $szContact
                            , $szTitle
                            , $szPhone
                            , $szEMail
                            , $szNote
                            , $dtUploaded
                        );
                        ";
                // The key is bound directly rather than through AddNullableParameter because a
                // Guid value is never null. ToUpper turns, for example,
                // 3f2504e0-4f89-11d3-9a0c-0305e82c3301 into 3F2504E0-4F89-11D3-9A0C-0305E82C3301,
                // the form every lookup in this class binds.
                oCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                Utility.AddNullableParameter(oCommand, "$szWorkID", item.szWorkID);
                Utility.AddNullableParameter(oCommand, "$szWorkDesc", item.szWorkDesc);
                // Only the Value is unwrapped into a new nullable, and no time-zone conversion is
                // applied here, unlike dtUploaded.
                Utility.AddNullableParameter(oCommand, "$datRequired", item.datRequired.HasValue ? (DateTime?)(item.datRequired.Value) : null);
                Utility.AddNullableParameter(oCommand, "$datAvailable", item.datAvailable.HasValue ? (DateTime?)(item.datAvailable.Value) : null);
                // The other Guid columns use the same uppercase text form as the key, and a null
                // stays null so AddNullableParameter writes SQL NULL.
                Utility.AddNullableParameter(oCommand, "$gPriority", item.gPriority == null ? null : item.gPriority.ToString().ToUpper());
                Utility.AddNullableParameter(oCommand, "$gObj", item.gObj == null ? null : item.gObj.ToString().ToUpper());
                Utility.AddNullableParameter(oCommand, "$gTargetType", item.gTargetType == null ? null : item.gTargetType.ToString().ToUpper());
                Utility.AddNullableParameter(oCommand, "$szTargetID", item.szTargetID);
                Utility.AddNullableParameter(oCommand, "$szTargetDesc", item.szTargetDesc);
                Utility.AddNullableParameter(oCommand, "$szTargetBarCode", item.szTargetBarCode);
                Utility.AddNullableParameter(oCommand, "$szTargetLocationDesc", item.szTargetLocationDesc);
                Utility.AddNullableParameter(oCommand, "$szUserID", item.szUserID);
                Utility.AddNullableParameter(oCommand, "$szContact", item.szContact);
                Utility.AddNullableParameter(oCommand, "$szTitle", item.szTitle);
                Utility.AddNullableParameter(oCommand, "$szPhone", item.szPhone);
                Utility.AddNullableParameter(oCommand, "$szEMail", item.szEMail);
                Utility.AddNullableParameter(oCommand, "$szNote", item.szNote);
                // The upload time is stored in UTC, and GetItem and GetItems call ToLocalTime on
                // it, so a local value written here comes back as the same local instant.
                Utility.AddNullableParameter(oCommand, "$dtUploaded", item.dtUploaded.HasValue ? (DateTime?)(item.dtUploaded.Value.ToUniversalTime()) : null);
                
                // ExecuteNonQuery returns the number of rows the INSERT affected, which is 1 when
                // the row is written.
                nChanges = oCommand.ExecuteNonQuery();

                // Commit is reached only when execution did not throw.
                oTransaction.Commit();
            }

            // True when at least one row was written.
            return (nChanges > 0);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override bool UpdateItem(tblWorkReqModel item)
        {
            int nChanges = 0;

            DBConnection oDBConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oDBConnection.BeginSafeTransaction())
            using (SqliteCommand oCommand = oDBConnection.CreateCommand())
            {
                oCommand.Transaction = oTransaction.SafeTransaction;

                // Every column but gPK is overwritten, so fields left null on item become SQL NULL
                // instead of keeping their stored values.
                oCommand.CommandText = @"
                        UPDATE [WorkReq] SET
                              szWorkID = $szWorkID
                            , szWorkDesc = $szWorkDesc
                            , datRequired = $datRequired
                            , datAvailable = $datAvailable
                            , gPriority = $gPriority
                            , gObj = $gObj
                            , gTargetType = $gTargetType
                            , szTargetID = $szTargetID
                            , szTargetDesc = $szTargetDesc
                            , szTargetBarCode = $szTargetBarCode
                            , szTargetLocationDesc = $szTargetLocationDesc
                            , szUserID = $szUserID
                            , szContact = $szContact
                            , szTitle = $szTitle
                            , szPhone = $szPhone
                            , szEMail = $szEMail
                            , szNote = $szNote
                            , dtUploaded = $dtUploaded
                        WHERE gPK = $gPK
                        ";
                // The WHERE clause compares text exactly, so the key must be uppercased as in
                // AddItem, and a lowercase form would match no row.
                oCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                Utility.AddNullableParameter(oCommand, "$szWorkID", item.szWorkID);
                Utility.AddNullableParameter(oCommand, "$szWorkDesc", item.szWorkDesc);
                Utility.AddNullableParameter(oCommand, "$datRequired", item.datRequired.HasValue ? (DateTime?)(item.datRequired.Value) : null);
                Utility.AddNullableParameter(oCommand, "$datAvailable", item.datAvailable.HasValue ? (DateTime?)(item.datAvailable.Value) : null);
                Utility.AddNullableParameter(oCommand, "$gPriority", item.gPriority == null ? null : item.gPriority.ToString().ToUpper());
                Utility.AddNullableParameter(oCommand, "$gObj", item.gObj == null ? null : item.gObj.ToString().ToUpper());
                Utility.AddNullableParameter(oCommand, "$gTargetType", item.gTargetType == null ? null : item.gTargetType.ToString().ToUpper());
                Utility.AddNullableParameter(oCommand, "$szTargetID", item.szTargetID);
                Utility.AddNullableParameter(oCommand, "$szTargetDesc", item.szTargetDesc);
                Utility.AddNullableParameter(oCommand, "$szTargetBarCode", item.szTargetBarCode);
                Utility.AddNullableParameter(oCommand, "$szTargetLocationDesc", item.szTargetLocationDesc);
                Utility.AddNullableParameter(oCommand, "$szUserID", item.szUserID);
                Utility.AddNullableParameter(oCommand, "$szContact", item.szContact);
                Utility.AddNullableParameter(oCommand, "$szTitle", item.szTitle);
                Utility.AddNullableParameter(oCommand, "$szPhone", item.szPhone);
                Utility.AddNullableParameter(oCommand, "$szEMail", item.szEMail);
                Utility.AddNullableParameter(oCommand, "$szNote", item.szNote);
                // Uses the same UTC conversion as AddItem, so stored upload times are comparable
                // whether a row was inserted or updated.
                Utility.AddNullableParameter(oCommand, "$dtUploaded", item.dtUploaded.HasValue ? (DateTime?)(item.dtUploaded.Value.ToUniversalTime()) : null);

                // Zero rows are affected when no row has this key, and nothing is inserted in that
                // case.
                nChanges = oCommand.ExecuteNonQuery();

                oTransaction.Commit();
            }

            // False when no row with the key exists, which lets callers tell a missed update from
            // a successful one.
            return (nChanges > 0);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override bool DeleteItem(tblWorkReqModel item)
        {
            DBConnection oDBConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oDBConnection.BeginSafeTransaction())
            using (SqliteCommand oCommand = oDBConnection.CreateCommand())
            {
                oCommand.Transaction = oTransaction.SafeTransaction;

                // Only item.gPK is used, and the other fields of the model are ignored.
                oCommand.CommandText = "DELETE FROM [WorkReq] WHERE gPK = $gPK;";
                oCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());

                // The affected row count is discarded.
                oCommand.ExecuteNonQuery();

                oTransaction.Commit();
            }

            // Returns true whether or not a row with this key existed.
            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="gPK"></param>
        /// <returns></returns>
        public override tblWorkReqModel GetItem(Guid gPK)
        {
            DBConnection oDBConnection = m_oDBConnection;
            // Created before the query so that, when no row matches, the caller receives this
            // freshly constructed model with no fields read from the database instead of null.
            tblWorkReqModel oItem = new tblWorkReqModel();

            using (SqliteCommand oCommand = oDBConnection.CreateCommand())
            {
                // The column order here fixes the ordinals used by the reader below, where 0 is
                // gPK and 18 is dtUploaded.
                oCommand.CommandText = @"
                    SELECT
                          gPK
                        , szWorkID
                        , szWorkDesc
                        , datRequired
                        , datAvailable
                        , gPriority
                        , gObj
                        , gTargetType
                        , szTargetID
                        , szTargetDesc
                        , szTargetBarCode
                        , szTargetLocationDesc
                        , szUserID
                        , szContact
                        , szTitle
                        , szPhone
                        , szEMail
                        , szNote
                        , dtUploaded
                    FROM WorkReq
                    WHERE gPK = $gPK
                    ";
                // Bound in the same uppercase text form used when writing, so the text comparison
                // finds the stored row.
                oCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (SqliteDataReader oReader = oCommand.ExecuteReader())
                {
                    // Read is called once, so only the first matching row is mapped.
                    if (oReader.Read())
                    {
                        // gPK is read without a null check because every row is written with a key
                        // by AddItem.
                        oItem.gPK = oReader.GetGuid(0);
                        // Each nullable column is tested with IsDBNull first, which leaves the
                        // model's default in place for SQL NULL instead of letting the typed
                        // getter throw.
                        if (!oReader.IsDBNull(1)) oItem.szWorkID = oReader.GetString(1);
                        if (!oReader.IsDBNull(2)) oItem.szWorkDesc = oReader.GetString(2);
                        if (!oReader.IsDBNull(3)) oItem.datRequired = oReader.GetDateTime(3);
                        if (!oReader.IsDBNull(4)) oItem.datAvailable = oReader.GetDateTime(4);
                        if (!oReader.IsDBNull(5)) oItem.gPriority = oReader.GetGuid(5);
                        if (!oReader.IsDBNull(6)) oItem.gObj = oReader.GetGuid(6);
                        if (!oReader.IsDBNull(7)) oItem.gTargetType = oReader.GetGuid(7);
                        if (!oReader.IsDBNull(8)) oItem.szTargetID = oReader.GetString(8);
                        if (!oReader.IsDBNull(9)) oItem.szTargetDesc = oReader.GetString(9);
                        if (!oReader.IsDBNull(10)) oItem.szTargetBarCode = oReader.GetString(10);
                        if (!oReader.IsDBNull(11)) oItem.szTargetLocationDesc = oReader.GetString(11);
                        if (!oReader.IsDBNull(12)) oItem.szUserID = oReader.GetString(12);
                        if (!oReader.IsDBNull(13)) oItem.szContact = oReader.GetString(13);
                        if (!oReader.IsDBNull(14)) oItem.szTitle = oReader.GetString(14);
                        if (!oReader.IsDBNull(15)) oItem.szPhone = oReader.GetString(15);
                        if (!oReader.IsDBNull(16)) oItem.szEMail = oReader.GetString(16);
                        if (!oReader.IsDBNull(17)) oItem.szNote = oReader.GetString(17);
                        // Converts the UTC value stored by AddItem and UpdateItem back to local
                        // time.
                        if (!oReader.IsDBNull(18)) oItem.dtUploaded = oReader.GetDateTime(18).ToLocalTime();
                    }
                }
            }

            // This return never signals a missing row, so callers that need to tell absence apart
            // can call FindItem first.
            return oItem;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="strFilter"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IEnumerable<tblWorkReqModel> GetItems(string strFilter = "", params object[] args)
        {
            DBConnection oDBConnection = m_oDBConnection;
            List<tblWorkReqModel> oItems = new List<tblWorkReqModel>();

            using (SqliteCommand oCommand = oDBConnection.CreateCommand())
            {
                // strFilter is placed verbatim after FROM WorkReq, so it can hold WHERE or ORDER
                // BY text, and with the default empty string every row is returned.
                oCommand.CommandText = String.Format(@"
                    SELECT
                          gPK
                        , szWorkID
                        , szWorkDesc
                        , datRequired
                        , datAvailable
                        , gPriority
                        , gObj
                        , gTargetType
                        , szTargetID
                        , szTargetDesc
                        , szTargetBarCode
                        , szTargetLocationDesc
                        , szUserID
                        , szContact
                        , szTitle
                        , szPhone
                        , szEMail
                        , szNote
                        , dtUploaded
                    FROM WorkReq {0};", strFilter);

                // Arguments are bound by position, args[0] as $0 and args[1] as $1. For example,
                // the filter "WHERE szUserID = $0" with the single argument "u1" selects the rows
                // whose szUserID is u1.
                for (int i = 0; i < args.Length; i++)
                {
                    // Values are bound as given and are not uppercased, so a filter on a Guid
                    // column should be passed the uppercase string form that the write methods
                    // store.
                    oCommand.Parameters.AddWithValue(String.Format("${0}", i), args[i]);
                }

                using (SqliteDataReader oReader = oCommand.ExecuteReader())
                {
                    // Builds a new model for each row, and the mapping must stay identical to
                    // GetItem so that both return the same field values for a row.
                    while (oReader.Read())
                    {
                        tblWorkReqModel oItem = new tblWorkReqModel();

                        oItem.gPK = oReader.GetGuid(0);
                        if (!oReader.IsDBNull(1)) oItem.szWorkID = oReader.GetString(1);
                        if (!oReader.IsDBNull(2)) oItem.szWorkDesc = oReader.GetString(2);
                        if (!oReader.IsDBNull(3)) oItem.datRequired = oReader.GetDateTime(3);
                        if (!oReader.IsDBNull(4)) oItem.datAvailable = oReader.GetDateTime(4);
                        if (!oReader.IsDBNull(5)) oItem.gPriority = oReader.GetGuid(5);
                        if (!oReader.IsDBNull(6)) oItem.gObj = oReader.GetGuid(6);
                        if (!oReader.IsDBNull(7)) oItem.gTargetType = oReader.GetGuid(7);
                        if (!oReader.IsDBNull(8)) oItem.szTargetID = oReader.GetString(8);
                        if (!oReader.IsDBNull(9)) oItem.szTargetDesc = oReader.GetString(9);
                        if (!oReader.IsDBNull(10)) oItem.szTargetBarCode = oReader.GetString(10);
                        if (!oReader.IsDBNull(11)) oItem.szTargetLocationDesc = oReader.GetString(11);
                        if (!oReader.IsDBNull(12)) oItem.szUserID = oReader.GetString(12);
                        if (!oReader.IsDBNull(13)) oItem.szContact = oReader.GetString(13);
                        if (!oReader.IsDBNull(14)) oItem.szTitle = oReader.GetString(14);
                        if (!oReader.IsDBNull(15)) oItem.szPhone = oReader.GetString(15);
                        if (!oReader.IsDBNull(16)) oItem.szEMail = oReader.GetString(16);
                        if (!oReader.IsDBNull(17)) oItem.szNote = oReader.GetString(17);
                        // Applies the same UTC-to-local conversion as GetItem.
                        if (!oReader.IsDBNull(18)) oItem.dtUploaded = oReader.GetDateTime(18).ToLocalTime();

                        oItems.Add(oItem);
                    }
                }
            }

            // Returns an empty list, not null, when nothing matches.
            return oItems;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="gPK"></param>
        /// <returns></returns>
        public override bool FindItem(Guid gPK)
        {
            DBConnection oDBConnection = m_oDBConnection;
            bool bFound = false;

            using (SqliteCommand oCommand = oDBConnection.CreateCommand())
            {
                // COUNT always yields exactly one row, with 0 when the key is absent, so the
                // reader below always has a row to read.
                oCommand.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM WorkReq
                    WHERE gPK = $gPK
                    ";
                oCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (SqliteDataReader oReader = oCommand.ExecuteReader())
                {
                    if (oReader.Read())
                    {
                        // Any count above zero means the key was found.
                        bFound = (oReader.GetInt32(0) > 0);
                    }
                }
            }

            // False when the key is absent.
            return bFound;
        }

        #endregion
    }
}

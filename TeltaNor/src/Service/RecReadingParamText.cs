/*
 * Stores and reads rows of the SQLite table ReadingParamText, each holding a key gPK and a
 * description szDesc, and maps them to tblReadingParamTextModel. Every method builds its own
 * command on the connection kept by RecBase; the three writes each run one statement inside a
 * transaction from BeginSafeTransaction and commit after it, and the reads run without one. Keys
 * are bound as uppercase GUID text throughout, and the description is read back as a string.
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
    /// Table gateway for ReadingParamText; SELECT lists put gPK at ordinal 0 and szDesc at ordinal
    /// 1.
    /// </summary>
    public class RecReadingParamText : RecBase<tblReadingParamTextModel>
    {
        public RecReadingParamText(DBConnection oDbConnection)
            : base(oDbConnection)
        {

        }

        /// <summary>
        /// Inserts one row and returns true when SQLite reports it written; an exception from the
        /// insert leaves before Commit.
        /// </summary>
        public override bool AddItem(tblReadingParamTextModel item)
        {
            int nRowsAffected = 0;

            DBConnection oDbConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oDbConnection.BeginSafeTransaction())
            {
                using SqliteCommand oCmd = oDbConnection.CreateCommand();
                oCmd.Transaction = oTransaction.SafeTransaction;
                oCmd.CommandText =
                    @"
                        INSERT INTO [ReadingParamText]
                        (
                              gPK
                            , szDesc
                        )
                        VALUES
                        (
                              $gPK
                            , $szDesc
                        );
                        ";
                // The key is stored uppercased, the form every lookup in this class also converts
                // its key to; szDesc is bound as given.
                oCmd.Parameters.AddWithValue(@"$gPK", item.gPK.ToString().ToUpper());
                oCmd.Parameters.AddWithValue(@"$szDesc", item.szDesc);

                nRowsAffected = oCmd.ExecuteNonQuery();

                oTransaction.Commit();
            }

            return nRowsAffected > 0;
        }

        /// <summary>
        /// Replaces szDesc for the row with the item's key and returns false when no row had that
        /// key.
        /// </summary>
        public override bool UpdateItem(tblReadingParamTextModel item)
        {
            int nRowsAffected = 0;

            DBConnection oDbConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oDbConnection.BeginSafeTransaction())
            {
                using SqliteCommand oCmd = oDbConnection.CreateCommand();
                oCmd.Transaction = oTransaction.SafeTransaction;
                oCmd.CommandText =
                    @"
                        UPDATE [ReadingParamText] SET
                              szDesc = $szDesc
                        WHERE gPK = $gPK
                        ";
                oCmd.Parameters.AddWithValue(@"$gPK", item.gPK.ToString().ToUpper());
                oCmd.Parameters.AddWithValue(@"$szDesc", item.szDesc);

                nRowsAffected = oCmd.ExecuteNonQuery();

                oTransaction.Commit();
            }

            // A zero count after commit means nothing changed; no row is inserted in that case.
            return nRowsAffected > 0;
        }

        /// <summary>
        /// Deletes the row for the item's gPK; only the key is read from the item.
        /// </summary>
        public override bool DeleteItem(tblReadingParamTextModel item)
        {
            DBConnection oDbConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oDbConnection.BeginSafeTransaction())
            {
                using SqliteCommand oCmd = oDbConnection.CreateCommand();
                oCmd.Transaction = oTransaction.SafeTransaction;
                oCmd.CommandText = "DELETE FROM [ReadingParamText] WHERE gPK = $gPK;";
                oCmd.Parameters.AddWithValue(@"$gPK", item.gPK.ToString().ToUpper());
                oCmd.ExecuteNonQuery();
                oTransaction.Commit();
            }

            // True is returned once the statement has run, regardless of whether a matching row
            // existed.
            return true;
        }

        /// <summary>
        /// Looks up one row by key and copies it into a new model, uppercasing the key to match
        /// stored text.
        /// </summary>
        public override tblReadingParamTextModel GetItem(Guid gPK)
        {
            DBConnection oDbConnection = m_oDBConnection;
            tblReadingParamTextModel oItem = new tblReadingParamTextModel();
            using SqliteCommand oCmd = oDbConnection.CreateCommand();
            oCmd.CommandText =
                @"
                    SELECT
                          gPK
                        , szDesc
                    FROM ReadingParamText
                    WHERE gPK = $gPK
                    ";
            oCmd.Parameters.AddWithValue(@"$gPK", gPK.ToString().ToUpper());
            using SqliteDataReader oReader = oCmd.ExecuteReader();
            // When no row matches, the model created above is returned with its defaults rather
            // than null.
            if (oReader.Read())
            {
                oItem.gPK = oReader.GetGuid(0);
                oItem.szDesc = oReader.GetString(1);
            }
            return oItem;

        }
        /// <summary>
        /// Returns all rows matching the SQL tail in strFilter, such as "WHERE szDesc LIKE $0",
        /// with args bound as $0, $1 and so on; an empty filter returns the whole table.
        /// </summary>
        public override IEnumerable<tblReadingParamTextModel> GetItems(string strFilter = "", params object[] args)
        {
            DBConnection oDbConnection = m_oDBConnection;
            List<tblReadingParamTextModel> oList = new List<tblReadingParamTextModel>();
            using SqliteCommand oCmd = oDbConnection.CreateCommand();
            oCmd.CommandText =
                string.Format(
                    @"
                    SELECT
                          gPK
                        , szDesc
                    FROM ReadingParamText {0};"
                    , strFilter);
            // args are bound as given, without the uppercase conversion the key-based methods
            // apply.
            for (int i = 0; i < args.Length; i++)
            {
                oCmd.Parameters.AddWithValue(string.Format("${0}", i), args[i]);
            }
            using SqliteDataReader oReader = oCmd.ExecuteReader();
            while (oReader.Read())
            {
                tblReadingParamTextModel oItem = new tblReadingParamTextModel();
                oItem.gPK = oReader.GetGuid(0);
                oItem.szDesc = oReader.GetString(1);
                oList.Add(oItem);
            }
            return oList;

        }
        /// <summary>
        /// Tells whether a row with this key exists by counting matching rows.
        /// </summary>
        public override bool FindItem(Guid gPK)
        {
            DBConnection oDbConnection = m_oDBConnection;
            bool bFound = false;
            using SqliteCommand oCmd = oDbConnection.CreateCommand();
            oCmd.CommandText =
                @"
                    SELECT COUNT(gPK) AS nCount
                    FROM ReadingParamText
                    WHERE gPK = $gPK
                    ";
            oCmd.Parameters.AddWithValue(@"$gPK", gPK.ToString().ToUpper());
            using SqliteDataReader oReader = oCmd.ExecuteReader();
            if (oReader.Read())
            {
                // COUNT gives one row even for no match, so this reads that count and compares it
                // with zero.
                bFound = oReader.GetInt32(0) > 0;
            }
            return bFound;

        }
    }
}

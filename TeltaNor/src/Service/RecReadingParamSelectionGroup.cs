/*
 * Stores and reads rows of the SQLite table ReadingParamSelectionGroup, each pairing a key gPK
 * with a second GUID, gSelectionGroup, and maps them to tblReadingParamSelectionGroupModel. Every
 * method makes its own command on the connection kept by RecBase; insert, update and delete each
 * run inside a transaction from BeginSafeTransaction and commit after the one statement, while the
 * lookups run without a transaction. Both GUID columns are bound as uppercase text, and rows are
 * read back with GetGuid by column position.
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
    /// Table gateway for ReadingParamSelectionGroup; the column order gPK, gSelectionGroup fixes
    /// the reader ordinals 0 and 1.
    /// </summary>
    public class RecReadingParamSelectionGroup : RecBase<tblReadingParamSelectionGroupModel>
    {
        public RecReadingParamSelectionGroup(DBConnection oDbConnection)
            : base(oDbConnection)
        {

        }

        /// <summary>
        /// Inserts one link row and returns true when SQLite reports a row written; an exception
        /// from the insert skips Commit.
        /// </summary>
        public override bool AddItem(tblReadingParamSelectionGroupModel item)
        {
            int nRowsAffected = 0;

            DBConnection oDbConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oDbConnection.BeginSafeTransaction())
            {
                using SqliteCommand oCmd = oDbConnection.CreateCommand();
                oCmd.Transaction = oTransaction.SafeTransaction;
                oCmd.CommandText =
                    @"
                        INSERT INTO [ReadingParamSelectionGroup]
                        (
                              gPK
                            , gSelectionGroup
                        )
                        VALUES
                        (
                              $gPK
                            , $gSelectionGroup
                        );
                        ";
                // Both GUIDs are uppercased so that the key and the group value are stored in the
                // same text form other methods search for.
                oCmd.Parameters.AddWithValue(@"$gPK", item.gPK.ToString().ToUpper());
                oCmd.Parameters.AddWithValue(@"$gSelectionGroup", item.gSelectionGroup.ToString().ToUpper());

                nRowsAffected = oCmd.ExecuteNonQuery();

                oTransaction.Commit();
            }

            // True only for a positive affected-row count, which is 1 for a successful single-row
            // INSERT.
            return nRowsAffected > 0;
        }

        /// <summary>
        /// Changes only gSelectionGroup for the row whose gPK matches; the key is used solely in
        /// the WHERE clause.
        /// </summary>
        public override bool UpdateItem(tblReadingParamSelectionGroupModel item)
        {
            int nRowsAffected = 0;

            DBConnection oDbConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oDbConnection.BeginSafeTransaction())
            {
                using SqliteCommand oCmd = oDbConnection.CreateCommand();
                oCmd.Transaction = oTransaction.SafeTransaction;
                oCmd.CommandText =
                    @"
                        UPDATE [ReadingParamSelectionGroup] SET
                              gSelectionGroup = $gSelectionGroup
                        WHERE gPK = $gPK
                        ";
                // The key is converted the same way AddItem stored it, or the WHERE clause would
                // find no row.
                oCmd.Parameters.AddWithValue(@"$gPK", item.gPK.ToString().ToUpper());
                oCmd.Parameters.AddWithValue(@"$gSelectionGroup", item.gSelectionGroup.ToString().ToUpper());

                nRowsAffected = oCmd.ExecuteNonQuery();

                oTransaction.Commit();
            }

            // False means no row had this key; the update does not fall back to inserting one.
            return nRowsAffected > 0;
        }

        /// <summary>
        /// Deletes by the item's gPK alone and returns true whenever the statement runs without
        /// throwing, even if no row matched.
        /// </summary>
        public override bool DeleteItem(tblReadingParamSelectionGroupModel item)
        {
            DBConnection oDbConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oDbConnection.BeginSafeTransaction())
            {
                using SqliteCommand oCmd = oDbConnection.CreateCommand();
                oCmd.Transaction = oTransaction.SafeTransaction;
                oCmd.CommandText = "DELETE FROM [ReadingParamSelectionGroup] WHERE gPK = $gPK;";
                oCmd.Parameters.AddWithValue(@"$gPK", item.gPK.ToString().ToUpper());
                oCmd.ExecuteNonQuery();
                oTransaction.Commit();
            }

            return true;
        }

        /// <summary>
        /// Reads the row for a key, uppercasing it first to match the stored text.
        /// </summary>
        public override tblReadingParamSelectionGroupModel GetItem(Guid gPK)
        {
            DBConnection oDbConnection = m_oDBConnection;
            // If nothing matches, this fresh model is returned unchanged, not null.
            tblReadingParamSelectionGroupModel oItem = new tblReadingParamSelectionGroupModel();
            using SqliteCommand oCmd = oDbConnection.CreateCommand();
            oCmd.CommandText =
                @"
                    SELECT
                          gPK
                        , gSelectionGroup
                    FROM ReadingParamSelectionGroup
                    WHERE gPK = $gPK
                    ";
            oCmd.Parameters.AddWithValue(@"$gPK", gPK.ToString().ToUpper());
            using SqliteDataReader oReader = oCmd.ExecuteReader();
            if (oReader.Read())
            {
                oItem.gPK = oReader.GetGuid(0);
                oItem.gSelectionGroup = oReader.GetGuid(1);
            }
            return oItem;

        }
        /// <summary>
        /// Returns rows matching the SQL text in strFilter placed after the table name, with args
        /// bound by position as $0, $1 and so on; an empty filter returns all rows.
        /// </summary>
        public override IEnumerable<tblReadingParamSelectionGroupModel> GetItems(string strFilter = "", params object[] args)
        {
            DBConnection oDbConnection = m_oDBConnection;
            List<tblReadingParamSelectionGroupModel> oList = new List<tblReadingParamSelectionGroupModel>();
            using SqliteCommand oCmd = oDbConnection.CreateCommand();
            // strFilter is inserted verbatim as text, e.g. "WHERE gSelectionGroup = $0"; args are
            // not uppercased, so a GUID argument is bound as supplied.
            oCmd.CommandText =
                string.Format(
                    @"
                    SELECT
                          gPK
                        , gSelectionGroup
                    FROM ReadingParamSelectionGroup {0};"
                    , strFilter);
            // Parameter names follow the array index, so args[0] becomes $0 and args[1] becomes
            // $1.
            for (int i = 0; i < args.Length; i++)
            {
                oCmd.Parameters.AddWithValue(string.Format("${0}", i), args[i]);
            }
            using SqliteDataReader oReader = oCmd.ExecuteReader();
            while (oReader.Read())
            {
                tblReadingParamSelectionGroupModel oItem = new tblReadingParamSelectionGroupModel();
                oItem.gPK = oReader.GetGuid(0);
                oItem.gSelectionGroup = oReader.GetGuid(1);
                oList.Add(oItem);
            }
            return oList;

        }
        /// <summary>
        /// Checks whether a row with this key exists by counting matches.
        /// </summary>
        public override bool FindItem(Guid gPK)
        {
            DBConnection oDbConnection = m_oDBConnection;
            bool bFound = false;
            using SqliteCommand oCmd = oDbConnection.CreateCommand();
            oCmd.CommandText =
                @"
                    SELECT COUNT(gPK) AS nCount
                    FROM ReadingParamSelectionGroup
                    WHERE gPK = $gPK
                    ";
            oCmd.Parameters.AddWithValue(@"$gPK", gPK.ToString().ToUpper());
            using SqliteDataReader oReader = oCmd.ExecuteReader();
            if (oReader.Read())
            {
                // COUNT returns one row even when nothing matches, so the result is simply whether
                // that count is above zero.
                bFound = oReader.GetInt32(0) > 0;
            }
            return bFound;

        }
    }
}

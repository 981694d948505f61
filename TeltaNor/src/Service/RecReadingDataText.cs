/*
 * Maps tblReadingDataTextModel objects to rows of the SQLite table ReadingDataText, keyed by gPK.
 * The three writes each open a transaction on the shared connection, attach the command to it, run
 * one statement and commit. The three reads use a plain command with no transaction. GUID columns
 * are always bound as uppercase text and read back by column ordinal into a new model.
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
    /// Each method overrides a RecBase member and works through the connection field
    /// m_oDBConnection inherited from RecBase.
    /// </summary>
    public class RecReadingDataText : RecBase<tblReadingDataTextModel>
    {

        /// <summary>
        /// The connection passes straight to the base, so all methods of this instance run on that
        /// one connection.
        /// </summary>
        public RecReadingDataText (DBConnection oDbConnection) : base(oDbConnection){}

        /// <summary>
        /// Returns true when ExecuteNonQuery reports at least one affected row, which a completed
        /// single-row insert gives.
        /// </summary>
        public override bool AddItem(tblReadingDataTextModel item)
        {
            int nResult = 0;

            DBConnection oConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oConnection.BeginSafeTransaction())
            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                // Attaching the transaction makes the insert run inside it. Microsoft.Data.Sqlite
                // refuses to run a command on a connection with a pending transaction unless the
                // command carries that transaction.
                oCommand.Transaction = oTransaction.SafeTransaction;
                oCommand.CommandText =
                    @"
                        INSERT INTO [ReadingDataText]
                        (
                              gPK
                            , gReading
                            , gReadingParamText
                            , szValue
                        )
                        VALUES
                        (
                              $gPK
                            , $gReading
                            , $gReadingParamText
                            , $szValue
                        );
                        ";
                // Every GUID is bound as uppercase text, so a key that formats as "a1b2…" is
                // stored as "A1B2…". The lookups below bind the same form, so their gPK
                // comparisons see matching text.
                oCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gReading", item.gReading.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gReadingParamText", item.gReadingParamText.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$szValue", item.szValue);
                nResult = oCommand.ExecuteNonQuery();
                // Commit is reached only after the statement returns. If ExecuteNonQuery throws,
                // Commit is skipped and the using block disposes the uncommitted transaction.
                oTransaction.Commit();
            }

            return nResult > 0;
        }

        /// <summary>
        /// Overwrites all non-key columns of the row with this gPK. It returns false when no row
        /// has that key, because the UPDATE then affects zero rows.
        /// </summary>
        public override bool UpdateItem(tblReadingDataTextModel item)
        {
            int nResult = 0;

            DBConnection oConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oConnection.BeginSafeTransaction())
            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                oCommand.Transaction = oTransaction.SafeTransaction;
                oCommand.CommandText =
                    @"
                        UPDATE [ReadingDataText] SET
                              gReading = $gReading
                            , gReadingParamText = $gReadingParamText
                            , szValue = $szValue
                        WHERE gPK = $gPK
                        ";
                oCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gReading", item.gReading.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gReadingParamText", item.gReadingParamText.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$szValue", item.szValue);
                nResult = oCommand.ExecuteNonQuery();
                oTransaction.Commit();
            }

            return nResult > 0;
        }

        /// <summary>
        /// Only item.gPK is used. The result is always true, whether or not a row was removed,
        /// because the affected count is discarded.
        /// </summary>
        public override bool DeleteItem(tblReadingDataTextModel item)
        {
            DBConnection oConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oConnection.BeginSafeTransaction())
            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                oCommand.Transaction = oTransaction.SafeTransaction;
                oCommand.CommandText = @"DELETE FROM [ReadingDataText] WHERE gPK = $gPK;";
                oCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                oCommand.ExecuteNonQuery();
                oTransaction.Commit();
            }

            return true;
        }

        /// <summary>
        /// When no row matches, an unfilled new model is returned, never null. FindItem can tell
        /// the two cases apart beforehand.
        /// </summary>
        public override tblReadingDataTextModel GetItem(Guid gPK)
        {
            DBConnection oConnection = m_oDBConnection;

            tblReadingDataTextModel oItemResult = new tblReadingDataTextModel();

            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                oCommand.CommandText =
                    @"
                    SELECT
                          gPK
                        , gReading
                        , gReadingParamText
                        , szValue
                    FROM ReadingDataText
                    WHERE gPK = $gPK
                    ";
                oCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (SqliteDataReader oSqlReader = oCommand.ExecuteReader())
                {
                    if (oSqlReader.Read())
                    {
                        // Ordinals follow the SELECT column order, so reordering that list means
                        // changing these indexes. GetGuid parses the stored text back into a Guid.
                        oItemResult.gPK = oSqlReader.GetGuid(0);
                        oItemResult.gReading = oSqlReader.GetGuid(1);
                        oItemResult.gReadingParamText = oSqlReader.GetGuid(2);
                        oItemResult.szValue = oSqlReader.GetString(3);
                    }
                }
            }

            return oItemResult;
        }

        /// <summary>
        /// strFilter is inserted as raw SQL after FROM, and args are bound by position as $0, $1
        /// and so on. For example, "WHERE gReading = $0" with args { id.ToString().ToUpper() }
        /// returns one reading's rows, and an empty filter returns every row. Args are bound as
        /// given, so GUIDs should be passed as uppercase text to match the stored keys.
        /// </summary>
        public override IEnumerable<tblReadingDataTextModel> GetItems (string strFilter = "", params object[] args)
        {
            DBConnection oConnection = m_oDBConnection;

            List<tblReadingDataTextModel> oListResult = new List<tblReadingDataTextModel>();

            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                // The filter sits just before the closing semicolon, so it must be a clause that
                // can end a SELECT, such as WHERE or ORDER BY.
                oCommand.CommandText = string.Format(
                @"
                    SELECT
                          gPK
                        , gReading
                        , gReadingParamText
                        , szValue
                    FROM ReadingDataText {0};", strFilter);

                for (int i = 0; i < args.Length; i++)
                {
                    oCommand.Parameters.AddWithValue(string.Format("${0}", i),  args[i]);
                }

                using (SqliteDataReader oSqlReader = oCommand.ExecuteReader())
                {
                    while (oSqlReader.Read())
                    {
                        tblReadingDataTextModel oItem = new tblReadingDataTextModel();
                            oItem.gPK = oSqlReader.GetGuid(0);
                            oItem.gReading = oSqlReader.GetGuid(1);
                            oItem.gReadingParamText = oSqlReader.GetGuid(2);
                            oItem.szValue = oSqlReader.GetString(3);

                        oListResult.Add(oItem);
                    }
                }
            }

            return oListResult;
        }

        /// <summary>
        /// COUNT always yields exactly one row, so the result is true when at least one row carries
        /// this key.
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
                    FROM ReadingDataText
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

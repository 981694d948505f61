/*
 * Maps tblReadingFileModel objects to rows of the SQLite table ReadingFile, keyed by gPK, with a
 * numeric type, a file name and an optional byte payload. Writes open a transaction on the shared
 * connection, bind the command to it, run one statement and commit. Reads use a plain command and
 * fill a new model by column ordinal. Keys and reading references are stored and looked up as
 * uppercase text.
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
    /// Each method overrides a RecBase member and uses the inherited m_oDBConnection.
    /// </summary>
    public class RecReadingFile : RecBase<tblReadingFileModel>
    {

        /// <summary>
        /// The connection goes to the base unchanged, so every call on this instance shares it.
        /// </summary>
        public RecReadingFile (DBConnection oDbConnection) : base(oDbConnection){}

        /// <summary>
        /// Returns true when ExecuteNonQuery reports at least one affected row for the insert.
        /// </summary>
        public override bool AddItem(tblReadingFileModel item)
        {
            int nResult = 0;

            DBConnection oConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oConnection.BeginSafeTransaction())
            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                // The command must carry the pending transaction before it runs, or
                // Microsoft.Data.Sqlite refuses it.
                oCommand.Transaction = oTransaction.SafeTransaction;
                oCommand.CommandText =
                    @"
                        INSERT INTO [ReadingFile]
                        (
                              gPK
                            , gReading
                            , nType
                            , szFileName
                            , byData
                        )
                        VALUES
                        (
                              $gPK
                            , $gReading
                            , $nType
                            , $szFileName
                            , $byData
                        );
                        ";
                // GUIDs are bound as uppercase text, e.g. "a1b2…" becomes "A1B2…", which is the
                // form GetItem and FindItem look up.
                oCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gReading", item.gReading.ToString().ToUpper());
                // nType is bound as a number and read back with GetInt16, so stored values must
                // fit in 16 bits.
                oCommand.Parameters.AddWithValue("$nType", item.nType);
                oCommand.Parameters.AddWithValue("$szFileName", item.szFileName);
                // The byte payload is bound as is, with no conversion, through
                // Utility.AddNullableParameter. Reads check the column for NULL before touching
                // it.
                Utility.AddNullableParameter(oCommand, "$byData", item.byData);
                nResult = oCommand.ExecuteNonQuery();
                // Commit is skipped if ExecuteNonQuery throws, so the using block then disposes an
                // uncommitted transaction.
                oTransaction.Commit();
            }

            return nResult > 0;
        }

        /// <summary>
        /// Overwrites gReading, nType, szFileName and byData of the row with this gPK. It returns
        /// false when no row has that key.
        /// </summary>
        public override bool UpdateItem(tblReadingFileModel item)
        {
            int nResult = 0;

            DBConnection oConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oConnection.BeginSafeTransaction())
            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                oCommand.Transaction = oTransaction.SafeTransaction;
                oCommand.CommandText =
                    @"
                        UPDATE [ReadingFile] SET
                              gReading = $gReading
                            , nType = $nType
                            , szFileName = $szFileName
                            , byData = $byData
                        WHERE gPK = $gPK
                        ";
                oCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$gReading", item.gReading.ToString().ToUpper());
                oCommand.Parameters.AddWithValue("$nType", item.nType);
                oCommand.Parameters.AddWithValue("$szFileName", item.szFileName);
                Utility.AddNullableParameter(oCommand, "$byData", item.byData);
                nResult = oCommand.ExecuteNonQuery();
                oTransaction.Commit();
            }

            return nResult > 0;
        }

        /// <summary>
        /// Uses only item.gPK. It returns true whether or not a row existed, since the affected
        /// count is dropped.
        /// </summary>
        public override bool DeleteItem(tblReadingFileModel item)
        {
            DBConnection oConnection = m_oDBConnection;
            using (DBTransaction oTransaction = oConnection.BeginSafeTransaction())
            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                oCommand.Transaction = oTransaction.SafeTransaction;
                oCommand.CommandText = @"DELETE FROM [ReadingFile] WHERE gPK = $gPK;";
                oCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                oCommand.ExecuteNonQuery();
                oTransaction.Commit();
            }

            return true;
        }

        /// <summary>
        /// Gives an unfilled new model, never null, when no row matches. FindItem can check for the
        /// row first.
        /// </summary>
        public override tblReadingFileModel GetItem(Guid gPK)
        {
            DBConnection oConnection = m_oDBConnection;

            tblReadingFileModel oItemResult = new tblReadingFileModel();

            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                oCommand.CommandText =
                    @"
                    SELECT
                          gPK
                        , gReading
                        , nType
                        , szFileName
                        , byData
                    FROM ReadingFile
                    WHERE gPK = $gPK
                    ";
                oCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (SqliteDataReader oSqlReader = oCommand.ExecuteReader())
                {
                    if (oSqlReader.Read())
                    {
                        // Ordinals follow the SELECT list, so reordering that list means changing
                        // these indexes.
                        oItemResult.gPK = oSqlReader.GetGuid(0);
                        oItemResult.gReading = oSqlReader.GetGuid(1);
                        oItemResult.nType = oSqlReader.GetInt16(2);
                        oItemResult.szFileName = oSqlReader.GetString(3);
                        // A BLOB column comes back from GetValue as byte[], which the cast relies
                        // on. A NULL column leaves byData as the constructor set it.
                        if (!oSqlReader.IsDBNull(4)) oItemResult.byData = (byte[]) oSqlReader.GetValue(4);
                    }
                }
            }

            return oItemResult;
        }

        /// <summary>
        /// strFilter is placed as raw SQL after FROM, before the closing semicolon, and args are
        /// bound by position as $0, $1 and so on. For example, "WHERE gReading = $0 ORDER BY
        /// szFileName" with args { id.ToString().ToUpper() } lists one reading's files. An empty
        /// filter lists all rows.
        /// </summary>
        public override IEnumerable<tblReadingFileModel> GetItems (string strFilter = "", params object[] args)
        {
            DBConnection oConnection = m_oDBConnection;

            List<tblReadingFileModel> oListResult = new List<tblReadingFileModel>();

            using (SqliteCommand oCommand = oConnection.CreateCommand())
            {
                oCommand.CommandText = string.Format(
                @"
                    SELECT
                          gPK
                        , gReading
                        , nType
                        , szFileName
                        , byData
                    FROM ReadingFile {0};", strFilter);

                for (int i = 0; i < args.Length; i++)
                {
                    // args are bound unchanged, so a GUID argument should already be uppercase
                    // text to match the stored keys.
                    oCommand.Parameters.AddWithValue(string.Format("${0}", i),  args[i]);
                }

                using (SqliteDataReader oSqlReader = oCommand.ExecuteReader())
                {
                    while (oSqlReader.Read())
                    {
                        // Each row gets its own model, filled with the same ordinals and NULL
                        // check as GetItem.
                        tblReadingFileModel oItem = new tblReadingFileModel();
                            oItem.gPK = oSqlReader.GetGuid(0);
                            oItem.gReading = oSqlReader.GetGuid(1);
                            oItem.nType = oSqlReader.GetInt16(2);
                            oItem.szFileName = oSqlReader.GetString(3);
                            if (!oSqlReader.IsDBNull(4)) oItem.byData = (byte[]) oSqlReader.GetValue(4);

                        oListResult.Add(oItem);
                    }
                }
            }

            return oListResult;
        }

        /// <summary>
        /// COUNT always yields one row, so the result is true when at least one row has this key.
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
                    FROM ReadingFile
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

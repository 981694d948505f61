/*
 * Stores and reads rows of the Resource table. Each row is keyed by a GUID and holds a language
 * number and a name, and all access goes through the shared DBConnection held by the RecBase
 * parent. Add, update and delete each open their own transaction, run one parameterized statement
 * inside it and commit before returning. The read methods run plain commands without a
 * transaction. Keys are bound as uppercase GUID text on every path, so the string a write stores
 * is the same string that GetItem, FindItem, UpdateItem and DeleteItem later compare against.
 */
using TeltaNor.Model;
using System.Collections.Generic;
using System;
using System.Data;
using Microsoft.Data.Sqlite;
using System.Data.Common;

namespace TeltaNor.Service
{
    /// <summary>
    /// Overrides the record operations of RecBase for tblResourceModel; m_oDBConnection is the
    /// connection handed to the base constructor.
    /// </summary>
    public class RecResource : RecBase<tblResourceModel>
    {
        public RecResource(DBConnection oDbConnection) : base(oDbConnection) { }

        public override bool AddItem(tblResourceModel item)
        {
            int nResult = 0;
            DBConnection oDBConnection = m_oDBConnection;
            // The transaction is disposed when this block ends, and Commit below is reached only
            // after ExecuteNonQuery returns, so a failing insert leaves it uncommitted.
            using (DBTransaction oDBTransaction = oDBConnection.BeginSafeTransaction())
            {
                using (SqliteCommand oSqliteCommand = oDBConnection.CreateCommand())
                {
                    // Microsoft.Data.Sqlite rejects a command run on a connection with an open
                    // transaction unless the command carries that transaction.
                    oSqliteCommand.Transaction = oDBTransaction.SafeTransaction;
                    oSqliteCommand.CommandText =
                    @"
                        INSERT INTO [Resource]
                        (
                              gPK
                            , nLangID
                            , szName
                        )
                        VALUES
                        (
                              $gPK
                            , $nLangID
                            , $szName
                        );
                        ";
                    // Guid.ToString gives lowercase hyphenated text, and upper-casing it keeps
                    // stored keys in the same form that every query in this class binds.
                    oSqliteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$nLangID", item.nLangID);
                    oSqliteCommand.Parameters.AddWithValue("$szName", item.szName);

                    nResult = oSqliteCommand.ExecuteNonQuery();

                    oDBTransaction.Commit();
                }
            }
            // ExecuteNonQuery reports the number of inserted rows, so a successful single-row
            // insert gives 1 and true.
            return nResult > 0;
        }

        public override bool UpdateItem(tblResourceModel item)
        {
            int nResult = 0;
            DBConnection oDBConnection = m_oDBConnection;
            using (DBTransaction oDBTransaction = oDBConnection.BeginSafeTransaction())
            {
                using (SqliteCommand oSqliteCommand = oDBConnection.CreateCommand())
                {
                    oSqliteCommand.Transaction = oDBTransaction.SafeTransaction;
                    oSqliteCommand.CommandText =
                    @"
                        UPDATE [Resource] SET
                              nLangID = $nLangID
                            , szName = $szName
                        WHERE gPK = $gPK
                        ";
                    // Only nLangID and szName change; gPK selects the row and is not rewritten.
                    oSqliteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$nLangID", item.nLangID);
                    oSqliteCommand.Parameters.AddWithValue("$szName", item.szName);
                    nResult = oSqliteCommand.ExecuteNonQuery();

                    oDBTransaction.Commit();
                }
            }
            // False when no row has this key, because zero rows are affected and nothing is
            // inserted in that case.
            return nResult > 0;
        }

        public override bool DeleteItem(tblResourceModel item)
        {
            DBConnection oDBConnection = m_oDBConnection;
            using (DBTransaction oDBTransaction = oDBConnection.BeginSafeTransaction())
            {
                using (SqliteCommand oSqliteCommand = oDBConnection.CreateCommand())
                {
                    oSqliteCommand.Transaction = oDBTransaction.SafeTransaction;
                    oSqliteCommand.CommandText = "DELETE FROM [Resource] WHERE gPK = $gPK;";
                    oSqliteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    // The affected-row count is discarded, so deleting a key that does not exist
                    // still commits and returns true.
                    oSqliteCommand.ExecuteNonQuery();

                    oDBTransaction.Commit();
                }
            }
            return true;
        }

        public override tblResourceModel GetItem(Guid gPK)
        {
            // Created before the query, so a missing key yields this default-filled model rather
            // than null; FindItem is the way to tell the two cases apart.
            tblResourceModel oItem = new tblResourceModel();
            var oDbConnection = m_oDBConnection;
            using (SqliteCommand oSqliteCommand = oDbConnection.CreateCommand())
            {
                oSqliteCommand.CommandText =
                @"
                    SELECT
                          gPK
                        , nLangID
                        , szName
                    FROM Resource
                    WHERE gPK = $gPK
                    ";
                oSqliteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());
                using (SqliteDataReader reader = oSqliteCommand.ExecuteReader())
                {
                    // At most one row is read, so only the first row returned for the key is
                    // mapped.
                    if (reader.Read())
                    {
                        oItem.gPK = reader.GetGuid(0);
                        oItem.nLangID = reader.GetInt16(1);
                        oItem.szName = reader.GetString(2);
                    }
                }
            }
            return oItem;
        }

        public override IEnumerable<tblResourceModel> GetItems(string strFilter = "", params object[] args)
        {
            List<tblResourceModel> oLstItem = new List<tblResourceModel>();
            var oDbConnection = m_oDBConnection;
            using (SqliteCommand oSqliteCommand = oDbConnection.CreateCommand())
            {
                // strFilter is pasted as it stands after the table name, so it carries any WHERE
                // or ORDER BY clause, and the default empty filter selects all rows.
                oSqliteCommand.CommandText = string.Format(
                @"
                    SELECT
                          gPK
                        , nLangID
                        , szName
                    FROM Resource {0};", strFilter);
                // Arguments are bound by position as $0, $1 and so on, so a filter refers to them
                // by index; GetItems("WHERE nLangID = $0", 2) binds 2 to $0 and returns the rows
                // whose language is 2.
                for (var i = 0; i < args.Length; i++)
                {
                    oSqliteCommand.Parameters.AddWithValue(string.Format("${0}", i), args[i]);
                }
                using (SqliteDataReader reader = oSqliteCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        tblResourceModel oItem = new tblResourceModel();
                        oItem.gPK = reader.GetGuid(0);
                        oItem.nLangID = reader.GetInt16(1);
                        oItem.szName = reader.GetString(2);
                        // Each row gets its own model instance, so the list is fully built before
                        // the reader and command are disposed.
                        oLstItem.Add(oItem);
                    }
                }
            }
            return oLstItem;
        }

        public override bool FindItem(Guid gPK)
        {
            bool bResult = false;
            var oDbConnection = m_oDBConnection;
            using (SqliteCommand oSqliteCommand = oDbConnection.CreateCommand())
            {
                // COUNT returns exactly one row, with zero when the key is absent, so Read
                // succeeds and the comparison below decides the result.
                oSqliteCommand.CommandText =
                @"
                    SELECT COUNT(gPK) AS nCount
                    FROM Resource
                    WHERE gPK = $gPK
                    ";
                oSqliteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());
                using (SqliteDataReader reader = oSqliteCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        bResult = reader.GetInt32(0) > 0;
                    }
                }
            }
            return bResult;
        }
    }
}

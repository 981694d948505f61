/*
 * Maintains the Resource_ResourceGroup table, whose rows link one resource GUID to one
 * resource-group GUID with an nSequence number. Each row also has its own gPK, separate from the
 * two linked keys. Writes follow one pattern: open a transaction from the shared DBConnection,
 * enlist a single parameterized command in it, execute, then commit, with the boolean result taken
 * from the affected-row count. Reads create a bare command, bind the key or the caller's
 * positional arguments, and map columns by ordinal into tblResource_ResourceGroupModel. Every
 * GUID, whether primary key or link, is bound as uppercase text, so values written here compare
 * equal to values queried here.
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
    /// Record access for link rows; every operation addresses a row by its own gPK, not by the
    /// resource or group it joins.
    /// </summary>
    public class RecResource_ResourceGroup : RecBase<tblResource_ResourceGroupModel>
    {
        public RecResource_ResourceGroup(DBConnection oDbConnection) : base(oDbConnection) { }

        public override bool AddItem(tblResource_ResourceGroupModel item)
        {
            int nResult = 0;
            DBConnection oDBConnection = m_oDBConnection;
            // A failure in ExecuteNonQuery skips Commit, and this using block then disposes the
            // transaction without it having been committed.
            using (DBTransaction oDBTransaction = oDBConnection.BeginSafeTransaction())
            {
                using (SqliteCommand oSqliteCommand = oDBConnection.CreateCommand())
                {
                    // The command must be enlisted in the open transaction, because
                    // Microsoft.Data.Sqlite throws when a command runs on a connection whose
                    // transaction it does not carry.
                    oSqliteCommand.Transaction = oDBTransaction.SafeTransaction;
                    oSqliteCommand.CommandText =
                    @"
                        INSERT INTO [Resource_ResourceGroup]
                        (
                              gPK
                            , gResource
                            , gResourceGroup
                            , nSequence
                        )
                        VALUES
                        (
                              $gPK
                            , $gResource
                            , $gResourceGroup
                            , $nSequence
                        );
                        ";
                    oSqliteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    // The linked keys are normalised the same way as gPK, so a filter on gResource
                    // or gResourceGroup compares like with like when its argument is passed in the
                    // same uppercase text form.
                    oSqliteCommand.Parameters.AddWithValue("$gResource", item.gResource.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$gResourceGroup", item.gResourceGroup.ToString().ToUpper());
                    // nSequence is bound as the model holds it and read back with GetInt16 by the
                    // read methods.
                    oSqliteCommand.Parameters.AddWithValue("$nSequence", item.nSequence);

                    nResult = oSqliteCommand.ExecuteNonQuery();

                    oDBTransaction.Commit();
                }
            }
            // True when the single insert reports one affected row.
            return nResult > 0;
        }

        public override bool UpdateItem(tblResource_ResourceGroupModel item)
        {
            int nResult = 0;
            DBConnection oDBConnection = m_oDBConnection;
            using (DBTransaction oDBTransaction = oDBConnection.BeginSafeTransaction())
            {
                using (SqliteCommand oSqliteCommand = oDBConnection.CreateCommand())
                {
                    oSqliteCommand.Transaction = oDBTransaction.SafeTransaction;
                    // All three non-key columns are overwritten, so an update can point a link at
                    // a different resource or group while its gPK stays the same.
                    oSqliteCommand.CommandText =
                    @"
                        UPDATE [Resource_ResourceGroup] SET
                              gResource = $gResource
                            , gResourceGroup = $gResourceGroup
                            , nSequence = $nSequence
                        WHERE gPK = $gPK
                        ";
                    oSqliteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$gResource", item.gResource.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$gResourceGroup", item.gResourceGroup.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$nSequence", item.nSequence);
                    nResult = oSqliteCommand.ExecuteNonQuery();

                    oDBTransaction.Commit();
                }
            }
            // Zero affected rows, and so false, when no link row carries this gPK.
            return nResult > 0;
        }

        public override bool DeleteItem(tblResource_ResourceGroupModel item)
        {
            DBConnection oDBConnection = m_oDBConnection;
            using (DBTransaction oDBTransaction = oDBConnection.BeginSafeTransaction())
            {
                using (SqliteCommand oSqliteCommand = oDBConnection.CreateCommand())
                {
                    oSqliteCommand.Transaction = oDBTransaction.SafeTransaction;
                    // Removes only the link row; this statement does not touch the Resource row or
                    // the group it pointed to.
                    oSqliteCommand.CommandText = "DELETE FROM [Resource_ResourceGroup] WHERE gPK = $gPK;";
                    oSqliteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oSqliteCommand.ExecuteNonQuery();

                    oDBTransaction.Commit();
                }
            }
            // Returned even when no row matched, since the count from ExecuteNonQuery is not
            // examined.
            return true;
        }

        public override tblResource_ResourceGroupModel GetItem(Guid gPK)
        {
            // A key with no row produces this freshly constructed model with default field values
            // instead of null.
            tblResource_ResourceGroupModel oItem = new tblResource_ResourceGroupModel();
            var oDbConnection = m_oDBConnection;
            using (SqliteCommand oSqliteCommand = oDbConnection.CreateCommand())
            {
                oSqliteCommand.CommandText =
                @"
                    SELECT
                          gPK
                        , gResource
                        , gResourceGroup
                        , nSequence
                    FROM Resource_ResourceGroup
                    WHERE gPK = $gPK
                    ";
                oSqliteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());
                using (SqliteDataReader reader = oSqliteCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // Ordinals follow the SELECT list: 0 gPK, 1 gResource, 2 gResourceGroup, 3
                        // nSequence. Reordering the columns means changing these indexes too, here
                        // and in GetItems.
                        oItem.gPK = reader.GetGuid(0);
                        oItem.gResource = reader.GetGuid(1);
                        oItem.gResourceGroup = reader.GetGuid(2);
                        oItem.nSequence = reader.GetInt16(3);
                    }
                }
            }
            return oItem;
        }

        public override IEnumerable<tblResource_ResourceGroupModel> GetItems(string strFilter = "", params object[] args)
        {
            List<tblResource_ResourceGroupModel> oLstItem = new List<tblResource_ResourceGroupModel>();
            var oDbConnection = m_oDBConnection;
            using (SqliteCommand oSqliteCommand = oDbConnection.CreateCommand())
            {
                // The caller's strFilter goes after the table name and before the closing
                // semicolon; for example, "WHERE gResourceGroup = $0 ORDER BY nSequence" lists one
                // group's links in sequence order.
                oSqliteCommand.CommandText = string.Format(
                @"
                    SELECT
                          gPK
                        , gResource
                        , gResourceGroup
                        , nSequence
                    FROM Resource_ResourceGroup {0};", strFilter);
                // args[i] is bound under the name $i, so args of ("A", 3) give the filter $0 = "A"
                // and $1 = 3; an empty args array binds nothing.
                for (var i = 0; i < args.Length; i++)
                {
                    oSqliteCommand.Parameters.AddWithValue(string.Format("${0}", i), args[i]);
                }
                using (SqliteDataReader reader = oSqliteCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        tblResource_ResourceGroupModel oItem = new tblResource_ResourceGroupModel();
                        // Each row is mapped into a new model, so entries in the returned list
                        // never share an instance.
                        oItem.gPK = reader.GetGuid(0);
                        oItem.gResource = reader.GetGuid(1);
                        oItem.gResourceGroup = reader.GetGuid(2);
                        oItem.nSequence = reader.GetInt16(3);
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
                // COUNT yields one row even for a missing key, so the reader always has a value
                // and a zero count gives false.
                oSqliteCommand.CommandText =
                @"
                    SELECT COUNT(gPK) AS nCount
                    FROM Resource_ResourceGroup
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

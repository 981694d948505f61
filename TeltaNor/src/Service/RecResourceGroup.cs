/*
 * Reads and writes ResourceGroup rows as tblResourceGroupModel objects, each holding a GUID key, a
 * language number nLangID, a name, a prefix and a bBase flag. Inserts, updates and deletes each
 * run one statement inside a transaction opened from the inherited m_oDBConnection and commit
 * right after it executes. GetItem, GetItems and FindItem query without a transaction. The key is
 * always bound as the upper-case GUID string, so writes and lookups compare the same text, and
 * columns are mapped back by their position in the SELECT list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using System.Text;

namespace TeltaNor.Service
{
    public class RecResourceGroup : RecBase<Model.tblResourceGroupModel>
    {
        public RecResourceGroup(DBConnection oDbConnection)
            : base(oDbConnection)
        { }
        /// <summary>
        /// Binds all five model fields and returns true when the INSERT affects a row; an exception
        /// from the insert skips the Commit and reaches the caller.
        /// </summary>
        public override Boolean AddItem(Model.tblResourceGroupModel item)
        {
            int nResult = 0;
            using (var oDBTrans = m_oDBConnection.BeginSafeTransaction())
            {
                using (var oDbCmd = m_oDBConnection.CreateCommand())
                {
                    oDbCmd.Transaction = oDBTrans.SafeTransaction;
                    oDbCmd.CommandText = @"
                        INSERT INTO [ResourceGroup]
                        (
                              gPK
                            , nLangID
                            , szName
                            , szPrefix
                            , bBase
                        )
                        VALUES
                        (
                              $gPK
                            , $nLangID
                            , $szName
                            , $szPrefix
                            , $bBase
                        );
                        ";
                    oDbCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$nLangID", item.nLangID);
                    oDbCmd.Parameters.AddWithValue("$szName", item.szName);
                    oDbCmd.Parameters.AddWithValue("$szPrefix", item.szPrefix);
                    // bBase is a .NET bool, which SQLite stores as the integer 0 or 1 and
                    // GetBoolean turns back into false or true.
                    oDbCmd.Parameters.AddWithValue("$bBase", item.bBase);
                    nResult = oDbCmd.ExecuteNonQuery();
                    oDBTrans.Commit();
                }
            }
            return nResult > 0;
        }
        /// <summary>
        /// Replaces nLangID, szName, szPrefix and bBase on the row whose gPK matches; the key is
        /// never rewritten. An unknown key changes no row and returns false, with no fallback to
        /// inserting.
        /// </summary>
        public override Boolean UpdateItem(Model.tblResourceGroupModel item)
        {
            int nResult = 0;
            using (var oDBTrans = m_oDBConnection.BeginSafeTransaction())
            {
                using (var oDbCmd = m_oDBConnection.CreateCommand())
                {
                    oDbCmd.Transaction = oDBTrans.SafeTransaction;
                    oDbCmd.CommandText = @"
                        UPDATE [ResourceGroup] SET
                              nLangID = $nLangID
                            , szName = $szName
                            , szPrefix = $szPrefix
                            , bBase = $bBase
                        WHERE gPK = $gPK
                        ";
                    oDbCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$nLangID", item.nLangID);
                    oDbCmd.Parameters.AddWithValue("$szName", item.szName);
                    oDbCmd.Parameters.AddWithValue("$szPrefix", item.szPrefix);
                    oDbCmd.Parameters.AddWithValue("$bBase", item.bBase);
                    nResult = oDbCmd.ExecuteNonQuery();
                    oDBTrans.Commit();
                }
            }
            return nResult > 0;
        }
        /// <summary>
        /// Deletes by gPK alone and returns true unless an exception escapes, so true does not mean
        /// that a row existed.
        /// </summary>
        public override Boolean DeleteItem(Model.tblResourceGroupModel item)
        {
            using (var oDBTrans = m_oDBConnection.BeginSafeTransaction())
            {
                using (var oDbCmd = m_oDBConnection.CreateCommand())
                {
                    oDbCmd.Transaction = oDBTrans.SafeTransaction;
                    oDbCmd.CommandText = "DELETE FROM [ResourceGroup] WHERE gPK = $gPK;";
                    oDbCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oDbCmd.ExecuteNonQuery();
                    oDBTrans.Commit();
                }
            }
            return true;
        }
        /// <summary>
        /// Returns the newly constructed model untouched when no row has the key, never null, so
        /// callers check FindItem to tell a missing group from an empty one.
        /// </summary>
        public override Model.tblResourceGroupModel GetItem(Guid gPK)
        {
            Model.tblResourceGroupModel item = new Model.tblResourceGroupModel();
            using (var oDbCmd = m_oDBConnection.CreateCommand())
            {
                oDbCmd.CommandText = @"
                    SELECT
                          gPK
                        , nLangID
                        , szName
                        , szPrefix
                        , bBase
                    FROM ResourceGroup
                    WHERE gPK = $gPK
                    ";
                oDbCmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());
                using (SqliteDataReader oDbRdr = oDbCmd.ExecuteReader())
                {
                    if (oDbRdr.Read())
                    {
                        // Ordinals 0 to 4 follow the SELECT list. Without IsDBNull checks, a NULL
                        // name or prefix makes GetString throw, so those columns are expected to
                        // be filled.
                        item.gPK = oDbRdr.GetGuid(0);
                        item.nLangID = oDbRdr.GetInt16(1);
                        item.szName = oDbRdr.GetString(2);
                        item.szPrefix = oDbRdr.GetString(3);
                        item.bBase = oDbRdr.GetBoolean(4);
                    }
                }
            }
            return item;
        }
        /// <summary>
        /// strFilter text goes after FROM ResourceGroup, and args are bound as $0, $1, … in order.
        /// For example, GetItems("WHERE nLangID = $0 AND bBase = $1", 9, true) binds 9 as $0 and
        /// true as $1. Without a filter, every group is returned.
        /// </summary>
        public override IEnumerable<Model.tblResourceGroupModel> GetItems(String strFilter = "", params object[] args)
        {
            List<Model.tblResourceGroupModel> lstItems = new List<Model.tblResourceGroupModel>();
            using (var oDbCmd = m_oDBConnection.CreateCommand())
            {
                oDbCmd.CommandText = string.Format(@"
                    SELECT
                          gPK
                        , nLangID
                        , szName
                        , szPrefix
                        , bBase
                    FROM ResourceGroup {0};", strFilter);
                for (int nIndex = 0; nIndex < args.Length; nIndex++)
                {
                    // Values are bound without conversion, so a GUID compared with gPK has to be
                    // passed as its upper-case string to match the stored text.
                    oDbCmd.Parameters.AddWithValue(string.Format("${0}", nIndex), args[nIndex]);
                }
                using (SqliteDataReader oDbRdr = oDbCmd.ExecuteReader())
                {
                    while (oDbRdr.Read())
                    {
                        Model.tblResourceGroupModel item = new Model.tblResourceGroupModel();
                        item.gPK = oDbRdr.GetGuid(0);
                        item.nLangID = oDbRdr.GetInt16(1);
                        item.szName = oDbRdr.GetString(2);
                        item.szPrefix = oDbRdr.GetString(3);
                        item.bBase = oDbRdr.GetBoolean(4);
                        lstItems.Add(item);
                    }
                }
            }
            return lstItems;
        }
        /// <summary>
        /// COUNT yields a single row even for an unknown key, so Read succeeds and the method
        /// returns true exactly when some row holds the upper-cased key.
        /// </summary>
        public override Boolean FindItem(Guid gPK)
        {
            Boolean bResult = false;
            using (var oDbCmd = m_oDBConnection.CreateCommand())
            {
                oDbCmd.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM ResourceGroup
                    WHERE gPK = $gPK
                    ";
                oDbCmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());
                using (SqliteDataReader oDbRdr = oDbCmd.ExecuteReader())
                {
                    if (oDbRdr.Read())
                    {
                        bResult = oDbRdr.GetInt32(0) > 0;
                    }
                }
            }
            return bResult;
        }
    }
}

/*
 * Reads and writes UnitCategory rows as tblUnitCategoryModel objects, each holding a key, a
 * language ID, a name, a prefix and a bBase flag. Each change (insert, update, delete) runs one
 * statement inside a transaction taken from the base-class connection and commits before
 * returning. The three read methods query without a transaction. Keys go into every statement as
 * upper-case Guid text, which keeps the stored form and the lookup form identical.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Text;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    public class RecUnitCategory: RecBase<tblUnitCategoryModel>
    {
        public RecUnitCategory(DBConnection oDbConnection) : base(oDbConnection) { }
        public override Boolean AddItem(tblUnitCategoryModel item)
        {
            // Holds the ExecuteNonQuery count until the transaction scope has ended.
            int nRow = 0;
            DBConnection db = m_oDBConnection;
            using (DBTransaction tx = db.BeginSafeTransaction())
            {
                using (var cmd = db.CreateCommand())
                {
                    // Binding to tx.SafeTransaction places the insert inside the transaction that
                    // is committed two lines below.
                    cmd.Transaction = tx.SafeTransaction;

                    cmd.CommandText = @"
                        INSERT INTO [UnitCategory]
                        (
                              gPK
                            , nLangID
                            , szName
                            , szCatPrefix
                            , bBase
                        )
                        VALUES
                        (
                              $gPK
                            , $nLangID
                            , $szName
                            , $szCatPrefix
                            , $bBase
                        );
                        ";
                    // The key is stored upper-cased, the same form that GetItem, FindItem,
                    // UpdateItem and DeleteItem search with. A lower-case key would not match
                    // their case-sensitive text comparison.
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$nLangID", item.nLangID);
                    cmd.Parameters.AddWithValue("$szName", item.szName);
                    cmd.Parameters.AddWithValue("$szCatPrefix", item.szCatPrefix);
                    cmd.Parameters.AddWithValue("$bBase", item.bBase);
                    nRow = cmd.ExecuteNonQuery();
                    // Commit is skipped if the insert throws, because control leaves the using
                    // blocks first.
                    tx.Commit();
                }
            }

            // True only when the insert reported at least one affected row.
            return nRow > 0;

        }
        /// <summary>
        /// Writes nLangID, szName, szCatPrefix and bBase together for the matching key. A caller
        /// that changes one field must pass the others with their current values, or those are
        /// overwritten too.
        /// </summary>
        public override Boolean UpdateItem(tblUnitCategoryModel item)
        {
            int nRow = 0;
            DBConnection db = m_oDBConnection;
            using (DBTransaction tx = db.BeginSafeTransaction())
            {
                using (var cmd = db.CreateCommand())
                {
                    cmd.Transaction = tx.SafeTransaction;

                    cmd.CommandText = @"
                        UPDATE [UnitCategory] SET
                              nLangID = $nLangID
                            , szName = $szName
                            , szCatPrefix = $szCatPrefix
                            , bBase = $bBase
                        WHERE gPK = $gPK
                        ";
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$nLangID", item.nLangID);
                    cmd.Parameters.AddWithValue("$szName", item.szName);
                    cmd.Parameters.AddWithValue("$szCatPrefix", item.szCatPrefix);
                    cmd.Parameters.AddWithValue("$bBase", item.bBase);
                    nRow = cmd.ExecuteNonQuery();

                    tx.Commit();
                }
            }

            // False when no row carries item.gPK, since 0 rows were affected.
            return nRow > 0;

        }

        /// <summary>
        /// Removes the row by key alone. The other fields of item are not consulted.
        /// </summary>
        public override Boolean DeleteItem(tblUnitCategoryModel item)
        {
            DBConnection db = m_oDBConnection;
            using (DBTransaction tx = db.BeginSafeTransaction())
            {
                using (var cmd = db.CreateCommand())
                {
                    cmd.Transaction = tx.SafeTransaction;

                    cmd.CommandText = @"DELETE FROM [UnitCategory] WHERE gPK = $gPK;";
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.ExecuteNonQuery();

                    tx.Commit();
                }
            }

            // True for any delete that completes without an exception, whether or not a row
            // existed.
            return true;

        }

        /// <summary>
        /// An unknown key yields a default tblUnitCategoryModel rather than null. Use FindItem to
        /// test existence.
        /// </summary>
        public override tblUnitCategoryModel GetItem(Guid gPK)
        {
            DBConnection db = m_oDBConnection;
            var item = new tblUnitCategoryModel();
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = @"
                    SELECT
                          gPK
                        , nLangID
                        , szName
                        , szCatPrefix
                        , bBase
                    FROM UnitCategory
                    WHERE gPK = $gPK
                    ";

                cmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (var rdr = cmd.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        item.gPK = rdr.GetGuid(0);
                        // Ordinals match the SELECT list. nLangID is read as a 16-bit integer and
                        // bBase as a boolean.
                        item.nLangID = rdr.GetInt16(1);
                        item.szName = rdr.GetString(2);
                        item.szCatPrefix = rdr.GetString(3);
                        item.bBase = rdr.GetBoolean(4);
                    }
                }
            }
            return item;
        }

        /// <summary>
        /// strFilter is inserted just before the closing ";", so it can hold WHERE and ORDER BY
        /// clauses. For example, GetItems("WHERE nLangID = $0 ORDER BY szName", 1) binds 1 to $0
        /// and returns that language's categories sorted by name.
        /// </summary>
        public override IEnumerable<tblUnitCategoryModel> GetItems(string strFilter = "", params object[] args)
        {
            DBConnection db = m_oDBConnection;
            var listOftblUnitCategory = new List<tblUnitCategoryModel>();
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = string.Format(@"
                    SELECT
                          gPK
                        , nLangID
                        , szName
                        , szCatPrefix
                        , bBase
                    FROM UnitCategory {0};", strFilter);

                // Each args entry is bound under "$" plus its position, so the filter's
                // placeholders must be numbered from $0 in the same order.
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue(string.Format("${0}", i), args[i]);

                using (var rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        var item = new tblUnitCategoryModel();
                        item.gPK = rdr.GetGuid(0);
                        item.nLangID = rdr.GetInt16(1);
                        item.szName = rdr.GetString(2);
                        item.szCatPrefix = rdr.GetString(3);
                        item.bBase = rdr.GetBoolean(4);
                        listOftblUnitCategory.Add(item);
                    }
                }
            }
            // An empty list, never null, when no row passes the filter.
            return listOftblUnitCategory;
        }

        public override Boolean FindItem(Guid gPK)
        {
            DBConnection db = m_oDBConnection;
            var Findtrue = false;
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM UnitCategory
                    WHERE gPK = $gPK
                    ";

                cmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (var rdr = cmd.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        // COUNT always produces one row, so this reads a number. The method
                        // returns true when it is greater than zero.
                        Findtrue = rdr.GetInt32(0) > 0;
                    }
                }
            }
            return Findtrue;
        }
    }
}

/*
 * Keeps Unit_UnitCategory rows, each pairing a gUnit key with a gUnitCategory key and an nSequence
 * number, as tblUnit_UnitCategoryModel objects. Writes run one statement each inside a transaction
 * from the base-class connection and commit it. Reads query without a transaction. All three Guid
 * columns are written and searched as upper-case text, so callers filtering on gUnit or
 * gUnitCategory must compare against that same text form.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    public class RecUnit_UnitCategory : RecBase<tblUnit_UnitCategoryModel>
    {
        public RecUnit_UnitCategory(DBConnection oDbConnection) : base(oDbConnection) { }
        public override Boolean AddItem(tblUnit_UnitCategoryModel item)
        {
            // Collects the affected-row count so the method can answer after the transaction scope
            // ends.
            int nRow = 0;
            DBConnection db = m_oDBConnection;
            using (DBTransaction tx = db.BeginSafeTransaction())
            {
                using (var cmd = db.CreateCommand())
                {
                    // The command joins the transaction, so the Commit further down covers this
                    // insert.
                    cmd.Transaction = tx.SafeTransaction;

                    cmd.CommandText = @"
                        INSERT INTO [Unit_UnitCategory]
                        (
                              gPK
                            , gUnit
                            , gUnitCategory
                            , nSequence
                        )
                        VALUES
                        (
                              $gPK
                            , $gUnit
                            , $gUnitCategory
                            , $nSequence
                        );
                        ";
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    // The link columns use the same upper-case text as the keys of other rows.
                    // That keeps a case-sensitive text comparison between a link and a key equal
                    // when they refer to the same Guid.
                    cmd.Parameters.AddWithValue("$gUnit", item.gUnit.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$gUnitCategory", item.gUnitCategory.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$nSequence", item.nSequence);
                    // If this throws, the following Commit is skipped as control leaves the using
                    // blocks.
                    nRow = cmd.ExecuteNonQuery();
                    tx.Commit();
                }
            }

            // True only when a row was inserted.
            return nRow > 0;

        }
        /// <summary>
        /// Can re-point an existing link to another unit or category and change its nSequence in
        /// one statement. The row is still found by gPK.
        /// </summary>
        public override Boolean UpdateItem(tblUnit_UnitCategoryModel item)
        {
            int nRow = 0;
            DBConnection db = m_oDBConnection;
            using (DBTransaction tx = db.BeginSafeTransaction())
            {
                using (var cmd = db.CreateCommand())
                {
                    cmd.Transaction = tx.SafeTransaction;

                    cmd.CommandText = @"
                        UPDATE [Unit_UnitCategory] SET
                              gUnit = $gUnit
                            , gUnitCategory = $gUnitCategory
                            , nSequence = $nSequence
                        WHERE gPK = $gPK
                        ";
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$gUnit", item.gUnit.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$gUnitCategory", item.gUnitCategory.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$nSequence", item.nSequence);
                    nRow = cmd.ExecuteNonQuery();

                    tx.Commit();
                }
            }

            // False when no link row has item.gPK, since 0 rows are affected.
            return nRow > 0;

        }

        /// <summary>
        /// Deletes only the link row. The rows its gUnit and gUnitCategory name are not touched
        /// here.
        /// </summary>
        public override Boolean DeleteItem(tblUnit_UnitCategoryModel item)
        {
            DBConnection db = m_oDBConnection;
            using (DBTransaction tx = db.BeginSafeTransaction())
            {
                using (var cmd = db.CreateCommand())
                {
                    cmd.Transaction = tx.SafeTransaction;

                    cmd.CommandText = @"DELETE FROM [Unit_UnitCategory] WHERE gPK = $gPK;";
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.ExecuteNonQuery();

                    tx.Commit();
                }
            }

            // True for any delete that completes without an exception, even if nothing was
            // deleted.
            return true;

        }

        /// <summary>
        /// An unknown key gives a model with default fields (empty Guids, zero sequence) instead of
        /// null.
        /// </summary>
        public override tblUnit_UnitCategoryModel GetItem(Guid gPK)
        {
            DBConnection db = m_oDBConnection;
            var item = new tblUnit_UnitCategoryModel();
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = @"
                    SELECT
                          gPK
                        , gUnit
                        , gUnitCategory
                        , nSequence
                    FROM Unit_UnitCategory
                    WHERE gPK = $gPK
                    ";

                cmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (var rdr = cmd.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        item.gPK = rdr.GetGuid(0);
                        // GetGuid turns the stored text of each key column back into a Guid.
                        // nSequence at ordinal 3 is read as a 16-bit integer.
                        item.gUnit = rdr.GetGuid(1);
                        item.gUnitCategory = rdr.GetGuid(2);
                        item.nSequence = rdr.GetInt16(3);
                    }
                }
            }
            return item;
        }

        /// <summary>
        /// For example, GetItems("WHERE gUnitCategory = $0 ORDER BY nSequence",
        /// id.ToString().ToUpper()) returns one category's links in sequence order. args are bound
        /// as given, so Guid arguments must already be in the upper-case text form.
        /// </summary>
        public override IEnumerable<tblUnit_UnitCategoryModel> GetItems(string strFilter = "", params object[] args)
        {
            DBConnection db = m_oDBConnection;
            var listOftblUnit_UnitCategory = new List<tblUnit_UnitCategoryModel>();
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = string.Format(@"
                    SELECT
                          gPK
                        , gUnit
                        , gUnitCategory
                        , nSequence
                    FROM Unit_UnitCategory {0};", strFilter);

                // Each argument is bound as $index, so args[0] fills $0.
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue(string.Format("${0}", i), args[i]);

                using (var rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        var item = new tblUnit_UnitCategoryModel();
                        item.gPK = rdr.GetGuid(0);
                        item.gUnit = rdr.GetGuid(1);
                        item.gUnitCategory = rdr.GetGuid(2);
                        item.nSequence = rdr.GetInt16(3);
                        listOftblUnit_UnitCategory.Add(item);
                    }
                }
            }
            // An empty list when nothing matches.
            return listOftblUnit_UnitCategory;
        }

        public override Boolean FindItem(Guid gPK)
        {
            DBConnection db = m_oDBConnection;
            var Findtrue = false;
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM Unit_UnitCategory
                    WHERE gPK = $gPK
                    ";

                cmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (var rdr = cmd.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        // COUNT yields one row in every case. The key exists when that count is
                        // greater than zero.
                        Findtrue = rdr.GetInt32(0) > 0;
                    }
                }
            }
            return Findtrue;
        }
    }
}

/*
 * Stores and loads UnitLanguage rows, each holding a key, a language ID, a name and a unit text,
 * as tblUnitLanguageModel objects. Inserts, updates and deletes each run a single statement in a
 * transaction from the shared base-class connection and commit it. GetItem, GetItems and FindItem
 * read without a transaction. In every statement the key is sent as upper-case Guid text, the form
 * these methods both write and search with.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Text;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    public class RecUnitLanguage : RecBase<tblUnitLanguageModel>
    {
        public RecUnitLanguage(DBConnection oDbConnection) : base(oDbConnection) { }
        public override Boolean AddItem(tblUnitLanguageModel item)
        {
            // Keeps the ExecuteNonQuery result for the return value after the transaction is
            // disposed.
            int nRow = 0;
            DBConnection db = m_oDBConnection;
            using (DBTransaction tx = db.BeginSafeTransaction())
            {
                using (var cmd = db.CreateCommand())
                {
                    // Ties the insert to the transaction so that the Commit below makes it
                    // permanent.
                    cmd.Transaction = tx.SafeTransaction;

                    cmd.CommandText = @"
                        INSERT INTO [UnitLanguage]
                        (
                              gPK
                            , nLangID
                            , szName
                            , szUnit
                        )
                        VALUES
                        (
                              $gPK
                            , $nLangID
                            , $szName
                            , $szUnit
                        );
                        ";
                    // Upper-casing matches the form used for lookups, because a plain = comparison
                    // on text in SQLite is case-sensitive.
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$nLangID", item.nLangID);
                    cmd.Parameters.AddWithValue("$szName", item.szName);
                    cmd.Parameters.AddWithValue("$szUnit", item.szUnit);
                    nRow = cmd.ExecuteNonQuery();
                    // Reached only after ExecuteNonQuery succeeds. If it throws, Commit is never
                    // called.
                    tx.Commit();
                }
            }

            return nRow > 0;

        }
        /// <summary>
        /// Replaces nLangID, szName and szUnit for the row with item.gPK, so one key can be moved
        /// to another language ID. All three columns are always rewritten.
        /// </summary>
        public override Boolean UpdateItem(tblUnitLanguageModel item)
        {
            int nRow = 0;
            DBConnection db = m_oDBConnection;
            using (DBTransaction tx = db.BeginSafeTransaction())
            {
                using (var cmd = db.CreateCommand())
                {
                    cmd.Transaction = tx.SafeTransaction;

                    cmd.CommandText = @"
                        UPDATE [UnitLanguage] SET
                              nLangID = $nLangID
                            , szName = $szName
                            , szUnit = $szUnit
                        WHERE gPK = $gPK
                        ";
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$nLangID", item.nLangID);
                    cmd.Parameters.AddWithValue("$szName", item.szName);
                    cmd.Parameters.AddWithValue("$szUnit", item.szUnit);
                    nRow = cmd.ExecuteNonQuery();

                    tx.Commit();
                }
            }

            // False when no row with that key exists, because ExecuteNonQuery then returns 0.
            return nRow > 0;

        }

        /// <summary>
        /// Deletes the single row keyed by item.gPK. The model's other fields are ignored.
        /// </summary>
        public override Boolean DeleteItem(tblUnitLanguageModel item)
        {
            DBConnection db = m_oDBConnection;
            using (DBTransaction tx = db.BeginSafeTransaction())
            {
                using (var cmd = db.CreateCommand())
                {
                    cmd.Transaction = tx.SafeTransaction;

                    cmd.CommandText = @"DELETE FROM [UnitLanguage] WHERE gPK = $gPK;";
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.ExecuteNonQuery();

                    tx.Commit();
                }
            }

            // True for every delete that runs and commits without throwing, including one that
            // matched no row.
            return true;

        }

        /// <summary>
        /// A missing key returns a model with default field values, not null.
        /// </summary>
        public override tblUnitLanguageModel GetItem(Guid gPK)
        {
            DBConnection db = m_oDBConnection;
            var item = new tblUnitLanguageModel();
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = @"
                    SELECT
                          gPK
                        , nLangID
                        , szName
                        , szUnit
                    FROM UnitLanguage
                    WHERE gPK = $gPK
                    ";

                cmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (var rdr = cmd.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        item.gPK = rdr.GetGuid(0);
                        // Ordinal 1 is nLangID, read as a 16-bit integer. Ordinals 2 and 3 are the
                        // two text columns, in SELECT order.
                        item.nLangID = rdr.GetInt16(1);
                        item.szName = rdr.GetString(2);
                        item.szUnit = rdr.GetString(3);
                    }
                }
            }
            return item;
        }

        /// <summary>
        /// An empty strFilter lists every row. A filter such as "WHERE nLangID = $0 AND szUnit =
        /// $1" with args 2 and "kg" binds 2 to $0 and "kg" to $1.
        /// </summary>
        public override IEnumerable<tblUnitLanguageModel> GetItems(string strFilter = "", params object[] args)
        {
            DBConnection db = m_oDBConnection;
            var listOftblUnitLanguage = new List<tblUnitLanguageModel>();
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = string.Format(@"
                    SELECT
                          gPK
                        , nLangID
                        , szName
                        , szUnit
                    FROM UnitLanguage {0};", strFilter);

                // Positional names $0, $1, … are built from the loop index, so args order must
                // follow the numbering in strFilter.
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue(string.Format("${0}", i), args[i]);

                using (var rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        var item = new tblUnitLanguageModel();
                        item.gPK = rdr.GetGuid(0);
                        item.nLangID = rdr.GetInt16(1);
                        item.szName = rdr.GetString(2);
                        item.szUnit = rdr.GetString(3);
                        listOftblUnitLanguage.Add(item);
                    }
                }
            }
            // Returns an empty list when no row matches.
            return listOftblUnitLanguage;
        }

        public override Boolean FindItem(Guid gPK)
        {
            DBConnection db = m_oDBConnection;
            var Findtrue = false;
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM UnitLanguage
                    WHERE gPK = $gPK
                    ";

                cmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (var rdr = cmd.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        // The COUNT query always returns one row. A count above zero means the key
                        // exists.
                        Findtrue = rdr.GetInt32(0) > 0;
                    }
                }
            }
            return Findtrue;
        }
    }
}

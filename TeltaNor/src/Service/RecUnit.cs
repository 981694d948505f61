/*
 * Maps rows of the Unit table to tblUnitModel objects and back, using SQLite commands created from
 * the m_oDBConnection held by the base class. AddItem, UpdateItem and DeleteItem each open a
 * transaction on that connection, attach their command to it, run one statement and commit.
 * GetItem, GetItems and FindItem run their commands without a transaction. Every statement passes
 * gPK as an upper-case Guid string, so writes and lookups use the same text form of the key.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    public class RecUnit : RecBase<tblUnitModel>
    {
        public RecUnit(DBConnection oDbConnection) : base(oDbConnection) { }
        public override Boolean AddItem(tblUnitModel item)
        {
            // nRow keeps the affected-row count from ExecuteNonQuery, so the result can be decided
            // after both using blocks have closed.
            int nRow = 0;
            DBConnection db = m_oDBConnection;
            using (DBTransaction tx = db.BeginSafeTransaction())
            {
                using (var cmd = db.CreateCommand())
                {
                    // Attaching the command to the transaction makes the insert part of the work
                    // that the Commit below finishes.
                    cmd.Transaction = tx.SafeTransaction;

                    cmd.CommandText = @"
                        INSERT INTO [Unit]
                        (
                              gPK
                            , nFlags
                            , dFactor1
                            , dFactor2
                            , bActive
                        )
                        VALUES
                        (
                              $gPK
                            , $nFlags
                            , $dFactor1
                            , $dFactor2
                            , $bActive
                        );
                        ";
                    // Guid.ToString() gives lower-case hex. Upper-casing it keeps every stored key
                    // in one case, which matters because SQLite compares text with =
                    // case-sensitively unless the column declares another collation.
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$nFlags", item.nFlags);
                    cmd.Parameters.AddWithValue("$dFactor1", item.dFactor1);
                    cmd.Parameters.AddWithValue("$dFactor2", item.dFactor2);
                    cmd.Parameters.AddWithValue("$bActive", item.bActive);
                    // Commit runs only if ExecuteNonQuery returns without throwing. An exception
                    // leaves through the using blocks before Commit is reached.
                    nRow = cmd.ExecuteNonQuery();
                    tx.Commit();
                }
            }

            // A one-row insert reports 1 and gives true. A statement that inserts nothing gives
            // false.
            return nRow > 0;

        }
        /// <summary>
        /// Overwrites all four non-key columns of the row whose gPK matches item.gPK. gPK only
        /// locates the row and is never changed.
        /// </summary>
        public override Boolean UpdateItem(tblUnitModel item)
        {
            int nRow = 0;
            DBConnection db = m_oDBConnection;
            using (DBTransaction tx = db.BeginSafeTransaction())
            {
                using (var cmd = db.CreateCommand())
                {
                    cmd.Transaction = tx.SafeTransaction;

                    cmd.CommandText = @"
                        UPDATE [Unit] SET
                              nFlags = $nFlags
                            , dFactor1 = $dFactor1
                            , dFactor2 = $dFactor2
                            , bActive = $bActive
                        WHERE gPK = $gPK
                        ";
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$nFlags", item.nFlags);
                    cmd.Parameters.AddWithValue("$dFactor1", item.dFactor1);
                    cmd.Parameters.AddWithValue("$dFactor2", item.dFactor2);
                    cmd.Parameters.AddWithValue("$bActive", item.bActive);
                    nRow = cmd.ExecuteNonQuery();

                    tx.Commit();
                }
            }

            // Gives false when no row has the key, because ExecuteNonQuery then reports 0 rows. No
            // row is inserted in that case.
            return nRow > 0;

        }

        /// <summary>
        /// Only item.gPK is used. The other fields of item do not affect which row is deleted.
        /// </summary>
        public override Boolean DeleteItem(tblUnitModel item)
        {
            DBConnection db = m_oDBConnection;
            using (DBTransaction tx = db.BeginSafeTransaction())
            {
                using (var cmd = db.CreateCommand())
                {
                    cmd.Transaction = tx.SafeTransaction;

                    cmd.CommandText = @"DELETE FROM [Unit] WHERE gPK = $gPK;";
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.ExecuteNonQuery();

                    tx.Commit();
                }
            }

            // Gives true whenever the delete and the commit finish without throwing, even if no
            // row matched the key.
            return true;

        }

        /// <summary>
        /// If no row matches, the new model is returned with its default field values instead of
        /// null. FindItem is the call that tells a missing key apart.
        /// </summary>
        public override tblUnitModel GetItem(Guid gPK)
        {
            DBConnection db = m_oDBConnection;
            var item = new tblUnitModel();
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = @"
                    SELECT
                          gPK
                        , nFlags
                        , dFactor1
                        , dFactor2
                        , bActive
                    FROM Unit
                    WHERE gPK = $gPK
                    ";

                cmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (var rdr = cmd.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        item.gPK = rdr.GetGuid(0);
                        // The ordinals 0 to 4 follow the column order of the SELECT. nFlags is
                        // read as a 16-bit integer.
                        item.nFlags = rdr.GetInt16(1);
                        item.dFactor1 = rdr.GetDouble(2);
                        item.dFactor2 = rdr.GetDouble(3);
                        item.bActive = rdr.GetBoolean(4);
                    }
                }
            }
            return item;
        }

        /// <summary>
        /// With the default empty strFilter every row is returned. Otherwise the text is placed
        /// after "FROM Unit" and may use $0, $1 and so on, bound from args in order. For example,
        /// GetItems("WHERE bActive = $0", true) binds true to $0.
        /// </summary>
        public override IEnumerable<tblUnitModel> GetItems(string strFilter = "", params object[] args)
        {
            DBConnection db = m_oDBConnection;
            var listOftblUnit = new List<tblUnitModel>();
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = string.Format(@"
                    SELECT
                          gPK
                        , nFlags
                        , dFactor1
                        , dFactor2
                        , bActive
                    FROM Unit {0};", strFilter);

                // Names are "$" plus the index, so args[0] fills $0 and args[2] fills $2. An empty
                // args array binds nothing.
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue(string.Format("${0}", i), args[i]);

                using (var rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        var item = new tblUnitModel();
                        item.gPK = rdr.GetGuid(0);
                        item.nFlags = rdr.GetInt16(1);
                        item.dFactor1 = rdr.GetDouble(2);
                        item.dFactor2 = rdr.GetDouble(3);
                        item.bActive = rdr.GetBoolean(4);
                        listOftblUnit.Add(item);
                    }
                }
            }
            // No matching rows give an empty list, not null.
            return listOftblUnit;
        }

        public override Boolean FindItem(Guid gPK)
        {
            DBConnection db = m_oDBConnection;
            var Findtrue = false;
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM Unit
                    WHERE gPK = $gPK
                    ";

                cmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                // COUNT returns exactly one row even when nothing matches, so Read succeeds and
                // the result is true only for a count of 1 or more.
                using (var rdr = cmd.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        Findtrue = rdr.GetInt32(0) > 0;
                    }
                }
            }
            return Findtrue;
        }
    }
}

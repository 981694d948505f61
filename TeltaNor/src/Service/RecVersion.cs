/*
 * Maps the Version table to tblVersionModel behind the RecBase record interface. Every write goes
 * through the private Execute, which binds all three model fields and runs the statement in its
 * own committed transaction. Reads build a SELECT from a caller-supplied filter. GetItem and
 * FindItem both reuse GetItems with a gPK filter and bind the key as upper-case text, the same
 * form Execute writes.
 */
using System;
using System.Collections.Generic;
using TeltaNor.Model;
using Microsoft.Data.Sqlite;

namespace TeltaNor.Service
{
    /// <summary>
    /// Reads and writes the Version table, whose row holds the route database version.
    /// </summary>
    public class RecVersion : RecBase<tblVersionModel>
    {
        public RecVersion(DBConnection oDbConnection)
            : base(oDbConnection)
        {
        } // end constructor RecVersion

        public override Boolean AddItem(tblVersionModel item)
        {
            // The result is true only when ExecuteNonQuery reports at least one inserted row.
            return Execute(@"
                        INSERT INTO [Version]
                        (
                              gPK
                            , iMTDBVersion
                            , iDBVersion
                        )
                        VALUES
                        (
                              $gPK
                            , $iMTDBVersion
                            , $iDBVersion
                        );
                        ", item) > 0;
        } // end AddItem

        public override Boolean UpdateItem(tblVersionModel item)
        {
            // Returns false when no row has this gPK, because the UPDATE then changes zero rows.
            // Nothing is inserted in that case.
            return Execute(@"
                        UPDATE [Version] SET
                              iMTDBVersion = $iMTDBVersion
                            , iDBVersion = $iDBVersion
                        WHERE gPK = $gPK
                        ", item) > 0;
        } // end UpdateItem

        public override Boolean DeleteItem(tblVersionModel item)
        {
            // The affected row count is ignored, so deleting a key that does not exist still
            // reports true.
            Execute("DELETE FROM [Version] WHERE gPK = $gPK;", item);
            return true;
        } // end DeleteItem

        /// <summary>
        /// Returns an empty model when no row matches.
        /// </summary>
        public override tblVersionModel GetItem(Guid gPK)
        {
            // Only the first matching row is used. The empty model is the only sign of a miss, so
            // FindItem is the way to test for existence.
            foreach (tblVersionModel item in GetItems("WHERE gPK = $0", gPK.ToString().ToUpper()))
                return item;
            return new tblVersionModel();
        } // end GetItem

        public override IEnumerable<tblVersionModel> GetItems(string strFilter = "", params Object[] args)
        {
            List<tblVersionModel> colItems = new List<tblVersionModel>();
            using( SqliteCommand cmd = m_oDBConnection.CreateCommand() )
            {
                // strFilter is inserted as raw SQL after FROM, and the default empty string reads
                // every row. For example, GetItem builds "FROM Version WHERE gPK = $0;" and $0 is
                // bound below.
                cmd.CommandText = string.Format(@"
                    SELECT
                          gPK
                        , iMTDBVersion
                        , iDBVersion
                    FROM Version {0};", strFilter);

                for(Int32 i=0; i<args.Length; i++)
                    cmd.Parameters.AddWithValue(string.Format("${0}", i), args[i]);

                using(SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while(reader.Read())
                    {
                        tblVersionModel item = new tblVersionModel();
                        // Ordinals follow the SELECT column order, so a column added to the query
                        // must be read at its new position.
                        item.gPK = reader.GetGuid(0);
                        item.iMTDBVersion = reader.GetInt32(1);
                        item.iDBVersion = reader.GetInt32(2);
                        colItems.Add(item);
                    } // end while
                } // end using
            } // end using

            return colItems;
        } // end GetItems

        public override Boolean FindItem(Guid gPK)
        {
            // Copies the whole result into a List only to count it; any matching row gives true.
            return new List<tblVersionModel>(GetItems("WHERE gPK = $0", gPK.ToString().ToUpper())).Count > 0;
        } // end FindItem

        private Int32 Execute(string strSql, tblVersionModel item)
        {
            Int32 nResult = 0;
            DBConnection oDB = m_oDBConnection;
            // Each write runs in its own transaction and is committed only after ExecuteNonQuery
            // returns. An exception leaves the method before Commit.
            using(DBTransaction oTrans = oDB.BeginSafeTransaction())
            {
                using( SqliteCommand cmd = oDB.CreateCommand() )
                {
                    cmd.Transaction = oTrans.SafeTransaction;
                    cmd.CommandText = strSql;
                    // All three parameters are bound for every statement, including the DELETE
                    // that uses only $gPK. The key is bound as upper-case text, the form the reads
                    // filter on.
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$iMTDBVersion", item.iMTDBVersion);
                    cmd.Parameters.AddWithValue("$iDBVersion", item.iDBVersion);
                    nResult = cmd.ExecuteNonQuery();
                    oTrans.Commit();
                }
            }
            return nResult;
        } // end Execute
    } // end class RecVersion
} // end namespace TeltaNor.Service

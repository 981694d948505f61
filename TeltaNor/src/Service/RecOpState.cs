/*
 * Reads and writes the two-column OpState table, a GUID key and a name, as tblOpStateModel objects
 * over RecBase's m_oDBConnection. Each write method opens its own transaction, binds $gPK and
 * $szOpStateName, runs one statement and commits; the read methods run without a transaction. Keys
 * are written and looked up as uppercase GUID text, the same form RecContext uses for its keys.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using TeltaNor.Model;
using Microsoft.Data.Sqlite;

namespace TeltaNor.Service
{
    public class RecOpState : RecBase<tblOpStateModel>
    {
        public RecOpState(DBConnection oDbConnection)
            : base(oDbConnection)
        {
        } // end constructor RecOpState

        /// <summary>
        /// Returns true when the insert affected a row. If ExecuteNonQuery throws, Commit is
        /// skipped and the transaction is disposed uncommitted.
        /// </summary>
        public override Boolean AddItem(tblOpStateModel item)
        {
            Int32 nResult = 0;
            DBConnection oDB = m_oDBConnection;
            using(DBTransaction oTrans = oDB.BeginSafeTransaction())
            {
                using( SqliteCommand cmd = oDB.CreateCommand() )
                {
                    // Enlists the command in the open transaction, which Microsoft.Data.Sqlite
                    // requires while a transaction is pending on the connection.
                    cmd.Transaction = oTrans.SafeTransaction;
                    cmd.CommandText = @"
                        INSERT INTO [OpState]
                        (
                              gPK
                            , szOpStateName
                        )
                        VALUES
                        (
                              $gPK
                            , $szOpStateName
                        );
                        ";

                    // Upper-cased so it matches the text form built by every lookup in this class.
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$szOpStateName", item.szOpStateName);

                    nResult = cmd.ExecuteNonQuery();
                    oTrans.Commit();
                }
            }

            return (nResult > 0);
        } // end AddItem

        /// <summary>
        /// Renames the row with item.gPK. Returns false when no row has that key, since the UPDATE
        /// then affects zero rows and nothing is inserted.
        /// </summary>
        public override Boolean UpdateItem(tblOpStateModel item)
        {
            Int32 nResult = 0;
            DBConnection oDB = m_oDBConnection;
            using(DBTransaction oTrans = oDB.BeginSafeTransaction())
            {
                using( SqliteCommand cmd = oDB.CreateCommand() )
                {
                    cmd.Transaction = oTrans.SafeTransaction;
                    cmd.CommandText = @"
                        UPDATE [OpState] SET
                              szOpStateName = $szOpStateName
                        WHERE gPK = $gPK
                        ";

                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$szOpStateName", item.szOpStateName);

                    nResult = cmd.ExecuteNonQuery();
                    oTrans.Commit();
                }
            }

            return (nResult > 0);
        } // end UpdateItem

        /// <summary>
        /// Removes the row by key only and returns true even when no row matched.
        /// </summary>
        public override Boolean DeleteItem(tblOpStateModel item)
        {
            DBConnection oDB = m_oDBConnection;
            using(DBTransaction oTrans = oDB.BeginSafeTransaction())
            {
                using( SqliteCommand cmd = oDB.CreateCommand() )
                {
                    cmd.Transaction = oTrans.SafeTransaction;
                    cmd.CommandText = "DELETE FROM [OpState] WHERE gPK = $gPK;";
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.ExecuteNonQuery();
                    oTrans.Commit();
                }
            }

            return true;
        } // end DeleteItem

        /// <summary>
        /// A missing key yields a default-constructed model rather than null or an exception.
        /// </summary>
        public override tblOpStateModel GetItem(Guid gPK)
        {
            DBConnection oDB = m_oDBConnection;
            tblOpStateModel item = new tblOpStateModel();
            using( SqliteCommand cmd = oDB.CreateCommand() )
            {
                cmd.CommandText = @"
                    SELECT
                          gPK
                        , szOpStateName
                    FROM OpState
                    WHERE gPK = $gPK
                    ";

                cmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using(SqliteDataReader reader = cmd.ExecuteReader())
                {
                    if(reader.Read())
                    {
                        // Ordinals 0 and 1 follow the order of the SELECT list above.
                        item.gPK = reader.GetGuid(0);
                        item.szOpStateName = reader.GetString(1);
                    } // end if
                } // end using
            } // end using

            return item;
        } // end GetItem

        /// <summary>
        /// An empty strFilter lists every OpState row. A non-empty one is placed as written after
        /// FROM OpState and can use args as $0, $1 and so on; for example, "WHERE szOpStateName =
        /// $0" with args {"Idle"} binds "Idle" as $0.
        /// </summary>
        public override IEnumerable<tblOpStateModel> GetItems(string strFilter = "", params Object[] args)
        {
            DBConnection oDB = m_oDBConnection;
            List<tblOpStateModel> colItems = new List<tblOpStateModel>();
            using( SqliteCommand cmd = oDB.CreateCommand() )
            {
                cmd.CommandText = string.Format(@"
                    SELECT
                          gPK
                        , szOpStateName
                    FROM OpState {0};", strFilter);

                for(Int32 i=0; i<args.Length; i++)
                    cmd.Parameters.AddWithValue(string.Format("${0}", i), args[i]);

                using(SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while(reader.Read())
                    {
                        tblOpStateModel item = new tblOpStateModel();
                        item.gPK = reader.GetGuid(0);
                        item.szOpStateName = reader.GetString(1);

                        colItems.Add(item);
                    } // end while
                } // end using
            } // end using

            return colItems;
        } // end GetItems

        /// <summary>
        /// COUNT yields one row even when nothing matches, so the answer is true when one or more
        /// rows carry the key and false otherwise.
        /// </summary>
        public override Boolean FindItem(Guid gPK)
        {
            DBConnection oDB = m_oDBConnection;
            Boolean bRetVal = false;
            using( SqliteCommand cmd = oDB.CreateCommand() )
            {
                cmd.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM OpState
                    WHERE gPK = $gPK
                    ";

                cmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using(SqliteDataReader reader = cmd.ExecuteReader())
                {
                    if(reader.Read())
                        bRetVal = (reader.GetInt32(0) > 0);
                } // end using
            } // end using

            return bRetVal;
        } // end FindItem
    } // end class RecOpState
} // end namespace TeltaNor.Service

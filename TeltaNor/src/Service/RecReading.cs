/*
 * Maps rows of the Reading table to tblReadingModel objects and back, covering the insert, update,
 * delete, single read, filtered read and existence check that RecBase asks for. Every statement
 * runs through the inherited m_oDBConnection. The three writes each open their own transaction,
 * attach it to the command and commit once the statement has run; the reads run without one. Keys
 * and GUID columns are written as upper-case strings, and every lookup converts its key the same
 * way so that the text comparisons in WHERE clauses match. Collection times are stored in UTC and
 * turned back into local time on read.
 */
using System;
using System.Text;
using Microsoft.Data.Sqlite;
using System.Collections.Generic;

namespace TeltaNor.Service
{
    public class RecReading : RecBase<Model.tblReadingModel>
    {
        public RecReading(DBConnection oDbConnection)
            : base(oDbConnection)
        { }
        /// <summary>
        /// Inserts one row from all seven model fields and returns true when SQLite reports a row
        /// added. Commit is reached only if ExecuteNonQuery returns, so any exception from the
        /// insert skips it and propagates to the caller.
        /// </summary>
        public override Boolean AddItem(Model.tblReadingModel item)
        {
            int nResult = 0;
            using (var oDBTrans = m_oDBConnection.BeginSafeTransaction())
            {
                using (var oDbCmd = m_oDBConnection.CreateCommand())
                {
                    // Attaching the transaction makes the statement part of the unit that the
                    // Commit below finishes.
                    oDbCmd.Transaction = oDBTrans.SafeTransaction;
                    oDbCmd.CommandText = @"
                        INSERT INTO [Reading]
                        (
                              gPK
                            , gRoute
                            , bHistory
                            , dtCollected
                            , szUser
                            , nCollectionState
                            , gOpState
                        )
                        VALUES
                        (
                              $gPK
                            , $gRoute
                            , $bHistory
                            , $dtCollected
                            , $szUser
                            , $nCollectionState
                            , $gOpState
                        );
                        ";
                    // Guid.ToString() gives lower-case hyphenated hex and ToUpper turns it upper
                    // case, the same form that GetItem, FindItem and DeleteItem bind, so a key
                    // written here is found there by plain text comparison.
                    oDbCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gRoute", item.gRoute.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$bHistory", item.bHistory);
                    // ToUniversalTime shifts a Local or Unspecified DateTime from local time to
                    // UTC and leaves a Utc one as it is; the readers apply ToLocalTime to undo
                    // this.
                    oDbCmd.Parameters.AddWithValue("$dtCollected", item.dtCollected.ToUniversalTime());
                    oDbCmd.Parameters.AddWithValue("$szUser", item.szUser);
                    // The two optional columns go through Utility.AddNullableParameter, and the ?.
                    // operator passes null for a missing gOpState instead of calling ToString on
                    // it.
                    Utility.AddNullableParameter(oDbCmd, "$nCollectionState", item.nCollectionState);
                    Utility.AddNullableParameter(oDbCmd, "$gOpState", item.gOpState?.ToString().ToUpper()); 
                    nResult = oDbCmd.ExecuteNonQuery();
                    oDBTrans.Commit();
                }
            }
            return nResult > 0;
        }
        /// <summary>
        /// Overwrites every non-key column of the row whose gPK matches item.gPK; gPK itself is
        /// only used to find the row. When no row has that key, 0 rows change, the transaction is
        /// still committed and false is returned.
        /// </summary>
        public override Boolean UpdateItem(Model.tblReadingModel item)
        {
            int nResult = 0;
            using (var oDBTrans = m_oDBConnection.BeginSafeTransaction())
            {
                using (var oDbCmd = m_oDBConnection.CreateCommand())
                {
                    oDbCmd.Transaction = oDBTrans.SafeTransaction;
                    oDbCmd.CommandText = @"
                        UPDATE [Reading] SET
                              gRoute = $gRoute
                            , bHistory = $bHistory
                            , dtCollected = $dtCollected
                            , szUser = $szUser
                            , nCollectionState = $nCollectionState
                            , gOpState = $gOpState
                        WHERE gPK = $gPK
                        ";
                    oDbCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$gRoute", item.gRoute.ToString().ToUpper());
                    oDbCmd.Parameters.AddWithValue("$bHistory", item.bHistory);
                    oDbCmd.Parameters.AddWithValue("$dtCollected", item.dtCollected.ToUniversalTime());
                    oDbCmd.Parameters.AddWithValue("$szUser", item.szUser);
                    Utility.AddNullableParameter(oDbCmd, "$nCollectionState", item.nCollectionState);
                    Utility.AddNullableParameter(oDbCmd, "$gOpState", item.gOpState?.ToString().ToUpper());
                    nResult = oDbCmd.ExecuteNonQuery();
                    oDBTrans.Commit();
                }
            }
            return nResult > 0;
        }
        /// <summary>
        /// Returns true whenever the statement runs without throwing, even if no row had the key,
        /// because the affected-row count is not kept; FindItem tells whether a row existed.
        /// </summary>
        public override Boolean DeleteItem(Model.tblReadingModel item)
        {
            using (var oDBTrans = m_oDBConnection.BeginSafeTransaction())
            {
                using (var oDbCmd = m_oDBConnection.CreateCommand())
                {
                    oDbCmd.Transaction = oDBTrans.SafeTransaction;
                    oDbCmd.CommandText = "DELETE FROM [Reading] WHERE gPK = $gPK;";
                    oDbCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oDbCmd.ExecuteNonQuery();
                    oDBTrans.Commit();
                }
            }
            return true;
        }
        /// <summary>
        /// Always returns a model object: with no matching row, the newly constructed one comes
        /// back unchanged rather than null. Columns are read by position, so the SELECT list and
        /// the ordinals below must change together.
        /// </summary>
        public override Model.tblReadingModel GetItem(Guid gPK)
        {
            Model.tblReadingModel item = new Model.tblReadingModel();
            using (var oDbCmd = m_oDBConnection.CreateCommand())
            {
                oDbCmd.CommandText = @"
                    SELECT
                          gPK
                        , gRoute
                        , bHistory
                        , dtCollected
                        , szUser
                        , nCollectionState
                        , gOpState
                    FROM Reading
                    WHERE gPK = $gPK
                    ";
                oDbCmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());
                using (SqliteDataReader oDbRdr = oDbCmd.ExecuteReader())
                {
                    if (oDbRdr.Read())
                    {
                        item.gPK = oDbRdr.GetGuid(0);
                        item.gRoute = oDbRdr.GetGuid(1);
                        item.bHistory = oDbRdr.GetBoolean(2);
                        // Reverses the UTC conversion applied by AddItem and UpdateItem.
                        item.dtCollected = oDbRdr.GetDateTime(3).ToLocalTime();
                        item.szUser = oDbRdr.GetString(4);
                        // The two optional fields are assigned only for non-NULL columns and
                        // otherwise keep the value the new model starts with.
                        if (!oDbRdr.IsDBNull(5))
                            item.nCollectionState = oDbRdr.GetInt16(5);
                        if (!oDbRdr.IsDBNull(6))
                            item.gOpState = oDbRdr.GetGuid(6);
                    }
                }
            }
            return item;
        }
        /// <summary>
        /// strFilter is placed verbatim after the table name, and each args entry is bound as $0,
        /// $1, … in order. For example, GetItems("WHERE gRoute = $0", key.ToString().ToUpper())
        /// binds that string as $0. An empty filter returns every row.
        /// </summary>
        public override IEnumerable<Model.tblReadingModel> GetItems(String strFilter = "", params object[] args)
        {
            List<Model.tblReadingModel> lstItems = new List<Model.tblReadingModel>();
            using (var oDbCmd = m_oDBConnection.CreateCommand())
            {
                oDbCmd.CommandText = string.Format(@"
                    SELECT
                          gPK
                        , gRoute
                        , bHistory
                        , dtCollected
                        , szUser
                        , nCollectionState
                        , gOpState
                    FROM Reading {0};", strFilter);
                for (int nIndex = 0; nIndex < args.Length; nIndex++)
                {
                    // The name is "$" plus the index, so index 2 becomes "$2". Values are bound as
                    // given, without the upper-case conversion used for keys elsewhere in this
                    // class.
                    oDbCmd.Parameters.AddWithValue(string.Format("${0}", nIndex), args[nIndex]);
                }
                using (SqliteDataReader oDbRdr = oDbCmd.ExecuteReader())
                {
                    while (oDbRdr.Read())
                    {
                        Model.tblReadingModel item = new Model.tblReadingModel();
                        item.gPK = oDbRdr.GetGuid(0);
                        item.gRoute = oDbRdr.GetGuid(1);
                        item.bHistory = oDbRdr.GetBoolean(2);
                        item.dtCollected = oDbRdr.GetDateTime(3).ToLocalTime();
                        item.szUser = oDbRdr.GetString(4);
                        if (!oDbRdr.IsDBNull(5))
                            item.nCollectionState = oDbRdr.GetInt16(5);
                        if (!oDbRdr.IsDBNull(6))
                            item.gOpState = oDbRdr.GetGuid(6);
                        lstItems.Add(item);
                    }
                }
            }
            return lstItems;
        }
        /// <summary>
        /// COUNT returns exactly one row even when nothing matches, so Read succeeds and the result
        /// is true only when some row holds the upper-cased key.
        /// </summary>
        public override Boolean FindItem(Guid gPK)
        {
            Boolean bResult = false;
            using (var oDbCmd = m_oDBConnection.CreateCommand())
            {
                oDbCmd.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM Reading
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

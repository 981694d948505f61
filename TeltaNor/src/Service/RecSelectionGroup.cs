/*
 * Maps rows of the SelectionGroup table (key, description, selection type) to
 * tblSelectionGroupModel objects and back over the SQLite connection held by RecBase. Inserts,
 * updates and deletes each run one statement inside their own transaction and commit it. Lookups
 * run without one. The Guid key is always bound as uppercase text, so every method that filters on
 * gPK matches the same stored form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TeltaNor.Model;
using Microsoft.Data.Sqlite;

namespace TeltaNor.Service
{
    public class RecSelectionGroup : RecBase<tblSelectionGroupModel>
    {
        /// <summary>
        /// The connection goes to RecBase, and every method here reaches it as m_oDBConnection.
        /// </summary>
        public RecSelectionGroup(DBConnection oDbConnection) : base(oDbConnection) { }
        #region override functions
        public override bool AddItem(tblSelectionGroupModel item)
        {
            int nResult = 0;
            // One transaction per statement; if the insert throws, Commit is skipped and the
            // transaction ends with the using block.
            using (DBTransaction tranSafe = m_oDBConnection.BeginSafeTransaction())
            {
                using (var command = m_oDBConnection.CreateCommand())
                {
                    command.Transaction = tranSafe.SafeTransaction;
                    command.CommandText =
                    @"
                        INSERT INTO [SelectionGroup]
                        (
                              gPK
                            , szDescription
                            , nSelectionType
                        )
                        VALUES
                        (
                              $gPK
                            , $szDescription
                            , $nSelectionType
                        );
                        ";
                    // The key is written as uppercase text, the same form that GetItem, FindItem,
                    // UpdateItem and DeleteItem bind when they look it up.
                    command.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    command.Parameters.AddWithValue("$szDescription", item.szDescription);
                    command.Parameters.AddWithValue("$nSelectionType", item.nSelectionType);
                    nResult = command.ExecuteNonQuery();
                    tranSafe.Commit();
                }
            }
            // A one-row insert reports 1 affected row, giving true.
            return nResult > 0;
        }
        
        public override bool UpdateItem(tblSelectionGroupModel item)
        {
            int nResult = 0;
            using (DBTransaction tranSafe = m_oDBConnection.BeginSafeTransaction())
            {
                using (var command = m_oDBConnection.CreateCommand())
                {
                    command.Transaction = tranSafe.SafeTransaction;
                    // Only the description and selection type are rewritten; gPK is used solely to
                    // find the row and never changes.
                    command.CommandText =
                    @"
                        UPDATE [SelectionGroup] SET
                              szDescription = $szDescription
                            , nSelectionType = $nSelectionType
                        WHERE gPK = $gPK
                        ";
        
                    command.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    command.Parameters.AddWithValue("$szDescription", item.szDescription);
                    command.Parameters.AddWithValue("$nSelectionType", item.nSelectionType);
                    nResult = command.ExecuteNonQuery();
                    tranSafe.Commit();
                }
            }
            // False when no row has this gPK, because ExecuteNonQuery then reports 0.
            return nResult > 0;
        }
        
        public override bool DeleteItem(tblSelectionGroupModel item)
        {
            using (DBTransaction tranSafe = m_oDBConnection.BeginSafeTransaction())
            {
                using (var command = m_oDBConnection.CreateCommand())
                {
                    command.Transaction = tranSafe.SafeTransaction;
                    command.CommandText =
                    @"DELETE FROM [SelectionGroup] WHERE gPK = $gPK;";
        
                    command.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    command.ExecuteNonQuery();
                    tranSafe.Commit();
                }
            }
            // Returns true whether or not a row was deleted, since the affected-row count is
            // ignored.
            return true;
        }
        
        public override tblSelectionGroupModel GetItem(Guid gPK)
        {
            // When no row matches, this freshly constructed model is returned rather than null.
            var item = new tblSelectionGroupModel();
            using (var command = m_oDBConnection.CreateCommand())
            {
                command.CommandText =
                @"
                    SELECT
                          gPK
                        , szDescription
                        , nSelectionType
                    FROM SelectionGroup
                    WHERE gPK = $gPK
                    ";
        
                command.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        item.gPK = reader.GetGuid(0);
                        // szDescription is read without an IsDBNull check, unlike the optional
                        // columns in RecRoute_Param.
                        item.szDescription = reader.GetString(1);
                        item.nSelectionType = reader.GetInt16(2);
                    }
                }
            }
            return item;
        }
        
        /// <summary>
        /// strFilter is appended after the table name as raw SQL, and args bind positionally as $0,
        /// $1 and so on. For example, "WHERE nSelectionType = $0" with one argument binds it to $0.
        /// An empty filter returns all rows.
        /// </summary>
        public override IEnumerable<tblSelectionGroupModel> GetItems(string strFilter = "", params object[] args)
        {
            var oList = new List<tblSelectionGroupModel>();
            using (var command = m_oDBConnection.CreateCommand())
            {
                command.CommandText =
                $@"
                    SELECT
                          gPK
                        , szDescription
                        , nSelectionType
                    FROM SelectionGroup {strFilter};";
        
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue($"${i}", args[i]);
        
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var item = new tblSelectionGroupModel();
                        item.gPK = reader.GetGuid(0);
                        item.szDescription = reader.GetString(1);
                        item.nSelectionType = reader.GetInt16(2);
                        oList.Add(item);
                    }
                }
            }
            return oList;
        }
        
        public override bool FindItem(Guid gPK)
        {
            bool bExists = false;
            using (var command = m_oDBConnection.CreateCommand())
            {
                command.CommandText =
                @"
                    SELECT COUNT(gPK) AS nCount
                    FROM SelectionGroup
                    WHERE gPK = $gPK
                    ";
        
                command.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    // COUNT returns a single row, so the result is true as soon as at least one
                    // row carries the key.
                    if (reader.Read())
                        bExists = reader.GetInt32(0) > 0;
                }
            }
            return bExists;
        }
        #endregion
    }
}

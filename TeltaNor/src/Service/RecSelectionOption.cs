/*
 * Maps rows of the SelectionOption table to tblSelectionOptionModel objects and back over the
 * SQLite connection held by RecBase. Each option row carries its own key, the key of its selection
 * group, a description, a sequence number and two alarm status keys. Each write runs one statement
 * in its own transaction and commits it. The reads run without one. All four Guid columns are
 * bound as uppercase text, so stored values and lookup keys share one form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TeltaNor.Model;
using Microsoft.Data.Sqlite;

namespace TeltaNor.Service
{
    public class RecSelectionOption : RecBase<tblSelectionOptionModel>
    {
        /// <summary>
        /// The connection goes to RecBase, and every method here reaches it as m_oDBConnection.
        /// </summary>
        public RecSelectionOption(DBConnection oDbConnection) : base(oDbConnection) { }
        #region override functions
        public override bool AddItem(tblSelectionOptionModel item)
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
                        INSERT INTO [SelectionOption]
                        (
                              gPK
                            , gSelectionGroup
                            , szDescription
                            , nSequence
                            , gAlarmStatusSelected
                            , gAlarmStatusUnselected
                        )
                        VALUES
                        (
                              $gPK
                            , $gSelectionGroup
                            , $szDescription
                            , $nSequence
                            , $gAlarmStatusSelected
                            , $gAlarmStatusUnselected
                        );
                        ";
                    // Every Guid is stored as uppercase text. This matters for gSelectionGroup as
                    // much as for gPK, because a filter on the group key must compare against the
                    // same uppercase string.
                    command.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    command.Parameters.AddWithValue("$gSelectionGroup", item.gSelectionGroup.ToString().ToUpper());
                    command.Parameters.AddWithValue("$szDescription", item.szDescription);
                    command.Parameters.AddWithValue("$nSequence", item.nSequence);
                    // Both alarm status keys are required here: they are bound directly, without
                    // the null handling used for optional columns in RecRoute_Param.
                    command.Parameters.AddWithValue("$gAlarmStatusSelected", item.gAlarmStatusSelected.ToString().ToUpper());
                    command.Parameters.AddWithValue("$gAlarmStatusUnselected", item.gAlarmStatusUnselected.ToString().ToUpper());
                    nResult = command.ExecuteNonQuery();
                    tranSafe.Commit();
                }
            }
            // A one-row insert reports 1 affected row, giving true.
            return nResult > 0;
        }
        
        public override bool UpdateItem(tblSelectionOptionModel item)
        {
            int nResult = 0;
            using (DBTransaction tranSafe = m_oDBConnection.BeginSafeTransaction())
            {
                using (var command = m_oDBConnection.CreateCommand())
                {
                    command.Transaction = tranSafe.SafeTransaction;
                    command.CommandText =
                    @"
                        UPDATE [SelectionOption] SET
                              gSelectionGroup = $gSelectionGroup
                            , szDescription = $szDescription
                            , nSequence = $nSequence
                            , gAlarmStatusSelected = $gAlarmStatusSelected
                            , gAlarmStatusUnselected = $gAlarmStatusUnselected
                        WHERE gPK = $gPK
                        ";
        
                    command.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    command.Parameters.AddWithValue("$gSelectionGroup", item.gSelectionGroup.ToString().ToUpper());
                    command.Parameters.AddWithValue("$szDescription", item.szDescription);
                    command.Parameters.AddWithValue("$nSequence", item.nSequence);
                    command.Parameters.AddWithValue("$gAlarmStatusSelected", item.gAlarmStatusSelected.ToString().ToUpper());
                    command.Parameters.AddWithValue("$gAlarmStatusUnselected", item.gAlarmStatusUnselected.ToString().ToUpper());
                    nResult = command.ExecuteNonQuery();
                    tranSafe.Commit();
                }
            }
            // False when no row has this gPK, because ExecuteNonQuery then reports 0.
            return nResult > 0;
        }
        
        public override bool DeleteItem(tblSelectionOptionModel item)
        {
            using (DBTransaction tranSafe = m_oDBConnection.BeginSafeTransaction())
            {
                using (var command = m_oDBConnection.CreateCommand())
                {
                    command.Transaction = tranSafe.SafeTransaction;
                    command.CommandText =
                    @"DELETE FROM [SelectionOption] WHERE gPK = $gPK;";
        
                    command.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    command.ExecuteNonQuery();
                    tranSafe.Commit();
                }
            }
            // Returns true whether or not a row was deleted, since the affected-row count is
            // ignored.
            return true;
        }
        
        public override tblSelectionOptionModel GetItem(Guid gPK)
        {
            // When no row matches, this freshly constructed model is returned rather than null;
            // use FindItem to test existence.
            var item = new tblSelectionOptionModel();
            using (var command = m_oDBConnection.CreateCommand())
            {
                command.CommandText =
                @"
                    SELECT
                          gPK
                        , gSelectionGroup
                        , szDescription
                        , nSequence
                        , gAlarmStatusSelected
                        , gAlarmStatusUnselected
                    FROM SelectionOption
                    WHERE gPK = $gPK
                    ";
        
                command.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // Columns are read by position, so these indexes must follow the SELECT
                        // list order: key, group, description, sequence, then the two alarm status
                        // keys.
                        item.gPK = reader.GetGuid(0);
                        item.gSelectionGroup = reader.GetGuid(1);
                        item.szDescription = reader.GetString(2);
                        item.nSequence = reader.GetInt16(3);
                        item.gAlarmStatusSelected = reader.GetGuid(4);
                        item.gAlarmStatusUnselected = reader.GetGuid(5);
                    }
                }
            }
            return item;
        }
        
        /// <summary>
        /// strFilter is appended after the table name as raw SQL, and args bind positionally as $0,
        /// $1 and so on. For example, "WHERE gSelectionGroup = $0 ORDER BY nSequence" with one
        /// argument lists one group's options in sequence order. An empty filter returns all rows.
        /// </summary>
        public override IEnumerable<tblSelectionOptionModel> GetItems(string strFilter = "", params object[] args)
        {
            var oList = new List<tblSelectionOptionModel>();
            using (var command = m_oDBConnection.CreateCommand())
            {
                command.CommandText =
                $@"
                    SELECT
                          gPK
                        , gSelectionGroup
                        , szDescription
                        , nSequence
                        , gAlarmStatusSelected
                        , gAlarmStatusUnselected
                    FROM SelectionOption {strFilter};";
        
                // Parameter names come only from positions, so the filter must refer to $0 upward
                // in the same order as args.
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue($"${i}", args[i]);
        
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Each row builds a new model using the same mapping as GetItem; the two
                        // must be changed together.
                        var item = new tblSelectionOptionModel();
                        item.gPK = reader.GetGuid(0);
                        item.gSelectionGroup = reader.GetGuid(1);
                        item.szDescription = reader.GetString(2);
                        item.nSequence = reader.GetInt16(3);
                        item.gAlarmStatusSelected = reader.GetGuid(4);
                        item.gAlarmStatusUnselected = reader.GetGuid(5);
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
                    FROM SelectionOption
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

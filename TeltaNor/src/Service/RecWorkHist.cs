/*
 * Maps the WorkHist table, which holds history entries for route objects, to tblWorkHistModel
 * behind RecBase. All writes share the private Execute, which binds every column, converts dtDate
 * to UTC and commits each statement in its own transaction. Reads go through GetItems, which
 * leaves NULL columns at the model's defaults and turns dtDate back into local time. GetItem and
 * FindItem filter GetItems on gPK as upper-case text, the form Execute writes.
 */
using System;
using System.Collections.Generic;
using TeltaNor.Model;
using Microsoft.Data.Sqlite;

namespace TeltaNor.Service
{
    /// <summary>
    /// Reads and writes the work history of route objects in the WorkHist table.
    /// </summary>
    public class RecWorkHist : RecBase<tblWorkHistModel>
    {
        public RecWorkHist(DBConnection oDbConnection)
            : base(oDbConnection)
        {
        } // end constructor RecWorkHist

        public override Boolean AddItem(tblWorkHistModel item)
        {
            // The result is true only when a row was inserted, as ExecuteNonQuery's count shows.
            return Execute(@"
                        INSERT INTO [WorkHist]
                        (
                              gPK
                            , gObj
                            , szID
                            , szDescription
                            , gProgress
                            , dtDate
                            , szData
                        )
                        VALUES
                        (
                              $gPK
                            , $gObj
                            , $szID
                            , $szDescription
                            , $gProgress
                            , $dtDate
                            , $szData
                        );
                        ", item) > 0;
        } // end AddItem

        public override Boolean UpdateItem(tblWorkHistModel item)
        {
            // Overwrites every column except gPK. Zero changed rows means the key does not exist,
            // and the method then returns false.
            return Execute(@"
                        UPDATE [WorkHist] SET
                              gObj = $gObj
                            , szID = $szID
                            , szDescription = $szDescription
                            , gProgress = $gProgress
                            , dtDate = $dtDate
                            , szData = $szData
                        WHERE gPK = $gPK
                        ", item) > 0;
        } // end UpdateItem

        public override Boolean DeleteItem(tblWorkHistModel item)
        {
            // Reports true even when no row had this key, since the row count is discarded.
            Execute("DELETE FROM [WorkHist] WHERE gPK = $gPK;", item);
            return true;
        } // end DeleteItem

        /// <summary>
        /// Returns an empty model when no row matches.
        /// </summary>
        public override tblWorkHistModel GetItem(Guid gPK)
        {
            // Takes the first matching row, or an empty model when none matches; a miss is not
            // signalled in any other way.
            foreach (tblWorkHistModel item in GetItems("WHERE gPK = $0", gPK.ToString().ToUpper()))
                return item;
            return new tblWorkHistModel();
        } // end GetItem

        /// <summary>
        /// strFilter is inserted as raw SQL text after the FROM clause; values go in args and are
        /// referred to as $0, $1, ... in order. The result is a List.
        /// </summary>
        public override IEnumerable<tblWorkHistModel> GetItems(string strFilter = "", params Object[] args)
        {
            List<tblWorkHistModel> colItems = new List<tblWorkHistModel>();
            using( SqliteCommand cmd = m_oDBConnection.CreateCommand() )
            {
                // This column order fixes the ordinals read in the loop below.
                cmd.CommandText = string.Format(@"
                    SELECT
                          gPK
                        , gObj
                        , szID
                        , szDescription
                        , gProgress
                        , dtDate
                        , szData
                    FROM WorkHist {0};", strFilter);

                for(Int32 i=0; i<args.Length; i++)
                    cmd.Parameters.AddWithValue(string.Format("${0}", i), args[i]);

                using(SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while(reader.Read())
                    {
                        tblWorkHistModel item = new tblWorkHistModel();
                        item.gPK = reader.GetGuid(0);
                        // A NULL column is skipped, so that field keeps the value a new model
                        // starts with.
                        if (!reader.IsDBNull(1)) item.gObj = reader.GetGuid(1);
                        if (!reader.IsDBNull(2)) item.szID = reader.GetString(2);
                        if (!reader.IsDBNull(3)) item.szDescription = reader.GetString(3);
                        if (!reader.IsDBNull(4)) item.gProgress = reader.GetGuid(4);
                        // Stored in UTC like the other DATETIME columns, shown in local time.
                        if (!reader.IsDBNull(5)) item.dtDate = reader.GetDateTime(5).ToLocalTime();
                        if (!reader.IsDBNull(6)) item.szData = reader.GetString(6);
                        colItems.Add(item);
                    } // end while
                } // end using
            } // end using

            return colItems;
        } // end GetItems

        public override Boolean FindItem(Guid gPK)
        {
            // Materialises every matching row only to count them; one match is enough for true.
            return new List<tblWorkHistModel>(GetItems("WHERE gPK = $0", gPK.ToString().ToUpper())).Count > 0;
        } // end FindItem

        private Int32 Execute(string strSql, tblWorkHistModel item)
        {
            Int32 nResult = 0;
            DBConnection oDB = m_oDBConnection;
            // One transaction per statement, committed only after ExecuteNonQuery succeeds; an
            // exception skips Commit.
            using(DBTransaction oTrans = oDB.BeginSafeTransaction())
            {
                using( SqliteCommand cmd = oDB.CreateCommand() )
                {
                    cmd.Transaction = oTrans.SafeTransaction;
                    cmd.CommandText = strSql;
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    // gObj and gProgress are bound as upper-case Guid text, like gPK, so any text
                    // filter on these columns must use the same case.
                    cmd.Parameters.AddWithValue("$gObj", item.gObj.ToString().ToUpper());
                    // String fields go through Utility.AddNullableParameter, while the Guid and
                    // date fields are bound directly.
                    Utility.AddNullableParameter(cmd, "$szID", item.szID);
                    Utility.AddNullableParameter(cmd, "$szDescription", item.szDescription);
                    cmd.Parameters.AddWithValue("$gProgress", item.gProgress.ToString().ToUpper());
                    // Written in UTC and converted back by ToLocalTime in GetItems. On a device at
                    // UTC+2, 14:00 local is stored as 12:00 and read back as 14:00.
                    cmd.Parameters.AddWithValue("$dtDate", item.dtDate.ToUniversalTime());
                    Utility.AddNullableParameter(cmd, "$szData", item.szData);
                    // AddItem and UpdateItem turn this count into their bool results, while
                    // DeleteItem ignores it.
                    nResult = cmd.ExecuteNonQuery();
                    oTrans.Commit();
                }
            }
            return nResult;
        } // end Execute
    } // end class RecWorkHist
} // end namespace TeltaNor.Service

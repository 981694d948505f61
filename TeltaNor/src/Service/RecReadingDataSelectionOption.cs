/*
 * Stores and reads the rows of the ReadingDataSelectionOption table. Each row links a reading, a
 * selection-group parameter and an option by Guid, and carries a bSelected flag. Every write
 * follows one pattern: open a transaction on the base-class connection, bind one parameterised
 * statement, execute it, then commit. Reads build new models from result rows by column position.
 * Every Guid is written and matched as uppercase text, so keys written by AddItem are found by
 * GetItem, FindItem, UpdateItem and DeleteItem.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    public class RecReadingDataSelectionOption
    : RecBase<tblReadingDataSelectionOptionModel>
    {
        public RecReadingDataSelectionOption(DBConnection oDbConnection) : base(oDbConnection) { }

        /// <summary>
        /// Returns true when the insert affected a row. A thrown exception skips Commit and leaves
        /// the method.
        /// </summary>
        public override bool AddItem(tblReadingDataSelectionOptionModel item)
        {
            int nReturn = 0;
            DBConnection oDbConn = m_oDBConnection;

            using (DBTransaction oDbTrans = oDbConn.BeginSafeTransaction())
            {
                using (SqliteCommand oCmd = oDbConn.CreateCommand())
                {
                    // The command must be tied to the open transaction, or Microsoft.Data.Sqlite
                    // refuses to run it on this connection.
                    oCmd.Transaction = oDbTrans.SafeTransaction;

                    oCmd.CommandText = @"
                        INSERT INTO [ReadingDataSelectionOption]
                        (
                              gPK
                            , gReading
                            , gReadingParamSelectionGroup
                            , gSelectionOption
                            , bSelected
                        )
                        VALUES
                        (
                              $gPK
                            , $gReading
                            , $gReadingParamSelectionGroup
                            , $gSelectionOption
                            , $bSelected
                        );
                        ";

                    oCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$gReading", item.gReading.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$gReadingParamSelectionGroup", item.gReadingParamSelectionGroup.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$gSelectionOption", item.gSelectionOption.ToString().ToUpper());
                    // bSelected is bound as a .NET bool and read back with GetBoolean in GetItem
                    // and GetItems.
                    oCmd.Parameters.AddWithValue("$bSelected", item.bSelected);

                    nReturn = oCmd.ExecuteNonQuery();
                    // Reached only when ExecuteNonQuery returned without throwing.
                    oDbTrans.Commit();
                }
            }

            return nReturn > 0;
        }

        /// <summary>
        /// Changes the reading, group, option and flag of the row with item.gPK; the key itself is
        /// never updated. A false result means no row carried that key.
        /// </summary>
        public override bool UpdateItem(tblReadingDataSelectionOptionModel item)
        {
            int nReturn = 0;
            DBConnection oDbConn = m_oDBConnection;

            using (DBTransaction oDbTrans = oDbConn.BeginSafeTransaction())
            {
                using (SqliteCommand oCmd = oDbConn.CreateCommand())
                {
                    oCmd.Transaction = oDbTrans.SafeTransaction;

                    oCmd.CommandText = @"
                        UPDATE [ReadingDataSelectionOption] SET
                              gReading = $gReading
                            , gReadingParamSelectionGroup = $gReadingParamSelectionGroup
                            , gSelectionOption = $gSelectionOption
                            , bSelected = $bSelected
                        WHERE gPK = $gPK
                        ";

                    oCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$gReading", item.gReading.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$gReadingParamSelectionGroup", item.gReadingParamSelectionGroup.ToString().ToUpper());
                    oCmd.Parameters.AddWithValue("$gSelectionOption", item.gSelectionOption.ToString().ToUpper());
                    // Binds the same way as AddItem, so keys and flags keep one stored form across
                    // inserts and updates.
                    oCmd.Parameters.AddWithValue("$bSelected", item.bSelected);

                    nReturn = oCmd.ExecuteNonQuery();
                    oDbTrans.Commit();
                }
            }

            return nReturn > 0;
        }

        /// <summary>
        /// Returns true once the delete completes, whether or not a row was removed.
        /// </summary>
        public override bool DeleteItem(tblReadingDataSelectionOptionModel item)
        {
            DBConnection oDbConn = m_oDBConnection;

            using (DBTransaction oDbTrans = oDbConn.BeginSafeTransaction())
            {
                using (SqliteCommand oCmd = oDbConn.CreateCommand())
                {
                    oCmd.Transaction = oDbTrans.SafeTransaction;

                    oCmd.CommandText = "DELETE FROM [ReadingDataSelectionOption] WHERE gPK = $gPK;";
                    oCmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oCmd.ExecuteNonQuery();
                    oDbTrans.Commit();
                }
            }

            return true;
        }

        /// <summary>
        /// When nothing matches, the method returns the unpopulated new instance rather than null,
        /// so FindItem is the way to test existence.
        /// </summary>
        public override tblReadingDataSelectionOptionModel GetItem(Guid gPK)
        {
            DBConnection oDbConn = m_oDBConnection;
            tblReadingDataSelectionOptionModel oItem = new tblReadingDataSelectionOptionModel();

            using (SqliteCommand oCmd = oDbConn.CreateCommand())
            {
                oCmd.CommandText = @"
                    SELECT
                          gPK
                        , gReading
                        , gReadingParamSelectionGroup
                        , gSelectionOption
                        , bSelected
                    FROM ReadingDataSelectionOption
                    WHERE gPK = $gPK
                    ";
                oCmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (SqliteDataReader oReader = oCmd.ExecuteReader())
                {
                    if (oReader.Read())
                    {
                        oItem.gPK = oReader.GetGuid(0);
                        oItem.gReading = oReader.GetGuid(1);
                        oItem.gReadingParamSelectionGroup = oReader.GetGuid(2);
                        oItem.gSelectionOption = oReader.GetGuid(3);
                        // Reads go by ordinal, so they depend on the column order in the SELECT
                        // above; adding or moving a column there means renumbering them.
                        oItem.bSelected = oReader.GetBoolean(4);
                    }
                }
            }
            return oItem;
        }

        /// <summary>
        /// Appends strFilter to the SELECT and binds args as $0, $1 and so on. For example, "WHERE
        /// gReading = $0 AND bSelected = $1" with a reading's uppercase Guid text and true lists
        /// the options marked selected for that reading. An empty filter returns every row, and no
        /// match returns an empty list.
        /// </summary>
        public override IEnumerable<tblReadingDataSelectionOptionModel> GetItems(string strFilter = "", params object[] args)
        {
            DBConnection oDbConn = m_oDBConnection;
            List<tblReadingDataSelectionOptionModel> lstItems = new List<tblReadingDataSelectionOptionModel>();

            using (SqliteCommand oCmd = oDbConn.CreateCommand())
            {
                oCmd.CommandText = string.Format(@"
                    SELECT
                          gPK
                        , gReading
                        , gReadingParamSelectionGroup
                        , gSelectionOption
                        , bSelected
                    FROM ReadingDataSelectionOption {0};",
                strFilter);


                for (int i = 0; i < args.Length; ++i)
                {
                    // Names come only from the argument index, so the filter's placeholders must
                    // be numbered in the same order as args.
                    oCmd.Parameters.AddWithValue(string.Format("${0}", i), args[i]);
                }

                using (SqliteDataReader oReader = oCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        tblReadingDataSelectionOptionModel oItem = new tblReadingDataSelectionOptionModel();
                        oItem.gPK = oReader.GetGuid(0);
                        oItem.gReading = oReader.GetGuid(1);
                        oItem.gReadingParamSelectionGroup = oReader.GetGuid(2);
                        oItem.gSelectionOption = oReader.GetGuid(3);
                        // A fresh model per row keeps each list entry independent of the others.
                        oItem.bSelected = oReader.GetBoolean(4);
                        lstItems.Add(oItem);
                    }
                }
            }
            return lstItems;
        }

        /// <summary>
        /// Reports whether a row with the key exists. The COUNT query always returns one row, so
        /// false means the count was zero.
        /// </summary>
        public override bool FindItem(Guid gPK)
        {
            DBConnection oDbConn = m_oDBConnection;

            bool blnReturn = false;

            using (SqliteCommand oCmd = oDbConn.CreateCommand())
            {
                oCmd.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM ReadingDataSelectionOption
                    WHERE gPK = $gPK
                    ";
                oCmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (SqliteDataReader oReader = oCmd.ExecuteReader())
                {
                    if (oReader.Read())
                    {
                        blnReturn = oReader.GetInt32(0) > 0;
                    }
                }
            }

            return blnReturn;
        }
    }
}

/*
 * Stores, updates, deletes and reads rows of the ReadingNote table, where each row links a key, a
 * route key and a note text. The write methods each open a transaction on the shared
 * m_oDBConnection, run one command inside it and commit. The read methods run one command without
 * a transaction and map each row by column position onto tblReadingNoteModel. Every key is bound
 * as an upper-case GUID string, so the text that is written and the text that lookups compare have
 * the same case.
 */
using System;
using System.Collections.Generic;
using TeltaNor.Model;

namespace TeltaNor.Service
{
    public class RecReadingNote : RecBase<tblReadingNoteModel>
    {
        public RecReadingNote(DBConnection oDbConnection) : base(oDbConnection)
        {
        }

        /// <summary>
        /// Inserts one row and reports whether the database counted any rows as changed. A
        /// duplicate gPK is not checked here, so its outcome depends on the table's constraints.
        /// </summary>
        public override bool AddItem(tblReadingNoteModel item)
        {
            int nResult = 0;
            var oDBConnection = m_oDBConnection;
            using (var oDBTransaction = oDBConnection.BeginSafeTransaction())
            {
                using (var oSqliteCommand = oDBConnection.CreateCommand())
                {
                    // The command joins the open transaction before it runs, so the insert becomes
                    // visible only once Commit succeeds.
                    oSqliteCommand.Transaction = oDBTransaction.SafeTransaction;
                    oSqliteCommand.CommandText =
                        @"
                        INSERT INTO [ReadingNote]
                        (
                              gPK
                            , gRoute
                            , szNote
                        )
                        VALUES
                        (
                              $gPK
                            , $gRoute
                            , $szNote
                        );
                        ";

                    // Guid.ToString gives lower-case hex, for example "3f2a…". Upper-casing it
                    // keeps the stored key equal, as text, to the keys that UpdateItem,
                    // DeleteItem, GetItem and FindItem bind.
                    oSqliteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$gRoute", item.gRoute.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$szNote", item.szNote);
                    nResult = oSqliteCommand.ExecuteNonQuery();

                    // Commit is reached only when ExecuteNonQuery did not throw. An exception
                    // skips it and leaves the using blocks to dispose the transaction and command.
                    oDBTransaction.Commit();
                }
            }

            // ExecuteNonQuery returns the number of affected rows, so 1 gives true and 0 gives
            // false.
            return (nResult > 0);
        }

        /// <summary>
        /// Replaces gRoute and szNote on the row whose gPK matches. The key itself is never
        /// changed.
        /// </summary>
        public override bool UpdateItem(tblReadingNoteModel item)
        {
            int nResult = 0;
            var oDBConnection = m_oDBConnection;
            using (var oDBTransaction = oDBConnection.BeginSafeTransaction())
            {
                using (var oSqliteCommand = oDBConnection.CreateCommand())
                {
                    oSqliteCommand.Transaction = oDBTransaction.SafeTransaction;
                    oSqliteCommand.CommandText =
                        @"
                        UPDATE [ReadingNote] SET
                              gRoute = $gRoute
                            , szNote = $szNote
                        WHERE gPK = $gPK
                        ";

                    oSqliteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$gRoute", item.gRoute.ToString().ToUpper());
                    oSqliteCommand.Parameters.AddWithValue("$szNote", item.szNote);
                    nResult = oSqliteCommand.ExecuteNonQuery();

                    oDBTransaction.Commit();
                }
            }

            // Returns false when no row has the item's gPK, because the UPDATE then affects 0
            // rows.
            return (nResult > 0);
        }

        /// <summary>
        /// Deletes by gPK only. The other fields of item are not read.
        /// </summary>
        public override bool DeleteItem(tblReadingNoteModel item)
        {
            var oDBConnection = m_oDBConnection;
            using (var oDBTransaction = oDBConnection.BeginSafeTransaction())
            {
                using (var oSqliteCommand = oDBConnection.CreateCommand())
                {
                    oSqliteCommand.Transaction = oDBTransaction.SafeTransaction;

                    oSqliteCommand.CommandText = @"DELETE FROM [ReadingNote] WHERE gPK = $gPK;";

                    oSqliteCommand.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());

                    oSqliteCommand.ExecuteNonQuery();

                    oDBTransaction.Commit();
                }
            }

            // Returns true whether or not a row matched, because the affected-row count is
            // discarded.
            return true;
        }

        /// <summary>
        /// Returns a new model even when no row matches. The caller then receives whatever defaults
        /// tblReadingNoteModel's constructor sets, so FindItem is the way to test whether a row
        /// exists.
        /// </summary>
        public override tblReadingNoteModel GetItem(Guid gPK)
        {
            var oDBConnection = m_oDBConnection;

            var oItem = new tblReadingNoteModel();

            using (var oSqliteCommand = oDBConnection.CreateCommand())
            {
                oSqliteCommand.CommandText = @"
                    SELECT
                          gPK
                        , gRoute
                        , szNote
                    FROM ReadingNote
                    WHERE gPK = $gPK
                    ";
                oSqliteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (var result = oSqliteCommand.ExecuteReader())
                {
                    // gPK is matched by equality, so at most the first row read is mapped.
                    if (result.Read())
                    {
                        // The ordinals 0 to 2 follow the SELECT list order, so reordering the
                        // columns in the query requires changing these indexes to match.
                        oItem.gPK = result.GetGuid(0);
                        oItem.gRoute = result.GetGuid(1);
                        oItem.szNote = result.GetString(2);
                    }
                }
            }

            return oItem;
        }

        /// <summary>
        /// Lists rows, optionally narrowed by strFilter, which is placed verbatim after the table
        /// name, for example "WHERE gRoute = $0 ORDER BY szNote". An empty filter returns every
        /// row.
        /// </summary>
        public override IEnumerable<tblReadingNoteModel> GetItems(string strFilter = "", params object[] args)
        {
            var oDBConnection = m_oDBConnection;

            var oItems = new List<tblReadingNoteModel>();

            using (var oSqliteCommand = oDBConnection.CreateCommand())
            {
                oSqliteCommand.CommandText = $@"
                    SELECT
                          gPK
                        , gRoute
                        , szNote
                    FROM ReadingNote {strFilter};";

                for (int ii = 0; ii < args.Length; ii++)
                {
                    // Each arg is bound by its position as $0, $1 and so on. Args are bound as
                    // given, without the upper-case string form the other methods give keys, so
                    // the caller must pass values in the stored form.
                    oSqliteCommand.Parameters.AddWithValue($"${ii}", args[ii]);
                }

                using (var result = oSqliteCommand.ExecuteReader())
                {
                    while (result.Read())
                    {
                        var oItem = new tblReadingNoteModel();

                        oItem.gPK = result.GetGuid(0);
                        oItem.gRoute = result.GetGuid(1);
                        oItem.szNote = result.GetString(2);

                        oItems.Add(oItem);
                    }
                }
            }

            return oItems;
        }

        /// <summary>
        /// Tests whether a row with this key exists, without reading its fields.
        /// </summary>
        public override bool FindItem(Guid gPK)
        {
            var oDBConnection = m_oDBConnection;
            bool bResult = false;

            using (var oSqliteCommand = oDBConnection.CreateCommand())
            {
                oSqliteCommand.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM ReadingNote
                    WHERE gPK = $gPK
                    ";
                oSqliteCommand.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using (var result = oSqliteCommand.ExecuteReader())
                {
                    if (result.Read())
                    {
                        // COUNT returns exactly one row, with 0 when nothing matches, so the test
                        // is simply whether the count is above zero.
                        bResult = result.GetInt32(0) > 0;
                    }
                }
            }

            return bResult;
        }
    }
}

/*
 * Maps rows of the SQLite Context table to tblContextModel objects and back, over the connection
 * held in RecBase's m_oDBConnection. Each write method (AddItem, UpdateItem, DeleteItem) opens its
 * own transaction, binds every value as a named $ parameter, runs one statement and commits. The
 * read methods (GetItem, GetItems, FindItem) run without a transaction. GUID keys are written and
 * matched as uppercase text, dtCreated is stored in UTC and handed back in local time, and the two
 * optional GUIDs are passed as null when they have no value.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using TeltaNor.Model;
using Microsoft.Data.Sqlite;

namespace TeltaNor.Service
{
    public class RecContext : RecBase<tblContextModel>
    {
        public RecContext(DBConnection oDbConnection)
            : base(oDbConnection)
        {
        } // end constructor RecContext

        /// <summary>
        /// Inserts one row with all twelve columns and returns whether the database reported an
        /// affected row; a successful single INSERT affects one row, so the result is then true.
        /// </summary>
        public override Boolean AddItem(tblContextModel item)
        {
            Int32 nResult = 0;
            DBConnection oDB = m_oDBConnection;
            // The transaction is disposed at the end of this block whether or not Commit ran, so
            // if ExecuteNonQuery throws, the insert is left uncommitted.
            using(DBTransaction oTrans = oDB.BeginSafeTransaction())
            {
                using( SqliteCommand cmd = oDB.CreateCommand() )
                {
                    // Microsoft.Data.Sqlite refuses to run a command on a connection with a
                    // pending transaction unless the command is enlisted in it, so this assignment
                    // has to come before ExecuteNonQuery.
                    cmd.Transaction = oTrans.SafeTransaction;
                    cmd.CommandText = @"
                        INSERT INTO [Context]
                        (
                              gPK
                            , szDatabase
                            , gDatabase
                            , szRoute
                            , gRoute
                            , dtCreated
                            , iFirmwareVersion
                            , gSession
                            , gCurrentPoint
                            , gCurrentOpState
                            , iFirstDayOfWeek
                            , szNote
                        )
                        VALUES
                        (
                              $gPK
                            , $szDatabase
                            , $gDatabase
                            , $szRoute
                            , $gRoute
                            , $dtCreated
                            , $iFirmwareVersion
                            , $gSession
                            , $gCurrentPoint
                            , $gCurrentOpState
                            , $iFirstDayOfWeek
                            , $szNote
                        );
                        ";

                    // Guid.ToString() gives lowercase hex with hyphens. Upper-casing it produces
                    // the one text form that every lookup in this class also builds, so stored
                    // keys and search keys compare equal as strings.
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$szDatabase", item.szDatabase);
                    cmd.Parameters.AddWithValue("$gDatabase", item.gDatabase.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$szRoute", item.szRoute);
                    cmd.Parameters.AddWithValue("$gRoute", item.gRoute.ToString().ToUpper());
                    // Converted to UTC before storage, and GetItem converts it back with
                    // ToLocalTime. For example, 10:00 local at UTC+2 is stored as 08:00 and read
                    // back as 10:00. ToUniversalTime treats a value of Kind Unspecified as local.
                    cmd.Parameters.AddWithValue("$dtCreated", item.dtCreated.ToUniversalTime());
                    cmd.Parameters.AddWithValue("$iFirmwareVersion", item.iFirmwareVersion);
                    cmd.Parameters.AddWithValue("$gSession", item.gSession.ToString().ToUpper());
                    // An absent optional GUID is passed as null instead of text. The readers skip
                    // columns 8 and 9 when they are NULL, so the absence survives a write and read
                    // round trip.
                    Utility.AddNullableParameter(cmd, "$gCurrentPoint", item.gCurrentPoint.HasValue ? item.gCurrentPoint.Value.ToString().ToUpper() : null);
                    Utility.AddNullableParameter(cmd, "$gCurrentOpState", item.gCurrentOpState.HasValue ? item.gCurrentOpState.Value.ToString().ToUpper() : null);
                    cmd.Parameters.AddWithValue("$iFirstDayOfWeek", item.iFirstDayOfWeek);
                    cmd.Parameters.AddWithValue("$szNote", item.szNote);

                    nResult = cmd.ExecuteNonQuery();
                    // Reached only when the statement returned without throwing.
                    oTrans.Commit();
                }
            }

            return (nResult > 0);
        } // end AddItem

        /// <summary>
        /// Overwrites every non-key column of the row whose gPK matches. Returns false when no row
        /// has that key, because the UPDATE then affects zero rows and nothing is inserted.
        /// </summary>
        public override Boolean UpdateItem(tblContextModel item)
        {
            Int32 nResult = 0;
            DBConnection oDB = m_oDBConnection;
            using(DBTransaction oTrans = oDB.BeginSafeTransaction())
            {
                using( SqliteCommand cmd = oDB.CreateCommand() )
                {
                    cmd.Transaction = oTrans.SafeTransaction;
                    // gPK appears only in the WHERE clause, so this method cannot change a row's
                    // key.
                    cmd.CommandText = @"
                        UPDATE [Context] SET
                              szDatabase = $szDatabase
                            , gDatabase = $gDatabase
                            , szRoute = $szRoute
                            , gRoute = $gRoute
                            , dtCreated = $dtCreated
                            , iFirmwareVersion = $iFirmwareVersion
                            , gSession = $gSession
                            , gCurrentPoint = $gCurrentPoint
                            , gCurrentOpState = $gCurrentOpState
                            , iFirstDayOfWeek = $iFirstDayOfWeek
                            , szNote = $szNote
                        WHERE gPK = $gPK
                        ";

                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$szDatabase", item.szDatabase);
                    cmd.Parameters.AddWithValue("$gDatabase", item.gDatabase.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$szRoute", item.szRoute);
                    cmd.Parameters.AddWithValue("$gRoute", item.gRoute.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$dtCreated", item.dtCreated.ToUniversalTime());
                    cmd.Parameters.AddWithValue("$iFirmwareVersion", item.iFirmwareVersion);
                    cmd.Parameters.AddWithValue("$gSession", item.gSession.ToString().ToUpper());
                    Utility.AddNullableParameter(cmd, "$gCurrentPoint", item.gCurrentPoint.HasValue ? item.gCurrentPoint.Value.ToString().ToUpper() : null);
                    Utility.AddNullableParameter(cmd, "$gCurrentOpState", item.gCurrentOpState.HasValue ? item.gCurrentOpState.Value.ToString().ToUpper() : null);
                    cmd.Parameters.AddWithValue("$iFirstDayOfWeek", item.iFirstDayOfWeek);
                    cmd.Parameters.AddWithValue("$szNote", item.szNote);

                    nResult = cmd.ExecuteNonQuery();
                    oTrans.Commit();
                }
            }

            return (nResult > 0);
        } // end UpdateItem

        /// <summary>
        /// Deletes by key alone, ignoring item's other fields, and returns true whether or not a
        /// row matched.
        /// </summary>
        public override Boolean DeleteItem(tblContextModel item)
        {
            DBConnection oDB = m_oDBConnection;
            using(DBTransaction oTrans = oDB.BeginSafeTransaction())
            {
                using( SqliteCommand cmd = oDB.CreateCommand() )
                {
                    cmd.Transaction = oTrans.SafeTransaction;
                    cmd.CommandText = "DELETE FROM [Context] WHERE gPK = $gPK;";
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.ExecuteNonQuery();
                    oTrans.Commit();
                }
            }

            return true;
        } // end DeleteItem

        /// <summary>
        /// Returns a new tblContextModel in every case. When no row has the key, the object keeps
        /// its constructor defaults, so the return value alone does not show a miss; FindItem
        /// answers that.
        /// </summary>
        public override tblContextModel GetItem(Guid gPK)
        {
            DBConnection oDB = m_oDBConnection;
            tblContextModel item = new tblContextModel();
            using( SqliteCommand cmd = oDB.CreateCommand() )
            {
                cmd.CommandText = @"
                    SELECT
                          gPK
                        , szDatabase
                        , gDatabase
                        , szRoute
                        , gRoute
                        , dtCreated
                        , iFirmwareVersion
                        , gSession
                        , gCurrentPoint
                        , gCurrentOpState
                        , iFirstDayOfWeek
                        , szNote
                    FROM Context
                    WHERE gPK = $gPK
                    ";

                // Upper-cased like the keys written by AddItem and UpdateItem, so a stored row is
                // found.
                cmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using(SqliteDataReader reader = cmd.ExecuteReader())
                {
                    if(reader.Read())
                    {
                        // Reader ordinals follow the order of the SELECT list, so adding or moving
                        // a column means changing both the query and these indexes.
                        item.gPK = reader.GetGuid(0);
                        item.szDatabase = reader.GetString(1);
                        item.gDatabase = reader.GetGuid(2);
                        item.szRoute = reader.GetString(3);
                        item.gRoute = reader.GetGuid(4);
                        item.dtCreated = reader.GetDateTime(5).ToLocalTime();
                        item.iFirmwareVersion = reader.GetInt32(6);
                        item.gSession = reader.GetGuid(7);
                        // GetGuid cannot return null, so NULL columns are skipped and the nullable
                        // property stays unset.
                        if(!reader.IsDBNull(8))
                            item.gCurrentPoint = reader.GetGuid(8);
                        if(!reader.IsDBNull(9))
                            item.gCurrentOpState = reader.GetGuid(9);
                        item.iFirstDayOfWeek = reader.GetInt32(10);
                        item.szNote = reader.GetString(11);
                    } // end if
                } // end using
            } // end using

            return item;
        } // end GetItem

        /// <summary>
        /// With an empty strFilter, every Context row is returned. Otherwise strFilter is appended
        /// after FROM Context as SQL text, for example a WHERE or ORDER BY clause, and can refer to
        /// args by position.
        /// </summary>
        public override IEnumerable<tblContextModel> GetItems(string strFilter = "", params Object[] args)
        {
            DBConnection oDB = m_oDBConnection;
            List<tblContextModel> colItems = new List<tblContextModel>();
            using( SqliteCommand cmd = oDB.CreateCommand() )
            {
                cmd.CommandText = string.Format(@"
                    SELECT
                          gPK
                        , szDatabase
                        , gDatabase
                        , szRoute
                        , gRoute
                        , dtCreated
                        , iFirmwareVersion
                        , gSession
                        , gCurrentPoint
                        , gCurrentOpState
                        , iFirstDayOfWeek
                        , szNote
                    FROM Context {0};", strFilter);

                // Arguments are bound as $0, $1 and so on, in array order. For example, strFilter
                // "WHERE gSession = $0" with one argument binds that argument as $0. A GUID
                // argument must be passed as uppercase text to match the stored keys.
                for(Int32 i=0; i<args.Length; i++)
                    cmd.Parameters.AddWithValue(string.Format("${0}", i), args[i]);

                using(SqliteDataReader reader = cmd.ExecuteReader())
                {
                    // Builds one new model per row; no rows gives an empty list, not null.
                    while(reader.Read())
                    {
                        tblContextModel item = new tblContextModel();
                        item.gPK = reader.GetGuid(0);
                        item.szDatabase = reader.GetString(1);
                        item.gDatabase = reader.GetGuid(2);
                        item.szRoute = reader.GetString(3);
                        item.gRoute = reader.GetGuid(4);
                        item.dtCreated = reader.GetDateTime(5).ToLocalTime();
                        item.iFirmwareVersion = reader.GetInt32(6);
                        item.gSession = reader.GetGuid(7);
                        if(!reader.IsDBNull(8))
                            item.gCurrentPoint = reader.GetGuid(8);
                        if(!reader.IsDBNull(9))
                            item.gCurrentOpState = reader.GetGuid(9);
                        item.iFirstDayOfWeek = reader.GetInt32(10);
                        item.szNote = reader.GetString(11);

                        colItems.Add(item);
                    } // end while
                } // end using
            } // end using

            return colItems;
        } // end GetItems

        /// <summary>
        /// COUNT returns exactly one row even when nothing matches, so the result is true for one
        /// or more rows with the key and false for zero.
        /// </summary>
        public override Boolean FindItem(Guid gPK)
        {
            DBConnection oDB = m_oDBConnection;
            Boolean bRetVal = false;
            using( SqliteCommand cmd = oDB.CreateCommand() )
            {
                cmd.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM Context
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
    } // end class RecContext
} // end namespace TeltaNor.Service

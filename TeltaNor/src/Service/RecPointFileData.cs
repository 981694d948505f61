/*
 * Stores named binary payloads in the PointFileData table and maps them to tblPointFileDataModel.
 * Each row holds a GUID key, a short type code, a file name and the raw bytes. Each write opens
 * its own transaction, binds the four values as $ parameters, runs one statement and commits.
 * Reads run without a transaction and load the whole byte array for every row they return. Keys
 * are uppercase GUID text in writes and lookups alike.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using TeltaNor.Model;
using Microsoft.Data.Sqlite;

namespace TeltaNor.Service
{
    public class RecPointFileData : RecBase<tblPointFileDataModel>
    {
        public RecPointFileData(DBConnection oDbConnection)
            : base(oDbConnection)
        {
        } // end constructor RecPointFileData

        /// <summary>
        /// Returns true when the row was inserted. If ExecuteNonQuery throws, Commit is skipped and
        /// the transaction is disposed uncommitted, so the row is not kept.
        /// </summary>
        public override Boolean AddItem(tblPointFileDataModel item)
        {
            Int32 nResult = 0;
            DBConnection oDB = m_oDBConnection;
            using(DBTransaction oTrans = oDB.BeginSafeTransaction())
            {
                using( SqliteCommand cmd = oDB.CreateCommand() )
                {
                    // Microsoft.Data.Sqlite requires a command to be enlisted in the transaction
                    // pending on its connection before it runs.
                    cmd.Transaction = oTrans.SafeTransaction;
                    cmd.CommandText = @"
                        INSERT INTO [PointFileData]
                        (
                              gPK
                            , nType
                            , szFileName
                            , byData
                        )
                        VALUES
                        (
                              $gPK
                            , $nType
                            , $szFileName
                            , $byData
                        );
                        ";

                    // Upper-cased to match the key text that GetItem, FindItem and DeleteItem
                    // search for.
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$nType", item.nType);
                    cmd.Parameters.AddWithValue("$szFileName", item.szFileName);
                    // A byte array is bound as a BLOB and stored as given.
                    cmd.Parameters.AddWithValue("$byData", item.byData);

                    nResult = cmd.ExecuteNonQuery();
                    oTrans.Commit();
                }
            }

            return (nResult > 0);
        } // end AddItem

        /// <summary>
        /// Replaces the type, the name and the whole byte payload of the row with this key. Returns
        /// false when no row has item.gPK, since nothing is inserted.
        /// </summary>
        public override Boolean UpdateItem(tblPointFileDataModel item)
        {
            Int32 nResult = 0;
            DBConnection oDB = m_oDBConnection;
            using(DBTransaction oTrans = oDB.BeginSafeTransaction())
            {
                using( SqliteCommand cmd = oDB.CreateCommand() )
                {
                    cmd.Transaction = oTrans.SafeTransaction;
                    cmd.CommandText = @"
                        UPDATE [PointFileData] SET
                              nType = $nType
                            , szFileName = $szFileName
                            , byData = $byData
                        WHERE gPK = $gPK
                        ";

                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("$nType", item.nType);
                    cmd.Parameters.AddWithValue("$szFileName", item.szFileName);
                    cmd.Parameters.AddWithValue("$byData", item.byData);

                    nResult = cmd.ExecuteNonQuery();
                    oTrans.Commit();
                }
            }

            return (nResult > 0);
        } // end UpdateItem

        /// <summary>
        /// Deletes by key only and returns true whether or not a row existed.
        /// </summary>
        public override Boolean DeleteItem(tblPointFileDataModel item)
        {
            DBConnection oDB = m_oDBConnection;
            using(DBTransaction oTrans = oDB.BeginSafeTransaction())
            {
                using( SqliteCommand cmd = oDB.CreateCommand() )
                {
                    cmd.Transaction = oTrans.SafeTransaction;
                    cmd.CommandText = "DELETE FROM [PointFileData] WHERE gPK = $gPK;";
                    cmd.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    cmd.ExecuteNonQuery();
                    oTrans.Commit();
                }
            }

            return true;
        } // end DeleteItem

        /// <summary>
        /// When the key is absent, the returned model keeps its constructor defaults instead of
        /// being null.
        /// </summary>
        public override tblPointFileDataModel GetItem(Guid gPK)
        {
            DBConnection oDB = m_oDBConnection;
            tblPointFileDataModel item = new tblPointFileDataModel();
            using( SqliteCommand cmd = oDB.CreateCommand() )
            {
                cmd.CommandText = @"
                    SELECT
                          gPK
                        , nType
                        , szFileName
                        , byData
                    FROM PointFileData
                    WHERE gPK = $gPK
                    ";

                cmd.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());

                using(SqliteDataReader reader = cmd.ExecuteReader())
                {
                    if(reader.Read())
                    {
                        item.gPK = reader.GetGuid(0);
                        // Read as a 16-bit integer, so only values from -32768 to 32767 read back
                        // through this call.
                        item.nType = reader.GetInt16(1);
                        item.szFileName = reader.GetString(2);
                        // GetValue returns a BLOB column as byte[], so this cast recovers the
                        // stored payload.
                        item.byData = (Byte[])reader.GetValue(3);
                    } // end if
                } // end using
            } // end using

            return item;
        } // end GetItem

        /// <summary>
        /// Each returned row carries its full payload, so an empty strFilter, which selects all
        /// rows, loads every stored byte array into memory at once. A filter such as "WHERE nType =
        /// $0" with args {3} binds 3 as $0.
        /// </summary>
        public override IEnumerable<tblPointFileDataModel> GetItems(string strFilter = "", params Object[] args)
        {
            DBConnection oDB = m_oDBConnection;
            List<tblPointFileDataModel> colItems = new List<tblPointFileDataModel>();
            using( SqliteCommand cmd = oDB.CreateCommand() )
            {
                cmd.CommandText = string.Format(@"
                    SELECT
                          gPK
                        , nType
                        , szFileName
                        , byData
                    FROM PointFileData {0};", strFilter);

                // Parameter names are built as $0, $1 and so on, in the order of args.
                for(Int32 i=0; i<args.Length; i++)
                    cmd.Parameters.AddWithValue(string.Format("${0}", i), args[i]);

                using(SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while(reader.Read())
                    {
                        tblPointFileDataModel item = new tblPointFileDataModel();
                        item.gPK = reader.GetGuid(0);
                        item.nType = reader.GetInt16(1);
                        item.szFileName = reader.GetString(2);
                        item.byData = (Byte[])reader.GetValue(3);

                        colItems.Add(item);
                    } // end while
                } // end using
            } // end using

            return colItems;
        } // end GetItems

        /// <summary>
        /// Counts rows with this key without reading byData, so it can check that a row exists
        /// before GetItem loads its payload. Returns true for one or more matches.
        /// </summary>
        public override Boolean FindItem(Guid gPK)
        {
            DBConnection oDB = m_oDBConnection;
            Boolean bRetVal = false;
            using( SqliteCommand cmd = oDB.CreateCommand() )
            {
                cmd.CommandText = @"
                    SELECT COUNT(gPK) AS nCount
                    FROM PointFileData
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
    } // end class RecPointFileData
} // end namespace TeltaNor.Service

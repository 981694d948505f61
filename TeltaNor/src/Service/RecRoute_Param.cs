/*
 * Maps rows of the Route_Param table to tblRoute_ParamModel objects and back over the SQLite
 * connection held by the RecBase base class. The three writes each open their own transaction,
 * bind one command to it, run a single statement and commit. The three reads run without a
 * transaction. Every Guid key is written and looked up as uppercase text. dtDefault is stored in
 * UTC and handed back in local time, so the write and read paths must change together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TeltaNor.Model;
using Microsoft.Data.Sqlite;

namespace TeltaNor.Service
{
    public class RecRoute_Param : RecBase<tblRoute_ParamModel>
    {
        /// <summary>
        /// The connection goes to RecBase, and every method here reaches it as m_oDBConnection.
        /// </summary>
        public RecRoute_Param(DBConnection oDbConnection) : base(oDbConnection) { }
        #region override functions
        public override bool AddItem(tblRoute_ParamModel item)
        {
            int nResult = 0;
            // Each write owns a transaction for exactly one statement; if ExecuteNonQuery throws,
            // Commit is never reached and the transaction is left to the end of the using block.
            using (DBTransaction tranSafe = m_oDBConnection.BeginSafeTransaction())
            {
                using (var command = m_oDBConnection.CreateCommand())
                {
                    // Enlists the command in tranSafe so the insert only becomes permanent when
                    // Commit runs below.
                    command.Transaction = tranSafe.SafeTransaction;
                    command.CommandText =
                    @"
                        INSERT INTO [Route_Param]
                        (
                              gPK
                            , gRoute
                            , gParam
                            , nParamType
                            , nSequence
                            , bModifiable
                            , fDefault
                            , szDefault
                            , dtDefault
                            , datDefault
                            , gSelectionOption
                            , szFunction
                        )
                        VALUES
                        (
                              $gPK
                            , $gRoute
                            , $gParam
                            , $nParamType
                            , $nSequence
                            , $bModifiable
                            , $fDefault
                            , $szDefault
                            , $dtDefault
                            , $datDefault
                            , $gSelectionOption
                            , $szFunction
                        );
                        ";
                    // Guids are stored as uppercase text: the lowercase hex-with-dashes form from
                    // ToString() is saved in capitals. GetItem, FindItem, UpdateItem and
                    // DeleteItem bind their keys the same way, so their WHERE clauses match the
                    // text written here.
                    command.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    command.Parameters.AddWithValue("$gRoute", item.gRoute.ToString().ToUpper());
                    command.Parameters.AddWithValue("$gParam", item.gParam.ToString().ToUpper());
                    command.Parameters.AddWithValue("$nParamType", item.nParamType);
                    command.Parameters.AddWithValue("$nSequence", item.nSequence);
                    command.Parameters.AddWithValue("$bModifiable", item.bModifiable);
        
                    // From here down the columns are optional and go through
                    // Utility.AddNullableParameter; the reads mirror them with IsDBNull checks
                    // that leave the model property unset when the column is NULL.
                    Utility.AddNullableParameter(command, "$fDefault", item.fDefault);
                    Utility.AddNullableParameter(command, "$szDefault", item.szDefault);
                    // dtDefault is converted to UTC before storage, and the reads convert back
                    // with ToLocalTime. On a machine at UTC+2, a local 14:00 is stored as 12:00
                    // and read back as 14:00. datDefault gets no conversion either way.
                    Utility.AddNullableParameter(command, "$dtDefault", item.dtDefault == null ? (DateTime?)null : item.dtDefault.Value.ToUniversalTime());
                    Utility.AddNullableParameter(command, "$datDefault", item.datDefault);
                    // The optional selection option key is uppercased like the other Guids; when
                    // it is null, Value is never touched and null is passed on.
                    Utility.AddNullableParameter(command,"$gSelectionOption", item.gSelectionOption == null ? (String)null : item.gSelectionOption.Value.ToString().ToUpper());
                    Utility.AddNullableParameter(command, "$szFunction", item.szFunction);
                    nResult = command.ExecuteNonQuery();
                    tranSafe.Commit();
                }
            }
            // ExecuteNonQuery returns the number of affected rows, so a one-row insert gives 1 and
            // the method returns true.
            return nResult > 0;
        }
        
        public override bool UpdateItem(tblRoute_ParamModel item)
        {
            int nResult = 0;
            using (DBTransaction tranSafe = m_oDBConnection.BeginSafeTransaction())
            {
                using (var command = m_oDBConnection.CreateCommand())
                {
                    command.Transaction = tranSafe.SafeTransaction;
                    // gPK appears only in the WHERE clause, so the key itself never changes; every
                    // other column is rewritten from the model.
                    command.CommandText =
                    @"
                        UPDATE [Route_Param] SET
                              gRoute = $gRoute
                            , gParam = $gParam
                            , nParamType = $nParamType
                            , nSequence = $nSequence
                            , bModifiable = $bModifiable
                            , fDefault = $fDefault
                            , szDefault = $szDefault
                            , dtDefault = $dtDefault
                            , datDefault = $datDefault
                            , gSelectionOption = $gSelectionOption
                            , szFunction = $szFunction
                        WHERE gPK = $gPK
                        ";
        
                    command.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    command.Parameters.AddWithValue("$gRoute", item.gRoute.ToString().ToUpper());
                    command.Parameters.AddWithValue("$gParam", item.gParam.ToString().ToUpper());
                    command.Parameters.AddWithValue("$nParamType", item.nParamType);
                    command.Parameters.AddWithValue("$nSequence", item.nSequence);
                    command.Parameters.AddWithValue("$bModifiable", item.bModifiable);
        
                    Utility.AddNullableParameter(command, "$fDefault", item.fDefault);
                    Utility.AddNullableParameter(command, "$szDefault", item.szDefault);
                    // Same UTC conversion as AddItem, so updated and inserted dtDefault values are
                    // stored alike.
                    Utility.AddNullableParameter(command, "$dtDefault", item.dtDefault == null ? (DateTime?)null : item.dtDefault.Value.ToUniversalTime());
                    Utility.AddNullableParameter(command, "$datDefault", item.datDefault);
                    Utility.AddNullableParameter(command,"$gSelectionOption", item.gSelectionOption == null ? (String)null : item.gSelectionOption.Value.ToString().ToUpper());
                    Utility.AddNullableParameter(command, "$szFunction", item.szFunction);
                    nResult = command.ExecuteNonQuery();
                    tranSafe.Commit();
                }
            }
            // When no row has the item's gPK, ExecuteNonQuery reports 0 and the method returns
            // false.
            return nResult > 0;
        }
        
        public override bool DeleteItem(tblRoute_ParamModel item)
        {
            using (DBTransaction tranSafe = m_oDBConnection.BeginSafeTransaction())
            {
                using (var command = m_oDBConnection.CreateCommand())
                {
                    command.Transaction = tranSafe.SafeTransaction;
                    command.CommandText =
                    @"DELETE FROM [Route_Param] WHERE gPK = $gPK;";
        
                    command.Parameters.AddWithValue("$gPK", item.gPK.ToString().ToUpper());
                    command.ExecuteNonQuery();
                    tranSafe.Commit();
                }
            }
            // Returns true whether or not a row matched, since the affected-row count is not read.
            return true;
        }
        
        public override tblRoute_ParamModel GetItem(Guid gPK)
        {
            // When no row matches, this freshly constructed model comes back instead of null, so
            // FindItem is the way to test existence.
            var item = new tblRoute_ParamModel();
            using (var command = m_oDBConnection.CreateCommand())
            {
                command.CommandText =
                @"
                    SELECT
                          gPK
                        , gRoute
                        , gParam
                        , nParamType
                        , nSequence
                        , bModifiable
                        , fDefault
                        , szDefault
                        , dtDefault
                        , datDefault
                        , gSelectionOption
                        , szFunction
                    FROM Route_Param
                    WHERE gPK = $gPK
                    ";
        
                command.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        item.gPK = reader.GetGuid(0);
                        item.gRoute = reader.GetGuid(1);
                        item.gParam = reader.GetGuid(2);
                        // Columns are read by position, so these indexes must follow the order of
                        // the SELECT list above.
                        item.nParamType = reader.GetInt16(3);
                        item.nSequence = reader.GetInt16(4);
                        item.bModifiable = reader.GetBoolean(5);
                        if (!reader.IsDBNull(6)) item.fDefault = reader.GetFloat(6);
                        if (!reader.IsDBNull(7)) item.szDefault = reader.GetString(7);
                        // Undoes the UTC conversion made on write; datDefault on the next line is
                        // returned exactly as stored.
                        if (!reader.IsDBNull(8)) item.dtDefault = reader.GetDateTime(8).ToLocalTime();
                        if (!reader.IsDBNull(9)) item.datDefault = reader.GetDateTime(9);
                        if (!reader.IsDBNull(10)) item.gSelectionOption = reader.GetGuid(10);
                        if (!reader.IsDBNull(11)) item.szFunction = reader.GetString(11);
                    }
                }
            }
            return item;
        }
        
        /// <summary>
        /// strFilter is placed after the table name as raw SQL, and args are bound in order as $0,
        /// $1 and so on. For example, "WHERE gRoute = $0 ORDER BY nSequence" with one argument
        /// binds that argument to $0. An empty filter returns every row.
        /// </summary>
        public override IEnumerable<tblRoute_ParamModel> GetItems(string strFilter = "", params object[] args)
        {
            var oList = new List<tblRoute_ParamModel>();
            using (var command = m_oDBConnection.CreateCommand())
            {
                command.CommandText =
                $@"
                    SELECT
                          gPK
                        , gRoute
                        , gParam
                        , nParamType
                        , nSequence
                        , bModifiable
                        , fDefault
                        , szDefault
                        , dtDefault
                        , datDefault
                        , gSelectionOption
                        , szFunction
                    FROM Route_Param {strFilter};";
        
                // The parameter names come only from argument positions, so the filter text must
                // refer to $0 upward in the same order as args.
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue($"${i}", args[i]);
        
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Each row builds a new model with the same column mapping as GetItem; the
                        // two must be changed together.
                        var item = new tblRoute_ParamModel();
                        item.gPK = reader.GetGuid(0);
                        item.gRoute = reader.GetGuid(1);
                        item.gParam = reader.GetGuid(2);
                        item.nParamType = reader.GetInt16(3);
                        item.nSequence = reader.GetInt16(4);
                        item.bModifiable = reader.GetBoolean(5);
                        if (!reader.IsDBNull(6)) item.fDefault = reader.GetFloat(6);
                        if (!reader.IsDBNull(7)) item.szDefault = reader.GetString(7);
                        if (!reader.IsDBNull(8)) item.dtDefault = reader.GetDateTime(8).ToLocalTime();
                        if (!reader.IsDBNull(9)) item.datDefault = reader.GetDateTime(9);
                        if (!reader.IsDBNull(10)) item.gSelectionOption = reader.GetGuid(10);
                        if (!reader.IsDBNull(11)) item.szFunction = reader.GetString(11);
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
                    FROM Route_Param
                    WHERE gPK = $gPK
                    ";
        
                command.Parameters.AddWithValue("$gPK", gPK.ToString().ToUpper());
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    // COUNT always yields exactly one row, so the result is true as soon as at
                    // least one row carries the uppercase key.
                    if (reader.Read())
                        bExists = reader.GetInt32(0) > 0;
                }
            }
            return bExists;
        }
        #endregion
    }
}

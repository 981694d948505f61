/*
 * Upgrades a route database from version 108 to 109. Inside one transaction it adds a DATETIME
 * column dtUploaded to WorkReq and stamps the Version table with 109, then returns 109 to
 * DbConverter.
 */
using Microsoft.Data.Sqlite;
using System;
using TeltaNor.Service;
using TeltaNor.Utility;

namespace TeltaNor.Model
{
    class From108
    {
        /// <summary>
        /// Used both in the UPDATE and as StepConvert's return value, so the stored version and the
        /// reported version agree.
        /// </summary>
        static readonly long m_To = 109; // <== the return! == check against VersionDBInspectMT.Major!!!

        public static long StepConvert(string dir)
        {
            using (var conn = App.OpenRouteDB(dir, true))
            {
                if (conn == null)
                {
                    throw new System.Exception(string.Format("App.OpenRouteDB({0}) == null", dir));
                }
                if (!conn.IsOpen())
                {
                    throw new System.Exception(string.Format("App.OpenRouteDB({0}) failed to open", dir));
                }

                try
                {
                    // Commit runs only if both statements succeed; an exception skips it, and the
                    // connection is still closed in finally.
                    using (var trans = conn.BeginSafeTransaction())
                    {
                        MakeTheChanges(conn);

                        trans.Commit();
                    }
                }
                finally
                {
                    conn.SafeClose();
                }
            }
            return m_To;
        }

        static private void MakeTheChanges(DBConnection connection)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "ALTER TABLE WorkReq ADD COLUMN dtUploaded DATETIME;";
                command.ExecuteNonQuery();

                command.CommandText = string.Format("UPDATE Version SET iDBVersion = {0};", m_To);
                command.ExecuteNonQuery();
            }
        }
    }
}

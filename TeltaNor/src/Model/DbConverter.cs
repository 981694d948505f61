/*
 * Upgrades route SQLite databases whose stored version is at least 108 and below
 * VersionDBInspectMT.Major. Convert queues a single route folder and converts it at once, while
 * Pass1 scans every folder under the app data path and queues the convertible ones for Pass2. The
 * queue and m_dirBase are shared state, so one of those two must run before Pass2. Version and
 * route id are each read through a connection opened and closed within its own method.
 */
using System;
using System.IO;
using System.Collections.Generic;
using RalreTec;
using TeltaNor.Resources.RESX;
using TeltaNor.Service;
using TeltaNor.Utility;

namespace TeltaNor.Model
{
    public class DbConverter
    {
        public DbConverter()
        {
        }

        /// <summary>
        /// One queued route: folder name under m_dirBase, route id and the version read before
        /// conversion.
        /// </summary>
        public class RouteTodo
        {
            public string Folder { get; set; }
            public string Id { get; set; }
            public long Version { get; set; }
        }

        /// <summary>
        /// Filled by Convert or Pass1 (each clears it first) and consumed by Pass2.
        /// </summary>
        List<RouteTodo> m_listRoutesTodo = new List<RouteTodo>();
        string m_dirBase = string.Empty;

        private readonly long VERSION_OldestConvertable_108 = 108;

        /// <summary>
        /// Half-open range: if Major were 110, versions 108 and 109 would qualify but 110 would
        /// not; the 0 from a failed read never does.
        /// </summary>
        private bool IsConvertable(long v)
        { 
            return VERSION_OldestConvertable_108 <= v && v < VersionDBInspectMT.Major;
        }

        /// <summary>
        /// Returns Major when the route converted; otherwise the version read, or 0 if reading
        /// failed. Exceptions are logged, not thrown.
        /// </summary>
        public long Convert(string dir)
        {
            long v = 0;
            try
            {
                v = GetRouteVersion(dir);
                if (IsConvertable(v))
                {
                    m_listRoutesTodo.Clear();

                    m_dirBase = Directory.GetParent(dir).FullName;
                    string folder = (new DirectoryInfo(dir)).Name;
                    string id = GetRouteName(dir);
                    m_listRoutesTodo.Add(new RouteTodo() { Folder = folder, Id = id, Version = v });

                    // Pass2 counts successes, so with one route queued, equality means it
                    // converted.
                    if (m_listRoutesTodo.Count == Pass2())
                        v = VersionDBInspectMT.Major;
                }
            }
            catch (Exception ex)
            {
                Fx.Attn();
                App.Logger.LogException(ex);
            }
            return v;
        }

        /// <summary>
        /// Returns the number of queued routes. Folders lacking the database file are skipped, and
        /// with no folders m_dirBase is left unchanged.
        /// </summary>
        public int Pass1()
        {
            m_listRoutesTodo.Clear();

            TeltaNor.Utility.FileAccess.DataAccess da = new TeltaNor.Utility.FileAccess.DataAccess();
            var appDataPath = da.AppDataPath;
            var RouteFolders = da.GetFolderList(appDataPath);
            if (RouteFolders.Count > 0)
            {
                // The parent of the first folder after sorting becomes the base that is joined to
                // every queued folder name.
                RouteFolders.Sort();
                var dirRoute0 = RouteFolders[0];
                m_dirBase = Directory.GetParent(dirRoute0).FullName;

                foreach (var dir in RouteFolders)
                {
                    var file = Path.Combine(dir, Constant.ImtDbFilename);
                    if (File.Exists(file))
                    {
                        long v = GetRouteVersion(dir);
                        if (IsConvertable(v))
                        {
                            string folder = (new DirectoryInfo(dir)).Name;
                            string id = GetRouteName(dir);
                            m_listRoutesTodo.Add(new RouteTodo() { Folder = folder, Id = id, Version = v });
                        }
                    }
                }
            }
            return m_listRoutesTodo.Count;
        }

        /// <summary>
        /// Returns how many routes converted; an exception stops the loop and is logged, and the
        /// count so far is returned.
        /// </summary>
        public int Pass2()
        {
            int attempt = 0;
            try
            {
                foreach (var routeTodo in m_listRoutesTodo)
                {
                    if (FullConvert(routeTodo))
                        attempt++;
                }
            }
            catch (Exception ex)
            {
                Fx.Attn();
                App.Logger.LogException(ex);
            }
            return attempt;
        }

        /// <summary>
        /// Unknown versions throw AttnException. Any exception is logged, followed by a failure
        /// line with both versions, the folder and the id, and false is returned.
        /// </summary>
        private bool FullConvert(RouteTodo routeTodo)
        {
            long vBefore;
            long vAfter = vBefore = routeTodo.Version;

            try
            {
                var dir = Path.Combine(m_dirBase, routeTodo.Folder);

                switch (vBefore)
                {
                    case 108:
                        Fx.Insist(vAfter == VERSION_OldestConvertable_108);
                        vAfter = From108.StepConvert(dir);
                        break;

                    // No step for 109, so vAfter stays 109 and must already equal Major to pass
                    // the check below.
                    case 109:
                        break;

                    default:
                        throw new AttnException();
                }

                Fx.Insist(vAfter == VersionDBInspectMT.Major);
                return true;
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }

            App.Logger.Log(string.Format("Failed conversion: was {0}, now {1}. {2} {3}", vBefore, vAfter, routeTodo.Folder, routeTodo.Id), true);
            return false;
        }

        /// <summary>
        /// Returns 0 when the database can't be opened, the query fails or iDBVersion isn't a
        /// 64-bit integer.
        /// </summary>
        private long GetRouteVersion(string dir)
        {
            long version = 0;
            using (var conn = App.OpenRouteDB(dir, true))
            {
                if (conn == null || !conn.IsOpen())
                {
                    Fx.Attn();
                    return version;
                }

                try
                {
                    string cmdTxt = "SELECT iDBVersion FROM Version;";
                    using (var command = new Microsoft.Data.Sqlite.SqliteCommand(cmdTxt, conn))
                    {
                        var result = command.ExecuteScalar();
                        if (result != null && result is long)
                        {
                            version = (long)result;
                        }
                    }
                }
                catch
                {
                    Fx.Attn();
                }
                finally
                {
                    conn.SafeClose();
                }
            }
            return version;
        }

        /// <summary>
        /// Looks up the Route row whose gObjType equals the route object type's string form;
        /// returns empty text on open or query failure or a non-string result.
        /// </summary>
        private string GetRouteName(string dir)
        {
            string id = string.Empty;
            using (var conn = App.OpenRouteDB(dir, true))
            {
                if (conn == null || !conn.IsOpen())
                {
                    Fx.Attn();
                    return id;
                }

                try
                {
                    string typeRoute = TeltaNor.Utility.ObjDefUtility.ObjectRoute.ToString();
                    string cmdTxt = "SELECT szID FROM Route WHERE gObjType = @objType;";
                    using (var command = new Microsoft.Data.Sqlite.SqliteCommand(cmdTxt, conn))
                    {
                        command.Parameters.AddWithValue("@objType", typeRoute);
                        var result = command.ExecuteScalar();
                        if (result != null && result is string)
                        {
                            id = (string)result;
                        }
                    }
                }
                catch
                {
                    Fx.Attn();
                }
                finally
                {
                    conn.SafeClose();
                }
            }
            return id;
        }
    }
}

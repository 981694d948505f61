/*
 * Runs route database conversion through DbConverter. One overload counts routes, converts them,
 * logs the totals and builds a localized failure message; the folder overloads convert one folder
 * and return its version or whether that version is current. Each call creates its own converter.
 */
using TeltaNor.Model;

namespace TeltaNor
{
    internal class DbCop
    {
        /// <summary>
        /// msgFail is written only when at least one route fails; with zero routes or full success,
        /// the caller's value is left as it was.
        /// </summary>
        public static void Scan(ref string msgFail)
        {
            var converter = new DbConverter();
            var totalRoutes = converter.Pass1();
            if (totalRoutes > 0)
            {
                App.Logger.Log(string.Format("Routes to be converted: {0}", totalRoutes), isGeneric: true);
                var successfulConversions = converter.Pass2();
                App.Logger.Log(string.Format("Routes successfully converted: {0} of {1}", successfulConversions, totalRoutes), isGeneric: true);
                // Example: 5 routes counted and 3 converted leaves 2 failures, so the message
                // opens with the first resource string followed by ": 2".
                var failedConversions = totalRoutes - successfulConversions;
                App.Logger.Log(string.Format("Route conversion failures: : {0} of {1}", failedConversions, totalRoutes), isGeneric: true);
                if (failedConversions > 0)
                {
                    msgFail = string.Empty;
                    msgFail += Resources.RESX.TeltaNorRes.IDS_FailedRouteConversions1 + string.Format(": {0}\n", failedConversions);
                    msgFail += Resources.RESX.TeltaNorRes.IDS_FailedRouteConversions2 + "\n\n";
                    msgFail += Resources.RESX.TeltaNorRes.IDS_FailedRouteConversions3;
                }
            }
        }

        public static long Scan(string strRouteFolder)
        {
            var converter = new DbConverter();
            return converter.Convert(strRouteFolder);
        }

        /// <summary>
        /// lVersion keeps the converted version even when this returns false; Convert.ToInt32
        /// throws OverflowException outside the int range.
        /// </summary>
        public static bool Scan(string strRouteFolder, ref long lVersion)
        {
            var converter = new DbConverter();
            lVersion = converter.Convert(strRouteFolder);
            return Service.VersionDBInspectMT.IsCurrent(System.Convert.ToInt32(lVersion));
        }

        public static void CreateDemoRouteIfAppropriate() { DbDemo.CreateRouteIfAppropriate(); }
    } // class
} // namespace

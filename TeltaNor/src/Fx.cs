using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace TeltaNor
{
    /// <summary>
    /// Developer failure markers, with per-location limits on breaks and logging.
    /// </summary>
    internal class Fx
    {
        #region Attention marker limits

        /// <summary>
        /// Calls Debugger.Break() up to this number of times per code location.
        /// </summary>
        static int BreakLimitPerLocation { get { return 1; } }

        /// <summary>
        /// Logs failure up to this number of times per code location.
        /// Unlike BreakLimitPerLocation, this value must be at least as great as BreakLimitPerLocation.
        /// </summary>
        static int LogLimitPerLocation { get { return 3; } }

        #endregion
        /// <summary>
        /// This method causes a developer break only once for each location.
        /// </summary>
        public static void Attn([CallerFilePath] string sFile = "", [CallerLineNumber] int nLine = 0)
        {
            // A failing marker must never break the caller, so every exception is swallowed here.
            try
            {
                var oLocation = new CodeLocation(sFile, nLine);
                if (!m_map.ContainsKey(oLocation))
                {
                    m_map[oLocation] = 0;
                }

                // The count starts at 1 for the first call from a location. With the limits of 1
                // and 3, the first call both breaks and logs, calls 2 and 3 only log, and later
                // calls do nothing.
                int nCount = ++m_map[oLocation];
                string strMsg = string.Format("ATTN #{0} at {1}", nCount, oLocation);

                // Break up to BreakLimitPerLocation times
                if (nCount <= BreakLimitPerLocation)
                {
                    System.Diagnostics.Debugger.Break();
                }

                // Log failures up to LogLimitPerLocation times
                if (nCount <= LogLimitPerLocation)
                {
                    // The third log line warns that later failures at this location are not
                    // logged.
                    if (nCount == LogLimitPerLocation)
                    {
                        strMsg += " Any subsequent failures at this location will be ignored.";
                    }

                    App.Logger.Log(strMsg, isGeneric: true);
                }
            }
            catch // Eat all exceptions
            {
                // Debugger.Break can also throw when no debugger is attached, and nothing here
                // catches that.
                System.Diagnostics.Debugger.Break();
            }
        }

        /// <summary>
        /// Causes an exception containing data sufficient to identify the point of failure for bug tracking purposes.
        /// </summary>
        public static void Insist(bool bCondition, [CallerFilePath] string sFile = "", [CallerLineNumber] int nLine = 0)
        {
            // Throws only when the condition is false. The AttnException constructor also records
            // the marker through Attn.
            if (!bCondition) { throw new AttnException(sFile, nLine); }
        }

        // Maps code locations to the number of times this method has called from that location
        static Dictionary<CodeLocation, int> m_map = new Dictionary<CodeLocation, int>();

        /// <summary>
        /// Immutable code location structure; accordingly, the type doesn't require explicit override of Equals or GetHashCode for purposes of time or memory consumption
        /// </summary>
        struct CodeLocation
        {
            /// <summary>
            /// Equality uses the default structure equality over File and Line.
            /// </summary>
            public string File { get; private set; }
            public int Line { get; private set; }

            public CodeLocation(string sFile, int nLine)
            {
                File = sFile;
                Line = nLine;
            }

            public override string ToString()
            {
                return string.Format("{0} (line {1}) ", File, Line);
            }
        }
    } // class
} // namespace

namespace TeltaNor.Model
{
    //---------------------------------------------------------
    /// <summary>
    /// Vibration processing info
    /// </summary>
    public class VibrationProcessInfo
    {
        //---------------------------------------------------------
        /// <summary>
        /// Vibration processing info
        /// </summary>
        public int ProcID { get; protected set; }

        //---------------------------------------------------------
        /// Vibration processing info
        public int Progress { get; protected set; }
        //---------------------------------------------------------
        /// <summary>
        /// Vibration processing info
        /// </summary>
        public int Iteration { get; protected set; }

        //---------------------------------------------------------
        /// <summary>
        /// Vibration processing info
        /// </summary>
        public bool ShowProgress { get; protected set; }

        //---------------------------------------------------------
        public VibrationProcessInfo(int nID, int iIter, int iProgr, bool bShow)
        {
            // The values are set once here; the protected setters let only this class or a
            // subclass change them.
            ProcID = nID;
            Iteration = iIter;
            Progress = iProgr;
            ShowProgress = bShow;
        }

        //---------------------------------------------------------
        /// <summary>
        /// get process name
        /// </summary>
        public string GetName()
        {
            // ProcID holds the value of the VibrProcProgress stage that was cast to int when the
            // notice was built.
            return VibrProgress.GetVibrProcessName(ProcID);
        }
    }
}

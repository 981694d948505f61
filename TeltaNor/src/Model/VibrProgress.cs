/*
 * Names the stages of a vibration collection as numeric progress codes and turns a code into the
 * localized text shown for that stage.
 */
using TeltaNor.Resources.RESX;
using RalreTec;

namespace TeltaNor.Model
{
    public static class VibrProgress
    {
        public enum VibrProcProgress
        {
            /// <summary>
            /// Codes start at 2000 and run consecutively in stage order; GetVibrProcessName
            /// receives them as plain ints.
            /// </summary>
            None = 2000,
            Connection = 2001,
            SensorSettling = 2002,
            StartSampling = 2003,
            WaitForNumberSampleAvailable = 2004,
            GettingSampleData = 2005,
            DataProcessing = 2006
        }

        public static string GetVibrProcessName(int ProcID)
        {
            // Casting an int to the enum never fails, so codes outside 2000 to 2006 reach the
            // default branch and, like None, give an empty string.
            VibrProcProgress ePr = (VibrProcProgress)ProcID;
            string strResult = "";
            switch (ePr)
            {
                case VibrProcProgress.None:
                    strResult = "";
                    break;

                case VibrProcProgress.Connection:
                    strResult = TeltaNorRes.IDS_Vibr_Progr_Connect;
                    break;

                case VibrProcProgress.SensorSettling:
                    strResult = TeltaNorRes.IDS_Vibr_Progr_SensorSettling;
                    break;

                case VibrProcProgress.StartSampling:
                    strResult = TeltaNorRes.IDS_Vibr_Progr_StartSampling;
                    break;

                case VibrProcProgress.WaitForNumberSampleAvailable:
                    strResult = TeltaNorRes.IDS_Vibr_Progr_WaitForSamples;
                    break;

                case VibrProcProgress.GettingSampleData:
                    strResult = TeltaNorRes.IDS_Vibr_Progr_GettingData;
                    break;

                case VibrProcProgress.DataProcessing:
                    strResult = TeltaNorRes.IDS_Vibr_Progr_DataProcessing;
                    break;

                default:
                    strResult = "";
                    break;
            }
            return strResult;

        }

    }

}

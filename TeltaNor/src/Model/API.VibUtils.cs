using System;
using TeltaNor.Resources.RESX;
using TeltaNor.ViewModel;
using RalreTec;

using Xamarin.Essentials;
using Xamarin.Forms;

namespace TeltaNor.Model
{
    public static class VibU
    {
        /// <summary>
        /// Integer truncation of samples/2.56 matches the line counts in Hack, e.g. 2048 gives 800
        /// and 16384 gives 6400.
        /// </summary>
        public static UInt16 CalcSizeFFT(UInt16 wSampleSize )
        {
            return (UInt16)(wSampleSize / 2.56);
        }

        public static int MapWindowToFFTWindowUnit(int nWindow)
        {
            // The order/values of the enum ViewModel.tblReadingDataVibeModel.eWindow must match the first 3 entries of TeltaNor.Model.VibFFTWindow.RcspWindow
            switch (nWindow)
            {
                case 0: return 0;  // RcspWindow.Hanning
                case 1: return 1;  // RcspWindow.Hamming
                case 2: return 2;  // RcspWindow.Rectangular
            }
            return -1;
        }

        public static int MapFilterToTWFFilterUnit( int nFilter )
        {
            // The order/values of the enum ViewModel.tblReadingDataVibeModel.eFilter must match the first 3 entries of TeltaNor.Model.VibTWFfilter.TWFfilter
            switch (nFilter)
            {
                case 0: return 0;  // TWFfilter.None
                case 1: return 1;  // TWFfilter.High
                case 2: return 2;  // TWFfilter.Low
            }
            return -1;
        }

        /// <summary>
        /// Codes 0 and 2 both map to 11, so two detection types share one scaling unit.
        /// </summary>
        public static int MapDetectionTypeToFFTScalingUnit(int nScaling)
        {
            // The order/values of the enum ViewModel.tblReadingDataVibeModel.eDetectionType must match the values of TeltaNor.Model.VibFFTvScale.RcspUnits
            switch (nScaling)
            {
                case 0: return 11; // RcspUnits.V_rms
                case 1: return 12; // RcspUnits.A_peak
                case 2: return 11; // RcspUnits.Overall, we also use RcspUnits.V_rms also for Overall. 
            }
            return -1;
        }

        public static int MapFrequencyTypeToFFTFrequencyUnit(int nFrequency )
        {
            // The order/values of the enum ViewModel.tblReadingDataVibeModel.eFrequency must match the values of TeltaNor.Model.VibFFTvScale.UnitsFrequency
            switch (nFrequency)
            {
                case 0: return 10; // UnitsFrequency.CPM
                case 1: return 11; // UnitsFrequency.Hz
            }
            return -1;
        }

        /// <summary>
        /// Numbers the overall types from 1, unlike the other maps; -1 means unknown for every map
        /// here.
        /// </summary>
        public static int MapDetectionTypeToTWFOverallType(int nScaling)
        {
            switch (nScaling)
            {
                case 0: return 1; // OverallType::rms
                case 1: return 2; // OverallType::zp
                case 2: return 3; // OverallType::pp
            }
            return -1;
        }


        #region DBG_Helpers

        /// <summary>
        /// Requires the running application to be TeltaNor.App, otherwise the cast throws; values
        /// are written with nine decimals.
        /// </summary>
        public static void DBG_DumpDouble(string filename, double d)
        {
            var oApp = (TeltaNor.App)Xamarin.Forms.Application.Current;
            string strData = d.ToString("N9");
            
            oApp.ForTestOnly_StoreAllText(filename, strData);
        }

        /// <summary>
        /// Builds one line per element with string concatenation, so time grows quadratically with
        /// array length.
        /// </summary>
        public static void DBG_DumpVectorDouble(string filename, double[]arr)
        {
            string strData = string.Empty;
            for ( UInt32 idx = 0; idx < (UInt32) arr.Length; idx++)
                strData += (arr[(int) idx].ToString("N9") + "\n" );

            var oApp = (TeltaNor.App)Xamarin.Forms.Application.Current;
            oApp.ForTestOnly_StoreAllText(filename, strData);
        }

        #endregion
    }
}

/*
 * Builds the point list for a time-waveform chart from a vibration reading. Load keeps the
 * reading's table in Vibe and turns its sample array into evenly spaced time/amplitude points.
 * ReLoad rebuilds the points from the kept table or, without one, from random demo data. Display
 * settings are read straight from AppReg.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;
using RalreTec;
using TeltaNor.Utility;

namespace TeltaNor.Model
{
    public class TwfChartModel
    {
        public ObservableCollection<TwfCoord> ObsColl { get; private set; } = new ObservableCollection<TwfCoord>();

        public TwfChartModel()
        {
        }

        public System.Guid YAxisScale { get { return AppReg.Twf_YAxisScale;  } }
        public Color LineColor { get { return AppReg.Twf_LineColor; } }
        public System.Guid LineWidth { get { return AppReg.Twf_LineWidth; } }
        public Color CursorColor { get { return AppReg.Twf_CursorColor; } }

        public string ParamX { get; private set; }
        public string UnitsX { get; private set; }
        public string ParamY { get; private set; }
        public string UnitsY { get; private set; }

        /// <summary>
        /// Kept so ReLoad can rebuild the points without the reading; null means demo data is
        /// shown.
        /// </summary>
        private tblReadingDataVibeModel Vibe { get; set; }

        public bool Load(PointDataParamReadingDataVibeModel oReadingData)
        {
            ObsColl.Clear();
            Vibe = null;

            // A null reading shows demo data and still reports success.
            if( oReadingData == null)
            {
                LoadFudge();
                return true;
            }
        
            var fSuccess = false;

            try
            {
                // If the parent isn't a vibration reading or its value isn't a waveform table, the
                // chart stays empty, yet Load returns true.
                if (oReadingData.Parent is PointDataParamReadingVibeModel prvm)
                {
                    if (prvm.GetValue() is tblReadingDataVibeModel tbl)
                    {
                        Vibe = tbl;
                        LoadValues(tbl);
                    }
                }

                fSuccess = true;
            }
            catch (System.Exception ex)
            {
                fSuccess = false;
                App.Logger.LogException(ex);
            }

            return fSuccess;
        }
        public void ReLoad()
        {
            ObsColl.Clear();
            if (Vibe!= null)
                LoadValues(Vibe);
            else
                LoadFudge();
        }

        private void LoadValues(tblReadingDataVibeModel tbl)
        {
            ParamX = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Measurement_Time;
            UnitsX = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Unit_s;
            ParamY = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Measurement_Time;
            UnitsY = Hack.CollectionMethodToUnits(tbl.nCollectionMethod);

            if (tbl.arrTWF != null)
            {
                var N = tbl.arrTWF.Length;

                double tBeginning = 0.0;
                double tEnding;
                // The span is the resolution divided by the actual sample rate when that rate is
                // positive; otherwise it comes from the selected FMax and resolution.
                if (tbl.fRealSampleRate > 0)
                {
                    tEnding = Hack.GetResolutionT(tbl.gLinesResolution) / tbl.fRealSampleRate;
                }
                else
                {
                    tEnding = Hack.GetEndingTime(tbl.gFMaxSel, tbl.gLinesResolution);
                }

                // N samples span N-1 intervals so the last point lands on tEnding: for example, 5
                // samples over 0.4 s give dT = 0.1 and times 0, 0.1, …, 0.4.
                var dT = (tEnding - tBeginning) / (N - 1);

                double T = tBeginning;
                for (var i=0; i<N; i++ )
                {
                    var co = new TwfCoord();
                    co.ValueX = T;
                    co.ValueY = tbl.arrTWF[i];

                    ObsColl.Add(co);
                    T += dT;
                }
            }
        }

        // provides fake data when no reading is available,
        // to demonstrate chart appearance
        private void LoadFudge()
        {
            ParamX = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Measurement_Time;
            UnitsX = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Unit_s;
            ParamY = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Measurement_Time;
            UnitsY = "same-fft";

            // 85 points over 2 s give dT = 2/84 ≈ 0.0238 s.
            int N = 85;
            double tBeginning = 0.0;
            double tEnding = 2.0;
            var dT = (tEnding - tBeginning) / (N - 1);
            System.Random rnd = new System.Random();
            
            double T = tBeginning;
            var sgn = 1;
            for (var i = 0; i < N; i++)
            {
                var co = new TwfCoord();
                // Next(1, 200) yields 1 to 199, so magnitudes run from 0.01 to 1.99, and the sign
                // alternates at each point to give a zigzag trace.
                var y = sgn * (rnd.Next(1, 200)/100.0);
                co.ValueY = y;
                co.ValueX = T;

                ObsColl.Add(co);
                T += dT;
                sgn *= -1;
            }
        }
    }       

    public class TwfCoord
    {
        public double ValueX { get; set; }
        public double ValueY { get; set; }
    }
}

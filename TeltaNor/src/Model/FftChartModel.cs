/*
 * Builds the points for an FFT chart. Load takes reading data, pulls the vibration table from its
 * parent reading, and fills ObsColl with coordinates evenly spaced in frequency. With no reading
 * data it fills random sample points instead. The table is kept in Vibe so that ReLoad can rebuild
 * the series, for example after the frequency unit setting changes, because the axis units,
 * colors, width and scale are read from AppReg on every access. ObsColl is cleared and refilled
 * rather than replaced.
 */
using System;
using System.Collections.ObjectModel;

using Xamarin.Forms;

using TeltaNor.Resources.RESX;
using TeltaNor.Service;

namespace TeltaNor.Model
{
    public class FftChartModel
    {
        public enum EnumVibeType
        {
            eFFT,
            eTWF,
        };

        public ObservableCollection<FftCoord> ObsColl { get; private set; } = new ObservableCollection<FftCoord>();
        public Guid YAxisScale { get => AppReg.Fft_YAxisScale; }
        public Color LineColor { get => AppReg.Fft_LineColor; }
        public Guid LineWidth { get => AppReg.Fft_LineWidth; }
        public Color CursorColor { get => AppReg.Fft_CursorColor; }
        public bool XUnitsAreCpm { get => AppReg.FrequencyUnits == Constant.FreqUnits.CPM; }
        public string ParamX { get; private set; }
        public string UnitsX { get => XUnitsAreCpm ? TeltaNorRes.IDS_FreqUnits_CPM : TeltaNorRes.IDS_FreqUnits_Hz; }
        public string ParamY { get; private set; }
        public string UnitsY { get; private set; }
        public EnumVibeType VibeType { get; private set; }
        tblReadingDataVibeModel Vibe { get; set; }

        /// <summary>
        /// Returns true for null input, and also when the parent or its value is not a vibration
        /// table, which leaves ObsColl empty. Returns false only when an exception is thrown and
        /// logged.
        /// </summary>
        public bool Load(PointDataParamReadingDataVibeModel oReadingData)
        {
            ObsColl.Clear();
            // Clearing Vibe first keeps ReLoad from redrawing an earlier reading when this load
            // finds no table.
            Vibe = null;
            if (null == oReadingData)
            {
                LoadFudge();
                return true;
            }

            bool fLoaded = false;

            try
            {
                PointDataParamReadingVibeModel oReading = oReadingData.Parent as PointDataParamReadingVibeModel;
                if(null != oReading)
                {
                    tblReadingDataVibeModel oVibe = oReading.GetValue() as tblReadingDataVibeModel;
                    if(null != oVibe)
                    {
                        Vibe = oVibe;
                        LoadValues(oVibe);
                    }
                }

                fLoaded = true;
            }
            catch (Exception exc)
            {
                fLoaded = false;
                #region Register exception
                App.Logger.LogException(exc);
                #endregion Register exception
            }

            return fLoaded;
        }

        public void ReLoad()
        {
            ObsColl.Clear();
            if (null != Vibe)
            {
                LoadValues(Vibe);
                return;
            }
            LoadFudge();
        }

        private void LoadValues(tblReadingDataVibeModel tbl)
        {
            ParamX = TeltaNorRes.IDS_Measurement_Frequency;
            ParamY = TeltaNorRes.IDS_Vibe_FFT;
            UnitsY = Hack.CollectionMethodToUnits(tbl.nCollectionMethod);
            if (null != tbl.arrFFT)
            {
                int nCnt = tbl.arrFFT.Length;
                double dMin = 0;
                // X runs from 0 to dMax across nCnt points. fRealFMax is used when it is positive;
                // otherwise the limit comes from gFMaxSel. With 401 values and a limit of 100 Hz,
                // dStep is 100/400 = 0.25 Hz.
                double dMax = tbl.fRealFMax > 0 ? tbl.fRealFMax : Hack.FMaxSelToXLast(tbl.gFMaxSel);
                double dStep = (dMax - dMin) / (nCnt - 1);

                // Hz becomes cycles per minute by multiplying by 60, so the same example steps by
                // 15 CPM and ends at 6000.
                if (XUnitsAreCpm)
                {
                    dMin *= 60;
                    dStep *= 60;
                }

                double dValueX = dMin;
                for (int i = 0; i < nCnt; i++)
                {
                    ObsColl.Add(new FftCoord { ValueX = dValueX, ValueY = tbl.arrFFT[i] });
                    dValueX += dStep;
                }
            }
        }

        /// <summary>
        /// Produces random integers from 0 to 9 (the upper bound of Next is exclusive) at 400 X
        /// positions from 0 to 10, spaced 10/399 apart.
        /// </summary>
        private void LoadFudge()
        {
            ParamX = TeltaNorRes.IDS_Measurement_Frequency;
            ParamY = "Pace";
            UnitsY = "beers/hr";

            int nCnt = 400;
            double dMin = 0;
            double dMax = 10;
            double dStep = (dMax - dMin) / (nCnt - 1);

            if (XUnitsAreCpm)
            {
                dMin *= 60;
                dStep *= 60;
            }

            Random i = new Random();
            double dValueX = dMin;
            for (int j = 0; j < nCnt; j++)
            {
                int nValueY = i.Next(0, 10);
                ObsColl.Add(new FftCoord { ValueX = dValueX, ValueY = (double)nValueY });
                dValueX += dStep;
            }
        }
    }

    public class FftCoord
    {
        public double ValueX { get; set; }
        public double ValueY { get; set; }
    }
}

/*
 * Builds the time series for a trend chart of one float parameter. Load reads the parameter's
 * name, unit, decimal places and alarm limits, loads its history from the database, and fills
 * ObsColl with value and time points, ending with the reading in progress. Without a parameter it
 * loads three fixed sample points. Colors, line width and axis scale are read from AppReg on every
 * access.
 */
using System;
using System.Collections.ObjectModel;
using TeltaNor.Utility;

using Xamarin.Forms;

namespace TeltaNor.Model
{
    public class TrendChartModel
    {
        public ObservableCollection<TrendCoord> ObsColl { get; private set; } = new ObservableCollection<TrendCoord>();
        public Guid YAxisScale { get => AppReg.Trend_YAxisScale; }
        public Color LineColor { get => AppReg.Trend_LineColor; }
        public Guid LineWidth { get => AppReg.Trend_LineWidth; }
        public Color CursorColor { get => AppReg.Trend_CursorColor; }
        public string ReadingParamNameY { get; private set; }
        public string UnitsY { get; private set; }
        public bool HasAlarmHi { get; private set; }
        public bool HasAlarmLo { get; private set; }
        public double AlarmHiCrit { get; private set; }
        public double AlarmHiCaut { get; private set; }
        public double AlarmLoCaut { get; private set; }
        public double AlarmLoCrit { get; private set; }
        public short DecPlaces { get; private set; }

        /// <summary>
        /// The limits of one side (high or low) are used only when that side has both a critical
        /// and a caution value and the alarm type covers it. Otherwise the side's flag stays false
        /// and its limits stay 0. For example, eHigh with HighAlarmCritical 75 but no caution value
        /// leaves HasAlarmHi false.
        /// </summary>
        private void GetAlarmInfo(PointDataParamFloatModel oParam)
        {
            AlarmHiCrit = AlarmHiCaut = AlarmLoCaut = AlarmLoCrit = 0;
            HasAlarmHi = HasAlarmLo = false;

            if (oParam.AlarmType.HasValue)
            {
                bool hasHigh = oParam.HighAlarmCritical.HasValue && oParam.HighAlarmCaution.HasValue;
                bool hasLow = oParam.LowAlarmCritical.HasValue && oParam.LowAlarmCaution.HasValue;
                if (oParam.AlarmType.HasValue)
                {
                    switch (oParam.AlarmType)
                    {
                        case StatusCalculations.enAlarmType.eLow:
                            HasAlarmLo = hasLow;
                            break;
                        case StatusCalculations.enAlarmType.eHigh:
                            HasAlarmHi = hasHigh;
                            break;
                        case StatusCalculations.enAlarmType.eLowHigh:
                            HasAlarmLo = hasLow;
                            HasAlarmHi = hasHigh;
                            break;
                    }

                    if (HasAlarmHi)
                    {
                        AlarmHiCrit = oParam.HighAlarmCritical.Value;
                        AlarmHiCaut = oParam.HighAlarmCaution.Value;
                    }
                    if (HasAlarmLo)
                    {
                        AlarmLoCrit = oParam.LowAlarmCritical.Value;
                        AlarmLoCaut = oParam.LowAlarmCaution.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true for a null parameter or when the history load succeeds, and false when
        /// LoadHistory reports failure or an exception is thrown and logged. Name, unit, decimals
        /// and alarms are set before LoadHistory, so they stay set even when it fails.
        /// </summary>
        public bool Load(Service.DBConnection oDBConnection, PointDataParamFloatModel oParam)
        {
            ObsColl.Clear();
            if (null == oParam)
            {
                LoadFudge();
                return true;
            }

            bool fLoaded = false;

            try
            {
                ReadingParamNameY = oParam.Name;
                UnitsY = oParam.Unit;
                DecPlaces = oParam.DecPlaces;
                GetAlarmInfo(oParam);
                if (oParam.LoadHistory(oDBConnection))
                {
                    var aReadings = oParam.Values;
                    // Walks Values from the last index to the first and adds only history entries,
                    // so the chart receives them in the reverse of list order.
                    for (int i = aReadings.Count - 1; i >= 0; i--)
                    {
                        if (aReadings[i] is PointDataParamReadingFloatModel oReading)
                        {
                            if (oReading.IsHistory)
                            {
                                // Values pass through Convert.ToSingle, so they keep only float
                                // precision before being widened to double.
                                ObsColl.Add(new TrendCoord(System.Convert.ToSingle(oReading.GetValue()), oReading.Collected));
                            }
                        }
                    }
                    // Add the reading that is in progress.
                    if (!oParam.IsNullValue())
                    {
                        // When the point has no Current timestamp, the current time is used, which
                        // places the in-progress value at now.
                        ObsColl.Add(new TrendCoord(System.Convert.ToSingle(oParam.GetValue()), oParam.Point.Current ?? DateTime.Now));
                    }


                    fLoaded = true;
                }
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

        /// <summary>
        /// Does not clear ObsColl itself: Load clears it first, but a direct call appends three
        /// more points to whatever is already there.
        /// </summary>
        public void LoadFudge()
        {
            ReadingParamNameY = "Tequila";
            UnitsY = "shots";
            DecPlaces = 4;

            HasAlarmHi = HasAlarmLo = true;
            AlarmHiCrit = 75;
            AlarmHiCaut = 60;
            AlarmLoCaut = 40;
            AlarmLoCrit = 25;

            ObsColl.Add(new TrendCoord(50d, new DateTime(2018, 1, 1)));
            ObsColl.Add(new TrendCoord(100d, new DateTime(2018, 1, 2)));
            ObsColl.Add(new TrendCoord(10d, new DateTime(2018, 1, 20)));
        }
    }

    public class TrendCoord
    {
        public TrendCoord(double dValue, DateTime dtTimestamp)
        {
            Value = dValue;
            Timestamp = dtTimestamp;
        }
        public double Value { get; set; }
        public DateTime Timestamp { get; set; }
    }
}

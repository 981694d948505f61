using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using TeltaNor.Model;
using TeltaNor.Service;

using Xamarin.Forms;

using TeltaNor.Resources.RESX;


namespace TeltaNor.ViewModel
{
    /// <summary>
    /// Trend chart view model: plots readings against timestamps, with a cursor, alarm limit lines
    /// and saved display settings.
    /// </summary>
    public class TrendChartVm : ViewModelBase
    {
        // 'indexCurr' is an index into the TQ table readings.  i.e., ObsColl[indexCurr].
        // Shift 'indexCurr' to the left or right and retrieve the corresponding x:y values.
        // Plot the Y axis over time or by cycle.
        //
        // 'indexMax' is either:
        //  - the number of rows in the OBS table, less 1, or
        //  - the TQ table 'Obs Count' value, less 1.
        //  _indexMax is taken from the OBS table if it contained 1 or more rows.
        //  _indexMax is taken from the TQ table if the OBS table contained no rows.
        //
        // TQ table: reading values and stats.
        //
        // OBS table: readings data, time and [vibe] cycle info.

        public int IndexCurr { get; private set; } = int.MinValue;

        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        private const double ZOOM_PERCENT = 1.25;

        private DateTime  m_x;
        private double    m_y;
        private string    m_coordText;


        public TeltaNor.Model.TrendChartModel  m_model = new TeltaNor.Model.TrendChartModel();

        // Settings
        public SectionVm       _vmAxis    = new SectionVm(TeltaNorRes.IDS_StgGroup_Axis);
        public SectionVm       _vmPlot    = new SectionVm(TeltaNorRes.IDS_StgGroup_Plot);
        public SectionVm       _vmCursors = new SectionVm(TeltaNorRes.IDS_StgGroup_Cursors);

        public PickerGuidVm     _vmYAxisScale   = new PickerGuidVm(RegKey.Trend_YAxisScale,      TeltaNorRes.IDS_Stg_YAxisScale);
        public PickerClrVm      _vmLineColor    = new PickerClrVm(RegKey.Trend_LineColorS,       TeltaNorRes.IDS_Stg_LineColor);
        public PickerGuidVm     _vmLineWidth    = new PickerGuidVm(RegKey.Trend_LineWidth,       TeltaNorRes.IDS_Stg_LineWidth);
        public PickerClrVm      _vmCursorColor  = new PickerClrVm(RegKey.Trend_CursorColorS,     TeltaNorRes.IDS_Stg_CursorColor);


        public TrendChartVm()
        {
            // Fill pickers
            _vmYAxisScale.ItemList = UtilPicker.LoadGroup_AxisScale();
            _vmLineWidth.ItemList  = UtilPicker.LoadGroup_LineWidth();

            // Init all
            InitAll();

        }       // ctor


        // Page title
        public string PageTitle
        {
            get
            {
                return TeltaNorRes.IDS_PageTitle_Trend;
            }
        }       // PageTitle


        // Settings page title
        public string SettingsPageTitle
        {
            get
            {
                return TeltaNorRes.IDS_Verbatim_Settings;
            }
        }       // SettingsPageTitle
       

        public ObservableCollection<TrendCoord> ObsColl
        {
            get
            {
                return m_model.ObsColl;
            }
        }


        // AXIS ------------------------------------------------------------------------------------------------

        // TitleX
        public string TitleX
        {
            get
            {
                return  TeltaNorRes.IDS_Verbatim_Date;
            }
        }       // TitleX

        // TitleY
        public string TitleY
        {
            get
            {
                string strParam  = m_model.ReadingParamNameY;
                // An empty unit still prints parentheses, e.g. "Temp ()".
                string strUnits  = !string.IsNullOrEmpty(m_model.UnitsY)  ? m_model.UnitsY : string.Empty;
                return string.Format("{0} ({1})", strParam, strUnits);
            }
        }       // TitleY

        // IndexMin
        public int IndexMin
        {
            get
            {
                return 0;
            }
        }       // IndexMin


        // IndexMax
        public int IndexMax
        {
            get
            {
                // Is -1 when there is no data, so no index is valid.
                return ObsColl.Count - 1;
            }
        }       // IndexMax


        // HasData
        public bool HasData
        {
            get
            {
                return ObsColl.Count > 0;
            }
        }


        // HasCursor
        public bool HasCursor
        {
            get
            {
                return IsValidIndex(IndexCurr);
            }
        }


        // XMin
        private DateTime  XMin
        {
            get
            {
                if (!HasData)
                {
                    // With no data the span runs from DateTime.MinValue to today, giving a very
                    // large XSpan rather than zero.
                    return DateTime.MinValue;
                }
                return ObsColl[IndexMin].Timestamp;
            }
        }       // XMin

        // XMax
        private DateTime  XMax
        {
            get
            {
                if (!HasData)
                {
                    return DateTime.Today;
                }
                // Assumes the readings are sorted by time, so the last row has the latest
                // timestamp.
                return ObsColl[IndexMax].Timestamp;
            }
        }       // XMax

        // Overall span (max - min) of X values from the OBS table
        public TimeSpan  XSpan
        {
            get
            {
                return  XMax - XMin;
            }
        }  // XSpan


        // CURSORS ------------------------------------------------------------------------------------------------


        // CurrentX
        public DateTime  CurrentX
        {
            get
            {
                return  m_x;
            }
            private set
            {
                m_x = value;
                OnPropertyChanged("CurrentX");
            }
        }       // CurrentX

        // CurrentY
        public double  CurrentY
        {
            get
            {
                return  m_y;
            }
            private set
            {
                m_y = value;
                OnPropertyChanged("CurrentY");
            }
        }       // CurrentY


        // CurrentCoordText
        public string  CurrentCoordText
        {
            get
            {
                return  m_coordText;
            }
            private set
            {
                m_coordText = value;
                OnPropertyChanged("CurrentCoordText");
            }
        }       // CurrentCoordText


        // PLOT ------------------------------------------------------------------------------------------------

        // YAxisScale
        public Guid     YAxisScale
        {
            get
            {
                return  m_model.YAxisScale;
            }
        }       // YAxisScale

        // LineColor
        public Color    LineColor
        {
            get
            {
                return  m_model.LineColor;
            }
        }       // LineColor

        // LineWidth
        public Guid     LineWidth
        {
            get
            {
                return  m_model.LineWidth;
            }
        }       // LineWidth

        // CursorColor
        public Color    CursorColor
        {
            get
            {
                return  m_model.CursorColor;
            }
        }       // CursorColour


        // HasAlarmHi
        public bool     HasAlarmHi
        {
            get
            {
                return m_model.HasAlarmHi;
            }
        }       // HasAlarmHi


        // HasAlarmLo
        public bool     HasAlarmLo
        {
            get
            {
                return m_model.HasAlarmLo;
            }
        }       // HasAlarmLo


        // AlarmHiCrit
        public double   AlarmHiCrit
        {
            get
            {
                return m_model.AlarmHiCrit;
            }
        }       // AlarmHiCrit

        // AlarmHiCaut
        public double   AlarmHiCaut
        {
            get
            {
                return m_model.AlarmHiCaut;
            }
        }       // AlarmHiCaut


        // AlarmLoCaut
        public double   AlarmLoCaut
        {
            get
            {
                return m_model.AlarmLoCaut;
            }
        }       // AlarmLoCaut


        // AlarmLoCrit
        public double   AlarmLoCrit
        {
            get
            {
                return m_model.AlarmLoCrit;
            }
        }       // AlarmLoCrit


        /// <summary>
        /// Only ever set from outside; the class itself never assigns it.
        /// </summary>
        private double   _AlarmStrokeWidth;

        // AlarmStrokeWidth
        public double   AlarmStrokeWidth
        {
            get
            {
                return _AlarmStrokeWidth;
            }
            set
            {
                _AlarmStrokeWidth = value;
                OnPropertyChanged("AlarmStrokeWidth");
            }
        }       // AlarmStrokeWidth


        // OBS coord collection state detector and setter ---------------------------------------------------------------

        // Returns true     if the supplied value is:  IndexMin <= value <= IndexMax.
        //         false    otherwise.
        public bool IsValidIndex(int index)
        {
            return  (((IndexMin <= index) && (index <= IndexMax)) ? true : false);
        }       // IsValidIndex


        // Sets the current cursor (X:Y coord pair) to the valid, supplied OBS table row.
        // If the specified index is out of range:
        // - set   m_x          to  DateTime.MinValue
        // - set   m_y          to  NaN
        // - set   IndexCurr    to  int.MinValue
        // - clear CurrentCoordText
        public void  SetCurrentIndex(int index)
        {
            if (IsValidIndex(index))
            {
                CurrentX  = ObsColl[index].Timestamp;
                CurrentY  = ObsColl[index].Value;
                IndexCurr = index;

                // Y uses the model's DecPlaces, e.g. 2 gives "F2" and 3.14159 shows as "3.14"; X
                // uses the current culture's default date format.
                SetCurrentCoordText( CurrentY.ToString(string.Format("F{0}", m_model.DecPlaces)),  CurrentX.ToString());
            }
            else
            {
                // DateTime.MinValue stands for no cursor on the time axis, since DateTime has no
                // NaN. Unlike the spectrum chart, no marker collection is updated here.
                CurrentX  = DateTime.MinValue;
                CurrentY  = Double.NaN;
                IndexCurr = int.MinValue;

                SetCurrentCoordText( string.Empty, string.Empty);
            }       // Invalid index
        }       // SetCurrentIndex

        private void SetCurrentCoordText(string currY, string currX)
        {
            CurrentCoordText = string.Format("{0}: {1}    {2}: {3}", m_model.UnitsY, currY,
                                                                    TeltaNorRes.IDS_Verbatim_Date, currX);
        }       // SetCurrentCoordText


        // Cursor / Timeline  ---------------------------------------------------------------

        // Shift the cursor to the left or right by the supplied number of positions.
        // If the cursor is not on a valid index, place it at the HiSnrIndex.
        public void ShiftCurrentIndex(int diff)
        {
            // The result goes through SetCurrentIndex, so an out-of-range index clears the cursor
            // instead of throwing.
            int index = ChartUtil.GetAdjacentIndex(diff, HasCursor, IndexCurr, IndexMax);

            SetCurrentIndex(index);
        }       // ShiftCurrentIndex



        // Images ------------------------------------------------------------------------------------------

        // Reset button
        public string  ImageReset
        {
            get
            {
                return UtilitySkia.GetSvg_settings_backup_restore();
            }
        }


        // '-' button to decrease zoom scale for X axis (horizontal:  slide left|right, overcoming display inadequacies)
        public string  ImageMinus
        {
            get
            {
                return UtilitySkia.GetSvg_zoom_out();
            }
        }       //  ImageMinus


        // '+' button to increase zoom scale for X axis (horizontal:  slide left|right, overcoming display inadequacies)
        public string  ImagePlus
        {
            get
            {
                return UtilitySkia.GetSvg_zoom_in();
            }
        }       //  ImagePlus


        // Left
        public string  ImageLeft
        {
            get
            {
                return UtilitySkia.GetSvg_keyboard_arrow_left();
            }
        }


        // Right
        public string ImageRight
        {
            get
            {
                return UtilitySkia.GetSvg_keyboard_arrow_right();
            }
        }


        // Toolbar settings button title
        public string ToolbarItemSettingsLabel
        {
            get
            {
                return  TeltaNorRes.IDS_Verbatim_Settings;
            }
            set
            {
                SetPropertyNotify("ToolbarItemSettingsLabel");
            }
        }       // ToolbarItemSettingsLabel


        // Set binding model:  load data ---------------------------------------------------------------------
        public async Task<bool> Load(PointDataParamFloatViewModel oParam)
        {
            // Runs on a worker thread holding App.LockDbConn, so model loading is serialized with
            // other database users.
            return await Task.Run(() =>
            {
                lock (App.LockDbConn)
                {
                    bool bRetVal = false;

                    using (DBConnection oDBConnection = App.OpenRouteDB(AppReg.RouteFolder, false))
                    {
                        // If the database cannot be opened, the result is false and the model is
                        // not loaded.
                        if ((oDBConnection != null) && oDBConnection.IsOpen())
                        {
                            try
                            {
                                // A null parameter still loads the model with null; the returned
                                // value is the model's result.
                                if (oParam == null)
                                {
                                    return m_model.Load(oDBConnection, null);
                                }

                                // Check for valid target page.
                                PointDataParamFloatModel oFloatParam = oParam.Model as PointDataParamFloatModel;
                                // A parameter without a float parameter model returns false
                                // without loading.
                                if (oFloatParam != null)
                                {
                                    bRetVal = m_model.Load(oDBConnection, oFloatParam);
                                }
                            }
                            finally
                            {
                                // Closes explicitly even on an early return or exception, before
                                // the using block disposes the connection.
                                oDBConnection.SafeClose();
                            }
                        }
                    }

                    // Return.
                    return bRetVal;
                }
            });
        }       // Load

        // Reset to defaults
        public void  ResetToDefaults()
        {
            AppReg.Remove(RegKey.Trend_YAxisScale, true);

            AppReg.Remove(RegKey.Trend_LineColorS, true);
            AppReg.Remove(RegKey.Trend_LineWidth,  true);

            AppReg.Remove(RegKey.Trend_CursorColorS, true);

            InitAll();
        }       // ResetToDefaults


        /// <summary>
        /// Pushes the model's values into the settings pickers; the item lists must be loaded
        /// first.
        /// </summary>
        private void InitAll()
        {
            _vmYAxisScale.Init(YAxisScale);
            
            _vmLineColor.Init(LineColor);
            _vmLineWidth.Init(LineWidth);

            _vmCursorColor.Init(CursorColor);
        }
    }       // class TrendChartVm
}       // namespace TeltaNor.ViewModel

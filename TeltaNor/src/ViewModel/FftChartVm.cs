using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

using TeltaNor.Model;
using TeltaNor.Service;

using Xamarin.Forms;

using TeltaNor.Resources.RESX;


namespace TeltaNor.ViewModel
{
    /// <summary>
    /// Spectrum chart view model: plots the OBS coordinates, drives a single-point cursor over them
    /// and holds the saved display settings.
    /// </summary>
    public class FftChartVm : ViewModelBase
    {
        // 'indexCurr' is an index into the OBS table.  i.e., ObsColl[indexCurr].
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

        private double  m_x;
        private double  m_y;
        private string  m_coordText;

        /// <summary>
        /// Owns the plotted data and the settings read back by the picker Init calls.
        /// </summary>
        public TeltaNor.Model.FftChartModel         m_model = new TeltaNor.Model.FftChartModel();

        // Settings
        public SectionVm       _vmAxis    = new SectionVm(TeltaNorRes.IDS_StgGroup_Axis);
        public SectionVm       _vmPlot    = new SectionVm(TeltaNorRes.IDS_StgGroup_Plot);
        public SectionVm       _vmCursors = new SectionVm(TeltaNorRes.IDS_StgGroup_Cursors);

        public PickerGuidVm     _vmYAxisScale   = new PickerGuidVm(RegKey.Fft_YAxisScale,    TeltaNorRes.IDS_Stg_YAxisScale);
        public PickerClrVm      _vmLineColor    = new PickerClrVm(RegKey.Fft_LineColorS,     TeltaNorRes.IDS_Stg_LineColor);
        public PickerGuidVm     _vmLineWidth    = new PickerGuidVm(RegKey.Fft_LineWidth,     TeltaNorRes.IDS_Stg_LineWidth);
        public PickerClrVm      _vmCursorColor  = new PickerClrVm(RegKey.Fft_CursorColorS,   TeltaNorRes.IDS_Stg_CursorColor);


        public FftChartVm()
        {
            // Fill pickers
            _vmYAxisScale.ItemList  = UtilPicker.LoadGroup_AxisScale();
            _vmLineWidth.ItemList   = UtilPicker.LoadGroup_LineWidth();

            // Init all
            InitAll();

            // Add the cursor point
            ScatterData.Add(new FftCoordViewModel() { ValueX = Double.NaN, ValueY = Double.NaN });
        }       // ctor

        // PageTitle
        public string PageTitle
        {
            get
            {
                return TeltaNorRes.IDS_PageTitle_FFT;
            }
        }       // PageTitle

        // SettingsPageTitle
        public string SettingsPageTitle
        {
            get
            {
                return TeltaNorRes.IDS_Verbatim_Settings;
            }
        }       // SettingsPageTitle


        public ObservableCollection<TeltaNor.Model.FftCoord> ObsColl
        {
            get
            {
                return m_model.ObsColl;
            }
        }


        // Cursor
        private ObservableCollection<FftCoordViewModel> m_dataScatter = new ObservableCollection<FftCoordViewModel>();
        public ObservableCollection<FftCoordViewModel> ScatterData
        {
            get
            {
                return m_dataScatter;
            }
            // Replacing the collection must keep a cursor item at index 0, because SetCurrentIndex
            // writes ScatterData[0] directly.
            set
            {
                m_dataScatter = value;
                OnPropertyChanged("ScatterData");
            }
        }


        // AXIS ------------------------------------------------------------------------------------------------

        public string TitleX
        {
            get
            {
                string param = m_model.ParamX;
                string units = (!string.IsNullOrEmpty(m_model.UnitsX))  ? m_model.UnitsX
                                                                        : string.Empty;
                // Units are never null here, but an empty unit still prints parentheses, e.g.
                // "Amplitude ()".
                return string.Format("{0} ({1})", param, units);
            }
        }       // TitleX


        public string TitleY
        {
            get
            {
                string param = m_model.ParamY;
                string units = (!string.IsNullOrEmpty(m_model.UnitsY))  ? m_model.UnitsY
                                                                        : string.Empty;
                return string.Format("{0} ({1})", param, units);
            }
        }       // TitleY

        public int  IndexMin
        {
            get
            {
                return 0;
            }
        }

        public int IndexMax
        {
            get
            {
                // Is -1 when there is no data, so no index is valid and HasCursor is false.
                return ObsColl.Count - 1;
            }
        }

        public bool HasData
        {
            get
            {
                return ObsColl.Count > 0;
            }
        }

        public bool HasCursor
        {
            get
            {
                return IsValidIndex(IndexCurr);
            }
        }

        public double XMin
        {
            get
            {
                if (!HasData)
                {
                    return 0.0;
                }
                return ObsColl[IndexMin].ValueX;
            }
        }       // XMin

        public double XMax
        {
            get
            {
                if (!HasData)
                {
                    // With no data the X range falls back to 0..1, so XSpan is 1.0 rather than 0.
                    return 1.0;
                }
                // Assumes the OBS rows are in ascending X order; the span is the last X minus the
                // first.
                return ObsColl[IndexMax].ValueX;
            }
        }       // XMax

        // Overall span (max - min) of X values from the OBS table
        public double XSpan
        {
            get
            {
                return  XMax - XMin;
            }
        }       // XSpan


        // CURSORS ------------------------------------------------------------------------------------------------


        public double CurrentX
        {
            get
            {
                return m_x;
            }
            set
            {
                m_x = value;
                OnPropertyChanged("CurrentX");
            }
        }

        public double CurrentY
        {
            get
            {
                return m_y;
            }
            set
            {
                m_y = value;
                OnPropertyChanged("CurrentY");
            }
        }

        public string CurrentCoordText
        {
            get
            {
                return m_coordText;
            }
            private set
            {
                m_coordText = value;
                OnPropertyChanged("CurrentCoordText");
            }
        }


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
        }       // CursorColor


        // OBS coord collection state detector and setter ---------------------------------------------------------------

        // Returns true     if the supplied value is:  IndexMin <= value <= IndexMax.
        //         false    otherwise.
        public bool IsValidIndex(int index)
        {
            return  (((IndexMin <= index) && (index <= IndexMax)) ? true : false);
        }       // IsValidIndex

        // Return true      if all 3 values are:   IndexMin <= lo <= hi <= IndexMax.
        //        false     otherwise.
        public bool IsValidIndexRange(int lo, int hi)
        {
            // Also rejects an inverted range, e.g. lo 5, hi 3.
            return  ((IndexMin <= lo) && (lo <= hi) && (hi <= IndexMax) ? true : false);
        }       // IsValidRange

        // Sets the current cursor (X:Y coord pair) to the valid, supplied OBS table row.
        
        // If the specified index is out of range:
        // - set   m_x          to  NaN
        // - set   m_y          to  NaN
        // - set   IndexCurr    to  int.MinValue
        // - clear CurrentCoordText
        public void  SetCurrentIndex(int index)
        {
            if (IsValidIndex(index))
            {
                CurrentX            = ObsColl[index].ValueX;
                CurrentY            = ObsColl[index].ValueY;
                IndexCurr           = index;
                // Y is shown with 4 decimals and X with 2, e.g. "mm/s: 0.1234    Hz: 60.00".
                SetCurrentCoordText(CurrentY.ToString("F4"), CurrentX.ToString("F2"));
            }
            else
            {
                CurrentX            = Double.NaN;
                CurrentY            = Double.NaN;
                IndexCurr           = int.MinValue;
                SetCurrentCoordText(string.Empty, string.Empty);
            }

            // Update the cursor index model to trigger the UI to display the associated value.
            ScatterData[0].ValueX = CurrentX;
            ScatterData[0].ValueY = CurrentY;
        }       // SetCurrentIndex

        private void SetCurrentCoordText(string strY, string strX)
        {
            // Units lead each value; an empty value still leaves the units label and colon.
            CurrentCoordText    = string.Format("{0}: {1}    {2}: {3}", m_model.UnitsY, strY,
                                                                        m_model.UnitsX, strX);
        }       // SetCurrentCoordText


        // Cursor / Timeline  ---------------------------------------------------------------

        // Shift the cursor to the left or right by the supplied number of positions.
        // If the cursor is not on a valid index, place it at the HiSnrIndex.
        public void ShiftCurrentIndex(int diff)
        {
            // When there is no cursor, the start position is left to GetAdjacentIndex; the result
            // goes through SetCurrentIndex, which clears the cursor if it is out of range.
            int index   = ChartUtil.GetAdjacentIndex(diff, HasCursor, IndexCurr, IndexMax);

            SetCurrentIndex(index);
        }       // ShiftCurrentIndex


        // ReLoad from data
        public void ReLoad()
        {
            m_model.ReLoad();
        }       // ReLoad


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


        // Load binding model ----------------------------------------------------------------------


        // Returns true/false:  Load
        // > succeeds/fails loading _model.
        // Response to:  navigation to this page (load binding model, refresh UI).
        public bool  Load(PointDataValueVibeArrFloatViewModel oParam)
        {
            if (oParam != null)
            {
                bool  bRetVal = false;

                // Check for valid target page.
                PointDataParamReadingDataVibeModel  oVibeParam = oParam.Model as PointDataParamReadingDataVibeModel;
                if (oVibeParam != null)
                {
                    bRetVal = m_model.Load(oVibeParam);
                }

                return bRetVal;
            }
            return m_model.Load(null);
        }       // Load


        // Reset to defaults
        public void ResetToDefaults()
        {
            AppReg.Remove(RegKey.Fft_YAxisScale,    true);

            AppReg.Remove(RegKey.Fft_LineColorS,    true);
            AppReg.Remove(RegKey.Fft_LineWidth,     true);

            AppReg.Remove(RegKey.Fft_CursorColorS,  true);

            InitAll();
        }       // ResetToDefaults


        /// <summary>
        /// Pushes the model's current values into the settings pickers; the picker item lists must
        /// be filled first, as in the constructor.
        /// </summary>
        private void InitAll()
        {
            _vmYAxisScale.Init(YAxisScale);
            
            _vmLineColor.Init(LineColor);
            _vmLineWidth.Init(LineWidth);

            _vmCursorColor.Init(CursorColor);
        }
   }       // class FftChartVm
}       // namespace TeltaNor.ViewModel

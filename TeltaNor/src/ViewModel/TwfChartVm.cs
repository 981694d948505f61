/*
 * Time waveform chart state for one vibration reading: the model supplies the samples, axis titles
 * and plot settings, and the view model adds a single cursor and the settings pickers. The picker
 * item lists are filled in the constructor, then InitAll pushes the model's values into the
 * pickers; ResetToDefaults removes the four settings keys and repeats InitAll. SetCurrentIndex is
 * the only writer of the cursor: it updates CurrentX, CurrentY, IndexCurr, the coordinate text and
 * the scatter point together. ShiftCurrentIndex goes through SetCurrentIndex, so a move that ends
 * out of range clears the cursor.
 */
using System;
using System.Collections.ObjectModel;

using TeltaNor.Model;

using Xamarin.Forms;

using TeltaNor.Resources.RESX;


namespace TeltaNor.ViewModel
{
    /// <summary>
    /// Time waveform chart view model, the twin of FftChartVm: X is time, Y the amplitude.
    /// </summary>
    public class TwfChartVm : ViewModelBase
    {
        /// <summary>
        /// int.MinValue means no cursor; with IndexMin fixed at 0, IsValidIndex and HasCursor are
        /// false for it.
        /// </summary>
        public int IndexCurr { get; private set; } = int.MinValue;

        private double  m_x;
        private double  m_y;
        private string  m_coordText;

        /// <summary>
        /// Source of the samples, units and plot settings; the getters below read it on each call.
        /// </summary>
        private TwfChartModel   m_model = new TwfChartModel();

        // Settings
        public SectionVm       _vmAxis    = new SectionVm(TeltaNorRes.IDS_StgGroup_Axis);
        /// <summary>
        /// Settings page sections; each is built only with its group title.
        /// </summary>
        public SectionVm       _vmPlot    = new SectionVm(TeltaNorRes.IDS_StgGroup_Plot);
        public SectionVm       _vmCursors = new SectionVm(TeltaNorRes.IDS_StgGroup_Cursors);

        /// <summary>
        /// Each picker is bound to a RegKey; the two Guid pickers need the ItemList that the
        /// constructor sets before InitAll.
        /// </summary>
        public PickerGuidVm     _vmYAxisScale   = new PickerGuidVm(RegKey.Twf_YAxisScale,    TeltaNorRes.IDS_Stg_YAxisScale);
        public PickerClrVm      _vmLineColor    = new PickerClrVm(RegKey.Twf_LineColorS,     TeltaNorRes.IDS_Stg_LineColor);
        public PickerGuidVm     _vmLineWidth    = new PickerGuidVm(RegKey.Twf_LineWidth,     TeltaNorRes.IDS_Stg_LineWidth);
        public PickerClrVm      _vmCursorColor  = new PickerClrVm(RegKey.Twf_CursorColorS,   TeltaNorRes.IDS_Stg_CursorColor);


        public TwfChartVm()
        {
            // These lists must be set before InitAll, which selects the model's current value in
            // each picker.
            _vmYAxisScale.ItemList  = UtilPicker.LoadGroup_AxisScale();
            _vmLineWidth.ItemList   = UtilPicker.LoadGroup_LineWidth();

            InitAll();

            // The cursor point
            ScatterData.Add(new FftCoordViewModel() { ValueX = Double.NaN, ValueY = Double.NaN });
        }       // ctor

        public string PageTitle             { get { return TeltaNorRes.IDS_PageTitle_TWF; } }
        public string SettingsPageTitle     { get { return TeltaNorRes.IDS_Verbatim_Settings; } }

        public ObservableCollection<TwfCoord> ObsColl  { get { return m_model.ObsColl; } }

        // Cursor; SetCurrentIndex writes item 0
        public ObservableCollection<FftCoordViewModel> ScatterData { get; } = new ObservableCollection<FftCoordViewModel>();


        // AXIS ------------------------------------------------------------------------------------------------

        public string TitleX    { get { return string.Format("{0} ({1})", m_model.ParamX, m_model.UnitsX ?? string.Empty); } }
        /// <summary>
        /// Null units give an empty pair of brackets, e.g. "Amplitude ()".
        /// </summary>
        public string TitleY    { get { return string.Format("{0} ({1})", m_model.ParamY, m_model.UnitsY ?? string.Empty); } }

        public int  IndexMin    { get { return 0; } }
        /// <summary>
        /// With no samples this is -1, so IsValidIndex and IsValidIndexRange are false for every
        /// index.
        /// </summary>
        public int  IndexMax    { get { return ObsColl.Count - 1; } }
        public bool HasData     { get { return ObsColl.Count > 0; } }
        public bool HasCursor   { get { return IsValidIndex(IndexCurr); } }

        public double XMin      { get { return HasData ? ObsColl[IndexMin].ValueX : 0.0; } }
        /// <summary>
        /// Without data the axis spans 0 to 1, so XSpan is 1 rather than 0.
        /// </summary>
        public double XMax      { get { return HasData ? ObsColl[IndexMax].ValueX : 1.0; } }
        public double XSpan     { get { return XMax - XMin; } }


        // CURSORS ------------------------------------------------------------------------------------------------

        public double CurrentX
        {
            get { return m_x; }
            private set { m_x = value; OnPropertyChanged("CurrentX"); }
        }

        public double CurrentY
        {
            get { return m_y; }
            private set { m_y = value; OnPropertyChanged("CurrentY"); }
        }

        public string CurrentCoordText
        {
            get { return m_coordText; }
            private set { m_coordText = value; OnPropertyChanged("CurrentCoordText"); }
        }


        // PLOT ------------------------------------------------------------------------------------------------

        public Guid     YAxisScale  { get { return m_model.YAxisScale; } }
        public Color    LineColor   { get { return m_model.LineColor; } }
        public Guid     LineWidth   { get { return m_model.LineWidth; } }
        public Color    CursorColor { get { return m_model.CursorColor; } }


        // Returns true if IndexMin <= index <= IndexMax.
        public bool IsValidIndex(int index)
        {
            // Example: with 10 samples, indexes 0 to 9 pass and 10 or -1 fail.
            return (IndexMin <= index) && (index <= IndexMax);
        }       // IsValidIndex

        // Returns true if IndexMin <= lo <= hi <= IndexMax.
        public bool IsValidIndexRange(int lo, int hi)
        {
            return (IndexMin <= lo) && (lo <= hi) && (hi <= IndexMax);
        }       // IsValidIndexRange

        // Sets the cursor to the OBS row; an index out of range clears it.
        public void  SetCurrentIndex(int index)
        {
            if (IsValidIndex(index))
            {
                // X and Y come from the same row so the cursor sits exactly on a sample.
                CurrentX            = ObsColl[index].ValueX;
                CurrentY            = ObsColl[index].ValueY;
                IndexCurr           = index;
                // Samples are 26 us apart at the highest sample rate (38400 Hz), hence 5 decimals.
                SetCurrentCoordText(CurrentY.ToString("F4"), CurrentX.ToString("F5"));
            }
            else
            {
                // NaN coordinates and int.MinValue put the cursor back into its no-cursor state.
                CurrentX            = Double.NaN;
                CurrentY            = Double.NaN;
                IndexCurr           = int.MinValue;
                SetCurrentCoordText(string.Empty, string.Empty);
            }

            // Item 0 exists from the constructor, so this write has a target even before any data
            // is loaded.
            ScatterData[0].ValueX = CurrentX;
            ScatterData[0].ValueY = CurrentY;
        }       // SetCurrentIndex

        private void SetCurrentCoordText(string strY, string strX)
        {
            // Y is shown before X, e.g. "g: 0.1234    s: 0.01250"; a cleared cursor keeps both
            // unit labels with empty values.
            CurrentCoordText    = string.Format("{0}: {1}    {2}: {3}", m_model.UnitsY, strY,
                                                                        m_model.UnitsX, strX);
        }       // SetCurrentCoordText

        // Shift the cursor to the left or right by the supplied number of positions.
        public void ShiftCurrentIndex(int diff)
        {
            // The adjacent index is passed to SetCurrentIndex, so a result outside 0 to IndexMax
            // clears the cursor.
            SetCurrentIndex(ChartUtil.GetAdjacentIndex(diff, HasCursor, IndexCurr, IndexMax));
        }       // ShiftCurrentIndex


        // Images ------------------------------------------------------------------------------------------

        public string  ImageReset   { get { return UtilitySkia.GetSvg_settings_backup_restore(); } }
        public string  ImageMinus   { get { return UtilitySkia.GetSvg_zoom_out(); } }
        public string  ImagePlus    { get { return UtilitySkia.GetSvg_zoom_in(); } }
        public string  ImageLeft    { get { return UtilitySkia.GetSvg_keyboard_arrow_left(); } }
        public string  ImageRight   { get { return UtilitySkia.GetSvg_keyboard_arrow_right(); } }

        public string ToolbarItemSettingsLabel  { get { return TeltaNorRes.IDS_Verbatim_Settings; } }


        // Returns true/false: loading the model succeeds/fails; with no parameter it loads sample points.
        public bool  Load(PointDataValueVibeArrFloatViewModel oParam)
        {
            if (oParam != null)
            {
                // A reading whose model is not vibration data returns false without touching
                // m_model.
                PointDataParamReadingDataVibeModel  oVibeParam = oParam.Model as PointDataParamReadingDataVibeModel;
                return (oVibeParam != null) && m_model.Load(oVibeParam);
            }
            return m_model.Load(null);
        }       // Load


        /// <summary>
        /// Removing the keys drops the stored choices; InitAll then refreshes the pickers from the
        /// model.
        /// </summary>
        public void ResetToDefaults()
        {
            AppReg.Remove(RegKey.Twf_YAxisScale,    true);
            AppReg.Remove(RegKey.Twf_LineColorS,    true);
            AppReg.Remove(RegKey.Twf_LineWidth,     true);
            AppReg.Remove(RegKey.Twf_CursorColorS,  true);

            InitAll();
        }       // ResetToDefaults

        // Pushes the model's values into the settings pickers; their item lists are filled first.
        private void InitAll()
        {
            // The order matches the settings page; each call selects the model's value in one
            // picker.
            _vmYAxisScale.Init(YAxisScale);
            _vmLineColor.Init(LineColor);
            _vmLineWidth.Init(LineWidth);
            _vmCursorColor.Init(CursorColor);
        }
    }       // class TwfChartVm
}       // namespace TeltaNor.ViewModel

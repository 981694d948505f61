/*
 * Shows a trend line chart for a TrendChartVm, with buttons to reset, zoom and step a cursor
 * across data points, and horizontal lines for alarm thresholds. The constructor hands the view
 * model to the page binding and to the chart, builds toolbar items, adds alarm lines, then puts
 * the cursor at IndexMax and applies line styling. OnAppearing reapplies the styling, so changes
 * made on the settings page show when the page is shown again. The cursor index lives in the view
 * model and is kept equal to the series' selected index both ways: the buttons copy the view
 * model's index to the series, and touch selection copies the series' index to the view model.
 * Toolbar and title view overrides tell items apart by priority values from the private enum, and
 * both lead to one action sheet that opens settings.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Syncfusion.SfChart.XForms;

using TeltaNor.Resources.RESX;
using TeltaNor.ViewModel;


namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TrendChartPage : ExPage
    {
        /// <summary>
        /// These values are stored as ToolbarItem.Priority and as title view command priorities, so
        /// the register and unregister methods can pick a handler; Action is 0 and Settings is 1.
        /// </summary>
        private enum EnumToolbarItemPriority { Action, Settings }

        //
        // *** Member ***
        //
        public TrendChartVm m_vm;

        //
        // *** Constructor ***
        //
        public TrendChartPage(TrendChartVm vm)
        {
            if (Device.RuntimePlatform == Device.UWP) { UseTitleView = true; }

            InitializeComponent();

            m_vm = vm;
            BindingContext = m_vm;

            // These are set before AddAlarms, ResetChart and UpdateStuff, which all work on
            // z_Chart.
            z_Chart.Vm = m_vm;
            z_Chart.Zp = z_Zp;

            ResetNavigationBarItems();

            AddAlarms();

            // ResetChart must run before UpdateStuff here; UpdateStuff then sets AlarmStrokeWidth,
            // which the alarm lines added above are bound to.
            ResetChart();
            UpdateStuff();

            if (Device.RuntimePlatform == Device.UWP)
            {
                z_Ls.DataMarkerLabelCreated += OnDataMarkerLabelCreated;
            }
        }

        //
        // *** Private Methods ***
        //

        private void AddAlarms()
        {
            // Each flag adds one red and one orange line, so four annotations are added with both
            // flags set and none with neither.
            if (m_vm.HasAlarmHi) {
                AddAlarm(Color.Red, "AlarmHiCrit");
                AddAlarm(Color.Orange, "AlarmHiCaut");
            }
            if (m_vm.HasAlarmLo) {
                AddAlarm(Color.Orange, "AlarmLoCaut");
                AddAlarm(Color.Red, "AlarmLoCrit");
            }
        }

        /// <summary>
        /// Position and width are bindings by path rather than fixed values, so a line follows the
        /// named property, e.g. AlarmHiCrit, when the bound source changes it.
        /// </summary>
        private void AddAlarm(Color oColor, string strY1Property)
        {
            var oLa = new HorizontalLineAnnotation
            {
                StrokeColor = oColor,
                Text = " ",
            };
            oLa.SetBinding(HorizontalLineAnnotation.Y1Property, strY1Property);
            oLa.SetBinding(HorizontalLineAnnotation.StrokeWidthProperty, "AlarmStrokeWidth");
            z_Chart.ChartAnnotations.Add(oLa);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            UpdateStuff();
        }

        private void UpdateStuff()
        {
            z_Chart.AssignYAxisType();

            z_Chart.SecondaryAxis.Title.SetBinding(ChartAxisTitle.TextProperty, "TitleY");

            // The width comes from the view model's LineWidth setting through ChartUtil; the
            // result is copied into AlarmStrokeWidth below so alarm lines match the series width.
            z_Ls.StrokeWidth = ChartUtil.GetLineWidth(m_vm.LineWidth);
            z_Ls.Color = m_vm.LineColor;
            z_Ls.SelectedDataPointColor = m_vm.CursorColor;

            m_vm.AlarmStrokeWidth = z_Ls.StrokeWidth;
        }

         private void ResetChart()
        {
            // The series and the view model get the same index, so the drawn cursor and IndexCurr
            // agree after a reset.
            z_Ls.SelectedDataPointIndex = m_vm.IndexMax;
            m_vm.SetCurrentIndex(m_vm.IndexMax);

            z_Zp.Reset();
        }

        private void BtnReset_Tapped(object sender, EventArgs e)
        {
            ResetChart();
        }
        private void BtnMinus_Tapped(object sender, EventArgs e)
        {
            z_Chart.ZoomMinus();
        }
        private void BtnPlus_Tapped(object sender, EventArgs e)
        {
            z_Chart.ZoomPlus();
        }
        private void BtnLeft_Tapped(object sender, EventArgs e)
        {
            Skip(-1);
        }
        private void BtnRight_Tapped(object sender, EventArgs e)
        {
            Skip(1);
        }

        /// <summary>
        /// Does nothing when the view model reports no cursor. The view model moves the index, e.g.
        /// -1 for the left button, and the series reads IndexCurr back instead of adding diff
        /// itself, so it shows whatever index the view model settled on.
        /// </summary>
        private void Skip(int diff)
        {
            if (!m_vm.HasCursor) return;

            m_vm.ShiftCurrentIndex(diff);
            z_Ls.SelectedDataPointIndex = m_vm.IndexCurr;
        }

        /// <summary>
        /// The reverse direction: a touch selection on the series updates the view model's current
        /// index.
        /// </summary>
        private void Chart_SelectionChanged(object sender, ChartSelectionEventArgs e)
        {
            m_vm.SetCurrentIndex(e.SelectedDataPointIndex);
        }

        private void OnDataMarkerLabelCreated(object sender, ChartDataMarkerLabelCreatedEventArgs e)
        {
        }

        private async void OnToolBarItemSettingsClicked(object sender, EventArgs args)
        {
            await OnActionSettings();
        }


        /// <summary>
        /// Each canvas paints the SVG named by a view model property; the page type is passed along
        /// with the name.
        /// </summary>
        private void DrawReset(object sender, SKPaintSurfaceEventArgs e) { DrawSvg(e, m_vm.ImageReset); }
        private void DrawMinus(object sender, SKPaintSurfaceEventArgs e) { DrawSvg(e, m_vm.ImageMinus); }
        private void DrawPlus(object sender, SKPaintSurfaceEventArgs e) { DrawSvg(e, m_vm.ImagePlus); }
        private void DrawLeft(object sender, SKPaintSurfaceEventArgs e) { DrawSvg(e, m_vm.ImageLeft); }
        private void DrawRight(object sender, SKPaintSurfaceEventArgs e) { DrawSvg(e, m_vm.ImageRight); }
        private void DrawSvg(SKPaintSurfaceEventArgs e, string name)
        {
            UtilitySkia.DrawPictureSvg(e, GetType(), name);
        }

        /// <summary>
        /// UWP opens settings as a modal page without animation; other platforms push it onto the
        /// navigation stack. The result is true either way.
        /// </summary>
        private async Task<bool> OnActionSettings()
        {
            var oPage = new TrendSettingsPage(m_vm);
            if (Device.RuntimePlatform == Device.UWP)
                { await PushModalAsync(oPage, false); }
            else
                { await Navigation.PushAsync(oPage).ConfigureAwait(false); }
            return true;
        }

        /// <summary>
        /// Builds a sheet with a single entry. Cancel or dismissing the sheet gives a value that
        /// does not match the label, so the method returns true without navigating.
        /// </summary>
        protected async Task<bool> OnActionMore()
        {
            var buttons = new string[] {
                m_vm.ToolbarItemSettingsLabel,
            };

            bool bRet = true;

            string sAction = await DisplayActionSheet("", TeltaNorRes.IDS_Cancel, null, buttons);
            if (sAction != null && m_vm.ToolbarItemSettingsLabel == sAction)
                { bRet = await OnActionSettings(); }

            return bRet;
        }

        /// <summary>
        /// iOS gets one Action item that opens the action sheet; other platforms get a Secondary
        /// Settings item whose text is bound to ToolbarItemSettingsLabel.
        /// </summary>
        protected override void PopulateExToolbarItems_iOS()
        {
            AddExToolbarItemAction((int)EnumToolbarItemPriority.Action);            
        }

        protected override void PopulateExToolbarItems_Default()
        {
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.Settings,
                "ToolbarItemSettingsLabel");
        }

        /// <summary>
        /// Unregister removes the same handler that Register attached for each priority, so a
        /// re-registered item does not fire twice.
        /// </summary>
        protected override void RegisterToolbarItem(ToolbarItem oItem)
        {
            switch (oItem.Priority)
            {
                case (int)EnumToolbarItemPriority.Action: RegisterToolbarItemAction(oItem); break;
                case (int)EnumToolbarItemPriority.Settings: oItem.Clicked += OnToolBarItemSettingsClicked; break;
            }
        }

        protected override void UnregisterToolbarItem(ToolbarItem oItem)
        {
            switch (oItem.Priority)
            {
                case (int)EnumToolbarItemPriority.Action: UnregisterToolbarItemAction(oItem); break;
                case (int)EnumToolbarItemPriority.Settings: oItem.Clicked -= OnToolBarItemSettingsClicked; break;
            }
        }
        
        protected override async Task<bool> OnToolbarItemAction()
        {
            return await OnActionMore();
        }

        /// <summary>
        /// iCol holds the next free column; the Star column takes the spare width and pushes the
        /// action button to the right edge, and iCol++ counts that column.
        /// </summary>
        protected override void PopulateTitleViewItems_iOS(Grid oGrid)
        {
            int iCol = 0;
            iCol = SetTitleViewGoBackCmd(oGrid);
            iCol = SetTitleViewPageTitle(oGrid, 0, iCol, "PageTitle");

            oGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            iCol++;
         
            iCol = SetTitleViewActionCmd(oGrid, 0, iCol, (int)EnumToolbarItemPriority.Action);
        }

        /// <summary>
        /// Same as the iOS layout but without an action button, because settings is reached through
        /// the Secondary toolbar item here.
        /// </summary>
        protected override void PopulateTitleViewItems_Default(Grid oGrid)
        {
            int iCol = 0;
            iCol = SetTitleViewGoBackCmd(oGrid);
            iCol = SetTitleViewPageTitle(oGrid, 0, iCol, "PageTitle");
                          
            oGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            iCol++;
        }

        protected override void RegisterTitleviewCmd(int iPriority, Button oButton)
        {
            switch (iPriority)
            {
                case TitleViewUtility.CmdGoBackPriority: RegisterTitleviewCmdGoBack(oButton); break;
                case (int)EnumToolbarItemPriority.Action: RegisterTitleviewCmdAction(oButton); break;
            }
        }

        protected override void UnregisterTitleviewCmd(int iPriority, Button oButton)
        {
            switch (iPriority)
            {
                case TitleViewUtility.CmdGoBackPriority: UnregisterTitleviewCmdGoBack(oButton); break;
                case (int)EnumToolbarItemPriority.Action: UnregisterTitleviewCmdAction(oButton); ; break;
            }
        }

        protected override async Task<bool> OnTitleviewCmdAction()
        {
            return await OnActionMore();
        }

        /// <summary>
        /// The title is a binding to PageTitle, so it follows the view model rather than being set
        /// once.
        /// </summary>
        protected override void SetPageTitle()
        {
            SetBinding(TitleProperty, new Binding("PageTitle"));
        }
    }
}

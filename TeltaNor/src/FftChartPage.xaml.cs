/*
 * Code-behind for a page that plots a view model's FFT data in a Syncfusion chart. The constructor
 * links the view model, the chart and z_zp to each other, then applies styling and an initial X
 * range. Buttons and chart taps move the view model's current index or zoom the chart, and each
 * Skia canvas draws an SVG icon named by the view model. Hooks overridden from ExPage build the
 * toolbar or title view for each platform. Settings opens through an action sheet or a secondary
 * toolbar item, and the settings page edits the same view model.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;

using SkiaSharp.Views.Forms;

using Syncfusion.SfChart.XForms;

using TeltaNor.Resources.RESX;
using TeltaNor.ViewModel;
using TeltaNor.Model;

namespace TeltaNor
{
    //-----------------------------------------------------------------
    // class FftChartPage
    //-----------------------------------------------------------------
    public partial class FftChartPage : ExPage
    {
        /// <summary>
        /// One view model instance is shared by the page's bindings, the chart and the settings
        /// page, so edits made in settings show up here.
        /// </summary>
        public FftChartVm m_vm = null;

        public FftChartPage(FftChartVm vm)
        {
            if (Device.RuntimePlatform == Device.UWP)
            {
                // Set before InitializeComponent and ResetNavigationBarItems run, so both already
                // see the title-view mode on UWP.
                UseTitleView = true;
            }

            InitializeComponent();

            m_vm = vm;

            BindingContext = m_vm;

            ResetNavigationBarItems();

            // The chart, z_zp and the view model are linked before CtorSafe_UpdateStuff calls
            // AssignYAxisType on the chart.
            z_Chart.Vm = m_vm;
            z_Chart.Zp = z_zp;
            z_zp.TheChart = z_Chart;

            CtorSafe_UpdateStuff();
            CtorSafe_Reset();
        }

        /// <summary>
        /// These values double as ToolbarItem.Priority and title-view command numbers: Action is 0
        /// and Settings is 1.
        /// </summary>
        enum EnumToolbarItemPriority
        {
            Action,
            Settings,
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The settings page edits this same view model, so line width, colours and the X title
            // are read again when navigating back.
            CtorSafe_UpdateStuff();
        }

        private void CtorSafe_UpdateStuff()
        {
            z_Chart.AssignYAxisType();

            z_Chart.PrimaryAxis.Title.Text = m_vm.TitleX;

            // The Y title is bound by property name, so it can follow changes. The X title above
            // is a one-time copy that is refreshed only when this method runs again.
            z_Chart.SecondaryAxis.Title.SetBinding(ChartAxisTitle.TextProperty, "TitleY");

            x_FastLineSeries.StrokeWidth = ChartUtil.GetLineWidth(m_vm.LineWidth);
            x_FastLineSeries.Color = m_vm.LineColor;

            x_ScatterSeries.StrokeColor = m_vm.CursorColor;
        }

        private void CtorSafe_Reset()
        {
            axisPrimary.Minimum = 0.0;
            // Leaves 10% headroom past the largest X value; for example, an XMax of 500 gives an
            // axis maximum of 550.
            axisPrimary.Maximum = m_vm.XMax * 1.1;
        }

        private void ResetChart()
        {
            m_vm.SetCurrentIndex(int.MinValue);

            // The z_zp state is reset before the axis limits, so the X range from CtorSafe_Reset
            // is applied last.
            z_zp.Reset();
            CtorSafe_Reset();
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
            m_vm.ShiftCurrentIndex(-1);
        }

        private void BtnRight_Tapped(object sender, EventArgs e)
        {
            m_vm.ShiftCurrentIndex(+1);
        }

        private void Chart_SelectionChanged(object sender, ChartSelectionEventArgs e)
        {
            // Uses the index of the data point the chart reports as selected, so tapping the plot
            // moves the current index.
            m_vm.SetCurrentIndex(e.SelectedDataPointIndex);
        }

        private async void OnToolBarItemSettingsClicked(object sender, EventArgs args)
        {
            await OnActionSettings();
        }

        private void DrawReset(object sender, SKPaintSurfaceEventArgs e)
        {
            DrawSvg(e, m_vm.ImageReset);
        }
        private void DrawMinus(object sender, SKPaintSurfaceEventArgs e)
        {
            DrawSvg(e, m_vm.ImageMinus);
        }
        private void DrawPlus(object sender, SKPaintSurfaceEventArgs e)
        {
            DrawSvg(e, m_vm.ImagePlus);
        }
        private void DrawLeft(object sender, SKPaintSurfaceEventArgs e)
        {
            DrawSvg(e, m_vm.ImageLeft);
        }
        private void DrawRight(object sender, SKPaintSurfaceEventArgs e)
        {
            DrawSvg(e, m_vm.ImageRight);
        }

        private void DrawSvg(SKPaintSurfaceEventArgs e, string name)
        {
            // The page's type is passed so the SVG resource named by the view model is looked up
            // relative to this page.
            UtilitySkia.DrawPictureSvg(e, this.GetType(), name);
        }

        private async Task<bool> OnActionSettings()
        {
            // Nothing below sets this to false, so the method returns true once navigation
            // completes.
            bool bRet = true;

            FftSettingsPage page = new FftSettingsPage(m_vm);

            if (Device.RuntimePlatform == Device.UWP)
            {
                // On UWP the settings page opens modally without animation; other platforms push
                // it onto the navigation stack.
                await PushModalAsync(page, false);
            }
            else
            {
                await Navigation.PushAsync(page).ConfigureAwait(false);
            }

            return bRet;
        }

        protected async Task<bool> OnActionMore()
        {
            bool bRet = true;

            // The sheet offers only the settings entry. The choice is matched by its text, so
            // Cancel or dismissal leaves bRet true.
            string[] names = { m_vm.ToolbarItemSettingsLabel };

            string sel = await DisplayActionSheet(
                "",
                TeltaNorRes.IDS_Cancel,
                null,
                names
                );

            if (sel != null)
            {
                if (m_vm.ToolbarItemSettingsLabel == sel)
                {
                    bRet = await OnActionSettings();
                }
            }

            return bRet;
        }

        protected override async Task<bool> OnToolbarItemAction()
        {
            return await OnActionMore();
        }
        protected override void PopulateExToolbarItems_iOS()
        {
            // iOS gets a single action item whose handler opens the action sheet below.
            AddExToolbarItemAction((int)EnumToolbarItemPriority.Action);
        }
        protected override void PopulateExToolbarItems_Default()
        {
            // Other platforms put Settings straight into the secondary menu, with its text bound
            // by the name ToolbarItemSettingsLabel.
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.Settings, nameof(m_vm.ToolbarItemSettingsLabel));
        }
        protected override void RegisterToolbarItem(ToolbarItem oItem)
        {
            // Items are matched by Priority; other priorities are ignored. Registration and
            // unregistration must stay mirror images so the Clicked handler is never attached
            // twice.
            switch (oItem.Priority)
            {
                case (int)EnumToolbarItemPriority.Action:
                    RegisterToolbarItemAction(oItem);
                    break;
                case (int)EnumToolbarItemPriority.Settings:
                    oItem.Clicked += OnToolBarItemSettingsClicked;
                    break;
            }
        }
        protected override void UnregisterToolbarItem(ToolbarItem oItem)
        {
            switch (oItem.Priority)
            {
                case (int)EnumToolbarItemPriority.Action:
                    UnregisterToolbarItemAction(oItem);
                    break;
                case (int)EnumToolbarItemPriority.Settings:
                    oItem.Clicked -= OnToolBarItemSettingsClicked;
                    break;
            }
        }
        protected override void PopulateTitleViewItems_iOS(Grid oGrid)
        {
            int iCol = 0;

            iCol = SetTitleViewGoBackCmd(oGrid);
            // Columns are filled left to right: go-back button, page title, then a star-width
            // spacer. The increment accounts for the spacer column added by hand.
            iCol = SetTitleViewPageTitle(oGrid, 0, iCol, nameof(m_vm.PageTitle));
            oGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            iCol++;
            // The action button sits after the spacer, pushed to the right edge.
            iCol = SetTitleViewActionCmd(oGrid, 0, iCol, (int)EnumToolbarItemPriority.Action);
        }

        protected override void PopulateTitleViewItems_Default(Grid oGrid)
        {
            int iCol = 0;

            // This layout has no action button, because settings are reached through the secondary
            // toolbar item instead.
            iCol = SetTitleViewGoBackCmd(oGrid);
            iCol = SetTitleViewPageTitle(oGrid, 0, iCol, nameof(m_vm.PageTitle));
            oGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            iCol++;
        }

        protected override void RegisterTitleviewCmd(int iPriority, Button oButton)
        {
            // Title-view buttons are routed by priority, either the go-back constant or the Action
            // value; any other value is ignored.
            switch (iPriority)
            {
                case TitleViewUtility.CmdGoBackPriority:
                    RegisterTitleviewCmdGoBack(oButton);
                    break;
                case (int)EnumToolbarItemPriority.Action:
                    RegisterTitleviewCmdAction(oButton);
                    break;
            }
        }
        protected override void UnregisterTitleviewCmd(int iPriority, Button oButton)
        {
            switch (iPriority)
            {
                case TitleViewUtility.CmdGoBackPriority:
                    UnregisterTitleviewCmdGoBack(oButton);
                    break;
                case (int)EnumToolbarItemPriority.Action:
                    UnregisterTitleviewCmdAction(oButton);
                    break;
            }
        }
        protected override async Task<bool> OnTitleviewCmdAction()
        {
            return await OnActionMore();
        }

        protected override void SetPageTitle()
        {
            // Binding the title rather than assigning it lets PageTitle changes in the view model
            // update the page title.
            this.SetBinding(TitleProperty, nameof(m_vm.PageTitle));
        }
    }
}

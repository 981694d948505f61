/*
 * Shows a chart of view-model data as a fast line series, with a scatter series for the cursor,
 * plus SkiaSharp-drawn SVG buttons for reset, zoom and stepping the selected point. The
 * constructor links the chart, its zoom helper and the view model, applies styling, and sets the X
 * axis range. OnAppearing applies the styling again, so line width and colours are re-read each
 * time the page shows, including after returning from settings. The toolbar and title-view
 * overrides send the action command to an action sheet whose only option opens the settings page.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Essentials;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfChart.XForms;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using ZXing.Mobile;

using TeltaNor;
using TeltaNor.ViewModel;
using TeltaNor.Resources.RESX;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TwfChartPage : ExPage
    {
        /// <summary>
        /// The same instance is the page's binding context and the chart's Vm, so all three share
        /// one state.
        /// </summary>
        public TwfChartVm m_vm;

        /// <summary>
        /// These values are stored as ToolbarItem.Priority integers (Action = 0, Settings = 1), and
        /// the register and unregister methods switch on them to tell items apart.
        /// </summary>
        private enum EnumToolbarItemPriority { Action, Settings }

        public TwfChartPage(TwfChartVm vm)
        {
            if (Device.RuntimePlatform == Device.UWP)
            {
                UseTitleView = true;
            }
            InitializeComponent();
            // m_vm must be assigned before the two CtorSafe calls below, because both read it.
            m_vm = vm;
            this.BindingContext = m_vm;
            ResetNavigationBarItems();
            z_Chart.Vm = m_vm;
            // The chart and the zoom helper hold references to each other.
            z_Chart.Zp = z_zp;
            z_zp.TheChart = z_Chart;
            CtorSafe_UpdateStuff();
            CtorSafe_Reset();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            CtorSafe_UpdateStuff();
        }

        /// <summary>
        /// Uses only fields set in the constructor, so it can run both there and from OnAppearing;
        /// the axis titles bind to TitleX and TitleY on the binding context.
        /// </summary>
        private void CtorSafe_UpdateStuff()
        {
            z_Chart.AssignYAxisType();
            z_Chart.PrimaryAxis.Title.SetBinding(ChartAxisTitle.TextProperty, "TitleX");
            z_Chart.SecondaryAxis.Title.SetBinding(ChartAxisTitle.TextProperty, "TitleY");
            x_FastLineSeries.StrokeWidth = ChartUtil.GetLineWidth(m_vm.LineWidth);
            x_FastLineSeries.Color = m_vm.LineColor;
            x_ScatterSeries.StrokeColor = m_vm.CursorColor;
        }

        private void CtorSafe_Reset()
        {
            axisPrimary.Minimum = 0;
            // Leaves a 10% margin past the last X value; for example, XMax 200 gives an axis from
            // 0 to 220.
            axisPrimary.Maximum = m_vm.XMax * 1.1;
        }

        /// <summary>
        /// Order matters: the index is set first, then the zoom helper is reset, and only then is
        /// the axis range reapplied.
        /// </summary>
        private void ResetChart()
        {
            // int.MinValue lies below every data point index.
            m_vm.SetCurrentIndex(int.MinValue);
            z_zp.Reset();
            CtorSafe_Reset();
        }

        private void BtnReset_Tapped(object sender, System.EventArgs e)
        {
            ResetChart();
        }

        private void BtnMinus_Tapped(object sender, System.EventArgs e)
        {
            z_Chart.ZoomMinus();
        }

        private void BtnPlus_Tapped(object sender, System.EventArgs e)
        {
            z_Chart.ZoomPlus();
        }

        private void BtnLeft_Tapped(object sender, System.EventArgs e)
        {
            // BtnLeft and BtnRight step the current index by one in opposite directions; the view
            // model handles the index itself.
            m_vm.ShiftCurrentIndex(-1);
        }

        private void BtnRight_Tapped(object sender, System.EventArgs e)
        {
            m_vm.ShiftCurrentIndex(+1);
        }

        /// <summary>
        /// Tapping a data point sets the same current index that the arrow buttons step.
        /// </summary>
        private void Chart_SelectionChanged(object sender, Syncfusion.SfChart.XForms.ChartSelectionEventArgs e)
        {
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

        /// <summary>
        /// Passes this page's type along with the SVG name, which each Draw handler takes from a
        /// view-model property.
        /// </summary>
        private void DrawSvg(SKPaintSurfaceEventArgs e, string name)
        {
            UtilitySkia.DrawPictureSvg(e, this.GetType(), name);
        }

        private async Task<bool> OnActionSettings()
        {
            TwfSettingsPage oPage = new TwfSettingsPage(m_vm);
            // On UWP the settings page is pushed modally without animation; on other platforms it
            // goes on the navigation stack.
            if (Device.RuntimePlatform == Device.UWP)
            {
                await PushModalAsync(oPage, false);
            }
            else
            {
                // ConfigureAwait(false) lets the rest of the method run off the UI thread; only
                // the return follows.
                await this.Navigation.PushAsync(oPage).ConfigureAwait(false);
            }
            return true;
        }

        /// <summary>
        /// The result is true on every path, because OnActionSettings itself returns true.
        /// </summary>
        protected async Task<bool> OnActionMore()
        {
            bool bRet = true;
            string [] sActionsMore = {m_vm.ToolbarItemSettingsLabel};
            // The sheet has an empty title, a Cancel button, no destruction button, and a single
            // option: the settings label.
            var sAction = await this.DisplayActionSheet("",
                                            TeltaNorRes.IDS_Cancel, null, sActionsMore);
            // A null result covers a dismissed sheet, and the Cancel text never equals the
            // settings label, so only the settings choice gets through.
            if(null != sAction && (m_vm.ToolbarItemSettingsLabel == sAction))
            {
                bRet = await OnActionSettings();
            }
            return bRet;
        }

        protected override async Task<bool> OnToolbarItemAction()
        {
            return await OnActionMore();
        }

        protected override void PopulateExToolbarItems_iOS()
        {
            // iOS gets one Action item that opens the sheet; other platforms get a secondary
            // Settings item instead.
            AddExToolbarItemAction((int)EnumToolbarItemPriority.Action);
        }

        protected override void PopulateExToolbarItems_Default()
        {
            AddExToolbarItem( 
                            ToolbarItemOrder.Secondary, 
                            (int)EnumToolbarItemPriority.Settings,
                            "ToolbarItemSettingsLabel");
        }

        protected override void RegisterToolbarItem(ToolbarItem oItem)
        {
            // Unregister mirrors this switch, so each Clicked handler added here is removed there;
            // priorities not in the enum are ignored.
            switch(oItem.Priority)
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
            switch(oItem.Priority)
            {
                case (int)EnumToolbarItemPriority.Action:
                    UnregisterToolbarItemAction(oItem);
                    break;

                case (int)EnumToolbarItemPriority.Settings:
                    oItem.Clicked -= OnToolBarItemSettingsClicked;
                    break;
            }
        }

        /// <summary>
        /// Each Set call returns the row to use next; on iOS the action command goes in the row
        /// after the title.
        /// </summary>
        protected override void PopulateTitleViewItems_iOS( Grid oGrid)
        {
            int iRow = 0;
            iRow = SetTitleViewGoBackCmd(oGrid);
            iRow = SetTitleViewPageTitle(oGrid, 0, iRow, "PageTitle");

            oGrid.ColumnDefinitions.Add( new ColumnDefinition { Width = GridLength.Star });

            iRow++;
            iRow = SetTitleViewActionCmd(oGrid, 0, iRow, (int)EnumToolbarItemPriority.Action);
        }

        protected override void PopulateTitleViewItems_Default( Grid oGrid)
        {
            int iRow = 0;
            iRow = SetTitleViewGoBackCmd(oGrid);
            iRow = SetTitleViewPageTitle(oGrid, 0, iRow, "PageTitle");

            oGrid.ColumnDefinitions.Add( new ColumnDefinition { Width = GridLength.Star });
            iRow++;
        }

        protected override void RegisterTitleviewCmd(int iPriority, Button oButton)
        {
            switch(iPriority)
            {
                // -1 marks the go-back button, which is outside the enum's range.
                case -1:
                    RegisterTitleviewCmdGoBack(oButton);
                    break;

                case (int)EnumToolbarItemPriority.Action:
                    RegisterTitleviewCmdAction(oButton);
                    break;

                default:
                    break;
            }
        }

        protected override void UnregisterTitleviewCmd(int iPriority, Button oButton)
        {
            switch(iPriority)
            {
                case -1:
                    UnregisterTitleviewCmdGoBack(oButton);
                    break;

                case (int)EnumToolbarItemPriority.Action:
                    UnregisterTitleviewCmdAction(oButton);
                    break;

                default:
                    break;
            }
        }

        protected override async Task<bool> OnTitleviewCmdAction()
        {
            return await OnActionMore();
        }

        protected override void SetPageTitle()
        {
            // The title follows PageTitle on the view model, the same path the title view uses.
            SetBinding(TitleProperty, new Binding( "PageTitle" ));
        }
    }
}

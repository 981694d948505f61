/*
 * Shows one float parameter of a point as a list cell. It binds to the view model and shows
 * EntryValue_E when the model is enabled, EntryValue_D otherwise. Paint events go to the shared
 * PointDataBaseCellImpl drawing helpers. Tapping the graph or history canvas sends a chart or
 * history notification to the app. EntryValue_E ignores touches until OnTapped focuses it, and it
 * goes back to ignoring them when focus is lost.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataCellParamFloat : ViewCell, IPointDataBaseCell
    {
        public PointDataCellParamFloat(ViewModel.PointDataParamFloatViewModel oViewModel)
        {
            InitializeComponent();

            this.BindingContext = oViewModel;

            EntryValue_E.IsVisible = oViewModel.IsEnabled;
            EntryValue_D.IsVisible = !oViewModel.IsEnabled;

            // Touches pass through the entry until OnTapped gives it focus.
            EntryValue_E.InputTransparent = true;
        }

        void OnDrawAlarmStatusView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawAlarmStatusView(sender, args);
        }

        void OnDrawHistoryView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawHistoryView(sender, args);
        }

        void OnDrawGraphView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawGraphView(sender, args);
        }

        void OnGraphViewTapped(object sender, EventArgs args)
        {
            // Only a binding context of this view-model type sends the notification; any other
            // context is ignored.
            var viewModel = (sender as SKCanvasView).BindingContext as ViewModel.PointDataParamFloatViewModel;
            if (viewModel != null)
            {
                ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPointDataShowChart(viewModel));
            }
        }

        void OnHistoryViewTapped(object sender, EventArgs args)
        {
            var viewModel = (sender as SKCanvasView).BindingContext as ViewModel.PointDataParamFloatViewModel;
            if (viewModel != null)
            {
                ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPointDataShowHistory(viewModel));
            }
        }

        /// <summary>
        /// Only the alarm-status canvas is redrawn; the history and graph canvases are left as they
        /// are.
        /// </summary>
        void IPointDataBaseCell.UpdateView()
        {
            AlarmStatusView.InvalidateSurface();
        }

        private void OnTapped(object sender, EventArgs e)
        {
            if (EntryValue_E.IsVisible && !EntryValue_E.IsFocused)
            {
                if (EntryValue_E.Focus())
                {
                    EntryValue_E.CursorPosition = 0;
                    // Selects all of the text, so typing replaces it; for example "12.5" gives
                    // start 0 and length 4, while null or empty text gives length 0.
                    EntryValue_E.SelectionLength = string.IsNullOrEmpty(EntryValue_E.Text) ? 0 : EntryValue_E.Text.Length;
                }
            }
        }

        private void OnEntryValueFocused(object sender, FocusEventArgs e)
        {
            EntryValue_E.InputTransparent = false;
        }

        /// <summary>
        /// Touches pass through again, so the next tap goes to OnTapped.
        /// </summary>
        private void OnEntryValueUnFocused(object sender, FocusEventArgs e)
        {
            EntryValue_E.InputTransparent = true;
        }
    }
}

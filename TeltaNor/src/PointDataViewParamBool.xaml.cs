/*
 * Shows one boolean point parameter as a checkbox drawn with SkiaSharp, next to alarm status,
 * history and graph canvases that are drawn by static routines in PointDataBaseViewImpl. The
 * constructor's view model becomes the binding context, and each handler reads it back from its
 * sender's BindingContext. Tapping the value toggles it when enabled and repaints, and tapping the
 * history canvas sends a show-history notification through the App.
 */
using TeltaNor.ViewModel;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataViewParamBool : ContentView, IPointDataBaseView
    {
        #region public

        public PointDataViewParamBool(PointDataParamBoolViewModel oViewModel)
        {
            InitializeComponent();

            BindingContext = oViewModel;
        }

        /// <summary>
        /// Repaints only the alarm status and value canvases, whatever bReset is; history and graph
        /// canvases are left as they are.
        /// </summary>
        void IPointDataBaseView.UpdateView(bool bReset)
        {
            AlarmStatusView.InvalidateSurface();
            ValueView.InvalidateSurface();
        }

        #endregion

        #region private

        private void OnDrawAlarmStatusView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseViewImpl.DrawAlarmStatusView(sender, args);
        }

        private void OnDrawHistoryView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseViewImpl.DrawHistoryView(sender, args);
        }


        private void OnDrawGraphView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseViewImpl.DrawGraphView(sender, args);
        }

        private void OnDrawValueView(object sender, SKPaintSurfaceEventArgs args)
        {
            // If the canvas's binding context is not a PointDataParamBoolViewModel, nothing is
            // drawn.
            PointDataParamBoolViewModel oViewModel = (sender as SKCanvasView).BindingContext as PointDataParamBoolViewModel;
            if (oViewModel != null)
                PointDataBaseViewImpl.DrawCheckBoxView(args, oViewModel.Value);
        }

        private void OnValueViewTapped(object sender, EventArgs args)
        {
            PointDataParamBoolViewModel oViewModel = (sender as View).BindingContext as PointDataParamBoolViewModel;
            // A missing or disabled view model leaves the value unchanged, but the UWP step below
            // still runs.
            if (oViewModel != null && oViewModel.IsEnabled)
            {
                oViewModel.ToggleValue();

                ((IPointDataBaseView)this).UpdateView(false);
            }

            //remark : UWP only
            if (Device.RuntimePlatform == "UWP")
            {
                // On UWP each tap sends an input-view update with a null argument, even when the
                // value did not change.
                UpdateParentInputViews();
            }
        }

        private void OnHistoryViewTapped(object sender, EventArgs args)
        {
            PointDataParamBoolViewModel oViewModel = (sender as SKCanvasView).BindingContext as PointDataParamBoolViewModel;
            if (oViewModel != null)
            {
                ((App)Xamarin.Forms.Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPointDataShowHistory(oViewModel));
            }
        }

        private void UpdateParentInputViews()
        {
            ((App)Xamarin.Forms.Application.Current).OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(null));
        }

        #endregion
    }
}

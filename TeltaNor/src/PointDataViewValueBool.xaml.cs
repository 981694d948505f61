/*
 * Shows a boolean point value as a SkiaSharp-drawn checkbox beside an alarm-status canvas, both
 * reading a PointDataValueBoolViewModel. A tap toggles the value only while the view model is
 * enabled, then invalidates both canvases so they repaint from the new state; on UWP every tap
 * also posts an input-view update through the App.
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
    public partial class PointDataViewValueBool : ContentView, IPointDataBaseCell
    {
        public PointDataViewValueBool(PointDataValueBoolViewModel oViewNodel)
        {
            InitializeComponent();
            // Set after InitializeComponent so child canvases inherit this context, which the
            // paint and tap handlers read back from their sender.
            this.BindingContext = oViewNodel;
        }

        void OnDrawAlarmStatusView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawAlarmStatusView(sender, args);
        }

        void OnDrawValueView(object sender, SKPaintSurfaceEventArgs args)
        {
            // A sender without this view model type draws nothing.
            if ((sender as SKCanvasView).BindingContext is PointDataValueBoolViewModel oBindingContext)
            {
                PointDataBaseCellImpl.DrawCheckBoxView(args, oBindingContext.Value);
            }
        }

        void OnValueViewTapped(object sender, EventArgs args)
        {
            if ((sender as View).BindingContext is PointDataValueBoolViewModel oBindingContext)
            {
                if (oBindingContext.IsEnabled)
                {
                    oBindingContext.ToggleValue();
                    (this as IPointDataBaseCell).UpdateView();
                }
            }

            // Runs even when the toggle was skipped.
            if (Device.RuntimePlatform == "UWP")
            {
                UpdateParentInputViews();
            }
        }

        #region IPointDataBaseCell
        void IPointDataBaseCell.UpdateView()
        {
            // InvalidateSurface makes each canvas raise PaintSurface again.
            AlarmStatusView.InvalidateSurface();
            ValueView.InvalidateSurface();
        }

        #endregion

        void UpdateParentInputViews()
        {
            (Application.Current as App).OnMessagingCenterNotify(
                new MCNotifierInfoInputViewUpdate(null));
        }
    }
}

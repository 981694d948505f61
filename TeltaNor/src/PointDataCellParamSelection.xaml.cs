/*
 * Shows a parameter-selection point as a list cell bound to its view model, picking one of two
 * pickers by IsEnabled. Canvas paint events go to shared PointDataBaseCellImpl helpers, and a
 * history tap sends a show-history notification through App.
 */
using System;
using TeltaNor.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataCellParamSelection : ViewCell, IPointDataBaseCell
    {
        public PointDataCellParamSelection(PointDataParamSelectViewModel oViewModel)
        {
            // 4. 루트 리소스를 초기화하기 위해 InitializeComponent를 호출합니다.
            InitializeComponent();

            // 뷰 바인딩. 데이타 바인딩은 이제 논리적 트리를 통해 자동으로 전파됩니다
            this.BindingContext = oViewModel;

            // Only one picker is visible: the E picker when the model is enabled, the D picker
            // otherwise.
            PickerSelection_E.IsVisible = oViewModel.IsEnabled;
            PickerSelection_D.IsVisible = !oViewModel.IsEnabled;
            // Direct touches on the E picker are ignored, so the cell's OnTapped handler focuses
            // it instead.
            PickerSelection_E.InputTransparent = true; // disable Picker control
        }

        /// <summary>
        /// A selection change only repaints the alarm status canvas, through UpdateView.
        /// </summary>
        void OnPickerSelectionSelectedIndexChanged(object sender, EventArgs e)
        {
            ((IPointDataBaseCell)this).UpdateView();
        }

        void OnDrawAlarmStatusView(object sender, SkiaSharp.Views.Forms.SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawAlarmStatusView(sender, args);
        }

        void OnDrawHistoryView(object sender, SkiaSharp.Views.Forms.SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawHistoryView(sender, args);
        }

        void OnDrawGraphView(object sender, SkiaSharp.Views.Forms.SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawGraphView(sender, args);
        }

        void OnHistoryViewTapped(object sender, System.EventArgs args)
        {
            // The view model comes from the tapped canvas's BindingContext, so no notification is
            // sent when it is not a PointDataParamSelectViewModel.
            PointDataParamSelectViewModel oViewModel = (sender as SkiaSharp.Views.Forms.SKCanvasView).BindingContext as PointDataParamSelectViewModel;
            if (oViewModel != null)
                ((App)Application.Current).OnMessagingCenterNotify( new MCNotifierInfoPointDataShowHistory(oViewModel)); 
        }

        void IPointDataBaseCell.UpdateView()
        {
            AlarmStatusView.InvalidateSurface();
        }

        void OnTapped(object sender, System.EventArgs e)
        {
            // Focus is requested only when the E picker is shown and not yet focused.
            if (PickerSelection_E.IsVisible && !PickerSelection_E.IsFocused)
		        PickerSelection_E.Focus();
        }

    }
}

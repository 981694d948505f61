/*
 * Shows one two-state inspection item as a Xamarin.Forms list cell whose view model is set as its
 * binding context. SkiaSharp canvas paint events go to shared drawing helpers in
 * PointDataBaseCellImpl. The value view draws the view model's Value as a check box. Tapping it
 * toggles that value only while the item is enabled, then repaints. Tapping the history view sends
 * a show-history notification through the running App.
 */
using TeltaNor.ViewModel;
using SkiaSharp.Views.Forms;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
	[SuppressMessage("Interoperability", "CA1416:プラットフォーム互換性の検証", Justification = "<保留中>")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataCellParamBool : ViewCell, IPointDataBaseCell
    {
		public PointDataCellParamBool(PointDataParamBoolViewModel oViewModel)
		{
			// InitializeComponent builds the XAML children first, so setting BindingContext
			// afterwards lets them inherit the view model.
			InitializeComponent ();
            //● 処理
            //・ビューモデルをパラメーターコンテナにバインド
            BindingContext = oViewModel;
		}

        private void OnDrawAlarmStatusView(object sender, SKPaintSurfaceEventArgs args)
        {
            //● 処理
            //・警報発報状況を描画するカスタムビューの再描画処理
            PointDataBaseCellImpl.DrawAlarmStatusView(sender, args);
        }
        private void OnDrawHistoryView(object sender, SKPaintSurfaceEventArgs args)
        {
            //● 処理
            //・履歴を表示できることを示すカスタムビューの再描画処理
            PointDataBaseCellImpl.DrawHistoryView(sender, args);
        }
        private void OnDrawGraphView(object sender, SKPaintSurfaceEventArgs args)
        {
            //● 処理
            //・グラフを描画するカスタムビューの再描画処理
            PointDataBaseCellImpl.DrawGraphView(sender, args);
        }
        private void OnDrawValueView(object sender, SKPaintSurfaceEventArgs args)
        {
            //● 処理
            //・点検項目が二値データの場合は、現在値を示す文字列(0/1)または◯×を描画
            PointDataParamBoolViewModel? oViewModel = (sender as SKCanvasView)!.BindingContext as PointDataParamBoolViewModel;
            if (oViewModel != null) PointDataBaseCellImpl.DrawCheckBoxView(args, oViewModel.Value);
        }
        private void OnValueViewTapped(object sender, System.EventArgs args)
        {
            //● 処理
            //・点検項目が二値データの場合、値の0/1をトグル
            PointDataParamBoolViewModel? oViewModel = (sender as View)!.BindingContext as PointDataParamBoolViewModel;
            // Taps on a disabled item are ignored, so the value cannot change.
            if (oViewModel != null && oViewModel.IsEnabled)
            {
                // The toggle alone does not refresh the canvases, so UpdateView follows to redraw
                // the new value.
                oViewModel.ToggleValue();
                ((IPointDataBaseCell)this).UpdateView();
            }
        }
        private void OnHistoryViewTapped(object sender, System.EventArgs args)
        {
            //● 処理
            //・当該点検項目のアラーム履歴一覧ページを表示するよう、MCNotifierInfoPointDataShowHistoryに通知
            PointDataParamBoolViewModel? oViewModel = (sender as SKCanvasView)!.BindingContext as PointDataParamBoolViewModel;
            if (oViewModel != null)
            {
                App? oApp = (App)Application.Current;
                // The notification carries the view model, identifying which item's history to
                // show.
                oApp!.OnMessagingCenterNotify(new MCNotifierInfoPointDataShowHistory(oViewModel));
            }
        }
        /// <summary>
        /// Being an explicit implementation, this is reachable only through an IPointDataBaseCell
        /// reference.
        /// </summary>
        void IPointDataBaseCell.UpdateView()
        {
            //● 処理
            //・表示更新
            AlarmStatusView.InvalidateSurface();
            // Only the alarm status and value surfaces are redrawn; the history and graph views
            // are left as they are.
            ValueView.InvalidateSurface();
        }
    }
}

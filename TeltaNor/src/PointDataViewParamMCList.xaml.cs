/*
 * Shows a view model's boolean values as stacked rows in a grid, alongside SkiaSharp canvases for
 * alarm status, history and graph icons. The constructor sets the view model as BindingContext and
 * then builds the rows. Calling UpdateView always repaints the alarm canvas, and with bReset true
 * it rebuilds the rows from the current BindingContext. Tapping the history icon sends a
 * show-history notification through App, and on UWP a tap sends an input-view update notification.
 */
using SkiaSharp.Views.Forms;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using TeltaNor.ViewModel;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataViewParamMCList : ContentView, IPointDataBaseView
    {        
        /// <summary>
        /// Rows are built only here and in UpdateView(true), so later changes to Values show only
        /// after a reset.
        /// </summary>
        public PointDataViewParamMCList(PointDataParamMCListViewModel oViewModel)
        {
            InitializeComponent();

            // View と ViewModel の データ割り当て
            BindingContext = oViewModel;

            // 表示整理
            ResetView(oViewModel);
        }

        // 表示の再構成
        private void ResetView(PointDataParamMCListViewModel oViewModel)
        {
            // 表示グリッドのクリア
            ValueGrid.Children.Clear();
            // Clearing both children and row definitions restarts row indexes at 0; otherwise each
            // rebuild would stack duplicate rows under the old ones.
            ValueGrid.RowDefinitions.Clear();

            // ValueViewの展開
            int nCount = 0;
            // Only bool value view models get a row, and other kinds use no index, so Values of
            // [bool, other, bool] fill rows 0 and 1.
            foreach(PointDataValueViewModel oValueViewModel in oViewModel.Values)
            {
                // リスト値の展開
                if (oValueViewModel is PointDataValueBoolViewModel
                    oBoolViewModel)
                {
                    // 縦の余白を付けて入力コントロールを追加
                    ValueGrid.RowDefinitions.Add(
                        new RowDefinition()
                        {
                            Height = GridLength.Auto
                        });

                    View oValueView = new PointDataViewValueBool(oBoolViewModel);
                    Grid.SetRow(oValueView, nCount);
                    Grid.SetColumn(oValueView, 0);
                    ValueGrid.Children.Add(oValueView);

                    // nCount grows only when a row is added, so it always equals the number of row
                    // definitions.
                    ++nCount;
                }
            }
        }

        // 警報状態の描画
        private void OnDrawAlarmStatusView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseViewImpl.DrawAlarmStatusView(sender, args);
        }

        // 履歴アイコンの描画
        private void OnDrawHistoryView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseViewImpl.DrawHistoryView(sender, args);
        }

        // グラフアイコンの描画
        private void OnDrawGraphView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseViewImpl.DrawGraphView(sender, args);
        }

        // 履歴アイコンをタップ
        private void OnHistoryViewTapped(object sender, EventArgs args)
        {
            // ViewModel の取得
            PointDataParamMCListViewModel oViewModel
                = (sender as SKCanvasView).BindingContext
                as PointDataParamMCListViewModel;

            // The tapped canvas must carry this list view model as its binding context, or the tap
            // is ignored.
            if (oViewModel != null)
            {
                // ポイントデータ履歴表示要求
                (Application.Current as App).OnMessagingCenterNotify(
                    new MCNotifierInfoPointDataShowHistory(oViewModel));
            }
        }

        // 表示更新(IPointDataBaseView)
        void IPointDataBaseView.UpdateView(bool bReset)
        {
            // 警報状態表示の更新
            AlarmStatusView.InvalidateSurface();

            // 表示の再構成
            if (bReset)
            {
                // ViewModel の取得
                PointDataParamMCListViewModel oViewModel
                    = BindingContext as PointDataParamMCListViewModel;

                // If BindingContext is not this view model type, the reset is skipped and the old
                // rows stay.
                if (oViewModel != null)
                {
                    // 表示の再構成
                    ResetView(oViewModel);
                }
            }
        }

        // 入力ビューのタップ要求を通知(UWP)
        private void OnTapped(object sender, EventArgs e)
        {
            // On other platforms the tap does nothing.
            if(Device.RuntimePlatform == Device.UWP)
            {
                // 入力ビューアップデート
                UpdateParentInputViews();
            }   
        }

        // 入力ビューアップデート
        private void UpdateParentInputViews()
        {
            (Application.Current as App).OnMessagingCenterNotify(
                new MCNotifierInfoInputViewUpdate(null));
        }
    }           
}

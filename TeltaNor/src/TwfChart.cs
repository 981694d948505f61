/*
 * Extends the Syncfusion SfChart for a chart whose numeric primary axis is treated as time. It
 * adds cursor-centred zoom steps and selection of the sample nearest a screen position. Zooming
 * reads Vm's cursor and the axes' visible bounds, passes them to ChartUtil, and applies the result
 * through Zp, using Zp's own zoom when there is no cursor. Selection narrows the candidate indices
 * to a window around the tap, then measures on-screen distances over that window. The winner, or
 * Vm.IndexCurr as a fallback, is handed to Vm.SetCurrentIndex. Vm and Zp must be set before any
 * public method runs.
 */
using System;
using Xamarin.Forms;
using Syncfusion.SfChart.XForms;
using TeltaNor.ViewModel;
using TeltaNor.Model;

namespace TeltaNor
{
    /// <summary>
    /// Syncfusionのチャートコントロールを継承して、
    /// 拡大縮小などの関数を提供。加えて ViewModel から利用される事前に作成され
    /// ているコレクションを使って、初期表示などの関数を提供
    /// </summary>
    public class TwfChart : SfChart
    {
        /// <summary>
        /// ViewModel へのアクセス
        /// </summary>
        public TwfChartVm Vm { get; set; }

        /// <summary>
        /// ZoomPanBehavior へのアクセス
        /// </summary>
        public TwfZoomPanBehavior Zp { get; set; }

        /// <summary>
        /// プライマリ軸のズーム係数から拡大中かどうか判定
        /// </summary>
        private bool IsZoomed => PrimaryAxis.ZoomFactor < 1.0;

        /// <summary>
        /// カーソルがあればその位置を中心にズーム（縮小の）プラス。カーソルがなければ画面中心にズームプラス。
        /// </summary>
        public void ZoomPlus()
        {
            // Without a cursor the behaviour's default zoom-in is used, and neither axis range is
            // computed here.
            if (!Vm.HasCursor)
            {
                Zp.ZoomIn(); // カーソルが無い場合は SyncFusion 標準機能に任せる。
                return;
            }

            // 時刻範囲
            ChartUtil.CalcForZoomPlus(Vm.CurrentX, out double visibleLo, out double visibleHi, PrimaryAxis.VisibleMinimum, PrimaryAxis.VisibleMaximum);
            // The time range narrows around Vm.CurrentX first; the vertical axis follows in a
            // separate call.
            Zp.ZoomByRange(PrimaryAxis, visibleLo, visibleHi);

            // 縦軸範囲
            if (SecondaryAxis is NumericalAxis)
            {
                // Vertical zoom is applied only to a NumericalAxis, centred on Vm.CurrentY.
                ChartUtil.CalcForZoomPlus(Vm.CurrentY, out double minVal, out double maxVal, ((ChartAxis)SecondaryAxis).VisibleMinimum, ((ChartAxis)SecondaryAxis).VisibleMaximum);
                Zp.ZoomByRange((ChartAxis)SecondaryAxis, minVal, maxVal);
            }

        }

        /// <summary>
        /// カーソルがあればその位置を中心にズーム（拡大の）マイナス。カーソルがなければ画面中心にズームマイナス。
        /// </summary>
        public void ZoomMinus()
        {
            // 拡大されてなければ縮小できない
            if (!IsZoomed)
            {
                // Zoom-out is refused unless the primary axis zoom factor is below 1; the vertical
                // axis state is not consulted.
                return;
            }

            if (!Vm.HasCursor)
            {
                Zp.ZoomOut(); // カーソルが無い場合は SyncFusion 標準機能に任せる。
                return;
            }

            // The widened bounds come from the visible range alone; the cursor is not an input
            // here.
            ChartUtil.CalcForZoomMinus(out double visibleLo, out double visibleHi, PrimaryAxis.VisibleMinimum, PrimaryAxis.VisibleMaximum);
            double visibleSpan = visibleHi - visibleLo;
            // For example, Vm.XSpan 200 and a widened span of 192 give 1 - 0.96 = 0.04, under
            // 0.05. The zoom is reset rather than applied as a near-full range.
            if (1.0 - visibleSpan / Vm.XSpan < 0.05)
            {
                // 拡大されてなければ縮小できないが拡大率が極めて低い場合（５％未満）
                Zp.Reset(); // 初期の状態に戻す。
                return;
            }

            // 時刻範囲
            Zp.ZoomByRange(PrimaryAxis, visibleLo, visibleHi);

            // 縦軸範囲
            if (SecondaryAxis is NumericalAxis)
            {
                // Widening of the vertical axis happens only for a NumericalAxis and only after
                // the time range is applied.
                ChartUtil.CalcForZoomMinus(out double lo, out double hi, ((ChartAxis)SecondaryAxis).VisibleMinimum, ((ChartAxis)SecondaryAxis).VisibleMaximum);
                Zp.ZoomByRange((ChartAxis)SecondaryAxis, lo, hi);
            }
        }

        /// <summary>
        /// 指定した座標に一番近い波形上のポイント（Index）を見つけて、そのポイントを選択する
        /// </summary>
        /// <param name="screenX">スクリーン座標X</param>
        /// <param name="screenY">スクリーン座標Y</param>
        public void FindNearestDataPointAndSetCurrentIndex(double screenX, double screenY)
        {
            // 検索範囲を計算
            CalcExaminationRange(screenX, screenY, out int idxExamLo, out int idxExamHi);

            // 検索範囲から指定した座標に一番近い波形上のポイント（Index）を見つける
            var idxResult = FindIndexOfNearestDataPoint(screenX, screenY, idxExamLo, idxExamHi);

            // そのポイントを選択する。
            SetCurrentIndexValues(idxResult);
        }

        /// <summary>
        /// 指定した位置に縦線 が “動く” ように
        /// </summary>
        /// <param name="idx"></param>
        public void SetCurrentIndexValues(int idx = -1)
        {
            // A value that Vm.IsValidIndex rejects, such as the default -1, is swapped for
            // Vm.IndexCurr before the call to Vm.SetCurrentIndex.
            if (!Vm.IsValidIndex(idx))
            {
                idx = Vm.IndexCurr;
            }
            Vm.SetCurrentIndex(idx);
        }

        /// <summary>
        /// 検索範囲を計算
        /// </summary>
        /// <param name="screenX"></param>
        /// <param name="screenY"></param>
        /// <param name="idxExamLo"></param>
        /// <param name="idxExamHi"></param>
        private void CalcExaminationRange(double screenX, double screenY, out int idxExamLo, out int idxExamHi)
        {
            // 座標位置を特徴座標（時間軸上の値）に変換
            var screenPoint = new Point(screenX, screenY);
            // The tap's X position becomes a time value on the primary axis; its Y position
            // matters only in the later distance search.
            var screenPointValue = PointToValue(PrimaryAxis, screenPoint);
            double cursorX = screenPointValue;

            // 画面内の時間範囲の幅の10%
            double visibleLo = PrimaryAxis.VisibleMinimum;
            double visibleHi = PrimaryAxis.VisibleMaximum;
            double visibleSpan = visibleHi - visibleLo;
            // Half-width of the window is 10% of the visible time span. For example, visible
            // 20..70 gives a span of 50 and a half-width of 5.
            double visibleSpan10_percent = visibleSpan * 0.1;

            // カーソルから幅の10%の範囲内に描画されているポイントを検索することにする
            double leftSpan = cursorX - visibleSpan10_percent;
            double rightSpan = cursorX + visibleSpan10_percent;

            // 1番目から最後尾までの範囲に制限
            leftSpan = Math.Min(Math.Max(leftSpan, Vm.XMin), Vm.XMax);
            // Clamping both ends to Vm.XMin..Vm.XMax keeps the window on the data. A tap outside
            // the data collapses the window onto the first or last sample.
            rightSpan = Math.Max(Math.Min(rightSpan, Vm.XMax), Vm.XMin);

            // 一定間隔データの配列インデックス用に計算（行き過ぎてもいい。次の関数でインデックスの範囲を制限する）
            if (Vm.IndexMax == Vm.IndexMin)
            {
                // サンプルが1つだけの場合はそのポイントのみを検索範囲とする
                idxExamLo = Vm.IndexMin;
                // With one sample, the index step would divide by zero, so that sample alone is
                // searched.
                idxExamHi = Vm.IndexMax;
                return;
            }
            // Index math assumes evenly spaced samples between XMin at IndexMin and XMax at
            // IndexMax. For example, XMin 0, XMax 50 and indices 0..100 give a step of 0.5, and a
            // window of 10..20 maps to 20.0..40.0.
            double dptStep = (Vm.XMax - Vm.XMin) / (Vm.IndexMax - Vm.IndexMin);
            double colDptOrigin = Vm.XMin;
            double wk1 = (leftSpan - colDptOrigin) / dptStep;
            double wk2 = (rightSpan - colDptOrigin) / dptStep;
            int idxLoWk = Convert.ToInt32(Math.Floor(wk1));
            // Rounding the low end down and the high end up includes every sample that a
            // fractional boundary cuts through.
            int idxHiWk = Convert.ToInt32(Math.Ceiling(wk2));

            // 配列インデックスを行き過ぎないように制限（返却は out 変数）
            idxExamLo = Math.Max(idxLoWk, Vm.IndexMin);
            // The window is kept within IndexMin..IndexMax so the ObsColl reads below use only
            // indices the view model reports.
            idxExamHi = Math.Min(idxHiWk, Vm.IndexMax);
        }

        /// <summary>
        /// 検索範囲を総当たリで検索して最短距離を求める
        /// </summary>
        /// <param name="screenX"></param>
        /// <param name="screenY"></param>
        /// <param name="idxExamLo"></param>
        /// <param name="idxExamHi"></param>
        /// <returns></returns>
        private int FindIndexOfNearestDataPoint(double screenX, double screenY, int idxExamLo, int idxExamHi)
        {
            // int.MinValue is returned unchanged when Vm.IsValidIndexRange refuses the window,
            // leaving the fallback to SetCurrentIndexValues.
            int idxResult = int.MinValue;
            if (Vm.IsValidIndexRange(idxExamLo, idxExamHi))
            {
                var minDistance = Double.PositiveInfinity;
                // Each sample in the window is converted to screen coordinates on both axes, so
                // closeness is judged by what is drawn, not by data units.
                for (int idx = idxExamLo; idx <= idxExamHi; idx++)
                {
                    var obs = Vm.ObsColl[idx];
                    // 特徴座標を描画位置座標へ変換
                    double observedX = ValueToPoint(PrimaryAxis, obs.ValueX);
                    double observedY = ValueToPoint(SecondaryAxis, obs.ValueY);
                    double distance = CalcDistance(screenX, screenY, observedX, observedY);
                    // Because the test is strict, the first and lowest index wins among equally
                    // close samples.
                    if (distance < minDistance)
                    {
                        idxResult = idx;
                        minDistance = distance;
                    }
                }
            }

            return idxResult;
        }

        /// <summary>
        /// 平面座標での2点の距離
        /// </summary>
        /// <param name="x1">点1X</param>
        /// <param name="y1">点1Y</param>
        /// <param name="x2">点2X</param>
        /// <param name="y2">点2Y</param>
        /// <returns></returns>
        private double CalcDistance(double x1, double y1, double x2, double y2)
        {
            double diffX = x1 - x2;
            double diffY = y1 - y2;
            // Straight-line distance in screen units between the tap and a sample's drawn
            // position.
            return Math.Sqrt(diffX * diffX + diffY * diffY);
        }

        /// <summary>
        /// これから表示する縦軸のタイプ（リニア、ノーマライズ、対数）に基づき、
        /// セカンダリX軸（縦軸）を必要なインスタンスに更新する
        /// </summary>
        public void AssignYAxisType()
        {
            // Only the Logarithmic scale gets a LogarithmicAxis; all other scale values use a
            // NumericalAxis.
            if (Vm.YAxisScale == Constant.YAxisScale.Logarithmic)
            {
                // A new axis is created only when the current one is missing or of another type,
                // so its existing range and zoom survive repeated calls.
                if (SecondaryAxis == null || !(SecondaryAxis is LogarithmicAxis))
                {
                    SecondaryAxis = new LogarithmicAxis();
                }
            }
            else
            {
                // 対数じゃない場合はデフォルト仕様
                if (SecondaryAxis == null || !(SecondaryAxis is NumericalAxis))
                {
                    // Round padding is set only when a fresh linear axis is created here.
                    SecondaryAxis = new NumericalAxis();
                    ((NumericalAxis)SecondaryAxis).RangePadding = NumericalPadding.Round;
                }
            }
        }
    }
}

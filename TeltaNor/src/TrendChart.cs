/*
 * Extends the Syncfusion SfChart for a time-based chart whose primary axis is a DateTimeAxis,
 * adding zoom steps centred on the view model's cursor. The axis stores positions as OLE
 * Automation dates. VisibleLo and VisibleHi convert them to DateTime for ChartUtil, and the
 * results go back to Zp either as converted doubles or as DateTime values. Without a cursor, the
 * zoom-pan behaviour's own ZoomIn and ZoomOut are used. AssignYAxisType picks the vertical axis
 * class from Vm.YAxisScale.
 */
using System;
using Xamarin.Forms;
using Syncfusion.SfChart.XForms;
using TeltaNor.ViewModel;

namespace TeltaNor
{
    /// <summary>
    /// Syncfusionのチャートコントロールを継承して、
    /// 拡大縮小などの関数を提供。加えて ViewModel から利用される事前に作成され
    /// ているコレクションを使って、初期表示などの関数を提供
    /// </summary>
    public class TrendChart : SfChart
    {
        /// <summary>
        /// ViewModel へのアクセス
        /// </summary>
        public TrendChartVm Vm { get; set; }

        /// <summary>
        /// ZoomPanBehavior へのアクセス
        /// </summary>
        public ChartZoomPanBehavior Zp { get; set; }

        // プライマリ軸を DateTimeAxis として使うので、
        // プロパティ新設。
        private DateTimeAxis PrimaryAxisDT => ((DateTimeAxis)PrimaryAxis);

        /// <summary>
        /// プライマリ軸のズーム係数から拡大中かどうか判定
        /// </summary>
        private bool IsZoomed => PrimaryAxis.ZoomFactor < 1.0;

        /// <summary>
        /// 表示範囲（プライマリ軸） 
        /// </summary>
        private DateTime VisibleLo => DateTime.FromOADate(PrimaryAxis.VisibleMinimum);

        /// <summary>
        /// 表示範囲（プライマリ軸） 
        /// </summary>
        private DateTime VisibleHi => DateTime.FromOADate(PrimaryAxis.VisibleMaximum);

        /// <summary>
        /// カーソルがあればその位置を中心にズーム（縮小の）プラス。カーソルがなければ画面中心にズームプラス。
        /// </summary>
        public void ZoomPlus()
        {
            // No cursor means no centre to zoom around, so the stock zoom-in handles both axes.
            if (!Vm.HasCursor)
            {
                Zp.ZoomIn(); // カーソルが無い場合は SyncFusion 標準機能に任せる。
                return;
            }

            // 日時範囲
            ChartUtil.CalcForZoomPlusDT(Vm.CurrentX, out DateTime visibleLo, out DateTime visibleHi, VisibleLo, VisibleHi);
            // ToOADate turns the computed DateTime bounds back into the double form the axis range
            // uses.
            Zp.ZoomByRange(PrimaryAxisDT, visibleLo.ToOADate(), visibleHi.ToOADate());

            // 縦軸範囲
            if (SecondaryAxis is NumericalAxis)
            {
                // The vertical axis is zoomed only when it is a NumericalAxis, around Vm.CurrentY.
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
                // Only the primary axis zoom factor is checked, so a chart zoomed only vertically
                // is left unchanged.
                return;
            }

            if (!Vm.HasCursor)
            {
                Zp.ZoomOut(); // カーソルが無い場合は SyncFusion 標準機能に任せる。
                return;
            }

            ChartUtil.CalcForZoomMinusDT(out DateTime visibleLo, out DateTime visibleHi, VisibleLo, VisibleHi);
            TimeSpan visibleSpan = visibleHi - visibleLo;
            // The span ratio is taken in ticks. For example, a full span of 10 days and a widened
            // span of 9.6 days give 1 - 0.96 = 0.04, under 0.05, so the view resets instead of
            // stopping just short of full range.
            if (1.0 - (double)visibleSpan.Ticks / Vm.XSpan.Ticks < 0.05)
            {
                // 拡大されてなければ縮小できないが拡大率が極めて低い場合（５％未満）
                Zp.Reset(); // 初期の状態に戻す。
                return;
            }

            // 日時範囲
            Zp.ZoomByRange(PrimaryAxisDT, visibleLo, visibleHi);

            // 縦軸範囲
            if (SecondaryAxis is NumericalAxis)
            {
                ChartUtil.CalcForZoomMinus(out double minVal, out double maxVal, ((ChartAxis)SecondaryAxis).VisibleMinimum, ((ChartAxis)SecondaryAxis).VisibleMaximum);
                Zp.ZoomByRange((ChartAxis)SecondaryAxis, minVal, maxVal);
            }
        }

        /// <summary>
        /// これから表示する縦軸のタイプ（リニア、ノーマライズ、対数）に基づき、
        /// セカンダリX軸（縦軸）を必要なインスタンスに更新する
        /// </summary>
        public void AssignYAxisType()
        {
            // The test is reversed from the other charts: only Linear gets a NumericalAxis, and
            // every other scale gets a LogarithmicAxis.
            if (Vm.YAxisScale == Constant.YAxisScale.Linear)
            {
                // Replaced only when the type differs, so repeated calls keep the current axis and
                // its state.
                if (SecondaryAxis == null || !(SecondaryAxis is NumericalAxis)) 
                {
                    SecondaryAxis = new NumericalAxis();
                    ((NumericalAxis)SecondaryAxis).RangePadding = NumericalPadding.Round;
                }
            }
            else
            {
                // リニアじゃない場合は対数
                if (SecondaryAxis == null || !(SecondaryAxis is LogarithmicAxis))
                {
                    SecondaryAxis = new LogarithmicAxis();
                }
            }
        }
    }
}

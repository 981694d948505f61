using System.Linq;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>Trend, spectrum and waveform charts and the reading history, opened from the point page.</summary>
    public class ChartTests
    {
        static string Show()
        {
            MainLoop.RunUntil(() => false, 500);
            return TestApp.Show();
        }

        /// <summary>Goes back to the hierarchy as the user does, leaving the charts and the point.</summary>
        static void BackToHierarchy()
        {
            for (int i = 0; i < 3 && !(TestApp.Screen.CurrentPage is RouteHierPage); i++)
                TestApp.Host.Back();
            Assert.IsType<RouteHierPage>(TestApp.Screen.CurrentPage);
        }

        [Fact]
        public void TrendChartMovesItsCursorAndKeepsItsSettings()
        {
            var oScreen = PointDataTests.OpenPoint("PRESS");
            AppReg.Trend_YAxisScale = Constant.YAxisScale.Linear;
            oScreen.Tap(oScreen.Find("PointDataViewParamFloat") + 2);
            Assert.Contains("label: bar: 5.0", Show());
            var oPage = (TrendChartPage)oScreen.CurrentPage;
            // history oldest first, then the reading being entered
            Assert.Equal("1.8 5.2 5.6 6.1 7 8.4 5", string.Join(" ", oPage.m_vm.ObsColl.Select(o => o.Value.ToString("0.#"))));
            oScreen.Tap(6);     // left
            Assert.Contains("label: bar: 8.4    Date: 11/20/2026 08:55:00", Show());
            oScreen.Tap(7);     // right, and right again wraps to the oldest
            oScreen.Tap(7);
            Assert.Contains("label: bar: 1.8    Date: 06/22/2026 09:05:00", Show());

            oScreen.Tap(oScreen.Find("toolbar: Settings"));
            Show();
            oScreen.Pick(oScreen.Find("picker: Y Axis Scale"), "Logarithmic");
            TestApp.Host.Back();
            Assert.Contains("[TrendChartPage]", Show());
            Assert.NotEqual(Constant.YAxisScale.Linear, AppReg.Trend_YAxisScale);
            Assert.IsType<LogarithmicAxis>(((TrendChart)oPage.FindByName("z_Chart")).SecondaryAxis);
            BackToHierarchy();
        }

        [Fact]
        public void HistoryListsThePastReadings()
        {
            var oScreen = PointDataTests.OpenPoint("PRESS");
            oScreen.Tap(oScreen.Find("PointDataViewParamFloat") + 3);
            string strScreen = Show();
            Assert.Contains("[HistoryReadingPage]", strScreen);
            Assert.Contains("1. row: 2026-11-20 08:55:00 | 8.4", strScreen);
            Assert.Contains("6. row: 2026-06-22 09:05:00 | 1.8", strScreen);
            BackToHierarchy();
        }
    }
}

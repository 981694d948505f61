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

        [Fact]
        public void SpectrumAndWaveformOfTheVibrationHistoryReading()
        {
            var oScreen = PointDataTests.OpenPoint("VIB-DE");
            // the current reading has no data until the instrument collects one
            oScreen.Tap(oScreen.Find("Grid \"FFT\""));
            Assert.Contains("alert: Point / No data", Show());
            oScreen.Answer("OK");

            // the history reading's spectrum and waveform, shown as the vibration view shows a reading's charts
            var oParam = ((ViewModel.PointPageViewModel)oScreen.CurrentPage.BindingContext).DataForm.Model.Params.OfType<Model.PointDataParamVibeModel>().Single();
            lock (App.LockDbConn)
                using (var oDB = App.OpenRouteDB(AppReg.RouteFolder))
                    Assert.True(oParam.LoadHistory(oDB));
            var oData = oParam.Values.Cast<Model.PointDataParamReadingVibeModel>().Single(o => ((Model.tblReadingDataVibeModel)o.GetValue()).arrFFT != null).Values.Cast<Model.PointDataParamReadingDataVibeModel>().ToList();
            var oFftVm = new ViewModel.FftChartVm();
            Assert.True(oFftVm.m_model.Load(oData[oData.Count - 2]));
            TestApp.App.OnMessagingCenterNotify(new MCNotifierInfoPointDataShowChart(oFftVm));
            Assert.Contains("[FftChartPage]", Show());
            // 401 lines up to 1 kHz in CPM, the peak at the running speed (29.5 Hz, the 30 Hz line)
            var lstFft = oFftVm.m_model.ObsColl;
            Assert.Equal(401, lstFft.Count);
            Assert.Equal(60000, lstFft.Last().ValueX, 3);
            Assert.Equal(1800, lstFft.OrderBy(o => -o.ValueY).First().ValueX, 3);
            TestApp.Host.Back();
            var oTwf = new Model.TwfChartModel();
            Assert.True(oTwf.Load(oData[oData.Count - 1]));
            Assert.Equal(1024, oTwf.ObsColl.Count);
            Assert.Equal(0.4, oTwf.ObsColl.Last().ValueX, 3);
            BackToHierarchy();
        }
    }
}

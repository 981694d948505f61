using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace TeltaNor.Tests
{
    public class BluetoothTests
    {
        /// <summary>Plays an instrument on a free loopback port: answers the connect (null) and each line the manager writes.</summary>
        private static int Play(string strAddress, Func<string, string> fnAnswer)
        {
            TestApp.CloseOpened();
            var oListener = new TcpListener(IPAddress.Loopback, 0);
            oListener.Start();
            Android.HostProfile.DevicePorts[strAddress] = ((IPEndPoint)oListener.LocalEndpoint).Port;
            Task.Run(() =>
            {
                using (var oClient = oListener.AcceptTcpClient())
                using (var oStream = oClient.GetStream())
                {
                    var oReader = new StreamReader(oStream, Encoding.ASCII);
                    string strLine = null;
                    do
                    {
                        string strAnswer = fnAnswer(strLine);
                        if (strAnswer != null) { byte[] arr = Encoding.ASCII.GetBytes(strAnswer); oStream.Write(arr, 0, arr.Length); }
                    } while ((strLine = oReader.ReadLine()) != null);
                }
                oListener.Stop();
            });
            return ((IPEndPoint)oListener.LocalEndpoint).Port;
        }

        /// <summary>Opens the demo route's point of the barcode on the point page, with the instrument chosen in settings.</summary>
        private static PointTabbedPage OpenPoint(string strBarcode)
        {
            TestApp.CloseOpened();
            var oPage = new PointTabbedPage(TestApp.Await(new TeltaNor.ViewModel.RouteHierPageViewModel().SearchBarcode(strBarcode, TestApp.DemoRoute())));
            TestApp.Open(oPage);
            TestApp.Show();
            return oPage;
        }

        /// <summary>The current (not history) value of the point's float reading in the route database.</summary>
        private static object SavedValue(string strPoint, string strTable = "ReadingDataFloat", string strColumn = "fValue")
        {
            using (var oDB = App.OpenRouteDB(AppReg.RouteFolder))
            {
                var oCmd = oDB.CreateCommand();
                oCmd.CommandText = "SELECT d." + strColumn + " FROM " + strTable + " d JOIN Reading r ON r.gPK = d.gReading JOIN Route p ON p.gPK = r.gRoute WHERE p.szID = $id AND r.bHistory = 0";
                oCmd.Parameters.AddWithValue("$id", strPoint);
                return oCmd.ExecuteScalar();
            }
        }

        [Fact]
        public void RaytekReadingIsFilledInAndSaved()
        {
            Play("00:11:22:33:44:01", s => s == null ? null : s == "?KC" ? "!KC 0200\r\n" : s == "?T" ? "!T 25.3\r\n" : null);
            AppReg.TemperatureDevice = Constant.TemperatureDevice.Raytek_MX_4BT;
            OpenPoint("TEMP");
            var oScreen = TestApp.Screen;
            oScreen.Tap("button: Collect");
            Assert.True(MainLoop.RunUntil(() => TestApp.Show().Contains("Temperature 25.3 °C"), 10000));
            Assert.Contains("button: Collecting... [disabled]", TestApp.Show());
            oScreen.Tap("ic_done_white");
            Assert.True(MainLoop.RunUntil(() => SavedValue("TEMP") is double d && Math.Abs(d - 25.3) < 1e-3, 10000));
        }

        [Fact]
        public void Tpi377ReadingIsFilledInAndSaved()
        {
            Play("00:11:22:33:44:02", s => s == null ? "TPI377BT IR 31.7C\r\n" : null);
            AppReg.TemperatureDevice = Constant.TemperatureDevice.TPI_377BT;
            OpenPoint("TEMP");
            TestApp.Screen.Tap("button: Collect");
            Assert.True(MainLoop.RunUntil(() => TestApp.Show().Contains("Temperature 31.7 °C"), 10000));
            TestApp.Screen.Tap("ic_done_white");
            Assert.True(MainLoop.RunUntil(() => SavedValue("TEMP") is double d && Math.Abs(d - 31.7) < 1e-3, 10000));
        }
    }
}

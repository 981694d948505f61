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
        /// <summary>Plays an instrument on a free loopback port: answers each line the manager writes.</summary>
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
                    string strLine;
                    while ((strLine = oReader.ReadLine()) != null)
                    {
                        File.AppendAllText("/tmp/bt/log", strLine + "\n");
                        string strAnswer = fnAnswer(strLine);
                        if (strAnswer != null) { byte[] arr = Encoding.ASCII.GetBytes(strAnswer); oStream.Write(arr, 0, arr.Length); }
                    }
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
            Play("00:11:22:33:44:01", s => s == "?KC" ? "!KC 0200\r\n" : s == "?T" ? "!T 25.3\r\n" : null);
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
        public void Explore()
        {
            TestApp.CloseOpened();
            string strRoute = TestApp.DemoRoute();
            AppReg.TemperatureDevice = Constant.TemperatureDevice.Raytek_MX_4BT;
            var oVm = TestApp.Await(new TeltaNor.ViewModel.RouteHierPageViewModel().SearchBarcode("TEMP", strRoute));
            Android.HostProfile.PairedDevices["00:11:22:33:44:01"] = "IR Therm R2";
            Play("00:11:22:33:44:01", s => s == "?KC" ? "!KC 0200\r\n" : s == "?T" ? "!T 25.3\r\n" : null);
            TestApp.Open(new PointTabbedPage(oVm));
            string s = TestApp.Show();
            TestApp.Screen.Tap("button: Collect");
            Xamarin.Forms.Platform.Android.MainLoop.RunUntil(() => false, 3000);
            s += TestApp.Show();
            s += "\nBTS " + Xamarin.Forms.DependencyService.Get<TeltaNor.Model.IBluetoothServer>(Xamarin.Forms.DependencyFetchTarget.GlobalInstance) + " " + AppReg.TemperatureDevice + " " + oVm.DataForm;
            File.WriteAllText("/tmp/bt/s1.txt", s);
        }
    }
}

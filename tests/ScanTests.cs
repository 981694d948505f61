using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>Barcode search from the route hierarchy and a point: the laser of each scanner make, NFC and the camera.</summary>
    public class ScanTests
    {
        /// <summary>The demo route's hierarchy, opened from the route list.</summary>
        private static void OpenRouteHier()
        {
            TestApp.CloseOpened();
            TestApp.Await(TestApp.App.MainPage.Navigation.PopToRootAsync(false));
            TestApp.DemoRoute();
            TestApp.Open(new RouteListPage());
            TestApp.Show();
            TestApp.Screen.Tap(TestApp.Screen.Find("Label \"Demo route\""));
            Assert.Contains("[RouteHierPage]", TestApp.Show());
        }

        /// <summary>The device's make as its profile says; the activity pauses and resumes to take it up.</summary>
        private static void SetMake(string strManufacturer, string strModel)
        {
            Xamarin.Essentials.DeviceInfo.Manufacturer = strManufacturer;
            Xamarin.Essentials.DeviceInfo.Model = strModel;
            TestApp.Host.Pause();
            TestApp.Host.Resume();
        }

        /// <summary>The point page shown after popups are closed.</summary>
        private static string PointShown()
        {
            TestApp.CloseOpened();
            string strScreen = TestApp.Show();
            Assert.Contains("[PointDataPage]", strScreen);
            return strScreen;
        }

        [Fact]
        public void LaserScanFindsPointsOnEachMake()
        {
            try
            {
                foreach (var arrMake in new[] { new[] { "Bravitor", "BT-7", "PUMP-101", "VIB-DE", "PRESS" }, new[] { "Honeywell", "CT60", "TANK-201", "AREA", "USAGE" }, new[] { "Zebra Technologies", "TC52", "METER", "METER", "TEMP" } })
                {
                    OpenRouteHier();
                    SetMake(arrMake[0], arrMake[1]);
                    TestApp.Host.Scan(arrMake[2]);
                    Assert.Contains("label: " + arrMake[3] + "\n", PointShown());
                    TestApp.Host.Scan(arrMake[4]);
                    Assert.Contains("label: " + arrMake[4] + "\n", PointShown());
                }
                Assert.Empty(TestApp.Host.Events);
            }
            finally
            {
                SetMake("Bravitor", "BT-7");
            }
        }

        [Fact]
        public void NfcTagFindsPointByTextOrId()
        {
            OpenRouteHier();
            TestApp.Host.NfcTag(null, new byte[] { 4, 0x5A, 0x11, 0x7C });
            Assert.Contains("alert: Barcode Search / Barcode \"045A117C\" was not found.", TestApp.Show());
            TestApp.CloseOpened();
            TestApp.Host.NfcTag("TANK-201", new byte[] { 4, 0x5A });
            Assert.Contains("label: AREA\n", PointShown());
        }

        [Fact]
        public void CameraFrameFindsPoint()
        {
            OpenRouteHier();
            TestApp.Screen.Tap(1);
            Assert.Contains("[CameraScannerPage]", TestApp.Show());
            var oPixels = new ZXing.BarcodeWriterPixelData { Format = ZXing.BarcodeFormat.CODE_128, Options = new ZXing.Common.EncodingOptions { Width = 400, Height = 120, Margin = 10 } }.Write("TEMP");
            string strPath = Path.Combine(TestApp.DataFolder, "TEMP.png");
            using (var oBitmap = new SkiaSharp.SKBitmap(oPixels.Width, oPixels.Height, SkiaSharp.SKColorType.Bgra8888, SkiaSharp.SKAlphaType.Premul))
            using (var oStream = File.Create(strPath))
            {
                System.Runtime.InteropServices.Marshal.Copy(oPixels.Pixels, 0, oBitmap.GetPixels(), oPixels.Pixels.Length);
                oBitmap.Encode(oStream, SkiaSharp.SKEncodedImageFormat.Png, 100);
            }
            Assert.True(TestApp.Host.CameraFrame(strPath));
            Assert.Contains("label: TEMP\n", PointShown());
        }

        [Fact]
        public void UnknownCodeAlertsAndCodeOfAnotherRouteOffersIt()
        {
            OpenRouteHier();
            TestApp.Host.Scan("NO-SUCH");
            Assert.Contains("alert: Barcode Search / Barcode \"NO-SUCH\" was not found.", TestApp.Show());
            TestApp.CloseOpened();

            var oDataAccess = new TeltaNor.Utility.FileAccess.DataAccess();
            string strFolder = oDataAccess.GenerateRouteFolderName();
            Directory.CreateDirectory(strFolder);
            try
            {
                File.Copy(Path.Combine(AppReg.RouteFolder, Constant.ImtDbFilename), Path.Combine(strFolder, Constant.ImtDbFilename));
                using (var oConnection = new SqliteConnection("Data Source=" + Path.Combine(strFolder, Constant.ImtDbFilename) + ";Pooling=False"))
                {
                    oConnection.Open();
                    var oCommand = oConnection.CreateCommand();
                    oCommand.CommandText = "UPDATE Route SET szBarcode = 'TANK-202' WHERE szBarcode = 'TANK-201'; UPDATE Context SET szRoute = 'Second route'";
                    oCommand.ExecuteNonQuery();
                }
                TestApp.Host.Scan("TANK-202");
                Assert.Contains("label: Second route", TestApp.Show());
                TestApp.Screen.Tap(TestApp.Screen.Find("PickerPageViewSelection \"Second route\""));
                TestApp.Screen.Tap(TestApp.Screen.Find("ic_done_black"));
                Assert.Contains("label: AREA\n", PointShown());
                Assert.Equal(strFolder, AppReg.RouteFolder);
            }
            finally
            {
                TestApp.CloseOpened();
                TestApp.Await(TestApp.App.MainPage.Navigation.PopToRootAsync(false));
                Directory.Delete(strFolder, true);
            }
        }
    }
}

/*
 * Drives the app through its test host to check that a scanned barcode opens the right point of a
 * route, whether the code comes from a device laser scan, an NFC tag or a camera frame. Most tests
 * start on the demo route's hierarchy page through OpenRouteHier, feed a code through TestApp.Host
 * and read the result with PointShown, which first closes the modal pages that come up. TestApp
 * state carries over between tests, so tests that change settings, the device make, the route
 * folder or the stored users set them back in finally blocks. One test calls the barcode lookup of
 * RouteHierModel directly on a copied route database.
 */
using System.IO;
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
            // Closing whatever earlier tests left open lets each test start from the same page
            // stack.
            TestApp.CloseOpened();
            TestApp.DemoRoute();
            TestApp.Open(new RouteListPage());
            // The screen is rendered before Find so that item indices match what is shown.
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

        /// <summary>The point page shown once its instruction page is closed.</summary>
        private static string PointShown()
        {
            var oNavigation = TestApp.App.MainPage.Navigation;
            // Settle runs before each check of the modal stack, so a modal page that is still
            // being pushed is popped too; the loop ends only when no modal page remains.
            for (TestApp.Host.Settle(); oNavigation.ModalStack.Count > 0; TestApp.Host.Settle())
                TestApp.Await(oNavigation.PopModalAsync(false));
            string strScreen = TestApp.Show();
            Assert.Contains("[PointDataPage]", strScreen);
            return strScreen;
        }

        [Fact]
        public void LaserScanFindsPointsOnEachMake()
        {
            try
            {
                // Each row holds a make, its model, an object barcode, the label of the point that
                // scan should open, and a point barcode that should open its own point; for the
                // first row, scanning PUMP-101 should open VIB-DE and scanning PRESS should open
                // PRESS.
                foreach (var arrMake in new[] { new[] { "Bravitor", "BT-7", "PUMP-101", "VIB-DE", "PRESS" }, new[] { "Honeywell", "CT60", "METER", "METER", "PRESS" }, new[] { "Zebra Technologies", "TC52", "MOTOR-101", "VIB-DE", "TEMP" } })
                {
                    // The hierarchy is reopened in each round because the previous round ended on
                    // a point page.
                    OpenRouteHier();
                    SetMake(arrMake[0], arrMake[1]);
                    TestApp.Host.Scan(arrMake[2]);
                    Assert.Contains("label: " + arrMake[3] + "\n", PointShown());
                    TestApp.Host.Scan(arrMake[4]);
                    Assert.Contains("label: " + arrMake[4] + "\n", PointShown());
                }
            }
            finally
            {
                // The first make in the list is set back so later tests scan with it.
                SetMake("Bravitor", "BT-7");
            }
        }

        [Fact]
        public void NfcTagFindsPointByTextOrId()
        {
            OpenRouteHier();
            // A tag with no text is looked up by its ID, written as two uppercase hex digits per
            // byte: the bytes 4, 0x5A, 0x11, 0x7C give "045A117C", which the alert reports as not
            // found.
            TestApp.Host.NfcTag(null, new byte[] { 4, 0x5A, 0x11, 0x7C });
            Assert.Contains("alert: Barcode Search / Barcode \"045A117C\" was not found.", TestApp.Show());
            // Answering dismisses the alert before the next tag arrives.
            TestApp.Screen.Answer("OK");
            // When the tag carries text, the text is searched rather than the ID, and it leads to
            // the AREA point.
            TestApp.Host.NfcTag("TANK-201", new byte[] { 4, 0x5A });
            Assert.Contains("label: AREA\n", PointShown());
        }

        [Fact]
        public void CameraFrameFindsPoint()
        {
            OpenRouteHier();
            // Screen item 1 is tapped and must open the camera scanner page.
            TestApp.Screen.Tap(1);
            Assert.Contains("[CameraScannerPage]", TestApp.Show());
            // ZXing renders "TEMP" as a Code 128 barcode of 400 by 120 pixels with a 10-pixel
            // margin and returns its raw pixel bytes.
            var oPixels = new ZXing.BarcodeWriterPixelData { Format = ZXing.BarcodeFormat.CODE_128, Options = new ZXing.Common.EncodingOptions { Width = 400, Height = 120, Margin = 10 } }.Write("TEMP");
            string strPath = Path.Combine(TestApp.DataFolder, "TEMP.png");
            using (var oBitmap = new SkiaSharp.SKBitmap(oPixels.Width, oPixels.Height, SkiaSharp.SKColorType.Bgra8888, SkiaSharp.SKAlphaType.Premul))
            using (var oStream = File.Create(strPath))
            {
                // The writer's bytes are copied unchanged into the bitmap's buffer, so their count
                // and order must fit the bitmap's 32-bit BGRA layout.
                System.Runtime.InteropServices.Marshal.Copy(oPixels.Pixels, 0, oBitmap.GetPixels(), oPixels.Pixels.Length);
                oBitmap.Encode(oStream, SkiaSharp.SKEncodedImageFormat.Png, 100);
            }
            // The using blocks have already closed the PNG file, so CameraFrame reads it whole; it
            // must report the frame as taken before the point page is checked.
            Assert.True(TestApp.Host.CameraFrame(strPath));
            Assert.Contains("label: TEMP\n", PointShown());
        }

        [Fact]
        public void UnknownCodeAlertsAndCodeOfAnotherRouteOffersIt()
        {
            OpenRouteHier();
            TestApp.Host.Scan("NO-SUCH");
            Assert.Contains("alert: Barcode Search / Barcode \"NO-SUCH\" was not found.", TestApp.Show());
            TestApp.Screen.Answer("OK");
            // The demo route folder is kept so the finally block can restore it after the scan
            // switches routes.
            string strDemo = AppReg.RouteFolder;

            var oDataAccess = new TeltaNor.Utility.FileAccess.DataAccess();
            // The second route goes in a folder named by DataAccess.GenerateRouteFolderName, and
            // its database is a copy of the demo one.
            string strFolder = oDataAccess.GenerateRouteFolderName();
            Directory.CreateDirectory(strFolder);
            try
            {
                File.Copy(Path.Combine(strDemo, Constant.ImtDbFilename), Path.Combine(strFolder, Constant.ImtDbFilename));
                // Pooling=False makes disposal close the file, so neither the app nor the deletion
                // in finally meets a handle left open.
                using (var oConnection = new SqliteConnection("Data Source=" + Path.Combine(strFolder, Constant.ImtDbFilename) + ";Pooling=False"))
                {
                    oConnection.Open();
                    var oCommand = oConnection.CreateCommand();
                    // After the rename, TANK-202 exists only in the copy, and the new Context
                    // route name tells the two routes apart in the picker that the scan offers.
                    oCommand.CommandText = "UPDATE Route SET szBarcode = 'TANK-202' WHERE szBarcode = 'TANK-201'; UPDATE Context SET szRoute = 'Second route'";
                    oCommand.ExecuteNonQuery();
                }
                // A code found only in another route, scanned while the demo route is open, offers
                // that route instead of the not-found alert.
                TestApp.Host.Scan("TANK-202");
                Assert.Contains("label: Second route", TestApp.Show());
                TestApp.Screen.Tap(TestApp.Screen.Find("PickerPageViewSelection \"Second route\""));
                TestApp.Screen.Tap(TestApp.Screen.Find("ic_done_black"));
                Assert.Contains("label: AREA\n", PointShown());
                // Picking the offered route also makes it the app's current route folder.
                Assert.Equal(strFolder, AppReg.RouteFolder);
            }
            finally
            {
                // Pages are closed before the folder is restored and deleted, so nothing of the
                // second route stays open.
                TestApp.CloseOpened();
                App.SetAppRouteFolder(strDemo);
                if (Directory.Exists(strFolder)) Directory.Delete(strFolder, true);
            }
        }

        [Fact]
        public void LookupTakesPointsUnderTheScannedObjectPlacedByTheSettings()
        {
            TestApp.CloseOpened();
            // The route is copied into its own ScanRules folder, so the change below leaves the
            // demo route unchanged.
            string strFolder = Path.Combine(TestApp.DataFolder, "ScanRules"), strDb = Path.Combine(strFolder, Constant.ImtDbFilename);
            Directory.CreateDirectory(strFolder);
            File.Copy(Path.Combine(TestApp.DemoRoute(), Constant.ImtDbFilename), strDb, true);
            using (var oConnection = new SqliteConnection("Data Source=" + strDb + ";Pooling=False"))
            {
                oConnection.Open();
                var oCommand = oConnection.CreateCommand();
                // Marking VIB-DE as completed lets the settings below show whether a completed
                // point is passed over.
                oCommand.CommandText = "UPDATE Route SET nCollectionState = $n WHERE szID = 'VIB-DE'";
                oCommand.Parameters.AddWithValue("$n", Utility.ObjDefUtility.CollectionStateCompleted);
                oCommand.ExecuteNonQuery();
            }
            // These are the two points under MOTOR-101, in the order the lookup returns them.
            System.Guid gVib = new System.Guid("DE000001-0000-4000-8000-000000000005"), gTemp = new System.Guid("DE000001-0000-4000-8000-000000000006");
            using (var oDB = App.OpenRouteDB(strFolder))
            {
                try
                {
                    // With the default settings, an object barcode yields the points under it, and
                    // the first of them is chosen even though it is completed.
                    var oSearch = Model.RouteHierModel.GetPointsForBarcode(oDB, "MOTOR-101");
                    Assert.Equal(new[] { gVib, gTemp }, oSearch.Points);
                    Assert.Equal(gVib, oSearch.FirstAcceptablePoint);
                    AppReg.PositionAfterScan = Constant.PositionAfterScan.FirstPointNotDone;
                    // FirstPointNotDone skips the completed VIB-DE and takes TEMP; a point barcode
                    // picks its own point, so scanning VIB-DE still gives it although it is
                    // completed.
                    Assert.Equal(gTemp, Model.RouteHierModel.GetPointsForBarcode(oDB, "MOTOR-101").FirstAcceptablePoint);
                    Assert.Equal(gTemp, Model.RouteHierModel.GetPointsForBarcode(oDB, "TEMP").FirstAcceptablePoint);
                    Assert.Equal(gVib, Model.RouteHierModel.GetPointsForBarcode(oDB, "VIB-DE").FirstAcceptablePoint);
                    AppReg.NavigationAfterScan = Constant.NavigationAfterScan.AllPoints;
                    // With AllPoints the result holds 14 points rather than the two under the
                    // object, while the first acceptable point is still TEMP.
                    oSearch = Model.RouteHierModel.GetPointsForBarcode(oDB, "MOTOR-101");
                    Assert.Equal(14, oSearch.Points.Count);
                    Assert.Equal(gTemp, oSearch.FirstAcceptablePoint);
                    Assert.False(Model.RouteHierModel.GetPointsForBarcode(oDB, "NO-SUCH").IsValid);
                    // An empty barcode gets null from the view model rather than an invalid
                    // search.
                    Assert.Null(ViewModel.BarcodeSearchViewModel.GetPointsForBarcode("", oDB));
                }
                finally
                {
                    // Settings are restored before the database closes, even when an assertion
                    // fails.
                    AppReg.PositionAfterScan = Default.PositionAfterScan;
                    AppReg.NavigationAfterScan = Default.NavigationAfterScan;
                    oDB.SafeClose();
                }
            }
        }

        [Fact]
        public void ScansOfASourceSwitchedOffAreIgnored()
        {
            OpenRouteHier();
            try
            {
                // The laser scan is sent while the scan button is off, then the NFC tag once NFC
                // is off as well; neither may leave the hierarchy page.
                AppReg.EnableDeviceScanButton = false;
                TestApp.Host.Scan("PUMP-101");
                AppReg.EnableNfcRfid = false;
                TestApp.Host.NfcTag("PUMP-101", new byte[] { 1 });
                Assert.Contains("[RouteHierPage]", TestApp.Show());
            }
            finally
            {
                AppReg.EnableDeviceScanButton = AppReg.EnableNfcRfid = true;
            }
        }

        [Fact]
        public void ScannedUserIsChosenOnSignIn()
        {
            TestApp.CloseOpened();
            // The stored users are read first so the finally block can put them back.
            string strUsers = TestApp.Await(SecureAppStgs.GetMobileUsersEx());
            try
            {
                AppReg.SigninMethod = Constant.SigninMethod.ScanOrSelection;
                // Both users are selected; only the second has an alias, B7.
                TestApp.Await(SecureAppStgs.SetMobileUsersEx(Newtonsoft.Json.JsonConvert.SerializeObject(new[] { new Model.MobileUserEx { PK = System.Guid.NewGuid(), UserName = "FIELD\\ann", IsSelected = true }, new Model.MobileUserEx { PK = System.Guid.NewGuid(), UserName = "FIELD\\bob", Alias = "B7", IsSelected = true } })));
                TestApp.Open(new SigninPage());
                // "b7" matches the alias B7 despite its case and selects that user, shown as the
                // name after the domain followed by the alias.
                TestApp.Host.Scan("b7");
                Assert.Contains("picker:  = bob (B7) {ann | bob (B7)}", TestApp.Show());
                // A code that matches no user brings up the sign-in alert instead of changing the
                // picker.
                TestApp.Host.Scan("carl");
                Assert.Contains("alert: Sign In / No mobile user has this barcode.", TestApp.Show());
            }
            finally
            {
                TestApp.CloseOpened();
                AppReg.SigninMethod = Default.SigninMethod;
                TestApp.Await(SecureAppStgs.SetMobileUsersEx(strUsers));
            }
        }
    }
}

/*
 * Drives a reading point of the demo route through its media features and checks what reaches the
 * route database. The features covered are a camera photo passed through the image editor, a
 * thermal image from the gallery or a simulated Wi-Fi card, an external document name, and a point
 * document opened through a cached copy. OpenPoint resets navigation, builds the demo route and
 * taps through to a point. It returns the route folder, which each test opens with DBConnection to
 * read RecReadingFile or RecPointFileData rows. Image writes small SkiaSharp bitmaps that the host
 * hands to the app as camera or gallery results.
 */
using System.IO;
using System.Linq;
using Syncfusion.SfImageEditor.XForms;
using TeltaNor.Model;
using TeltaNor.Service;
using TeltaNor.Utility;
using TeltaNor.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>Reading photos, the image editor, thermal images from the Wi-Fi card and documents.</summary>
    public class MediaTests
    {
        /// <summary>
        /// This folder lies under the test data folder, which app start clears, so images are
        /// written only after Settle.
        /// </summary>
        private static readonly string s_strImages = Path.Combine(TestApp.DataFolder, "images");

        [Fact]
        public void PhotoIsTakenEditedAndStoredAsReadingFile()
        {
            var oScreen = TestApp.Screen;
            string strFolder = OpenPoint("TEMP Motor");
            oScreen.Tap(3);                 // the Image tab
            TestApp.Show();
            var oVm = (PointPageViewModel)oScreen.CurrentPage.BindingContext;
            Icon(0);                        // camera, nothing handed in: cancelled
            Assert.Null(oVm.ReadingImage);
            string strPhoto = Image("photo.png", SkiaSharp.SKEncodedImageFormat.Png);
            // The next camera or gallery request returns this file.
            TestApp.Host.Photo(strPhoto);
            Icon(0);
            var oFrame = ((ContentPage)oScreen.CurrentPage).FindByName<Frame>("ReadingImageFrame");
            // The image loads and the frame swaps in the editor asynchronously, so both are
            // awaited, for up to 5000 ms.
            MainLoop.RunUntil(() => oVm.ReadingImage != null && oFrame.Content is SfImageEditor, 5000);
            Assert.Equal("photo.png", oVm.ReadingImageName);
            Assert.IsType<SfImageEditor>(oFrame.Content);

            Icon(2);                        // edit: draw with the editor's pen, save
            Assert.Contains("image editor:", TestApp.Show());
            Assert.IsType<ImageEditorPage>(oScreen.CurrentPage);
            // Pen and then save leaves the editor and returns to the reading image page.
            oScreen.Tap(oScreen.Find("editor toolbar: pen"));
            oScreen.Tap(oScreen.Find("editor toolbar: save"));
            TestApp.Show();
            Assert.IsType<PointReadingImagePage>(oScreen.CurrentPage);
            oScreen.Tap(oScreen.Find("ic_done_white"));
            TestApp.Show();
            // The reading is stored on leaving the point, so the database is read after the done
            // tap. Single requires exactly one regular image row, and it must hold the photo
            // file's bytes.
            using (var oDb = new DBConnection(strFolder))
            {
                var oFile = new RecReadingFile(oDb).GetItems("WHERE nType = $0", ObjDefUtility.ExtFileType_RegularImage).Single();
                Assert.Equal("photo.png", oFile.szFileName);
                Assert.Equal(File.ReadAllBytes(strPhoto), oFile.byData);
            }
        }

        [Fact]
        public void ThermalImageIsPickedFromTheGalleryOrTheWifiCard()
        {
            // The second file sits in the same card folder but must not appear in the thumbnails,
            // so the listing filters by file name.
            string strCardImage = Image("card/DCIM/100__TSB/FLIR0001.jpg", SkiaSharp.SKEncodedImageFormat.Jpeg);
            Image("card/DCIM/100__TSB/OTHER0002.jpg", SkiaSharp.SKEncodedImageFormat.Jpeg);
            // The card serves this folder over a local URL and is disposed of at the end of the
            // test.
            using (var oCard = new FlashAir.Card(Path.Combine(s_strImages, "card")))
            {
                var oScreen = TestApp.Screen;
                string strFolder = OpenPoint("TEMP Motor");
                oScreen.Tap(oScreen.Find("toolbar: Thermo Image"));
                TestApp.Show();
                var oVm = (ThermImageVm)oScreen.CurrentPage.BindingContext;
                // The thermal image source is an app setting, switched between gallery and card
                // within this one test.
                AppReg.ThermImageLocation = Constant.ThermImageLocation.Gallery;
                TestApp.Host.Photo(Image("gallery.jpg", SkiaSharp.SKEncodedImageFormat.Jpeg));
                oScreen.Tap(oScreen.Find("ic_outline_add_white"));
                MainLoop.RunUntil(() => oVm.Filename != null, 5000);
                Assert.Equal("gallery.jpg", oVm.Filename);
                Assert.Equal(File.ReadAllBytes(Path.Combine(s_strImages, "gallery.jpg")), oVm.Bytes);

                AppReg.ThermImageLocation = Constant.ThermImageLocation.WifiCard;
                // Nothing listens on this port, so the connection fails and raises the alert.
                AppReg.WifiCameraUrl = "http://127.0.0.1:1/";       // no card there
                oScreen.Tap(oScreen.Find("ic_outline_add_white"));
                Assert.Contains("alert:  / The connection to the thermal camera failed.", TestApp.Show());
                oScreen.Answer("OK");
                AppReg.WifiCameraUrl = oCard.Url;
                TestApp.Show();
                oScreen.Tap(oScreen.Find("ic_outline_add_white"));
                string strScreen = TestApp.Show();
                Assert.Contains("[ThermThumbsPage]", strScreen);
                Assert.DoesNotContain("OTHER0002", strScreen);
                oScreen.Tap(oScreen.Find("row: FLIR0001.jpg"));
                TestApp.Show();
                Assert.Equal("FLIR0001.jpg", oVm.Filename);
                oScreen.Tap(oScreen.Find("ic_done_black"));
                TestApp.Show();
                oScreen.Tap(oScreen.Find("ic_done_white"));
                TestApp.Show();
                using (var oDb = new DBConnection(strFolder))
                {
                    // Single shows the earlier gallery pick was replaced, leaving one thermal row
                    // that holds the card file's bytes.
                    var oFile = new RecReadingFile(oDb).GetItems("WHERE nType = $0", ObjDefUtility.ExtFileType_ThermoImage_Flir).Single();
                    Assert.Equal("FLIR0001.jpg", oFile.szFileName);
                    Assert.Equal(File.ReadAllBytes(strCardImage), oFile.byData);
                }
            }
        }

        [Fact]
        public void ExternalDocumentNameIsStoredWithoutData()
        {
            var oScreen = TestApp.Screen;
            string strFolder = OpenPoint("COND General");
            oScreen.Tap(oScreen.Find("toolbar: External Document"));
            TestApp.Show();
            oScreen.Type(oScreen.Items.FindLastIndex(o => o.Text.Contains("entry:")) + 1, "17");      // the number; prefix, digits, extension from the settings
            Assert.Contains("entry: IR000017.IS2", TestApp.Show());
            oScreen.Tap(oScreen.Find("ic_done_black"));
            TestApp.Show();
            oScreen.Tap(oScreen.Find("ic_done_white"));
            TestApp.Show();
            // The typed number is remembered as the most recently used document number.
            Assert.Equal(17, AppReg.ExtDocMruNo);
            using (var oDb = new DBConnection(strFolder))
            {
                var oFile = new RecReadingFile(oDb).GetItems("WHERE nType = $0", ObjDefUtility.ExtFileType_ThermoImage_Fluke).Single();
                Assert.Equal("IR000017.IS2", oFile.szFileName);
                // Only the name is stored; a null or empty data field both pass this check.
                Assert.Empty(oFile.byData ?? new byte[0]);
            }
        }

        [Fact]
        public void PointDocumentIsWrittenToTheCacheAndLaunched()
        {
            var oScreen = TestApp.Screen;
            string strFolder = OpenPoint("PRESS Discharge");        // its instruction shows, with the point's document
            // The instruction page for this point lists the document label once it has loaded.
            MainLoop.RunUntil(() => TestApp.Show().Contains("label: PI-101.txt"), 5000);
            int iEvents = TestApp.Host.Events.Count;
            oScreen.Tap(oScreen.Find("label: PI-101.txt"));
            MainLoop.RunUntil(() => TestApp.Host.Events.Count > iEvents, 5000);
            string strOpen = TestApp.Host.Events.Last();
            Assert.StartsWith("open: android.intent.action.VIEW content://", strOpen);
            // The opened content URI carries the cached file's path, and the text from the cache
            // folder onwards is that path.
            string strCached = strOpen.Substring(strOpen.IndexOf(TestApp.DataFolder + "/cache/"));
            using (var oDb = new DBConnection(strFolder))
                Assert.Equal(new RecPointFileData(oDb).GetItems("WHERE szFileName = $0", "PI-101.txt").Single().byData, File.ReadAllBytes(strCached));
            ((IButtonController)((ContentPage)oScreen.CurrentPage).FindByName<ImageButton>("buttonClose")).SendPressed();     // the close button acts on its press
            TestApp.Show();
            // Closing the page deletes the cached copy.
            Assert.False(File.Exists(strCached));
        }

        /// <summary>Taps an icon of the Image tab: camera, gallery, edit, clear.</summary>
        static void Icon(int i)
        {
            TestApp.Show();
            // Icons are located from the last canvas view. The camera is two items before it, the
            // gallery one before, edit at its own index, and clear one after.
            TestApp.Screen.Tap(TestApp.Screen.Items.FindLastIndex(o => o.Text.Contains("SKCanvasView")) - 2 + i);
        }

        /// <summary>Opens a point of the demo route from the route list, as the user does.</summary>
        static string OpenPoint(string strPoint)
        {
            TestApp.Host.Settle();
            var oNavigation = TestApp.App.MainPage.Navigation;
            while (oNavigation.NavigationStack.Count > 1) TestApp.Await(oNavigation.PopAsync(false));
            string strFolder = TestApp.DemoRoute();
            TestApp.Open(new RouteListPage());
            var oScreen = TestApp.Screen;
            MainLoop.RunUntil(() => TestApp.Show().Contains("Demo route"), 5000);
            oScreen.Tap(oScreen.Find("Label \"Demo route\""));
            MainLoop.RunUntil(() => TestApp.Show().Contains(strPoint), 5000);
            oScreen.Tap(oScreen.Find("Label \"" + strPoint));
            // The External Document toolbar item appears once the point page is ready.
            MainLoop.RunUntil(() => TestApp.Show().Contains("toolbar: External Document"), 5000);
            return strFolder;
        }

        /// <summary>A small image made with SkiaSharp, in the tests' images folder.</summary>
        static string Image(string strName, SkiaSharp.SKEncodedImageFormat eFormat)
        {
            TestApp.Host.Settle();          // the app's start clears the data folder first
            string strPath = Path.Combine(s_strImages, strName);
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            // An 8 by 6 bitmap in one colour keeps each test file small.
            using (var oBitmap = new SkiaSharp.SKBitmap(8, 6))
            {
                oBitmap.Erase(SkiaSharp.SKColors.OrangeRed);
                using (var oStream = File.Create(strPath)) oBitmap.Encode(oStream, eFormat, 90);
            }
            return strPath;
        }
    }
}

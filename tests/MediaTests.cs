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
        [Fact]
        public void PhotoIsTakenEditedAndStoredAsReadingFile()
        {
            var oScreen = TestApp.Screen;
            string strFolder = OpenPoint("TEMP Motor");
            oScreen.Tap(3);
            TestApp.Show();
            var oVm = (PointPageViewModel)oScreen.CurrentPage.BindingContext;
            Icon(0);                        // camera, nothing handed in: cancelled
            TestApp.Show();
            Assert.Null(oVm.ReadingImage);
            TestApp.Host.Photo(Image("/tmp/m11/photo.png", SkiaSharp.SKEncodedImageFormat.Png));
            Icon(0);
            MainLoop.RunUntil(() => oVm.ReadingImage != null, 5000);
            File.WriteAllText("/tmp/m11/p1.txt", TestApp.Show());
            Assert.Equal("photo.png", oVm.ReadingImageName);
            Assert.IsType<SfImageEditor>(((ContentPage)oScreen.CurrentPage).FindByName<Frame>("ReadingImageFrame").Content);

            Icon(2);                        // edit
            TestApp.Show();
            var oEditorPage = Assert.IsType<ImageEditorPage>(oScreen.CurrentPage);
            var oEditor = (SfImageEditor)oEditorPage.Content;
            oEditor.AddShape(ShapeType.Default, null);
            oEditor.Save();
            Assert.IsType<PointReadingImagePage>(TestApp.Screen.CurrentPage);
            TestApp.Show();
            oScreen.Tap(oScreen.Find("ic_done_white"));
            File.WriteAllText("/tmp/m11/p2.txt", TestApp.Show());
            using (var oDb = new DBConnection(strFolder))
            {
                var oFile = new RecReadingFile(oDb).GetItems("WHERE nType = $0", ObjDefUtility.ExtFileType_RegularImage).Single();
                Assert.Equal("photo.png", oFile.szFileName);
                Assert.Equal(File.ReadAllBytes("/tmp/m11/photo.png"), oFile.byData);
            }
        }

        [Fact]
        public void ThermalImageIsPickedFromTheWifiCard()
        {
            Image("/tmp/m11/card/DCIM/100__TSB/FLIR0001.jpg", SkiaSharp.SKEncodedImageFormat.Jpeg);
            using (var oCard = new FlashAir.Card("/tmp/m11/card"))
            {
                TestApp.Host.Settle();
                AppReg.WifiCameraUrl = oCard.Url;
                var oScreen = TestApp.Screen;
                string strFolder = OpenPoint("TEMP Motor");
                oScreen.Tap(oScreen.Find("toolbar: Thermo Image"));
                TestApp.Show();
                var oVm = (ThermImageVm)oScreen.CurrentPage.BindingContext;
                AppReg.ThermImageLocation = Constant.ThermImageLocation.Gallery;
                TestApp.Host.Photo(Image("/tmp/m11/gallery.jpg", SkiaSharp.SKEncodedImageFormat.Jpeg));
                oScreen.Tap(oScreen.Find("ic_outline_add_white"));
                MainLoop.RunUntil(() => oVm.Filename != null, 5000);
                File.WriteAllText("/tmp/m11/t1.txt", TestApp.Show());
                Assert.Equal("gallery.jpg", oVm.Filename);
                Assert.Equal(File.ReadAllBytes("/tmp/m11/gallery.jpg"), oVm.Bytes);

                AppReg.ThermImageLocation = Constant.ThermImageLocation.WifiCard;
                TestApp.Show();
                oScreen.Tap(oScreen.Find("ic_outline_add_white"));
                File.WriteAllText("/tmp/m11/t2.txt", TestApp.Show());
                oScreen.Tap(oScreen.Find("row: FLIR0001.jpg"));
                File.WriteAllText("/tmp/m11/t3.txt", TestApp.Show());
                oScreen.Tap(oScreen.Find("ic_done_black"));
                File.WriteAllText("/tmp/m11/t4.txt", TestApp.Show());
                oScreen.Tap(oScreen.Find("ic_done_white"));
                File.WriteAllText("/tmp/m11/t5.txt", TestApp.Show());
                using (var oDb = new DBConnection(strFolder))
                {
                    var oFile = new RecReadingFile(oDb).GetItems("WHERE nType = $0", ObjDefUtility.ExtFileType_ThermoImage_Flir).Single();
                    Assert.Equal("FLIR0001.jpg", oFile.szFileName);
                    Assert.Equal(File.ReadAllBytes("/tmp/m11/card/DCIM/100__TSB/FLIR0001.jpg"), oFile.byData);
                }
            }
        }

        /// <summary>Taps an icon of the Image tab: camera, gallery, edit, clear.</summary>
        static void Icon(int i)
        {
            TestApp.Show();
            TestApp.Screen.Tap(TestApp.Screen.Items.FindLastIndex(o => o.Text.Contains("SKCanvasView")) - 2 + i);
        }

        /// <summary>Opens a point of the demo route from the route list, as the user does.</summary>
        static string OpenPoint(string strPoint)
        {
            TestApp.Host.Settle();
            string strFolder = TestApp.DemoRoute();
            TestApp.Open(new RouteListPage());
            var oScreen = TestApp.Screen;
            MainLoop.RunUntil(() => TestApp.Show().Contains("Demo route"), 5000);
            oScreen.Tap(oScreen.Find("Label \"Demo route\""));
            MainLoop.RunUntil(() => TestApp.Show().Contains(strPoint), 5000);
            oScreen.Tap(oScreen.Find("Label \"" + strPoint));
            MainLoop.RunUntil(() => TestApp.Show().Contains("[PointDataPage]"), 5000);
            return strFolder;
        }

        static string Image(string strPath, SkiaSharp.SKEncodedImageFormat eFormat)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            using (var oBitmap = new SkiaSharp.SKBitmap(8, 6))
            {
                oBitmap.Erase(SkiaSharp.SKColors.OrangeRed);
                using (var oStream = File.Create(strPath)) oBitmap.Encode(oStream, eFormat, 90);
            }
            return strPath;
        }
    }
}

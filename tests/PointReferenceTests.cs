/*
 * Opens a demo point with instructions and images turned on and follows the pages in the order
 * they appear. First comes the instruction with its document label, then the point image, whose
 * byte count must match the stored file, then the point data page. The test then loads alert and
 * instruction view models by point id and pushes one alert popup directly. Finally it checks that
 * points loaded as the other kind report no instruction or alert.
 */
using System;
using System.IO;
using System.Threading;
using Rg.Plugins.Popup.Services;
using Syncfusion.SfImageEditor.XForms;
using TeltaNor.ViewModel;
using Xamarin.Forms;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>A point's instructions, image and alert, shown from the route's data.</summary>
    public class PointReferenceTests
    {
        [Fact]
        public void OpeningAPointShowsItsInstructionThenItsImageAndTheAlertItsNote()
        {
            TestApp.DemoRoute();
            AppReg.DisplayInstructions = true;
            AppReg.DisplayImage = true;
            DemoDb.OpenHier();
            var oScreen = TestApp.Screen;
            oScreen.Tap("Label \"PRESS");
            string strScreen = DemoDb.WaitFor("[PointInstructionPage]");
            Assert.Contains("label: Read the discharge gauge PI-101 with the pump running.", strScreen);
            Assert.Contains("label: PI-101.txt", strScreen);
            oScreen.Tap("ic_done_black");
            DemoDb.WaitFor("[PointImagePage]");
            var oEditor = ((ContentPage)oScreen.CurrentPage).FindByName<SfImageEditor>("PointImageCtrl");
            var oImage = new MemoryStream();
            // The editor's source stream is copied out so its length can be compared with the
            // stored byData length, which Scalar returns as text.
            TestApp.Await(((StreamImageSource)oEditor.Source).Stream(CancellationToken.None)).CopyTo(oImage);
            Assert.Equal(DemoDb.Scalar("SELECT length(byData) FROM PointFileData WHERE szFileName='PI-101.png'"), oImage.Length.ToString());
            oScreen.Tap("ic_done_black");
            Assert.Contains("label: PRESS", DemoDb.WaitFor("[PointDataPage]"));

            // The alert, as the point page shows it on leaving a point in alarm.
            var oAlert = new PointAlertViewModel(new Guid("DE000001-0000-4000-8000-000000000007"));
            TestApp.Await(oAlert.LoadAsync());
            TestApp.Await(PopupNavigation.Instance.PushAsync(new PointAlertPage(oAlert, PointPageViewModel.EnumToolbarItemPriority.Close, null)));
            Assert.Contains("label: Discharge pressure out of range: check the discharge valve", TestApp.Show());

            // Instructions and alerts are told apart by their type.
            var oTempInstruction = new PointInstructionViewModel(new Guid("DE000001-0000-4000-8000-000000000006"));
            var oVibAlert = new PointAlertViewModel(new Guid("DE000001-0000-4000-8000-000000000005"));
            TestApp.Await(oTempInstruction.LoadAsync());
            TestApp.Await(oVibAlert.LoadAsync());
            Assert.False(oTempInstruction.HasInstruction);
            Assert.False(oVibAlert.HasAlert);
            // Pages and popups left open are closed so later tests start from a known screen.
            TestApp.CloseOpened();
        }
    }
}

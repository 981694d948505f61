using System;
using System.IO;
using System.Linq;
using TeltaNor.Model;
using TeltaNor.Utility.FileAccess;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>The program's start: the host launches MainActivity, the app reaches sign-in and the licence check.</summary>
    public class StartTests
    {
        [Fact]
        public void StartReachesProductKeyPromptAndRefusesAWrongKey()
        {
            var oScreen = TestApp.Host.Screen;
            MainLoop.RunUntil(() => oScreen.CurrentPage is ProductKeyPage);
            string strScreen = TestApp.Show();
            Assert.Contains("[ProductKeyPage]", strScreen);
            // The sign-in page is underneath: the app's detail page is where the start began.
            Assert.IsType<SigninPage>(((NavigationPage)TestApp.App.GetAppMainPage().Detail).RootPage);

            int iKeyEntry = oScreen.Find("label: Product Key") + 1;
            oScreen.Type(iKeyEntry, "ABCDE12345");
            oScreen.Tap(oScreen.Find("ic_done_black"));
            Assert.True(MainLoop.RunUntil(() => oScreen.Dialog != null));
            Assert.Contains("alert: Invalid Product Key", TestApp.Show());
            oScreen.Answer("OK");

            Assert.Contains("[ProductKeyPage]", TestApp.Show());
            Assert.False(License.IsActive());
        }

        [Fact]
        public void RegisteredServicesAnswerThroughTheAppsWrappers()
        {
            var oHost = TestApp.Host;
            // Device id from Android's settings, through IDeviceInfo.
            Assert.Equal(oHost.Profile.AndroidId, DependencyService.Get<IDeviceInfo>().GetUniqueIdentifier());
            // Settings through IStorageSettings kept in the app's preferences.
            AppSettings.Set("TestKey", 42);
            Assert.Equal(42, AppSettings.Get("TestKey", 0));
            // Folders and files through IDataAccess and IFileIO, under the app's own home.
            var oDataAccess = new DataAccess();
            string strFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "probe");
            Assert.True(oDataAccess.CreateFolder(strFolder));
            new FileIO().ByteArrayToFile(new byte[] { 1, 2, 3 }, Path.Combine(strFolder, "a.bin"));
            Assert.Equal(new byte[] { 1, 2, 3 }, new FileIO().FileToByteArray(Path.Combine(strFolder, "a.bin")));
            Assert.Single(oDataAccess.GetFileList(strFolder));
            Assert.True(oDataAccess.DeleteFolder(strFolder, true));
            // The log through ILogger.
            App.Logger.Log("probe line", false);
            oHost.Settle();
            Assert.Contains("probe line", TestApp.Await(new TeltaNor.Logger.LoggerHelper().ReadLog()));
            // Package label through IAppManager.
            Assert.Equal(global::Android.HostProfile.ApplicationLabel, DependencyService.Get<IAppManager>().GetPackageName());
        }
    }
}

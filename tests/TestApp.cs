using System;
using System.IO;
using AndroidHost;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace TeltaNor.Tests
{
    /// <summary>The app started once by the Android host stand-in, in a data folder of the tests' own.</summary>
    public static class TestApp
    {
        private static Host s_oHost;

        public static string DataFolder { get; } = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal));

        public static Host Host
        {
            get
            {
                if (s_oHost == null)
                {
                    if (Directory.Exists(DataFolder)) Directory.Delete(DataFolder, true);
                    Directory.CreateDirectory(Path.Combine(DataFolder, "files"));
                    s_oHost = new Host(DeviceProfile.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.json")), DataFolder);
                    MainLoop.Attach();
                    s_oHost.Start();
                }
                MainLoop.Attach();
                return s_oHost;
            }
        }

        public static App App => (App)Application.Current;
        public static Screen Screen => Host.Screen;

        /// <summary>Waits for the app's task while the main thread goes on running the app.</summary>
        public static T Await<T>(System.Threading.Tasks.Task<T> oTask)
        {
            Assert(MainLoop.RunUntil(() => oTask.IsCompleted, 30000), "the app's task did not finish");
            return oTask.GetAwaiter().GetResult();
        }

        public static void Await(System.Threading.Tasks.Task oTask)
        {
            Assert(MainLoop.RunUntil(() => oTask.IsCompleted, 30000), "the app's task did not finish");
            oTask.GetAwaiter().GetResult();
        }

        private static void Assert(bool bCondition, string strMessage)
        {
            if (!bCondition) throw new TimeoutException(strMessage);
        }

        /// <summary>
        /// Shows a page as the app's detail page, as the menu does, behind the licence check: the
        /// start's product key prompt is taken off the screen (the check stays waiting on it) and
        /// what earlier tests left open is closed.
        /// </summary>
        public static T Open<T>(T oPage) where T : Page
        {
            CloseOpened();
            App.GetAppMainPage().Detail = new NavigationPage(oPage);
            Host.Settle();
            return oPage;
        }

        /// <summary>Closes modal pages, popups, dialogs and the pages pushed over the app's root page.</summary>
        public static void CloseOpened()
        {
            var oNavigation = Host.Screen.CurrentPage.Navigation;
            while (App.MainPage.Navigation.ModalStack.Count > 0)
                Await(App.MainPage.Navigation.PopModalAsync(false));
            while (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count > 0)
                Await(Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync());
            while (Screen.Dialog != null) Screen.Answer(null);
            Await(App.GetAppMainNavPage().PopToRootAsync(false));
            Host.Settle();
        }

        /// <summary>A fresh demo route, made as the startup checks make it when there is no route, and selected: routes earlier tests left are deleted.</summary>
        public static string DemoRoute()
        {
            Host.Settle();
            var oDataAccess = new TeltaNor.Utility.FileAccess.DataAccess();
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            foreach (string strFolder in oDataAccess.GetRouteFolderList(oDataAccess.AppDataPath))
                oDataAccess.DeleteFolder(strFolder, true);
            AppReg.IsDemoRouteNeeded = true;
            TeltaNor.Model.DbDemo.CreateRouteIfAppropriate();
            string strRoute = oDataAccess.GetRouteFolderList(oDataAccess.AppDataPath)[0];
            TeltaNor.App.SetAppRouteFolder(strRoute);
            return strRoute;
        }

        /// <summary>Shows the screen after the app has settled.</summary>
        public static string Show()
        {
            Host.Settle();
            return Screen.Render();
        }
    }
}

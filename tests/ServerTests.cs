/*
 * Runs the app against a real data server process to check signing in to the web service, syncing
 * mobile users, reading route criteria, and downloading and uploading routes. DataServer starts
 * the server stub as a child dotnet process on a port it chooses itself, with a temporary data
 * folder, and xUnit shares one instance across all ServerTests tests through IClassFixture and
 * disposes it after them. Each test points the app at the server with SignedIn, drives pages
 * through TestApp.Screen and waits with Until, which polls the app's main loop. Routes lists the
 * route folders on disk, so a test finds the folder a download made by comparing the lists before
 * and after.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using TeltaNor.Model;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>The replacement data server (stubs/BRALEFENDataService), started on a free loopback port with a data folder of its own.</summary>
    public sealed class DataServer : IDisposable
    {
        private readonly Process m_oProcess;
        public string Url { get; }
        /// <summary>
        /// Each instance gets a folder of its own under the temp path, named with a GUID, which
        /// Dispose deletes.
        /// </summary>
        public string Data { get; } = Path.Combine(Path.GetTempPath(), "TeltaNorServer" + Guid.NewGuid().ToString("N"));

        public DataServer()
        {
            // The loop walks up from the test's base folder until an ancestor holds the stub's bin
            // folder; if none does, GetDirectoryName returns null at the root and Path.Combine
            // throws.
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(strDir, "stubs", "BRALEFENDataService", "bin"))) strDir = Path.GetDirectoryName(strDir);
            // Of all builds of the stub DLL under bin, the one written last is run.
            string strDll = Directory.GetFiles(Path.Combine(strDir, "stubs", "BRALEFENDataService", "bin"), "BRALEFENDataService.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
            // Port 0 lets the server choose a free port; standard output is redirected so its
            // first line can be read.
            m_oProcess = Process.Start(new ProcessStartInfo("dotnet", $"\"{strDll}\" --port 0 --data \"{Data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // The first line the server writes is taken as its URL, and the constructor blocks
            // until that line arrives.
            Url = m_oProcess.StandardOutput.ReadLine();
            // The rest of the output is read in the background so the pipe keeps draining while
            // the server runs; the task is not awaited.
            m_oProcess.StandardOutput.ReadToEndAsync();
        }

        public void Dispose()
        {
            m_oProcess.Kill();
            // Waiting for the exit before deleting the folder ensures the killed process no longer
            // holds its files.
            m_oProcess.WaitForExit();
            Directory.Delete(Data, true);
        }
    }

    /// <summary>The jobs done with the data server: web service sign-in, mobile users, route criteria, download and upload.</summary>
    public class ServerTests : IClassFixture<DataServer>
    {
        private readonly DataServer m_oServer;
        private static AndroidHost.Screen Screen => TestApp.Screen;
        private static string[] Routes()
        {
            // Route folders live under InspectMTData in the Personal folder; a missing folder
            // counts as no routes.
            string strFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "InspectMTData");
            return Directory.Exists(strFolder) ? Directory.GetDirectories(strFolder) : new string[0];
        }

        public ServerTests(DataServer oServer)
        {
            m_oServer = oServer;
            // Reads TestApp.Host only so that its getter runs before any test body.
            _ = TestApp.Host;
        }

        /// <summary>The web service as the sign-in page leaves it.</summary>
        private void SignedIn()
        {
            // The URL and credentials are stored directly, as the sign-in page would store them,
            // without going through that page.
            AppReg.WebServiceUrl = m_oServer.Url;
            TestApp.Await(SecureAppStgs.SetWebServiceLogin("inspector"));
            TestApp.Await(SecureAppStgs.SetWebServicePassword("secret"));
        }

        /// <summary>Lets the app run, showing what it navigates to, until the condition holds; then shows the screen.</summary>
        private static string Until(Func<bool> fnDone)
        {
            // Waits at most 30 seconds, settling 50 ms at a time; on timeout it still returns the
            // screen, and the caller's assertions then fail.
            for (var oWatch = Stopwatch.StartNew(); !fnDone() && oWatch.ElapsedMilliseconds < 30000;) TestApp.Host.Settle(50);
            return TestApp.Show();
        }

        private static string OpenRouteDownload()
        {
            // The DEMO database and the All criteria make the list hold every route, YARD among
            // them, which is what the wait checks for.
            AppReg.DatabaseName = "DEMO";
            AppReg.DownloadRoute_RouteGroup = RouteCriteriaModel.PickerOption_RouteGroup_All;
            AppReg.DownloadRoute_Responsibility = RouteCriteriaModel.PickerOption_RouteResponsibility_All;
            TestApp.Open(new RouteListPage());
            TestApp.Show();
            Screen.Tap("toolbar: Download");
            return Until(() => Screen.Popup == null && Screen.Render().Contains("row: YARD"));
        }

        private static string Download(string strRoute)
        {
            // The item just before the route's label is tapped to select the route; null keeps the
            // current selection.
            if (strRoute != null) Screen.Tap(Screen.Find("Label \"" + strRoute + "\"") - 1);
            Screen.Tap("ic_download");
            // The statistics popup's screen is captured before the popup is closed, and that
            // screen is what the caller checks.
            string strScreen = Until(() => Screen.Popup is TransferStatisticsPage);
            Screen.Tap("ic_done_black");
            TestApp.Show();
            return strScreen;
        }

        [Fact]
        public void WebServiceSignInConnectsOrTellsTheUrlIsWrong()
        {
            TestApp.Open(new MainSettingsPage());
            TestApp.Show();
            Screen.Tap("Web Service");
            TestApp.Show();
            // Nothing listens on loopback port 1, so the first attempt must fail.
            Screen.Type(Screen.Find("editor:"), "http://127.0.0.1:1/BRALEFENDataService/BRALEFENDataService.asmx");
            Screen.Type(Screen.Find("Web Service Login") + 2, "inspector");
            Screen.Type(Screen.Find("Web Service Password") + 2, "secret");
            Screen.Type(Screen.Find("Web Service Domain") + 2, "PLANT");
            Screen.Tap("ic_done_black");
            Assert.Contains("alert: Web Service Login / The web service could not be initialized.", Until(() => Screen.Dialog != null));
            Screen.Answer("OK");
            // After the failure the sign-in page stays open with its entries kept, so only the URL
            // needs retyping.
            Assert.Contains("[DomainSigninPage]", TestApp.Show());

            Screen.Type(Screen.Find("editor:"), m_oServer.Url);
            Screen.Tap("ic_done_black");
            // Success returns to the settings page with the URL and credentials stored.
            Assert.Contains("Web Service Tap to change", Until(() => Screen.CurrentPage is MainSettingsPage));
            Assert.Equal(m_oServer.Url, AppReg.WebServiceUrl);
            Assert.Equal("PLANT", TestApp.Await(SecureAppStgs.GetWebServiceDomain()));
            Assert.Equal("secret", TestApp.Await(SecureAppStgs.GetWebServicePassword()));
        }

        [Fact]
        public void MobileUsersAreTakenFromTheServer()
        {
            SignedIn();
            TestApp.Open(new MainSettingsPage());
            TestApp.Show();
            Screen.Tap("Mobile Users");
            TestApp.Show();
            Screen.Tap("Synchronize Users");
            string strScreen = Until(() => Screen.CurrentPage is SyncMobileUserPage);
            Assert.Contains("row: inspector", strScreen);
            Assert.Contains("row: supervisor", strScreen);
            // Select All is tapped twice: on the sync page to take both server users, then on the
            // list page to keep them.
            Screen.Tap("Select All");
            Screen.Tap("ic_done_black");
            Assert.Contains("[MobileUserListPage]", TestApp.Show());
            Screen.Tap("Select All");
            Screen.Tap("ic_done_black");
            Until(() => Screen.CurrentPage is MainSettingsPage);

            // The stored users are read before they are cleared, so this test can still check them
            // while later tests start with none.
            var lstUsers = JsonConvert.DeserializeObject<List<MobileUserJsonBridge>>(TestApp.Await(SecureAppStgs.GetMobileUsersEx()));
            TestApp.Await(SecureAppStgs.SetMobileUsersEx(""));
            Assert.Equal(new[] { "inspector", "supervisor" }, lstUsers.Select(o => o.UserName));
            // The server marks only the supervisor user as a mobile administrator.
            Assert.Equal(new[] { false, true }, lstUsers.Select(o => o.MobileAdmin));
        }

        [Fact]
        public void RouteCriteriaComeFromTheServer()
        {
            SignedIn();
            // With no database name set, the pickers must be filled from the server, which offers
            // DEMO.
            AppReg.DatabaseName = "";
            TestApp.Open(new RouteListPage());
            TestApp.Show();
            Screen.Tap("toolbar: Download");
            string strScreen = Until(() => Screen.Popup == null && Screen.Render().Contains("{All | MECH}"));
            Assert.Contains("picker:  = DEMO {DEMO}", strScreen);
            Assert.Contains("picker:  = All {All | UTILITIES | YARDS}", strScreen);
            Assert.Contains("picker:  = All {All | MECH}", strScreen);
            // Items 4 and 6 of the rendered screen are the group and responsibility pickers.
            Screen.Pick(4, "UTILITIES");
            Screen.Pick(6, "MECH");
            Screen.Tap("ic_done_black");
            // The filter keeps PUMP and TANK and drops YARD.
            strScreen = Until(() => Screen.Popup == null && Screen.Render().Contains("row: TANK"));
            Assert.Contains("row: PUMP | Cooling water pump route", strScreen);
            Assert.Contains("row: TANK | Dosing tank route", strScreen);
            Assert.DoesNotContain("row: YARD", strScreen);
            // The chosen criteria are stored as the database name and the GUIDs of the picked
            // group and responsibility.
            Assert.Equal("DEMO", AppReg.DatabaseName);
            Assert.Equal(new Guid("5E0000A1-0000-4000-8000-000000000001"), AppReg.DownloadRoute_RouteGroup);
            Assert.Equal(new Guid("5E0000A2-0000-4000-8000-000000000001"), AppReg.DownloadRoute_Responsibility);
        }

        [Fact]
        public void RouteDownloadMakesANewRouteThatOpens()
        {
            SignedIn();
            var lstBefore = Routes();
            OpenRouteDownload();
            Assert.Contains("label: Database: DEMO\nPUMP\nDownloaded", Download("PUMP"));
            // Single checks that the download made exactly one new folder, and its name must start
            // with "R$".
            string strFolder = Routes().Except(lstBefore).Single();
            Assert.StartsWith("R$", Path.GetFileName(strFolder));
            Assert.True(File.Exists(Path.Combine(strFolder, Constant.ImtDbFilename)));

            // Going back shows the route list with the new route, which opens into its hierarchy
            // with its folder as the current one.
            TestApp.Host.Back();
            Assert.Contains("row: Cooling water pump route | DEMO", Until(() => Screen.CurrentPage is RouteListPage));
            Screen.Tap("Label \"Cooling water pump route\"");
            Assert.Contains("[RouteHierPage]", TestApp.Show());
            Assert.Equal(strFolder, AppReg.RouteFolder);
            TestApp.CloseOpened();
            // The folder is deleted so later tests see the same route list.
            Directory.Delete(strFolder, true);
        }

        [Fact]
        public void EmptyRouteComesOnlyWhenAsked()
        {
            SignedIn();
            // With empty routes not wanted, YARD downloads as having no points and no folder is
            // made.
            AppReg.DownloadEmptyRoute = false;
            var lstBefore = Routes();
            OpenRouteDownload();
            Assert.Contains("YARD\nNo Points", Download("YARD"));
            Assert.Equal(lstBefore, Routes());

            // Still ticked, now with empty routes asked for.
            Screen.Tap(Screen.Find("Download Empty Routes") + 1);
            // Download(null) keeps YARD selected, and the switch's new value is stored.
            Assert.Contains("YARD\nDownloaded", Download(null));
            Assert.True(AppReg.DownloadEmptyRoute);
            string strFolder = Routes().Except(lstBefore).Single();
            Directory.Delete(strFolder, true);
        }

        [Fact]
        public void RouteUploadShowsTheImportAndStampsTheWorkRequests()
        {
            SignedIn();
            // A work request is added to the demo route's database before the upload, so the
            // server's copy can be checked afterwards.
            string strFolder = TestApp.DemoRoute();
            using (var oCon = new SqliteConnection("Data Source=" + Path.Combine(strFolder, Constant.ImtDbFilename)))
            {
                oCon.Open();
                var oCmd = oCon.CreateCommand();
                oCmd.CommandText = "INSERT INTO WorkReq (gPK, szWorkID, szWorkDesc) VALUES ('5E0000F0-0000-4000-8000-000000000001', 'WR1', 'Leak at the pump seal')";
                oCmd.ExecuteNonQuery();
            }
            TestApp.Open(new RouteListPage());
            TestApp.Show();
            Screen.Tap(Screen.Find("Label \"Demo route\"") - 1);
            Screen.Tap("toolbar: Upload");
            Until(() => Screen.CurrentPage is RouteUploadPage);
            // Upload is taken once the page has connected: tapped again while it does nothing.
            string strScreen = Until(() => { if (Screen.Popup == null) Screen.Tap("ic_upload"); return Screen.Popup is TransferStatisticsPage; });
            Screen.Tap("ic_done_black");
            // These figures are the ones the upload statistics report for the demo route with the
            // added work request.
            Assert.Contains("Demo route\nUploaded", strScreen);
            Assert.Contains("Points Missed: 14", strScreen);
            Assert.Contains("New Work Requests: 3", strScreen);

            using (var oCon = new SqliteConnection("Data Source=" + Path.Combine(strFolder, Constant.ImtDbFilename)))
            {
                oCon.Open();
                var oCmd = oCon.CreateCommand();
                // After the upload, no local work request is left without an upload time.
                oCmd.CommandText = "SELECT count(*) FROM WorkReq WHERE dtUploaded IS NULL";
                Assert.Equal(0L, oCmd.ExecuteScalar());
            }
            // The server keeps its databases under Databases in its data folder, and the added
            // work request must be found there.
            using (var oCon = new SqliteConnection("Data Source=" + Path.Combine(m_oServer.Data, "Databases", "DEMO.db3")))
            {
                oCon.Open();
                var oCmd = oCon.CreateCommand();
                oCmd.CommandText = "SELECT szWorkDesc FROM WorkReq WHERE gPK = '5E0000F0-0000-4000-8000-000000000001'";
                Assert.Equal("Leak at the pump seal", oCmd.ExecuteScalar());
            }
        }
    }
}

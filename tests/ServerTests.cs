using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>The replacement data server, started on a free loopback port in a data folder of its own.</summary>
    public sealed class DataServer : IDisposable
    {
        private readonly Process m_oProcess;
        public string Url { get; }
        public string Data { get; } = Path.Combine(Path.GetTempPath(), "TeltaNorServer" + Guid.NewGuid().ToString("N"));

        public DataServer()
        {
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(strDir, "stubs", "BRALEFENDataService", "bin"))) strDir = Path.GetDirectoryName(strDir);
            string strDll = Directory.GetFiles(Path.Combine(strDir, "stubs", "BRALEFENDataService", "bin"), "BRALEFENDataService.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
            m_oProcess = Process.Start(new ProcessStartInfo("dotnet", $"\"{strDll}\" --port 0 --data \"{Data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            Url = m_oProcess.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            m_oProcess.Kill();
            m_oProcess.WaitForExit();
            Directory.Delete(Data, true);
        }
    }

    public class ServerTests : IClassFixture<DataServer>
    {
        private readonly DataServer m_oServer;
        public ServerTests(DataServer oServer) { m_oServer = oServer; _ = TestApp.Host; }

        private void Setup()
        {
            AppReg.WebServiceUrl = m_oServer.Url;
            TestApp.Await(SecureAppStgs.SetWebServiceLogin("inspector"));
            TestApp.Await(SecureAppStgs.SetWebServicePassword("secret"));
        }

        private static string Until(Func<bool> fnDone)
        {
            for (var oWatch = Stopwatch.StartNew(); !fnDone() && oWatch.ElapsedMilliseconds < 30000;) TestApp.Host.Settle(50);
            return TestApp.Show();
        }

        [Fact]
        public void Explore3()
        {
            Setup(); AppReg.Trace = true;
            TestApp.Open(new RouteListPage());
            var oScreen = TestApp.Screen;
            TestApp.Show();
            oScreen.Tap("Download");
            File.WriteAllText("/tmp/s9/11.txt", Until(() => oScreen.CurrentPage is RouteCriteriaPage && oScreen.Popup == null));
            oScreen.Pick(4, "UTILITIES");
            oScreen.Pick(6, "MECH");
            File.WriteAllText("/tmp/s9/12.txt", Until(() => oScreen.Popup == null));
            oScreen.Tap("ic_done_black");
            File.WriteAllText("/tmp/s9/13.txt", Until(() => oScreen.CurrentPage is RouteDownloadPage && oScreen.Popup == null) + AppReg.DatabaseName + " " + AppReg.DownloadRoute_RouteGroup + " " + AppReg.DownloadRoute_Responsibility);
            File.WriteAllText("/tmp/s9/14.txt", TestApp.Await(new TeltaNor.Logger.LoggerHelper().ReadLog()));
        }

        [Fact]
        public void Explore2()
        {
            Setup(); AppReg.Trace = true;
            TestApp.Open(new MainSettingsPage());
            var oScreen = TestApp.Screen;
            TestApp.Show();
            oScreen.Tap(oScreen.Find("Mobile Users"));
            File.WriteAllText("/tmp/s9/5.txt", TestApp.Show());
            oScreen.Tap(oScreen.Find("toolbar"));
            MainLoop.RunUntil(() => oScreen.Dialog != null || oScreen.CurrentPage is SyncMobileUserPage, 20000);
            File.WriteAllText("/tmp/s9/6.txt", TestApp.Show());
            oScreen.Tap("Select All");
            oScreen.Tap("ic_done_black");
            File.WriteAllText("/tmp/s9/7.txt", TestApp.Show());
            oScreen.Tap("Select All");
            oScreen.Tap("ic_done_black");
            File.WriteAllText("/tmp/s9/8.txt", TestApp.Show() + TestApp.Await(SecureAppStgs.GetMobileUsersEx())+ TestApp.Await(new TeltaNor.Logger.LoggerHelper().ReadLog()));
        }

        [Fact]
        public void Explore()
        {
            TestApp.Open(new MainSettingsPage());
            string s = TestApp.Show();
            File.WriteAllText("/tmp/s9/1.txt", m_oServer.Url + "\n" + s);
            var oScreen = TestApp.Screen;
            oScreen.Tap(oScreen.Find("Web service"));
            File.WriteAllText("/tmp/s9/2.txt", TestApp.Show());
            oScreen.Type(oScreen.Find("editor:"), "http://127.0.0.1:1/BRALEFENDataService/BRALEFENDataService.asmx");
            oScreen.Type(oScreen.Find("Web Service Login") + 2, "inspector");
            oScreen.Type(oScreen.Find("Web Service Password") + 2, "secret");
            oScreen.Type(oScreen.Find("Web Service Domain") + 2, "PLANT");
            oScreen.Tap(oScreen.Find("ic_done_black"));
            MainLoop.RunUntil(() => oScreen.Dialog != null, 20000);
            File.WriteAllText("/tmp/s9/3.txt", TestApp.Show());
            oScreen.Answer("OK"); TestApp.Host.Settle();
            oScreen.Type(oScreen.Find("editor:"), m_oServer.Url);
            oScreen.Tap(oScreen.Find("ic_done_black"));
            bool b = MainLoop.RunUntil(() => oScreen.Dialog != null || !(oScreen.CurrentPage is DomainSigninPage), 20000);
            File.WriteAllText("/tmp/s9/4.txt", TestApp.Show() + AppReg.WebServiceUrl + " " + AppReg.WebService+" "+TestApp.Await(SecureAppStgs.GetWebServiceLogin()) + b + "\n" + TestApp.Await(new TeltaNor.Logger.LoggerHelper().ReadLog()));
        }
    }
}

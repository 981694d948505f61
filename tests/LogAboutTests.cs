/*
 * Exercises the app log through its logger and the Settings pages. A probe line is written and
 * awaited in the log files. The log viewer must then show it once, copy it to the clipboard and
 * clear it. The log must rotate into a second file under a tiny size limit, and the About popup
 * must show its version lines and close cleanly. LogFile builds paths from the device model name
 * plus a suffix in the personal data folder. OpenFromSettings taps a Settings cell and waits for
 * popups to close before reading the screen.
 */
using System;
using System.IO;
using System.Linq;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>The log viewer and the About popup, opened from Settings.</summary>
    public class LogAboutTests
    {
        private static string LogFile(string strSuffix) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "InspectMTData", Xamarin.Essentials.DeviceInfo.Model + strSuffix);

        private static void Log(string strMsg)
        {
            App.Logger.Log(strMsg, false);
            // The logger writes asynchronously and may already have moved the line into the .0.log
            // file, so both files are polled.
            Assert.True(MainLoop.RunUntil(() => new[] { ".log", ".0.log" }.Any(s => File.Exists(LogFile(s)) && File.ReadAllText(LogFile(s)).Contains(strMsg))));
        }

        private static string OpenFromSettings(string strCell)
        {
            TestApp.CloseOpened();
            TestApp.Open(new MainSettingsPage());
            TestApp.Show();
            TestApp.Screen.Tap(TestApp.Screen.Find("ExTextView \"" + strCell));
            // Waiting for the popup stack to empty means the returned screen is the loaded page,
            // not a progress popup.
            MainLoop.RunUntil(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count == 0);
            return TestApp.Show();
        }

        [Fact]
        public void LogViewerShowsTheLogOnceAndCopiesAndClearsIt()
        {
            TestApp.CloseOpened();
            string strProbe = "probe " + Guid.NewGuid();
            Log(strProbe);
            string strScreen = OpenFromSettings("Log Viewer");
            Assert.Contains("[LogPage]", strScreen);
            // Splitting on the probe and skipping the first part leaves one part per occurrence,
            // so Single proves the line is shown exactly once.
            Assert.Single(strScreen.Split(new[] { strProbe }, StringSplitOptions.None).Skip(1));
            // Each entry is a timestamp with an [I] level marker, followed by the message on its
            // own line.
            Assert.Matches(@"\d{4}-\d\d-\d\d \d\d:\d\d:\d\d \[I\]\n" + strProbe + "\n", strScreen);

            var oScreen = TestApp.Screen;
            oScreen.Tap(oScreen.Find("toolbar: Copy To Clipboard"));
            Assert.Contains(strProbe, TestApp.Await(Xamarin.Essentials.Clipboard.GetTextAsync()));
            oScreen.Tap(oScreen.Find("toolbar: Clear"));
            Assert.DoesNotContain(strProbe, TestApp.Show());
            Assert.Equal("", File.ReadAllText(LogFile(".log")));
        }

        [Fact]
        public void LogRotatesOnceWhenHalfTheMaximumSizeIsReached()
        {
            TestApp.CloseOpened();
            new Logger.LoggerHelper().ClearLog();
            // The tiny limit lets a single 600-character line reach the rotation point. The
            // finally block restores the default so later tests log normally.
            AppReg.MaximumLogFileSize = 1;
            try
            {
                Log("old " + new string('x', 600));
                Assert.True(MainLoop.RunUntil(() => File.Exists(LogFile(".0.log"))));
                Log("new line");
                string strLog = TestApp.Await(new Logger.LoggerHelper().ReadLog());
                // The old line, now in the rotated file, is read before the new one.
                Assert.True(strLog.IndexOf("old x") < strLog.IndexOf("new line"));
                Log("newer " + new string('y', 600));
                // the move happens just after the write that the wait above sees
                Assert.True(MainLoop.RunUntil(() => File.Exists(LogFile(".0.log")) && !File.ReadAllText(LogFile(".0.log")).Contains("old x")));
            }
            finally { AppReg.MaximumLogFileSize = Default.MaximumLogFileSize; }
        }

        [Fact]
        public void AboutShowsTheAppVersionAndWebServiceVersion()
        {
            TestApp.CloseOpened();
            TestApp.Open(new MainSettingsPage());
            TestApp.Show();
            TestApp.Screen.Tap(TestApp.Screen.Find("ExTextView \"About"));
            string strScreen = TestApp.Show();
            // Only the popup part of the screen is checked, so Settings labels cannot produce a
            // false match.
            strScreen = strScreen.Substring(strScreen.IndexOf("-- popup [AboutPage]"));
            Assert.Contains(".   label: TeltaNor\n", strScreen);
            Assert.Contains(".   label: Version: 1.3.0000\n", strScreen);
            Assert.Contains(".   label: Web Service: 1203\n", strScreen);
            TestApp.Screen.Tap(TestApp.Screen.Find("ic_done_black"));
            Assert.DoesNotContain("[AboutPage]", TestApp.Show());
            // opened and closed again, then the log viewer (its progress popup closes too): a closed About pops nothing more
            TestApp.Screen.Tap(TestApp.Screen.Find("ExTextView \"About"));
            Assert.Contains("[AboutPage]", TestApp.Show());
            TestApp.Screen.Tap(TestApp.Screen.Find("ic_done_black"));
            Assert.DoesNotContain("[AboutPage]", TestApp.Show());
            Assert.Contains("[LogPage]", OpenFromSettings("Log Viewer"));
        }
    }
}

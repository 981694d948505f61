using System;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using TeltaNor.Model;
using TeltaNor.Service;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>The demo route's rows in its database.</summary>
    internal static class DemoDb
    {
        /// <summary>The query's first value; the values are bound to $0, $1...</summary>
        public static string Scalar(string strSql, string strFolder = null, params object[] arrValues)
        {
            using (var oDb = new SqliteConnection("Data Source=" + Path.Combine(strFolder ?? AppReg.RouteFolder, Constant.ImtDbFilename)))
            {
                oDb.Open();
                var oCmd = oDb.CreateCommand();
                oCmd.CommandText = strSql;
                for (int i = 0; i < arrValues.Length; i++) oCmd.Parameters.AddWithValue("$" + i, arrValues[i]);
                // A missing row and a NULL both come back as an empty string, and so do UPDATE and
                // INSERT statements, which have no first value.
                return Convert.ToString(oCmd.ExecuteScalar());
            }
        }

        /// <summary>The value once the app's work has written it (or what it is after 10 s).</summary>
        public static string Until(string strSql, string strExpected)
        {
            // Polls for up to 10000 ms, then reads once more so a failing assertion shows the
            // value actually found.
            MainLoop.RunUntil(() => Scalar(strSql) == strExpected, 10000);
            return Scalar(strSql);
        }

        /// <summary>
        /// Collection state and pre-skipped state joined by '/'. A NULL side shows empty, e.g. "0/"
        /// when the pre-skipped state was never set.
        /// </summary>
        public static string State(string strID) => Scalar("SELECT ifnull(nCollectionState,'') || '/' || ifnull(nPreSkippedState,'') FROM Route WHERE szID=$0", null, strID);

        public static string WaitFor(string strText)
        {
            // Returns the screen even when the text never came, so the caller's assertion reports
            // what was shown.
            MainLoop.RunUntil(() => TestApp.Show().Contains(strText), 10000);
            return TestApp.Show();
        }

        /// <summary>Chooses an action from a row's ⋮ menu.</summary>
        public static void More(string strRow, string strAction)
        {
            // The ⋮ button is the item right after the row's label in screen order.
            TestApp.Screen.Tap(TestApp.Screen.Find("Label \"" + strRow) + 1);
            TestApp.Show();
            TestApp.Screen.Answer(strAction);
            TestApp.Show();
        }

        public static RouteHierPage OpenHier()
        {
            var oPage = TestApp.Open(new RouteHierPage());
            // The USAGE row showing means the hierarchy has loaded.
            WaitFor("row: USAGE");
            return oPage;
        }
    }

    /// <summary>The route hierarchy: walking, filtering and searching it; skip, resume and reset of points and branches.</summary>
    public class RouteHierTests
    {
        [Fact]
        public void HierarchyFiltersAndSearchesByEachTarget()
        {
            TestApp.DemoRoute();
            // One completed point of 14 gives 1/14 = 7.14%.
            DemoDb.Scalar("UPDATE Route SET nCollectionState=1 WHERE szID='TEMP'");
            DemoDb.OpenHier();
            var oScreen = TestApp.Screen;
            string strScreen = TestApp.Show();
            Assert.Contains("label: Point: 14", strScreen);
            Assert.Contains("label: Completed: 7.14%", strScreen);

            // Completed points with the objects above them only.
            oScreen.Pick(oScreen.Find("Filter Points"), "Completed");
            strScreen = TestApp.Show();
            // The completed point is listed with the objects above it and nothing beside it.
            Assert.Equal(new[] { "DEMO", "PUMP-101", "MOTOR-101", "TEMP" }, Rows(strScreen));
            // A point with no state yet counts as not done.
            DemoDb.Scalar("UPDATE Route SET nCollectionState=NULL WHERE szID='LEAK'");
            // The page is refreshed so it reads the state changed behind its back.
            TestApp.Screen.Tap("toolbar: Refresh");
            oScreen.Pick(oScreen.Find("Filter Points"), "Not Done");
            strScreen = TestApp.Show();
            Assert.Contains("row: LEAK", strScreen);
            Assert.DoesNotContain("row: TEMP", strScreen);
            // Filter is put back to All so the search below sees every object.
            oScreen.Pick(oScreen.Find("Filter Points"), "All");

            // Search in every object (All), then in points only, then in assets (with their subtrees).
            oScreen.Type(oScreen.Find("search:"), "motor");
            Assert.Equal(new[] { "DEMO", "PUMP-101", "MOTOR-101", "BRG-DE", "VIB-DE", "TEMP", "STARTS" }, Rows(TestApp.Show()));
            oScreen.Tap("toolbar: Search Target");
            TestApp.Show();
            oScreen.Tap("PickerPageViewSelection \"Point\"");
            oScreen.Tap("ic_done_black");
            Assert.Equal(new[] { "DEMO", "PUMP-101", "MOTOR-101", "TEMP", "STARTS" }, Rows(TestApp.Show()));
            oScreen.Tap("toolbar: Search Target");
            TestApp.Show();
            oScreen.Tap("PickerPageViewSelection \"Asset\"");
            oScreen.Tap("ic_done_black");
            Assert.Equal(new[] { "DEMO", "PUMP-101", "MOTOR-101", "BRG-DE", "VIB-DE", "TEMP" }, Rows(TestApp.Show()));
            // Leaving the page keeps the search and its target.
            TestApp.Open(new RouteListPage());
            // Target 4 is the Asset choice made above. Both values live in AppReg and outlast the
            // page, so they are put back to empty and 2 for later tests.
            Assert.Equal(4, AppReg.RouteHierPageSearchTarget);
            Assert.Equal("motor", AppReg.RouteHierPageSearch);
            AppReg.RouteHierPageSearch = string.Empty;
            AppReg.RouteHierPageSearchTarget = 2;
        }

        [Fact]
        public void SkipResumeAndResetAPointAndABranch()
        {
            TestApp.DemoRoute();
            DemoDb.OpenHier();
            DemoDb.More("VIB-DE", "Skip");
            // A skipped point does not count as completed.
            Assert.Contains("label: Completed: 0%", DemoDb.WaitFor("Completed: 0%"));
            // Skip sets state 2 and keeps the earlier state 0 as the pre-skipped state.
            Assert.Equal("2/0", DemoDb.State("VIB-DE"));
            DemoDb.More("VIB-DE", "Resume");
            Assert.Equal("0/0", DemoDb.State("VIB-DE"));

            // A branch: every point under the component, none beside it.
            DemoDb.More("MOTOR-101", "Skip All For Target");
            // VIB-DE and TEMP sit under MOTOR-101 and are skipped. PRESS sits beside it, is
            // untouched and still has no pre-skipped state.
            Assert.Equal(new[] { "2/0", "2/0", "0/" }, new[] { "VIB-DE", "TEMP", "PRESS" }.Select(DemoDb.State));
            Assert.Contains("label: Completed: 0%", DemoDb.WaitFor("Completed: 0%"));
            DemoDb.More("MOTOR-101", "Resume All For Target");
            Assert.Equal("0/0", DemoDb.State("TEMP"));
            // This skips PRESS too, so that the reset of MOTOR-101 below is seen to leave it
            // skipped.
            DemoDb.More("PUMP-101", "Skip All For Target");
            DemoDb.More("TEMP", "Reset");
            Assert.Equal("0/0", DemoDb.State("TEMP"));
            DemoDb.More("MOTOR-101", "Reset All For Target");
            Assert.Equal(new[] { "0/0", "0/0", "2/0" }, new[] { "VIB-DE", "TEMP", "PRESS" }.Select(DemoDb.State));
        }

        [Fact]
        public void ResetNewSessionOperatingStateAndScrollToTheLastPoint()
        {
            TestApp.DemoRoute();
            // Two rows at state 2, so a cancelled reset must still count 2.
            DemoDb.Scalar("UPDATE Route SET nCollectionState=2 WHERE szID IN ('TEMP','AREA')");
            DemoDb.OpenHier();
            var oScreen = TestApp.Screen;
            oScreen.Tap("toolbar: Reset");
            TestApp.Show();
            oScreen.Answer("Cancel");
            Assert.Equal("2", DemoDb.Scalar("SELECT count(*) FROM Route WHERE nCollectionState=2"));
            oScreen.Tap("toolbar: Reset");
            TestApp.Show();
            oScreen.Answer("OK");
            // The reset is written by the app's own work, so the count is polled until it reaches
            // 0.
            Assert.Equal("0", DemoDb.Until("SELECT count(*) FROM Route WHERE nCollectionState<>0", "0"));

            string strSession = DemoDb.Scalar("SELECT gSession FROM Context");
            oScreen.Tap("toolbar: New Session");
            TestApp.Show();
            oScreen.Answer("Cancel");
            Assert.Equal(strSession, DemoDb.Scalar("SELECT gSession FROM Context"));
            oScreen.Tap("toolbar: New Session");
            TestApp.Show();
            oScreen.Answer("OK");
            TestApp.Show();
            Assert.NotEqual(strSession, DemoDb.Scalar("SELECT gSession FROM Context"));

            oScreen.Tap("toolbar: Operating State");
            Assert.Contains("PickerPageViewSelection \"Standby\"", TestApp.Show());
            oScreen.Tap("PickerPageViewSelection \"Standby\"");
            oScreen.Tap("ic_done_black");
            // Compared in upper case, since the stored text of the GUID may differ in case.
            string strStandby = "DE00000E-0000-4000-8000-000000000003";
            Assert.Equal(strStandby, DemoDb.Until("SELECT upper(gCurrentOpState) FROM Context", strStandby));
            TestApp.Show();

            DemoDb.Scalar("UPDATE Context SET gCurrentPoint='DE000001-0000-4000-8000-00000000000D'");
            object oScrolledTo = null;
            ((ListView)((Element)oScreen.Items[oScreen.Find("row: DEMO") - 1].Target).Parent).ScrollToRequested += (o, a) => oScrolledTo = ((ITemplatedItemsListScrollToRequestedEventArgs)a).Item;
            oScreen.Tap("toolbar: Scroll To Last Point");
            TestApp.Show();
            Assert.Equal("REMARK Remarks", (oScrolledTo as ViewModel.RouteHierObjectViewModel)?.Title);
        }

        /// <summary>Skip keeps the state the point had before its first skip; resume brings it back; reset clears it and the reading.</summary>
        [Fact]
        public void SkipRemembersTheFirstStateAndResetClearsTheReading()
        {
            TestApp.DemoRoute();
            TestApp.Show();
            // PRESS gets state 3 and a current reading (bHistory=0), so reset can be seen clearing
            // both.
            DemoDb.Scalar("UPDATE Route SET nCollectionState=3 WHERE szID='PRESS'; INSERT INTO Reading (gPK,gRoute,bHistory,dtCollected,szUser) VALUES ('DE00000B-0000-4000-8000-0000000000FF','DE000001-0000-4000-8000-000000000007',0,'2026-12-14 08:00:00','Demo')");
            using (DBConnection oDb = App.OpenRouteDB(AppReg.RouteFolder))
            {
                // The row is read again on each call, so every step starts from the state the
                // previous one wrote.
                RouteHierObjectModel oPoint() => new RouteHierObjectModel(new RecRoute(oDb).GetItem(new Guid("DE000001-0000-4000-8000-000000000007")));
                Assert.True(oPoint().Skip(oDb));
                Assert.Equal("2/3", DemoDb.State("PRESS"));
                // A second skip keeps the first pre-skipped state, 3, not the skipped state 2. The
                // note is written to ReadingNote.
                Assert.True(oPoint().Skip(oDb, "twice"));
                Assert.Equal("2/3", DemoDb.State("PRESS"));
                Assert.Equal("twice", DemoDb.Scalar("SELECT szNote FROM ReadingNote"));
                Assert.True(oPoint().Resume(oDb));
                Assert.Equal("3/3", DemoDb.State("PRESS"));
                // Resuming a point that is no longer skipped leaves it as it is.
                Assert.True(oPoint().Resume(oDb));
                Assert.Equal("3/3", DemoDb.State("PRESS"));
                // Reset clears the state but keeps the pre-skipped state 3. It removes the current
                // reading and its notes.
                Assert.True(oPoint().Reset(oDb));
                Assert.Equal("0/3", DemoDb.State("PRESS"));
                Assert.Equal("0", DemoDb.Scalar("SELECT count(*) FROM Reading WHERE bHistory=0"));
                Assert.Equal("0", DemoDb.Scalar("SELECT count(*) FROM ReadingNote"));
                oDb.SafeClose();
            }
        }

        /// <summary>
        /// The row's name is the first word after "row: ".
        /// </summary>
        private static string[] Rows(string strScreen) =>
            strScreen.Split('\n').Where(l => l.Contains(". row: ")).Select(l => l.Substring(l.IndexOf("row: ") + 5).Split(' ')[0]).ToArray();
    }
}

using System.IO;
using System.Linq;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>The route list: the local routes sorted, searched and opened; reset and delete, each confirmed.</summary>
    public class RouteListTests
    {
        /// <summary>A second route beside the fresh demo route: a copy of it under another name.</summary>
        private static string CopyRoute(string strName, string strSql)
        {
            // The copy sits beside the demo route under a fixed folder name. Copying with
            // overwrite lets a rerun reuse it.
            string strFolder = Path.Combine(Path.GetDirectoryName(TestApp.DemoRoute()), "R$000099");
            Directory.CreateDirectory(strFolder);
            File.Copy(Path.Combine(AppReg.RouteFolder, Constant.ImtDbFilename), Path.Combine(strFolder, Constant.ImtDbFilename), true);
            // The name is bound as $0, and the extra SQL runs against the copy only.
            DemoDb.Scalar("UPDATE Context SET szRoute=$0; " + strSql, strFolder, strName);
            return strFolder;
        }

        /// <summary>
        /// Route rows read "name | ...", and names hold spaces, so the name is cut at '|'.
        /// </summary>
        private static string[] Rows(string strScreen) =>
            strScreen.Split('\n').Where(l => l.Contains(". row: ")).Select(l => l.Substring(l.IndexOf("row: ") + 5).Split('|')[0].Trim()).ToArray();

        [Fact]
        public void RoutesAreSortedSearchedAndOpenedWithAnOperatingState()
        {
            // Two of 14 points completed gives 14.29% on the copy.
            string strCopy = CopyRoute("Another route", "UPDATE Route SET nCollectionState=1 WHERE szID IN ('TEMP','PRESS')");
            string strDemo = AppReg.RouteFolder;
            TestApp.Open(new RouteListPage());
            var oScreen = TestApp.Screen;
            string strScreen = DemoDb.WaitFor("row: Demo route");
            Assert.Contains("row: Another route | Demo\n14.29% Complete", strScreen);
            // By default the routes are listed by name in ascending order.
            Assert.Equal(new[] { "Another route", "Demo route" }, Rows(strScreen));
            oScreen.Pick(oScreen.Find("Sort Routes"), "Descending");
            Assert.Equal(new[] { "Demo route", "Another route" }, Rows(TestApp.Show()));
            oScreen.Pick(oScreen.Find("Sort Routes"), "Completion Highest");
            // The copy at 14.29% comes before the demo at 0%.
            Assert.Equal(new[] { "Another route", "Demo route" }, Rows(TestApp.Show()));
            // The search ignores case: "DEMO R" matches "Demo route".
            oScreen.Type(oScreen.Find("search:"), "DEMO R");
            Assert.Equal(new[] { "Demo route" }, Rows(TestApp.Show()));

            // With an operating state required, opening a route first shows the state picker.
            AppReg.OperatingStateRequired = true;
            oScreen.Tap("Label \"Demo route\"");
            TestApp.Show();
            oScreen.Tap("PickerPageViewSelection \"Stopped\"");
            oScreen.Tap("ic_done_black");
            Assert.Contains("[RouteHierPage]", DemoDb.WaitFor("[RouteHierPage]"));
            Assert.Equal(strDemo, AppReg.RouteFolder);
            Assert.Equal("DE00000E-0000-4000-8000-000000000002", DemoDb.Scalar("SELECT upper(gCurrentOpState) FROM Context"));
            // The search text is kept in AppReg after the route opens.
            Assert.Equal("DEMO R", AppReg.RouteListPageSearch);

            // AppReg values outlast the test, so they are put back, and the copy is removed.
            AppReg.OperatingStateRequired = false;
            AppReg.RouteListPageSearch = string.Empty;
            AppReg.RouteListPageSortOption = 0;
            Directory.Delete(strCopy, true);
        }

        [Fact]
        public void ResetAndDeleteAskFirstAndACancelChangesNothing()
        {
            // TEMP skipped and PRESS completed shows as 1/14 = 7.14%, because the skipped point is
            // not counted.
            string strCopy = CopyRoute("Copy route", "UPDATE Route SET nCollectionState=2, nPreSkippedState=0 WHERE szID='TEMP'; UPDATE Route SET nCollectionState=1 WHERE szID='PRESS'");
            string strSession = DemoDb.Scalar("SELECT gSession FROM Context", strCopy);
            TestApp.Open(new RouteListPage());
            var oScreen = TestApp.Screen;
            DemoDb.WaitFor("row: Demo route");
            DemoDb.More("Copy route", "Reset");
            oScreen.Answer("Cancel");
            Assert.Contains("Copy route | Demo\n7.14% Complete", TestApp.Show());
            Assert.Equal("2", DemoDb.Scalar("SELECT nCollectionState FROM Route WHERE szID='TEMP'", strCopy));
            DemoDb.More("Copy route", "Reset");
            oScreen.Answer("OK");
            Assert.Contains("Copy route | Demo\n0% Complete", DemoDb.WaitFor("Copy route | Demo\n0%"));
            Assert.Equal("0", DemoDb.Scalar("SELECT count(*) FROM Route WHERE nCollectionState<>0", strCopy));
            // A confirmed reset also gives the route a new session.
            Assert.NotEqual(strSession, DemoDb.Scalar("SELECT gSession FROM Context", strCopy));

            // Delete the ticked routes from the toolbar.
            oScreen.Tap(oScreen.Find("Label \"Copy route") - 1);
            oScreen.Tap("toolbar: Delete");
            TestApp.Show();
            oScreen.Answer("Cancel");
            Assert.Contains("row: Copy route", TestApp.Show());
            Assert.True(Directory.Exists(strCopy));
            oScreen.Tap("toolbar: Delete");
            TestApp.Show();
            oScreen.Answer("OK");
            Assert.Equal(new[] { "Demo route" }, Rows(TestApp.Show()));
            Assert.False(Directory.Exists(strCopy));
            // No confirmation popup is left open after the delete.
            Assert.Null(TestApp.Screen.Popup);
        }

        [Fact]
        public void AnOlderRouteDoesNotOpenAndDeletingTheCurrentRouteUnselectsIt()
        {
            // A database version of 108 marks the copy as an older route. Tapping it leaves the
            // list shown, and its menu offers only Cancel, Upload and Delete.
            string strCopy = CopyRoute("Old route", "UPDATE Version SET iDBVersion=108");
            string strDemo = AppReg.RouteFolder;
            TestApp.Open(new RouteListPage());
            var oScreen = TestApp.Screen;
            DemoDb.WaitFor("row: Old route");
            oScreen.Tap("Label \"Old route\"");
            Assert.Contains("[RouteListPage]", TestApp.Show());
            oScreen.Tap(oScreen.Find("Label \"Old route") + 1);
            Assert.Contains("choose: : Cancel | Upload | Delete", TestApp.Show());
            oScreen.Answer("Cancel");
            Directory.Delete(strCopy, true);

            DemoDb.More("Demo route", "Delete");
            oScreen.Answer("OK");
            TestApp.Show();
            // Deleting the current route removes its folder and clears the selected route folder.
            Assert.False(Directory.Exists(strDemo));
            Assert.Equal(string.Empty, AppReg.RouteFolder);
        }
    }
}

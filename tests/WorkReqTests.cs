/*
 * Takes one target's work requests through the UI on a fresh demo route. It signs in, opens the
 * list from the hierarchy, checks that an uploaded request is read-only, then adds, edits and
 * deletes a request, declining the delete once first. It then deletes a second request from its
 * own page. After each change it queries the route database through DemoDb.Scalar to confirm the
 * row count or the stored values.
 */
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>Work requests of a target: listed, created, edited and deleted in the route database.</summary>
    public class WorkReqTests
    {
        /// <summary>
        /// Counts the WorkReq rows for the fixed gObj key. The expected values go 3, 3, 2, 1 as
        /// requests are added and deleted.
        /// </summary>
        private const string Count = "SELECT count(*) FROM WorkReq WHERE gObj='DE000000-0000-4000-8000-000000000002'";

        [Fact]
        public void WorkRequestsAreListedCreatedEditedAndDeleted()
        {
            TestApp.DemoRoute();
            TestApp.Open(new SigninPage());
            var oScreen = TestApp.Screen;
            TestApp.Show();
            oScreen.Tap("Sign In");
            DemoDb.OpenHier();
            DemoDb.More("PUMP-101", "Work Request");
            string strScreen = DemoDb.WaitFor("row: WR-0000");
            Assert.Contains("label: PUMP-101 - Cooling water pump", strScreen);
            // A list row renders its lines joined by newlines: description and user, then
            // priority, then required date.
            Assert.Contains("row: WR-0001 Replace the mechanical seal | Demo\nHigh\nRequired 2026-12-20", strScreen);

            // An uploaded request is read-only.
            oScreen.Tap("Tighten the coupling guard\"");
            // The read-only form shows its description entry marked disabled.
            Assert.Contains("entry: Tighten the coupling guard () [disabled]", TestApp.Show());
            oScreen.Tap("ic_close_black");
            TestApp.Show();

            oScreen.Tap("toolbar: Add");
            TestApp.Show();
            // The input follows its label on the screen, hence the index plus one.
            oScreen.Type(oScreen.Find("label: Description") + 1, "Check the coupling");
            oScreen.Pick(oScreen.Find("label: Priority") + 1, "Medium");
            oScreen.Tap("ic_done_black");
            strScreen = DemoDb.WaitFor("Check the coupling");
            Assert.Contains("Check the coupling | Demo User\nMedium", strScreen);
            Assert.Equal("3", DemoDb.Scalar(Count));
            // Priority is stored as a key, so the query joins Resource to compare its name.
            Assert.Equal("PUMP-101|Demo User|Medium", DemoDb.Scalar("SELECT w.szTargetID || '|' || w.szUserID || '|' || r.szName FROM WorkReq w JOIN Resource r ON r.gPK = w.gPriority WHERE w.szWorkDesc='Check the coupling'"));

            oScreen.Tap("Check the coupling\"");
            TestApp.Show();
            oScreen.Type(oScreen.Find("label: Description") + 1, "Check the coupling bolts");
            oScreen.Tap("ic_done_black");
            Assert.Contains("Check the coupling bolts | Demo User", DemoDb.WaitFor("Check the coupling bolts"));
            Assert.Equal("1", DemoDb.Scalar("SELECT count(*) FROM WorkReq WHERE szWorkDesc='Check the coupling bolts'"));

            // This taps the item just before the row's text, which enables the toolbar Delete.
            oScreen.Tap(oScreen.Find("Check the coupling bolts\"") - 1);
            oScreen.Tap("toolbar: Delete");
            TestApp.Show();
            // Declining leaves the count at 3.
            oScreen.Answer("No");
            Assert.Equal("3", DemoDb.Scalar(Count));
            oScreen.Tap("toolbar: Delete");
            TestApp.Show();
            oScreen.Answer("Yes");
            Assert.DoesNotContain("Check the coupling", TestApp.Show());
            Assert.Equal("2", DemoDb.Scalar(Count));

            // One request deleted from its own page.
            oScreen.Tap("Replace the mechanical seal\"");
            TestApp.Show();
            oScreen.Tap("ic_outline_delete_white");
            TestApp.Show();
            oScreen.Answer("Yes");
            // Waiting for the list page confirms the request page closed after the delete.
            Assert.DoesNotContain("Replace the mechanical seal", DemoDb.WaitFor("[WorkReqListPage]"));
            Assert.Equal("1", DemoDb.Scalar(Count));
        }
    }
}

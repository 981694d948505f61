using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>A target's work history and a work order's details from its JSON.</summary>
    public class WorkHistTests
    {
        [Fact]
        public void WorkHistoryListsTheTargetsOrdersAndShowsOneFromItsJson()
        {
            TestApp.DemoRoute();
            DemoDb.OpenHier();
            DemoDb.More("PUMP-101", "Work History");
            string strScreen = DemoDb.WaitFor("row: WO-1002");
            Assert.Contains("label: PUMP-101 - Cooling water pump", strScreen);
            Assert.Contains("row: WO-1001 | Completed | 2026-10-06", strScreen);
            Assert.Contains("row: WO-1002 | In progress | 2026-12-02", strScreen);

            // An order held as a JSON array: the pairs of every object in it.
            TestApp.Screen.Tap("row: WO-1002");
            strScreen = DemoDb.WaitFor("[WorkOrdPage]");
            Assert.Contains("tap: ExTextView \"Type Preventive\"", strScreen);
            Assert.Contains("tap: ExTextView \"Task 2 Grease non-drive end bearing\"", strScreen);
            Assert.Contains("tap: ExTextView \"Next due 2027-01-15\"", strScreen);

            // Another target has a history of its own.
            DemoDb.OpenHier();
            DemoDb.More("TANK-201", "Work History");
            strScreen = DemoDb.WaitFor("label: TANK-201 - Chemical dosing tank");
            Assert.Contains("[WorkHistListPage]", strScreen);
            Assert.DoesNotContain("row: WO-", strScreen);
        }
    }
}

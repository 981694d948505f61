using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>Reading notes: typed, a predefined note picked into it, kept with the point.</summary>
    public class NoteTests
    {
        [Fact]
        public void SkipAsksForANoteTypedAndPickedThenKeepsIt()
        {
            DemoDb.Fresh();
            AppReg.SkippedPointNoteRequired = true;
            DemoDb.OpenHier();
            var oScreen = TestApp.Screen;
            // A cancelled note leaves the point as it was.
            DemoDb.More("TEMP", "Skip");
            oScreen.Tap("ic_close_black");
            Assert.Contains("[RouteHierPage]", TestApp.Show());
            Assert.Equal("0/", DemoDb.State("TEMP"));
            DemoDb.More("TEMP", "Skip");
            Assert.Contains("[EditNotePage]", TestApp.Show());
            // An empty note is refused and the page stays.
            oScreen.Tap("ic_done_black");
            Assert.Contains("A note is required for skipped points.", TestApp.Show());
            oScreen.Answer("OK");
            oScreen.Type(oScreen.Find("editor:"), "Gauge fogged");
            oScreen.Tap("ic_outline_note_add_white");
            Assert.Contains("row: NOTRUN", TestApp.Show());
            oScreen.Tap("row: NOTRUN");
            oScreen.Tap("ic_outline_add_black");
            Assert.Contains("editor: Gauge fogged\nMachine not running.", TestApp.Show());
            oScreen.Tap("ic_done_black");
            TestApp.Show();
            Assert.Equal("2/0", DemoDb.State("TEMP"));
            Assert.Equal("Gauge fogged\nMachine not running.", DemoDb.Scalar("SELECT szNote FROM ReadingNote WHERE gRoute='DE000001-0000-4000-8000-000000000006'"));
            AppReg.SkippedPointNoteRequired = false;
        }
    }
}

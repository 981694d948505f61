/*
 * Drives reading notes on the demo route through the hierarchy page and checks the ReadingNote
 * table with DemoDb queries. The first test turns on the setting that makes skipped points need a
 * note. It then cancels, submits an empty note, and finally types one and appends a predefined
 * note before the point counts as skipped. The second test types a note on a point's Note tab,
 * saves it, then clears it so the row is removed. EditPointNote taps through the point page to the
 * note editor and submits.
 */
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>Reading notes: typed, a predefined note picked into it, kept with the point.</summary>
    public class NoteTests
    {
        [Fact]
        public void SkipAsksForANoteTypedAndPickedThenKeepsIt()
        {
            TestApp.DemoRoute();
            // Skipping requires a note while this is set; the test turns it off again at the end.
            AppReg.SkippedPointNoteRequired = true;
            DemoDb.OpenHier();
            var oScreen = TestApp.Screen;
            // A cancelled note leaves the point as it was.
            DemoDb.More("TEMP", "Skip");
            oScreen.Tap("ic_close_black");
            Assert.Contains("[RouteHierPage]", TestApp.Show());
            // The point's state text is unchanged after the cancelled note.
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
            // The picked predefined note is appended on a new line after the typed text.
            Assert.Contains("editor: Gauge fogged\nMachine not running.", TestApp.Show());
            oScreen.Tap("ic_done_black");
            TestApp.Show();
            Assert.Equal("2/0", DemoDb.State("TEMP"));
            Assert.Equal("Gauge fogged\nMachine not running.", DemoDb.Scalar("SELECT szNote FROM ReadingNote WHERE gRoute='DE000001-0000-4000-8000-000000000006'"));
            AppReg.SkippedPointNoteRequired = false;
        }

        [Fact]
        public void ANoteTypedOnThePointIsKeptAndAnEmptyOneRemoved()
        {
            TestApp.DemoRoute();
            DemoDb.OpenHier();
            EditPointNote("LEAK", "Drip at the gland");
            Assert.Contains("label: Drip at the gland", TestApp.Show());
            TestApp.Screen.Tap("ic_done_white");
            // The saved note is read back from ReadingNote once the point has been left.
            Assert.Equal("Drip at the gland", DemoDb.Until("SELECT szNote FROM ReadingNote WHERE gRoute='DE000001-0000-4000-8000-000000000009'", "Drip at the gland"));
            Assert.Equal("1/0", DemoDb.State("LEAK"));
            Assert.Contains("[RouteHierPage]", DemoDb.WaitFor("[RouteHierPage]"));

            EditPointNote("LEAK", "");
            Assert.DoesNotContain("Drip at the gland", TestApp.Show());
            TestApp.Screen.Tap("ic_done_white");
            // Saving an empty note deletes the row rather than storing empty text.
            Assert.Equal("0", DemoDb.Until("SELECT count(*) FROM ReadingNote", "0"));
        }

        /// <summary>Opens the point, its Note tab and the note editor, and types the note.</summary>
        private static void EditPointNote(string strPoint, string strNote)
        {
            var oScreen = TestApp.Screen;
            oScreen.Tap("Label \"" + strPoint);
            DemoDb.WaitFor("[PointDataPage]");
            // Tab index 2 opens the Note tab.
            oScreen.Tap(2);
            TestApp.Show();
            // The note editor opens from the item right after the last canvas view.
            oScreen.Tap(oScreen.Items.FindLastIndex(o => o.Text.Contains("SKCanvasView")) + 1);
            DemoDb.WaitFor("[EditNotePage]");
            oScreen.Type(oScreen.Find("editor:"), strNote);
            oScreen.Tap("ic_done_black");
        }
    }
}

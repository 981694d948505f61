using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>Point data entry on the demo route, opened from the route hierarchy as a user does.</summary>
    public class PointDataTests
    {
        /// <summary>Opens the demo route's hierarchy (reset afresh) as the Route menu does and taps the point, signed in as Tester.</summary>
        public static AndroidHost.Screen OpenPoint(string strID)
        {
            TestApp.Host.Settle();
            TestApp.DemoRoute();
            // Both settings are off only while the point opens, and set true again once its data
            // page is up.
            AppReg.DisplayInstructions = false;
            AppReg.DisplayImage = false;
            TestApp.App.User = new Model.MobileUserEx { UserName = "Tester", MobileAdmin = true };
            TestApp.Open(new RouteHierPage());
            var oScreen = TestApp.Screen;
            // The trailing space keeps the ID from matching a longer ID that starts with it.
            MainLoop.RunUntil(() => TestApp.Show().Contains("Label \"" + strID + " "), 5000);
            oScreen.Tap(oScreen.Find("Label \"" + strID + " "));
            MainLoop.RunUntil(() => oScreen.CurrentPage is PointDataPage, 5000);
            TestApp.Show();
            AppReg.DisplayInstructions = AppReg.DisplayImage = true;
            return oScreen;
        }

        /// <summary>The first row the query gives from the current route database, columns joined by '|'.</summary>
        public static string Sql(string strSql)
        {
            // Opens the route database file directly, apart from the app's own connection.
            using (var oConn = new SqliteConnection("Data Source=" + Path.Combine(AppReg.RouteFolder, Constant.ImtDbFilename)))
            {
                oConn.Open();
                var oCmd = oConn.CreateCommand();
                oCmd.CommandText = strSql;
                // Gives null when the query yields no row. Only the first row is read.
                using (var oReader = oCmd.ExecuteReader())
                    return oReader.Read() ? string.Join("|", Enumerable.Range(0, oReader.FieldCount).Select(i => oReader.GetValue(i))) : null;
            }
        }

        static string Show(int iWait = 500)
        {
            // The condition is never true, so this simply waits the full time, 500 ms by default,
            // before capturing the screen.
            MainLoop.RunUntil(() => false, iWait);
            return TestApp.Show();
        }

        [Fact]
        public void NumericReadingInCautionAsksBeforeLeavingAndIsSaved()
        {
            var oScreen = OpenPoint("PRESS");
            oScreen.Type(oScreen.Find("entry: 5.0"), "9.0");
            oScreen.Tap(oScreen.Find("ic_done_white"));
            string strScreen = Show();
            Assert.Contains("[PointAlertPage]", strScreen);
            Assert.Contains("Discharge pressure out of range", strScreen);
            oScreen.Tap(oScreen.Find("Leave this point"));
            Assert.True(MainLoop.RunUntil(() => oScreen.CurrentPage is RouteHierPage, 5000));
            // completed (1), caution (C8); the current reading carries the user and the value with its alarm
            Assert.Equal("1|A7F317C9-6A99-4A0F-0000-0000000000C8", Sql("SELECT nCollectionState, gAlarmStatus FROM Route WHERE szID='PRESS'"));
            Assert.Equal("Tester|9|A7F317C9-6A99-4A0F-0000-0000000000C8", Sql("SELECT r.szUser, f.fValue, f.gAlarmStatus FROM Reading r JOIN ReadingDataFloat f ON f.gReading=r.gPK WHERE r.bHistory=0"));
            // The collection time must lie within the last day.
            Assert.NotNull(Sql("SELECT dtCollected FROM Reading WHERE bHistory=0 AND dtCollected > datetime('now','-1 day')"));
        }

        static void Close(AndroidHost.Screen oScreen)
        {
            oScreen.Tap(oScreen.Find("ic_done_white"));
            Assert.True(MainLoop.RunUntil(() => oScreen.CurrentPage is RouteHierPage, 5000));
        }

        static string Move(AndroidHost.Screen oScreen, string strWay)
        {
            oScreen.Tap(oScreen.Find("ic_outline_arrow_" + strWay));
            return Show();
        }

        [Fact]
        public void EachParameterKindIsSavedMovingNextAndPrevious()
        {
            var oScreen = OpenPoint("STARTS");
            oScreen.Type(oScreen.Find("entry: 0"), "25");
            Move(oScreen, "forward");
            oScreen.Tap(oScreen.Find("PointDataViewParamBool \"Leakage seen"));
            Move(oScreen, "forward");
            oScreen.Pick(oScreen.Find("picker:  = Good"), "Poor");
            Move(oScreen, "forward");
            oScreen.Pick(oScreen.Find("picker:  = In place"), "Loose");
            Move(oScreen, "forward");
            oScreen.Tap(oScreen.Find("PointDataViewValueBool \"No oil leaks\""));
            Move(oScreen, "forward");
            // The item two after the text parameter opens its editor.
            oScreen.Tap(oScreen.Find("PointDataViewParamText") + 2);
            Show();
            oScreen.Type(oScreen.Find("editor:"), "Seal weeping");
            oScreen.Tap(oScreen.Find("ic_done_black"));
            Assert.Contains("label: Seal weeping", Show());
            Move(oScreen, "forward");
            oScreen.Type(oScreen.Find("date:"), "2026-12-10");
            Move(oScreen, "forward");
            // the date picker keeps to the parameter's range (up to 2027-12-31)
            oScreen.Type(oScreen.Find("date:"), "2028-01-01");
            string strScreen = Move(oScreen, "back");
            Assert.Contains("label: LUBE", strScreen);
            Assert.Contains("date: 2026-12-10", strScreen);
            Close(oScreen);

            // substr(gAlarmStatus, 35) keeps the last two characters of the 36-character GUID,
            // such as "C8".
            Assert.Equal("STARTS:1:C8 LEAK:1:C8 COND:1:32 GUARD:1:C8 CHECKS:1:96 REMARK:1:32 LUBE:1:32 NEXT:1:32",
                Sql("SELECT group_concat(szID || ':' || nCollectionState || ':' || substr(gAlarmStatus, 35), ' ') FROM Route WHERE nCollectionState=1"));
            // Readings whose key starts with "DE" belong to the demo route's prepared data and are
            // left out.
            Assert.Equal("25.0:C8", Sql("SELECT fValue || ':' || substr(gAlarmStatus, 35) FROM ReadingDataFloat WHERE gReading NOT LIKE 'DE%'"));
            Assert.Equal("1", Sql("SELECT group_concat(bValue) FROM ReadingDataBool"));
            Assert.Equal("13 22 33", Sql("SELECT group_concat(substr(gSelectionOption, 35) || '', ' ') FROM ReadingDataSelectionOption WHERE bSelected=1"));
            Assert.Equal("Seal weeping", Sql("SELECT group_concat(szValue) FROM ReadingDataText"));
            // The second date was typed as 2028-01-01 but stored as the range's upper end,
            // 2027-12-31.
            Assert.Equal("2026-12-10 00:00:00 2027-12-31 00:00:00", Sql("SELECT group_concat(datValue, ' ') FROM ReadingDataDateTime"));
            // One current reading for each of the eight completed points, all by Tester.
            Assert.Equal("8|Tester", Sql("SELECT count(*), group_concat(DISTINCT szUser) FROM Reading WHERE bHistory=0"));
        }

        [Fact]
        public void OutOfRangeValueStopsTheCompletion()
        {
            var oScreen = OpenPoint("PRESS");
            oScreen.Type(oScreen.Find("entry: 5.0"), "20");
            // 20 lies outside the range 0..16, so the error shows at typing.
            Assert.Contains("alert: Validation error / Pressure: the value is out of range.", Show());
            oScreen.Answer("OK");
            oScreen.Tap(oScreen.Find("ic_done_white"));
            string strScreen = Show();
            Assert.Contains("popup [PickerPage]", strScreen);
            // Until a choice is made in the picker, the point is not completed and no reading is
            // saved.
            Assert.Equal("0|0", Sql("SELECT r.nCollectionState, (SELECT count(*) FROM Reading WHERE bHistory=0) FROM Route r WHERE szID='PRESS'"));
            oScreen.Tap(oScreen.Find("PickerPageViewSelection \"Skip\""));
            oScreen.Tap(oScreen.Find("ic_done_black"));
            Assert.True(MainLoop.RunUntil(() => oScreen.CurrentPage is RouteHierPage, 5000));
            // Skip saves without validation: the point is skipped (2), its entered value kept
            Assert.Equal("2|1|20.0", Sql("SELECT r.nCollectionState, (SELECT count(*) FROM Reading WHERE bHistory=0), (SELECT group_concat(fValue) FROM ReadingDataFloat WHERE gReading NOT LIKE 'DE%') FROM Route r WHERE szID='PRESS'"));
        }

        [Fact]
        public void CalculatedValueFollowsItsFormulaAndFillRestoresDefaults()
        {
            var oScreen = OpenPoint("AREA");
            Assert.Contains("PointDataViewParamFloat \"Area 1.80 m²\"", Show());
            // Area is length times width: 1.50 × 1.20 = 1.80, and 2.00 × 1.20 = 2.40.
            oScreen.Type(oScreen.Find("entry: 1.50"), "2.00");
            Assert.Contains("PointDataViewParamFloat \"Area 2.40 m²\"", Show());
            oScreen.Tap(oScreen.Find("toolbar: Reset"));
            Assert.Contains("PointDataViewParamFloat \"Area m²\"", Show());
            oScreen.Tap(oScreen.Find("toolbar: Fill"));
            Assert.Contains("PointDataViewParamFloat \"Area 1.80 m²\"", Show());
            // Fill restores the defaults 1.5 and 1.2. They are stored in single precision, so 1.2
            // reads back as 1.20000004768372.
            Close(oScreen);
            // length and width have no alarm (32), the area is normal (96)
            Assert.Equal("1.5:32 1.20000004768372:32 1.80000007152557:96", Sql("SELECT group_concat(fValue || ':' || substr(gAlarmStatus, 35), ' ') FROM ReadingDataFloat WHERE gReading NOT LIKE 'DE%'"));
        }

        [Fact]
        public void MeterAndUsageFormsComputeFromThePreviousReading()
        {
            var oScreen = OpenPoint("METER");
            oScreen.Type(oScreen.Find("entry: 0.0"), "1345.0");
            // Consumption is the new meter value less the previous one: 1345.0 - 1250.0 = 95.0.
            Assert.Contains("PointDataViewParamFloat \"Consumption 95.0 m³\"", Show());
            Move(oScreen, "forward");
            // The entry of a parameter is the fourth item after its label.
            oScreen.Type(oScreen.Find("PointDataViewParamFloat \"Removed") + 4, "100");
            oScreen.Type(oScreen.Find("PointDataViewParamFloat \"Added") + 4, "20");
            // Out bin is removed less added: 100 - 20 = 80.
            Assert.Contains("PointDataViewParamFloat \"Out bin 80 L\"", Show());
            // Each point takes the alarm of its worst value, as the Route query below checks.
            Close(oScreen);
            // consumption above its high critical limit 90 (FA), out bin above its low caution 50 (96)
            Assert.Equal("1345.0:32 95.0:FA 160.0:32 100.0:32 20.0:32 80.0:96", Sql("SELECT group_concat(fValue || ':' || substr(gAlarmStatus, 35), ' ') FROM ReadingDataFloat WHERE gReading NOT LIKE 'DE%'"));
            Assert.Equal("METER:FA USAGE:96", Sql("SELECT group_concat(szID || ':' || substr(gAlarmStatus, 35), ' ') FROM Route WHERE nCollectionState=1"));
        }

        [Fact]
        public void NumericEntryAndRangeRules()
        {
            var oScreen = OpenPoint("PRESS");
            var oVm = ((ViewModel.PointPageViewModel)oScreen.CurrentPage.BindingContext).DataForm.Sections
                .SelectMany(o => o.Items).OfType<ViewModel.PointDataParamFloatViewModel>().Single();
            // typing keeps to a number of at most one decimal (Pressure has one); partial entries pass
            Assert.True(oVm.Validate("9.5") && oVm.Validate("-") && oVm.Validate("12.") && oVm.Validate(""));
            Assert.False(oVm.Validate("9.55") || oVm.Validate("abc") || oVm.Validate("1-2"));
            // completing checks the range 0..16; no value is no error
            Assert.True(oVm.ValidateModel("16") && oVm.ValidateModel("0") && oVm.ValidateModel(null) && oVm.ValidateModel("9,5"));
            Assert.False(oVm.ValidateModel("16.1") || oVm.ValidateModel("-0.1") || oVm.ValidateModel("x"));
            // typed on the screen, a digit past the decimal places is refused and the previous text stays
            oScreen.Type(oScreen.Find("entry: 5.0"), "3.2");
            Show();
            oScreen.Type(oScreen.Find("entry: 3.2"), "3.25");
            Assert.Contains("entry: 3.2 (", Show());
            Assert.Equal("3.2", oVm.Value);
            // either separator is a decimal one: 4,5 is stored as 4.5, not 45
            oScreen.Type(oScreen.Find("entry: 3.2"), "4,5");
            Assert.Equal("4.5", oVm.Value);
            Close(oScreen);
        }

        [Fact]
        public void SkipAllSkipsTheWholeBranch()
        {
            var oScreen = OpenPoint("PRESS");
            oScreen.Tap(oScreen.Find("toolbar: Skip All"));
            // the open point shows as skipped: no editable entry, and Resume in place of Skip
            string strScreen = Show();
            Assert.Contains("toolbar: Resume", strScreen);
            Assert.DoesNotContain("entry:", strScreen);
            // every point of the pump (the nearest equipment) is skipped by the user, the tank's are not
            Assert.Equal("VIB-DE:2:Tester TEMP:2:Tester PRESS:2:Tester STARTS:2:Tester LEAK:2:Tester COND:2:Tester GUARD:2:Tester CHECKS:2:Tester REMARK:2:Tester LUBE:2:Tester NEXT:2:Tester AREA:0: METER:0: USAGE:0:",
                Sql("SELECT group_concat(szID || ':' || nCollectionState || ':' || ifnull(szUser,''), ' ') FROM Route WHERE iFormID IS NOT NULL"));
            Close(oScreen);
        }
    }
}

/*
 * Drives the product key page from Settings and checks three things: how keys are refused, how a
 * key request is validated and handed to the mail app, and how the static DeviceLicense rules read
 * key formats and trial codes. OpenProductKeyPage starts each UI test from a fresh Settings page.
 * Refusal types a key, submits it and captures the alert text before dismissing it. Screens are
 * read as text from TestApp.Show, and items are found by their rendered label.
 */
using System;
using AndroidHost;
using RalreTec;
using TeltaNor.Model;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>The product key page opened from Settings, the key request by mail, and the key form rules.</summary>
    public class LicenceTests
    {
        private static Screen OpenProductKeyPage()
        {
            // Pages left open by an earlier test are closed first, so Settings is pushed onto a
            // known stack.
            TestApp.CloseOpened();
            TestApp.Open(new MainSettingsPage());
            var oScreen = TestApp.Screen;
            TestApp.Show();
            oScreen.Tap(oScreen.Find("ExTextView \"Product Key"));
            Assert.Contains("[ProductKeyPage]", TestApp.Show());
            return oScreen;
        }

        private static string Refusal(Screen oScreen, string strKey)
        {
            // The entry comes right after its label in the screen's item list, hence the label
            // index plus one.
            oScreen.Type(oScreen.Find("label: Product Key") + 1, strKey);
            oScreen.Tap(oScreen.Find("ic_done_black"));
            // The refusal alert appears asynchronously, so the main loop runs until a dialog is
            // up. The screen is captured before answering, while the alert text is still shown.
            Assert.True(MainLoop.RunUntil(() => oScreen.Dialog != null));
            string strScreen = TestApp.Show();
            oScreen.Answer("OK");
            TestApp.Show();
            // Only the text from the alert marker onwards is returned, so callers compare the
            // title and message without the page behind the alert.
            return strScreen.Substring(strScreen.IndexOf("-- alert: "));
        }

        [Fact]
        public void ProductKeyPageRefusesKeysThatAreNotThisDevicesAndLeavesWithoutOne()
        {
            var oScreen = OpenProductKeyPage();
            // The key entry starts filled with the device's Android id in upper case.
            Assert.Contains("entry: " + TestApp.Host.Profile.AndroidId.ToUpper(), TestApp.Show());
            // The first day of the current month is encoded as a trial stale date. A trial key
            // ending in this month's code is reported as already used, while one ending in next
            // month's code is refused with an empty message.
            DateTime dtMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Assert.StartsWith("-- alert: Invalid Product Key / \n", Refusal(oScreen, "ABC-12345"));
            Assert.StartsWith("-- alert: Invalid Product Key / This trial key has already been used.", Refusal(oScreen, "12345ABCDEQ" + DeviceLicense.EncodeTrialStaleDate(dtMonth)));
            Assert.StartsWith("-- alert: Invalid Product Key / \n", Refusal(oScreen, "12345ABCDEQ" + DeviceLicense.EncodeTrialStaleDate(dtMonth.AddMonths(1))));
            // No refused key is stored.
            Assert.Equal("", AppReg.ProductKey);

            // The event count is taken before closing, so the test can show that leaving without a
            // key raises no host event.
            int iEvents = TestApp.Host.Events.Count;
            oScreen.Tap(oScreen.Find("ic_close_black"));
            Assert.Contains("tap: ExTextView \"Product Key None\"", TestApp.Show());
            Assert.False(License.IsActive());
            Assert.Equal(iEvents, TestApp.Host.Events.Count);
        }

        [Fact]
        public void KeyRequestNeedsCompanyAndSerialNumberAndGoesToTheMailApp()
        {
            var oScreen = OpenProductKeyPage();
            oScreen.Tap(oScreen.Find("label: Request Key"));
            Assert.Contains("[KeyRequestPage]", TestApp.Show());
            oScreen.Tap(oScreen.Find("ic_done_black"));
            Assert.True(MainLoop.RunUntil(() => oScreen.Dialog != null));
            Assert.Contains("alert: Invalid / Company", TestApp.Show());
            oScreen.Answer("OK");
            // The company is typed with spaces around it, and the stored company later reads ACME
            // without them.
            oScreen.Type(oScreen.Find("label: Company") + 1, " ACME ");
            TestApp.Show();
            oScreen.Tap(oScreen.Find("ic_done_black"));
            Assert.True(MainLoop.RunUntil(() => oScreen.Dialog != null));
            Assert.Contains("alert: Invalid / Device Serial Number", TestApp.Show());
            oScreen.Answer("OK");
            oScreen.Type(oScreen.Find("label: Device Serial Number") + 1, "SN-42");
            TestApp.Show();
            oScreen.Tap(oScreen.Find("ic_done_black"));

            Assert.Contains("[ProductKeyPage]", TestApp.Show());
            var oMail = Xamarin.Essentials.Email.LastMessage;
            Assert.Equal(new[] { "support@keyrequest.example" }, oMail.To);
            Assert.Equal("InspectMT Product Key Request", oMail.Subject);
            // City and state were never filled in, yet they still appear in the body as empty
            // fields.
            Assert.Contains("COMPANY: ACME\nCITY: \nSTATE/PROV: \nDEVICE SERIAL NUMBER: SN-42\n", oMail.Body);
            Assert.Contains("UUID: " + TestApp.Host.Profile.AndroidId.ToUpper() + "\nCURRENT LICENSE: None", oMail.Body);
            // The host records the hand-off to the mail app as its most recent event.
            Assert.StartsWith("mail to support@keyrequest.example: InspectMT Product Key Request", TestApp.Host.Events[TestApp.Host.Events.Count - 1]);
            Assert.Equal("ACME", AppReg.Company);
            TestApp.CloseOpened();
        }

        [Fact]
        public void KeyFormsAndTrialCodesAreReadAsTheRulesSay()
        {
            // A normal key is five letters followed by five digits, in either case. Digits first,
            // a four-and-six split and null are all rejected.
            Assert.True(DeviceLicense.IsValidFormat_ProductKeyNormal("abcde12345"));
            Assert.False(DeviceLicense.IsValidFormat_ProductKeyNormal("ABCD123456"));
            Assert.False(DeviceLicense.IsValidFormat_ProductKeyNormal("12345ABCDE"));
            Assert.False(DeviceLicense.IsValidFormat_ProductKeyNormal(null));
            // A trial key starts with five digits and then five letters, followed by three code
            // letters. Letters first is rejected.
            Assert.True(DeviceLicense.IsValidFormat_ProductKeyTrial("12345ABCDEQKG"));
            Assert.False(DeviceLicense.IsValidFormat_ProductKeyTrial("ABCDE12345QKG"));

            // Trial codes are read case-insensitively, as the lower-case key shows. The outputs
            // are the stale date and the trial length in days, which depends on the duration
            // letter.
            Assert.True(DeviceLicense.GetValidTrialInfoFromProductKey("12345abcdeqkg", out DateTime dtStale, out int iDays));
            Assert.Equal(new DateTime(2026, 12, 1), dtStale);
            Assert.Equal(30, iDays);
            Assert.True(DeviceLicense.GetValidTrialInfoFromProductKey("12345ABCDEJCW", out dtStale, out iDays));
            Assert.Equal(new DateTime(2019, 1, 1), dtStale);
            Assert.Equal(365, iDays);
            // An unknown duration letter, or a year letter in the month place, is no trial code.
            Assert.False(DeviceLicense.GetValidTrialInfoFromProductKey("12345ABCDEAKG", out dtStale, out iDays));
            Assert.False(DeviceLicense.GetValidTrialInfoFromProductKey("12345ABCDEQKC", out dtStale, out iDays));
            // Encoding the stale date parsed from the first key gives back that key's last two
            // letters, so parsing and encoding agree.
            Assert.Equal("KG", DeviceLicense.EncodeTrialStaleDate(new DateTime(2026, 12, 1)));
        }
    }
}

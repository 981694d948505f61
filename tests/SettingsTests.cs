/*
 * Checks the main settings page: values changed on it are written to Preferences.json and shown
 * again when the page reopens, and a user without the administrator flag cannot change the locked
 * settings. Find renders the screen before searching so that indices fit it, and each test sets
 * the changed settings back to their defaults in finally.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using TeltaNor.Model;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>The settings page: values kept in the preferences, cells locked to administrators, the language.</summary>
    public class SettingsTests
    {
        private static int Find(string strText)
        {
            TestApp.Show();
            return TestApp.Screen.Find(strText);
        }

        [Fact]
        public void SettingsAreStoredInThePreferencesAndShownAgain()
        {
            TestApp.CloseOpened();
            TestApp.Open(new MainSettingsPage());
            var oScreen = TestApp.Screen;
            try
            {
                // A switch or entry is the item after its label; a picker carries its own label,
                // so it is picked directly.
                oScreen.Tap(Find("label: Scan Required") + 1);
                oScreen.Pick(Find("picker: Frequency Units"), "Hz");
                oScreen.Type(Find("label: Document Prefix") + 1, "TH");
                oScreen.Pick(Find("picker: Language"), "Français");
                // Changing the language brings up a restart alert, which must be answered before
                // the test goes on.
                Assert.True(MainLoop.RunUntil(() => oScreen.Dialog != null));
                Assert.Contains("alert:  / Restart the app for the changes to take effect.", TestApp.Show());
                oScreen.Answer("OK");

                // The preferences file keeps each value as a string, so booleans and enums are
                // compared in their string forms.
                var dicPrefs = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, "Preferences.json")));
                Assert.Equal("True", dicPrefs["ScanRequired"]);
                Assert.Equal(Constant.FreqUnits.Hz.ToString(), dicPrefs["FrequencyUnits"]);
                Assert.Equal("TH", dicPrefs["DocPrefix"]);
                Assert.Equal(Constant.Lang.French.ToString(), dicPrefs["Language"]);
                // The culture the app reads its texts in at its next start.
                Assert.Equal("fr-CA", typeof(App).GetMethod("GetCurrentCulture", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(TestApp.App, null).ToString());

                // The reopened page must show the stored values.
                TestApp.Open(new MainSettingsPage());
                string strScreen = TestApp.Show();
                Assert.Contains("label: Scan Required\n 16.   switch: on", strScreen);
                Assert.Contains("picker: Frequency Units = Hz", strScreen);
                Assert.Contains("entry: TH ()", strScreen);
                Assert.Contains("picker: Language = Français", strScreen);
            }
            finally
            {
                AppReg.ScanRequired = Default.ScanRequired;
                AppReg.FrequencyUnits = Default.FrequencyUnits;
                AppReg.DocPrefix = Default.DocPrefix;
                AppReg.Language = Default.Language;
            }
        }

        [Fact]
        public void AdminSettingsAreLockedForOtherUsers()
        {
            TestApp.CloseOpened();
            // This user's MobileAdmin flag is left false.
            TestApp.App.User = new MobileUserEx { UserName = "bob" };
            try
            {
                TestApp.Open(new MainSettingsPage());
                var oScreen = TestApp.Screen;
                // The Scan Required switch shows off and disabled.
                Assert.EndsWith("switch: off [disabled]", oScreen.Items[Find("label: Scan Required")].Text);
                oScreen.Tap(Find("label: Display Alert") + 1);
                // The tap on Display Alert must not store a change; DisplayAlert is reset
                // afterwards anyway.
                Assert.False(AppReg.ScanRequired);
                Assert.False(AppReg.DisplayAlert);
                AppReg.DisplayAlert = Default.DisplayAlert;
                // For a non-administrator, CanStore allows only Language and DocPrefix among these
                // keys.
                Assert.Equal(new[] { false, false, false, false, false, false, false, false, true, true },
                    new[] { RegKey.OperatingStateRequired, RegKey.ScanRequired, RegKey.NavigationAfterScan, RegKey.SkippedPointNoteRequired, RegKey.PinRequired,
                        RegKey.SigninMethod, RegKey.WebService, RegKey.ManageMobileUsers, RegKey.Language, RegKey.DocPrefix }.Select(AppReg.CanStore));
                // Setting the flag on the same user object changes what CanStore answers, so it
                // reads the user at the time of the call.
                TestApp.App.User.MobileAdmin = true;
                Assert.True(AppReg.CanStore(RegKey.PinRequired));
            }
            finally { TestApp.App.User = null; }
        }
    }
}

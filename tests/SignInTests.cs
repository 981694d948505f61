/*
 * Checks signing in and out through the sign-in page and the side menu, with the demo user, with
 * stored users who need a PIN, and with a scanned badge, as well as the user lookup of
 * MobileUserModel on its own. User builds local users whose PIN is stored as a SHA-256 hash
 * string, and tests that store users remove them and sign out in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using RalreTec;
using TeltaNor.Model;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>Sign in (demo user, PIN, scanned badge), the menu it leaves, sign out and exit.</summary>
    public class SignInTests
    {
        /// <summary>
        /// A null PIN gives an empty Pin; any other PIN is hashed with CryptoServices.sha256 and
        /// turned into a string, the form that sign-in compares against.
        /// </summary>
        internal static MobileUserEx User(string strName, string strAlias, string strPin, bool bAdmin, bool bSelected = true) =>
            new MobileUserEx { PK = Guid.NewGuid(), UserName = strName, Alias = strAlias, MobileAdmin = bAdmin, IsSelected = bSelected, IsLocal = true,
                Pin = strPin == null ? "" : CryptoServices.FromByteToString(CryptoServices.sha256(strPin, 32)) };

        private static string Menu()
        {
            // Opens the side menu and returns the screen with the menu shown.
            TestApp.Screen.Menu();
            return TestApp.Show();
        }

        [Fact]
        public void DemoUserSignsInToSettingsThenSignsOutAndExits()
        {
            TestApp.CloseOpened();
            // With no stored users, the picker offers only Demo User, who is an administrator.
            SecureAppStgs.RemoveMobileUsersEx();
            TestApp.Open(new SigninPage());
            var oScreen = TestApp.Screen;
            Assert.Contains("picker:  = Demo User {Demo User}", TestApp.Show());
            oScreen.Tap(oScreen.Find("label: Sign In"));
            Assert.Contains("[MainSettingsPage]", TestApp.Show());
            Assert.True(TestApp.App.IsSignedIn);
            Assert.True(TestApp.App.User.MobileAdmin);

            string strMenu = Menu();
            Assert.Contains("label: Demo User\n  4. row: Settings\n  5. row: Sign Out\n  6. row: Exit\n", strMenu);
            oScreen.Tap(oScreen.Find("row: Sign Out"));
            Assert.Contains("[SigninPage]", TestApp.Show());
            Assert.False(TestApp.App.IsSignedIn);

            Assert.Contains("row: Sign In\n  4. row: Exit\n", Menu());
            // Events are counted before Exit so that only the ones after it are checked; Single
            // requires exactly one.
            int iEvents = TestApp.Host.Events.Count;
            oScreen.Tap(oScreen.Find("row: Exit"));
            Assert.Equal("the app ended its process", TestApp.Host.Events.Skip(iEvents).Single());
            // Exit only records the event in the host, so the menu is closed and the user cleared
            // by hand.
            TestApp.App.GetAppMainPage().IsPresented = false;
            TestApp.App.User = null;
        }

        [Fact]
        public void ScannedBadgeFindsTheUserWhosePinSignsIn()
        {
            TestApp.CloseOpened();
            var lstUsers = new List<MobileUserEx> { User("dom\\ann", "Annie", "1234", false), User("bob", "", "4321", true) };
            // Users are stored through MobileUserJsonBridge, the form SecureAppStgs keeps.
            TestApp.Await(SecureAppStgs.SetMobileUsersEx(JsonConvert.SerializeObject(lstUsers.Select(o => new MobileUserJsonBridge(o)))));
            AppReg.PinRequired = true;
            AppReg.SigninMethod = Constant.SigninMethod.ScanOrSelection;
            try
            {
                TestApp.Open(new SigninPage());
                var oScreen = TestApp.Screen;
                // No user is selected at first; names appear without their domain, with the alias
                // in brackets.
                Assert.Contains("picker:  =  {ann (Annie) | bob}", TestApp.Show());
                // The scan matches the alias regardless of case.
                TestApp.Host.Scan("ANNIE");
                Assert.Contains("picker:  = ann (Annie)", TestApp.Show());

                // The PINs are a too short one, a wrong one, then the right one; the loop stops at
                // the right one without waiting for a dialog.
                foreach (var strPin in new[] { "12", "9999", "1234" })
                {
                    oScreen.Type(oScreen.Find("label: PIN") + 1, strPin);
                    oScreen.Tap(oScreen.Find("label: Sign In"));
                    if (strPin == "1234") break;
                    Assert.True(MainLoop.RunUntil(() => oScreen.Dialog != null));
                    Assert.Contains(strPin == "12" ? "The PIN must have 4 digits." : "The PIN is invalid.", TestApp.Show());
                    oScreen.Answer("OK");
                }
                Assert.Contains("[MainSettingsPage]", TestApp.Show());
                Assert.Equal("dom\\ann", TestApp.App.User.UserName);
                Assert.Equal("ann (Annie)", TestApp.App.UserDisplayName);
            }
            finally
            {
                AppReg.PinRequired = Default.PinRequired;
                AppReg.SigninMethod = Default.SigninMethod;
                SecureAppStgs.RemoveMobileUsersEx();
                // Signing out in finally leaves no one signed in, even when an assertion fails.
                TestApp.App.GetAppMainPage().OnSignOut();
                TestApp.App.User = null;
            }
        }

        [Fact]
        public void BarcodeLookupGoesFromFullNameToNameToAliasToPart()
        {
            TestApp.CloseOpened();
            var oModel = new MobileUserModel();
            // The fourth user is not selected, so it is left out, and a search by its own name
            // finds nothing.
            oModel.MobileUserListEx.AddRange(new[] { User("dom\\ann", "Annie", null, false), User("sales\\ann", "", null, false),
                User("dom\\dan", "Dan", null, false), User("dom\\joe", "Ann", null, false, bSelected: false) });
            Func<string, string> fnFind = s => string.Join(",", oModel.LocateUser(s).Select(o => o.UserName));
            // A full name matches regardless of case.
            Assert.Equal("dom\\ann", fnFind("DOM\\Ann"));
            // A name without its domain matches users of both domains.
            Assert.Equal("dom\\ann,sales\\ann", fnFind("ann"));
            Assert.Equal("dom\\ann", fnFind("annie"));
            // A part of a name matches both selected users of that domain.
            Assert.Equal("dom\\ann,dom\\dan", fnFind("dom"));
            Assert.Equal("", fnFind("joe"));
        }
    }
}

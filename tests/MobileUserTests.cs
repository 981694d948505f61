/*
 * Manages mobile users through the Settings pages and checks what is stored. Users are created,
 * rejected on a bad PIN, edited, selected and deleted. They are then read back from the encrypted
 * keystore file, from secure storage and from the sign-in picker. The Tap, Type and Alert helpers
 * refresh the screen text first and find items by label; Alert answers Yes to questions and OK
 * otherwise. A second test calls EditMobileUserModel.VerifyUserExMod directly to show how PINs are
 * hashed, kept or refused.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using RalreTec;
using TeltaNor.Model;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>The mobile users kept on the device: add, edit, select, delete, kept in secure storage.</summary>
    public class MobileUserTests
    {
        private static void Alert(string strText)
        {
            var oScreen = TestApp.Screen;
            Assert.True(MainLoop.RunUntil(() => oScreen.Dialog != null));
            Assert.Contains(strText, TestApp.Show());
            oScreen.Answer(strText.EndsWith("?") ? "Yes" : "OK");
            TestApp.Show();
        }

        private static void Tap(string strText, int iNext = 0)
        {
            TestApp.Show();
            // iNext steps past the label to a control that follows it, such as the admin switch or
            // a row's selector.
            TestApp.Screen.Tap(TestApp.Screen.Find(strText) + iNext);
        }

        private static void Type(string strLabel, string strText)
        {
            TestApp.Show();
            TestApp.Screen.Type(TestApp.Screen.Find(strLabel) + 1, strText);
        }

        private static void Create(string strName, string strAlias, string strPin, bool bAdmin)
        {
            Tap("toolbar: Create Mobile User");
            Assert.Contains("[EditMobileUserPage]", TestApp.Show());
            Type("label: Name", strName);
            Type("label: Alias", strAlias);
            if (bAdmin) Tap("label: Mobile Admin", 1);
            Type("label: PIN", strPin);
            Tap("ic_done_black");
        }

        [Fact]
        public void MobileUsersAreAddedEditedSelectedDeletedAndKept()
        {
            TestApp.CloseOpened();
            // Stored users are removed first so the list holds only what this test adds, and the
            // last line removes them again.
            SecureAppStgs.RemoveMobileUsersEx();
            TestApp.Open(new MainSettingsPage());
            Tap("ExTextView \"Mobile Users");
            // The PIN contains a letter, so saving is refused and the page stays open for the
            // corrected PIN.
            Create("dom\\ann", "Ann", "12a4", true);
            Alert("The PIN must have 4 digits.");
            Type("label: PIN", "1234");
            Tap("ic_done_black");
            Create("bob", "", "4321", false);
            // The row shows the user name without its domain part, followed by the alias in
            // brackets.
            Assert.Contains("row: ann (Ann)", TestApp.Show());

            // Without a selected administrator the list is not taken.
            Tap("row: ann (Ann)", 1);
            Tap("ic_done_black");
            Alert("At least one mobile user must be a mobile administrator.");
            // The second tap selects Ann again; the stored user is later read back as selected.
            Tap("row: ann (Ann)", 1);

            Tap("Label \"ann (Ann)\"");
            Type("label: Alias", "Annie");
            Tap("ic_done_black");
            Tap("Label \"bob\"");
            // The delete toolbar item has no text, so it is found by the bare toolbar prefix.
            Tap("toolbar: ");
            Alert("Delete this mobile user?");
            string strScreen = TestApp.Show();
            Assert.Contains("row: ann (Annie)", strScreen);
            Assert.DoesNotContain("bob", strScreen);
            Tap("ic_done_black");
            Assert.Contains("[MainSettingsPage]", TestApp.Show());

            // Kept encrypted in the app's keystore file, read back through secure storage and by the sign-in page.
            string strFile = File.ReadAllText(Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, "Preferences.teltanor.keystore.json"));
            Assert.Contains("\"MobileUsersEx\": \"", strFile);
            // The alias does not appear in the file, so the stored list is not plain text.
            Assert.DoesNotContain("Annie", strFile);
            var oAnn = JsonConvert.DeserializeObject<List<MobileUserJsonBridge>>(TestApp.Await(SecureAppStgs.GetMobileUsersEx())).Single();
            Assert.Equal(new object[] { "dom\\ann", "Annie", true, true, true }, new object[] { oAnn.UserName, oAnn.Alias, oAnn.MobileAdmin, oAnn.IsSelected, oAnn.IsLocal });
            // The PIN is stored as the string form of its CryptoServices.sha256 hash, not as the
            // digits themselves.
            Assert.Equal(CryptoServices.FromByteToString(CryptoServices.sha256("1234", 32)), oAnn.Pin);
            TestApp.Open(new SigninPage());
            Assert.Contains("picker:  =  {ann (Annie)}", TestApp.Show());
            SecureAppStgs.RemoveMobileUsersEx();
        }
    
        [Fact]
        public void PinRulesKeepTheStoredHashOrTakeFourDigits()
        {
            TestApp.CloseOpened();
            string strError = null;
            // The name is checked before the PIN. Spaces around the PIN are trimmed before
            // hashing, as the hash comparison below shows.
            var oNew = new EditMobileUserModel(null) { EditedUserPin = " 1234 " };
            Assert.False(oNew.VerifyUserExMod(ref strError));
            Assert.Equal("Enter a name.", strError);
            oNew.UserEx.UserName = "ann";
            Assert.True(oNew.VerifyUserExMod(ref strError));
            Assert.Equal(CryptoServices.FromByteToString(CryptoServices.sha256("1234", 32)), oNew.UserEx.Pin);

            // An edit that leaves the masked PIN keeps the stored hash; a new PIN is 4 digits.
            var oEdit = new EditMobileUserModel(oNew.UserEx);
            // A model built from an existing user with no new PIN keeps the stored hash.
            Assert.True(oEdit.VerifyUserExMod(ref strError));
            Assert.Equal(oNew.UserEx.Pin, oEdit.UserEx.Pin);
            // Too short, too long, containing a space or empty: each is refused with the same
            // message.
            foreach (var strPin in new[] { "123", "12345", "12 4", "" })
            {
                oEdit = new EditMobileUserModel(oNew.UserEx) { EditedUserPin = strPin };
                Assert.False(oEdit.VerifyUserExMod(ref strError), strPin);
                Assert.Equal("The PIN must have 4 digits.", strError);
            }
            // Users from the server keep what the server gave.
            Assert.True(new EditMobileUserModel(new MobileUserEx { UserName = "", IsLocal = false }) { EditedUserPin = "x" }.VerifyUserExMod(ref strError));
        }
    }
}

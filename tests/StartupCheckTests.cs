/*
 * Runs the startup checks that a sign-in page performs while App.NeedStartupChecks is set. Launch
 * raises the flag, shows a fresh SigninPage, waits for a condition, lets the caller act as the
 * user, and returns the host events added since it began. The first test refuses storage
 * permission and then closes the product key prompt, and expects each to end the process. The
 * second test builds a version-108 copy of the demo route database and checks DbConverter's two
 * passes against it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using TeltaNor.Model;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>The startup checks the sign-in page runs once per launch: storage permission, licence, route conversion.</summary>
    public class StartupCheckTests
    {
        /// <summary>Shows a sign-in page that runs the startup checks again, as a new launch does, and returns what the host saw end.</summary>
        private static string Launch(System.Func<bool> fnUntil, System.Action oUserActs)
        {
            // Only the events past this count are returned, so events from earlier tests don't
            // leak into the result.
            int iEvents = TestApp.Host.Events.Count;
            // The flag makes the new SigninPage run the checks; finally clears it, so pages opened
            // later skip them.
            App.NeedStartupChecks = true;
            try
            {
                TestApp.Open(new SigninPage());
                Assert.True(MainLoop.RunUntil(fnUntil));
                TestApp.Show();
                oUserActs();
                // The result of RunUntil is not asserted, so if no event arrives the method
                // returns an empty string and the caller's Contains fails.
                MainLoop.RunUntil(() => TestApp.Host.Events.Count > iEvents);
                return string.Join("\n", TestApp.Host.Events.Skip(iEvents));
            }
            finally { App.NeedStartupChecks = false; }
        }

        [Fact]
        public void ChecksRunOnceAndARefusedStorageOrMissingKeyEndsTheApp()
        {
            var oScreen = TestApp.Screen;
            // The start ran the checks; a sign-in page shown again does not.
            Assert.False(App.NeedStartupChecks);
            TestApp.Open(new SigninPage());
            Assert.Contains("[SigninPage]", TestApp.Show());

            // The granted set lacks storage, so the storage check is refused; finally restores the
            // old set for later tests.
            var setGranted = CrossPermissions.Granted;
            CrossPermissions.Granted = new HashSet<Permission> { Permission.Camera, Permission.Photos };
            try
            {
                Assert.Contains("the app ended its process", Launch(() => oScreen.Dialog != null, () =>
                {
                    Assert.Contains("Storage permission", TestApp.Show());
                    // Answering null dismisses the dialog without picking a button.
                    oScreen.Answer(null);
                }));
            }
            finally { CrossPermissions.Granted = setGranted; }

            // This launch passes the storage check with the restored permissions, then stops at
            // the product key prompt.
            Assert.Contains("the app ended its process", Launch(() => oScreen.CurrentPage is ProductKeyPage, () =>
            {
                oScreen.Tap(oScreen.Find("ic_close_black"));
                Assert.True(MainLoop.RunUntil(() => oScreen.Dialog != null));
                Assert.Contains("The app cannot continue without a product key.", TestApp.Show());
                oScreen.Answer(null);
            }));
            Assert.False(License.IsActive());
            TestApp.CloseOpened();
        }

        [Fact]
        public void Version108RouteIsConvertedTo109()
        {
            TestApp.CloseOpened();
            string strDemo = TestApp.DemoRoute();
            string strFolder = Path.Combine(Path.GetDirectoryName(strDemo), "R$000108");
            Directory.CreateDirectory(strFolder);
            File.Copy(Path.Combine(strDemo, Constant.ImtDbFilename), Path.Combine(strFolder, Constant.ImtDbFilename), true);
            // Dropping dtUploaded and setting the version to 108 makes the copy look like a route
            // that still needs conversion.
            Sql(strFolder, "ALTER TABLE WorkReq DROP COLUMN dtUploaded; UPDATE Version SET iDBVersion = 108;");
            try
            {
                var oConverter = new DbConverter();
                Assert.Equal(1, oConverter.Pass1());
                Assert.Equal(1, oConverter.Pass2());
                Assert.Equal(109L, Sql(strFolder, "SELECT iDBVersion FROM Version;"));
                // COUNT of a column counts its non-null values, so 0 means the column exists again
                // and holds no values yet.
                Assert.Equal(0L, Sql(strFolder, "SELECT COUNT(dtUploaded) FROM WorkReq;"));
                // A 108 route that cannot take the change stays as it was and counts as a failure.
                Sql(strFolder, "UPDATE Version SET iDBVersion = 108;");
                // dtUploaded already exists now, so the change cannot be applied. Pass2 is
                // expected to report 0 and leave the version at 108.
                oConverter = new DbConverter();
                Assert.Equal(1, oConverter.Pass1());
                Assert.Equal(0, oConverter.Pass2());
                Assert.Equal(108L, Sql(strFolder, "SELECT iDBVersion FROM Version;"));
            }
            finally { Directory.Delete(strFolder, true); }
        }

        private static object Sql(string strFolder, string strSql)
        {
            // With pooling off, disposing the connection closes the file, so the finally block can
            // delete the folder.
            using (var oConn = new SqliteConnection("Data Source=" + Path.Combine(strFolder, Constant.ImtDbFilename) + ";Pooling=False"))
            {
                oConn.Open();
                // ExecuteScalar gives the first column of the first row. SQLite integers arrive as
                // long, hence the 109L and 0L comparisons.
                using (var oCmd = new SqliteCommand(strSql, oConn)) return oCmd.ExecuteScalar();
            }
        }
    }
}

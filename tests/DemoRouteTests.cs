/*
 * Builds the demo route folder from the embedded database and checks that its database file
 * exists. It then opens the route list, taps the demo route's label and expects the route
 * hierarchy page to be the next screen.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>The demo route made from the embedded database, shown and opened in the route list.</summary>
    public class DemoRouteTests
    {
        [Fact]
        public void DemoRouteIsMadeAndOpensFromTheRouteList()
        {
            string strFolder = TestApp.DemoRoute();
            Assert.True(File.Exists(Path.Combine(strFolder, Constant.ImtDbFilename)));

            TestApp.Open(new RouteListPage());
            string strScreen = TestApp.Show();
            Assert.Contains("[RouteListPage]", strScreen);
            var oScreen = TestApp.Screen;
            Assert.Contains("row: Demo route", strScreen);
            oScreen.Tap(oScreen.Find("Label \"Demo route\""));
            strScreen = TestApp.Show();
            System.IO.File.WriteAllText("/tmp/screen2.txt", strScreen);
            Assert.Contains("[RouteHierPage]", strScreen);
        }
    }
}

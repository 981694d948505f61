/*
 * Android implementation of IAppManager, registered with the Xamarin.Forms dependency service. It
 * ends the app by killing its own process. It reports the app's display label, or the package name
 * when no ApplicationInfo is available.
 */
using Android.Content.PM;
using Android.OS;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(TeltaNor.Droid.AppManager))]
namespace TeltaNor.Droid
{
    public class AppManager : IAppManager
    {
        // https://forums.xamarin.com/discussion/64875/programmatically-close-app-in-android
        public void Exit()
        {
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }

        // https://stackoverflow.com/questions/49577956/how-to-get-app-name-with-packages
        public string GetPackageName()
        {
            string AppName = null;

            AppName = Android.App.Application.Context.PackageName;

            Android.Content.PM.ApplicationInfo oAppInfo = Android.App.Application.Context.ApplicationInfo;
            if (oAppInfo != null)
            {
                PackageManager oPkgMgr = Android.App.Application.Context.PackageManager;
                // When ApplicationInfo exists, the manifest label replaces the package name set
                // above.
                AppName = oPkgMgr.GetApplicationLabel(oAppInfo);
            }

            return AppName; 
        }
        
    }
}

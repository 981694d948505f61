/*
 * Supplies a device identifier for the shared IDeviceInfo service by reading the Android Secure
 * setting AndroidId through the application context's content resolver.
 */
using TeltaNor.Model;
using Android.App;
using Android.Content;
using Android.Provider;

[assembly: Xamarin.Forms.Dependency(typeof(TeltaNor.Droid.Model.DeviceInfo))]
namespace TeltaNor.Droid.Model {

    public class DeviceInfo : IDeviceInfo {

        public string GetUniqueIdentifier() {
            var context = Android.App.Application.Context;
            var resolver = context.ContentResolver;
            var id = Settings.Secure.GetString(resolver, Settings.Secure.AndroidId);
            return id;
        }
    }
}

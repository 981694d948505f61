// Stand-in for Android's application model (Mono.Android): contexts, activities, services, intents
// and broadcasts, as the host (stubs/AndroidHost) runs them in one process.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Android
{
    /// <summary>The device this stand-in plays: the host fills it from its device profile.</summary>
    public static class HostProfile
    {
        public static string Manufacturer = "Generic";
        public static string Model = "Phone";
        public static string AndroidId = "0000000000000000";
        public static string PackageName = "com.teltanor.inspectmt";
        public static string ApplicationLabel = "InspectMT";
        public static int WidthPixels = 1080, HeightPixels = 1920;
        public static float Density = 3f;
        public static int SdkInt = 28;
        public static bool HasNfc = true;
        public static bool HasBluetooth = true, BluetoothEnabled = true;
        /// <summary>Paired Bluetooth instruments: address to name.</summary>
        public static Dictionary<string, string> PairedDevices = new Dictionary<string, string>();
        /// <summary>Loopback TCP port on which the instrument of an address is played.</summary>
        public static Dictionary<string, int> DevicePorts = new Dictionary<string, int>();
        /// <summary>Raised when the app asks Android to show something (an Intent to view a file).</summary>
        /// <summary>Posts work to the app's main thread: the host sets its loop here.</summary>
        public static Action<Action> PostToMainThread = a => a();
        public static event Action<Content.Intent> ActivityStarted;
        internal static void OnActivityStarted(Content.Intent oIntent) => ActivityStarted?.Invoke(oIntent);
        public static event Action<App.Activity> ActivityFinished;
        internal static void OnActivityFinished(App.Activity oActivity) => ActivityFinished?.Invoke(oActivity);
    }
}

namespace Android.App
{
    public class Application : Content.Context
    {
        public static Content.Context Context { get; set; } = new Application();
    }

    public class Activity : Content.Context
    {
        public virtual void OnBackPressed() => Finish();
        /// <summary>Closes the activity: the host ends the app when its only activity finishes.</summary>
        public void Finish() => HostProfile.OnActivityFinished(this);
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnNewIntent(Content.Intent intent) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Content.PM.Permission[] grantResults) { }
        /// <summary>
        /// Only ActivityStarted is raised, so no activity is created or shown here, unlike Android,
        /// which launches the activity the intent names.
        /// </summary>
        public void StartActivity(Content.Intent intent) => HostProfile.OnActivityStarted(intent);
        public Content.Res.Resources Resources { get; } = new Content.Res.Resources();
        public Views.View CurrentFocus { get; set; }

        // The host's entry points: Android calls these protected callbacks.
        public void HostCreate(Bundle oBundle) => OnCreate(oBundle);
        public void HostResume() => OnResume();
        public void HostPause() => OnPause();
        public void HostNewIntent(Content.Intent oIntent) => OnNewIntent(oIntent);
        public void HostBackPressed() => OnBackPressed();
    }

    public class Service : Content.Context
    {
        public virtual void OnCreate() { }
        public virtual void OnDestroy() { }
        public virtual StartCommandResult OnStartCommand(Content.Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
    }

    /// <summary>Handles each start on a worker thread, as Android's IntentService does.</summary>
    public abstract class IntentService : Service
    {
        protected IntentService(string strName) { }
        protected abstract void OnHandleIntent(Content.Intent intent);
        public override StartCommandResult OnStartCommand(Content.Intent intent, StartCommandFlags flags, int startId)
        {
            // Each start gets its own Task.Run, so two intents can be handled at once and in any
            // order here, unlike Android's IntentService, which handles them one at a time on a
            // single worker thread.
            System.Threading.Tasks.Task.Run(() => OnHandleIntent(intent));
            return StartCommandResult.NotSticky;
        }
    }

    public enum StartCommandResult { NotSticky = 2, Sticky = 1 }
    [Flags] public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

    public class PendingIntent : Java.Lang.Object
    {
        public Content.Intent Intent { get; private set; }
        public static PendingIntent GetActivity(Content.Context context, int requestCode, Content.Intent intent, int flags) => new PendingIntent { Intent = intent };
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
    }
}

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string NfcService = "nfc";

        private static readonly List<KeyValuePair<BroadcastReceiver, IntentFilter>> s_lstReceivers = new List<KeyValuePair<BroadcastReceiver, IntentFilter>>();
        private static readonly Dictionary<Type, App.Service> s_dictServices = new Dictionary<Type, App.Service>();

        public string PackageName => HostProfile.PackageName;
        public PM.ApplicationInfo ApplicationInfo { get; } = new PM.ApplicationInfo();
        public PM.PackageManager PackageManager { get; } = new PM.PackageManager();
        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public object GetSystemService(string strName)
        {
            if (strName == NfcService) return new Nfc.NfcManager();
            if (strName == InputMethodService) return new Views.InputMethods.InputMethodManager();
            // Any other name gives null here, and each call makes a new manager, unlike Android,
            // which returns a system service for each name it defines.
            return null;
        }

        public Intent RegisterReceiver(BroadcastReceiver oReceiver, IntentFilter oFilter)
        {
            lock (s_lstReceivers) s_lstReceivers.Add(new KeyValuePair<BroadcastReceiver, IntentFilter>(oReceiver, oFilter));
            return null;
        }

        public void UnregisterReceiver(BroadcastReceiver oReceiver)
        {
            lock (s_lstReceivers) s_lstReceivers.RemoveAll(o => o.Key == oReceiver);
        }

        /// <summary>Delivers the intent to each registered receiver whose filter names its action, on the main thread.</summary>
        public void SendBroadcast(Intent oIntent)
        {
            List<BroadcastReceiver> lstTargets;
            // The receiver list is static, so a broadcast reaches receivers registered from any
            // Context. A receiver matches on its filter's action alone, where Android's
            // IntentFilter also checks data and categories.
            lock (s_lstReceivers) lstTargets = s_lstReceivers.Where(o => o.Value.Actions.Contains(oIntent.Action)).Select(o => o.Key).ToList();
            foreach (var oReceiver in lstTargets)
                HostProfile.PostToMainThread(() => oReceiver.OnReceive(this, oIntent));
        }

        /// <summary>
        /// Runs synchronously on the caller's thread, with flags 0 and startId 1 on every start,
        /// and returns an empty ComponentName. Android instead delivers OnCreate and OnStartCommand
        /// on the main thread, raises startId on each start and returns the service's component.
        /// One instance per service type is kept until StopService.
        /// </summary>
        public ComponentName StartService(Intent oIntent)
        {
            App.Service oService;
            lock (s_dictServices)
            {
                if (!s_dictServices.TryGetValue(oIntent.Component, out oService))
                {
                    oService = (App.Service)Activator.CreateInstance(oIntent.Component);
                    s_dictServices[oIntent.Component] = oService;
                    oService.OnCreate();
                }
            }
            oService.OnStartCommand(oIntent, 0, 1);
            return new ComponentName();
        }

        public bool StopService(Intent oIntent)
        {
            App.Service oService;
            lock (s_dictServices)
            {
                if (!s_dictServices.TryGetValue(oIntent.Component, out oService)) return false;
                s_dictServices.Remove(oIntent.Component);
            }
            oService.OnDestroy();
            return true;
        }
    }

    public class ComponentName : Java.Lang.Object { }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class IntentFilter : Java.Lang.Object
    {
        internal readonly List<string> Actions = new List<string>();
        public IntentFilter(string strAction) { Actions.Add(strAction); }
    }

    [Flags]
    public enum ActivityFlags { GrantReadUriPermission = 1, NewTask = 0x10000000, SingleTop = 0x20000000 }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        private readonly Dictionary<string, object> m_dictExtras = new Dictionary<string, object>();

        public Intent(string strAction) { Action = strAction; }
        public Intent(Context oContext, Type oType) { Component = oType; }
        public Intent(string strAction, Net.Uri oUri) { Action = strAction; Data = oUri; }

        public string Action { get; set; }
        public Net.Uri Data { get; }
        public Type Component { get; }
        public ActivityFlags Flags { get; private set; }
        /// <summary>
        /// Gives an empty Bundle whenever any extra is set, and null otherwise, unlike Android,
        /// whose Bundle holds the extras; read them with the Get...Extra methods instead.
        /// </summary>
        public Bundle Extras => m_dictExtras.Count > 0 ? new Bundle() : null;

        public Intent AddFlags(ActivityFlags eFlags) { Flags |= eFlags; return this; }
        public Intent SetFlags(ActivityFlags eFlags) { Flags = eFlags; return this; }
        public Intent PutExtra(string strName, string strValue) { m_dictExtras[strName] = strValue; return this; }
        public Intent PutExtra(string strName, IParcelable oValue) { m_dictExtras[strName] = oValue; return this; }
        public Intent PutExtra(string strName, IParcelable[] arrValue) { m_dictExtras[strName] = arrValue; return this; }
        public string GetStringExtra(string strName) => m_dictExtras.TryGetValue(strName, out object o) ? o as string : null;
        public Java.Lang.Object GetParcelableExtra(string strName) => m_dictExtras.TryGetValue(strName, out object o) ? o as Java.Lang.Object : null;
        public IParcelable[] GetParcelableArrayExtra(string strName) => m_dictExtras.TryGetValue(strName, out object o) ? o as IParcelable[] : null;
    }

    /// <summary>Media store queries: the gallery is the host's folder of images (HostGallery).</summary>
    public class ContentResolver : Java.Lang.Object
    {
        public static string HostGallery;

        /// <summary>
        /// The uri, projection, selection, arguments and sort are all ignored: the rows are the
        /// file names in HostGallery, sorted, and each name serves as the row's id, where Android's
        /// media store gives numeric ids.
        /// </summary>
        public Database.ICursor Query(Net.Uri oUri, string[] arrProjection, string strSelection, string[] arrArgs, string strSort)
        {
            var lstIds = new List<string>();
            if (HostGallery != null && System.IO.Directory.Exists(HostGallery))
                lstIds.AddRange(System.IO.Directory.GetFiles(HostGallery).Select(System.IO.Path.GetFileName).OrderBy(s => s));
            return new Database.ListCursor(lstIds);
        }

        public System.IO.Stream OpenInputStream(Net.Uri oUri) => System.IO.File.OpenRead(System.IO.Path.Combine(HostGallery, oUri.LastSegment));
    }
}

namespace Android.Content.PM
{
    public class ApplicationInfo : Java.Lang.Object { }

    public class PackageManager : Java.Lang.Object
    {
        public string GetApplicationLabel(ApplicationInfo oInfo) => HostProfile.ApplicationLabel;
    }

    public enum Permission { Denied = -1, Granted = 0 }

    [Flags]
    public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public Util.DisplayMetrics DisplayMetrics => new Util.DisplayMetrics();
    }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density => HostProfile.Density;
        public int HeightPixels => HostProfile.HeightPixels;
        public int WidthPixels => HostProfile.WidthPixels;
    }
}

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        bool MoveToFirst();
        bool MoveToNext();
        int GetColumnIndex(string strColumn);
        string GetString(int iColumn);
    }

    /// <summary>A one-column cursor over the rows it is given.</summary>
    internal class ListCursor : ICursor
    {
        private readonly List<string> m_lstRows;
        private int m_iRow = -1;
        public ListCursor(List<string> lstRows) { m_lstRows = lstRows; }
        public bool MoveToFirst() { m_iRow = 0; return m_lstRows.Count > 0; }
        public bool MoveToNext() => ++m_iRow < m_lstRows.Count;
        /// <summary>
        /// Every column name maps to column 0 here, where Android gives -1 for a column the cursor
        /// does not have.
        /// </summary>
        public int GetColumnIndex(string strColumn) => 0;
        public string GetString(int iColumn) => m_lstRows[m_iRow];
        public void Dispose() { }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string m_strUri;
        private Uri(string strUri) { m_strUri = strUri; }
        public static Uri Parse(string strUri) => new Uri(strUri);
        public static Uri WithAppendedPath(Uri oBase, string strSegment) => new Uri(oBase.m_strUri.TrimEnd('/') + "/" + System.Uri.EscapeDataString(strSegment));
        public string Path { get { int i = m_strUri.IndexOf("://"); int j = i < 0 ? 0 : m_strUri.IndexOf('/', i + 3); return j < 0 ? "/" : m_strUri.Substring(j); } }
        public string LastSegment => System.Uri.UnescapeDataString(Path.Substring(Path.LastIndexOf('/') + 1));
        public override string ToString() => m_strUri;
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";
            public static string GetString(Content.ContentResolver oResolver, string strName) => strName == AndroidId ? HostProfile.AndroidId : null;
        }
    }

    public static class MediaStore
    {
        public static class Images
        {
            public static class Media
            {
                public static Net.Uri ExternalContentUri { get; } = Net.Uri.Parse("content://media/external/images/media");
                public static class InterfaceConsts
                {
                    public const string Id = "_id";
                }
            }
        }
    }
}

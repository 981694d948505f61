// Replacement for Xamarin.Essentials FileSystem, Preferences, SecureStorage and VersionTracking: the
// app's folders (the host may set them) and the stored values, kept in JSON files under
// FileSystem.AppDataDirectory so they survive a restart. SecureStorage stands in for the Android
// keystore and keeps its values in a file of its own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Every stored value goes through ValueStore. Under one lock, it reads the store's JSON file
    /// from AppDataDirectory on each Get and rewrites the whole file on each Set. So setting
    /// AppDataDirectory moves every store with it. Preferences names its file after the shared name
    /// and converts values with the invariant culture. VersionTracking keeps its lists as
    /// '|'-separated strings in Preferences.
    /// </summary>
    public static class FileSystem
    {
        static string s_strAppData = Path.Combine(DataRoot, "files");
        static string s_strCache = Path.Combine(DataRoot, "cache");

        // TELTANOR_DATA, or ~/.local/share/TeltaNor.
        static string DataRoot
        {
            get
            {
                string strRoot = Environment.GetEnvironmentVariable("TELTANOR_DATA");
                return string.IsNullOrEmpty(strRoot) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "TeltaNor") : strRoot;
            }
        }

        public static string AppDataDirectory
        {
            get { Directory.CreateDirectory(s_strAppData); return s_strAppData; }
            set { s_strAppData = value; }
        }

        public static string CacheDirectory
        {
            get { Directory.CreateDirectory(s_strCache); return s_strCache; }
            set { s_strCache = value; }
        }
    }

    // One JSON file of string values per store name.
    static class ValueStore
    {
        static readonly object s_oLock = new object();

        static string FileOf(string strStore) => Path.Combine(FileSystem.AppDataDirectory, strStore + ".json");

        static Dictionary<string, string> Load(string strStore)
        {
            string strFile = FileOf(strStore);
            return (File.Exists(strFile) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(strFile)) : null) ?? new Dictionary<string, string>();
        }

        internal static string Get(string strStore, string strKey)
        {
            lock (s_oLock)
            {
                return Load(strStore).TryGetValue(strKey, out string strValue) ? strValue : null;
            }
        }

        internal static bool Set(string strStore, string strKey, string strValue)
        {
            lock (s_oLock)
            {
                var oValues = Load(strStore);
                bool bHad = oValues.Remove(strKey);
                if (strValue != null)
                    oValues[strKey] = strValue;
                File.WriteAllText(FileOf(strStore), JsonConvert.SerializeObject(oValues, Formatting.Indented));
                return bHad;
            }
        }
    }

    public static class Preferences
    {
        static string Store(string sharedName) => "Preferences" + (string.IsNullOrEmpty(sharedName) ? string.Empty : "." + sharedName);

        static T Get<T>(string key, T defaultValue, string sharedName)
        {
            string strValue = ValueStore.Get(Store(sharedName), key);
            return strValue == null ? defaultValue : (T)Convert.ChangeType(strValue, typeof(T), CultureInfo.InvariantCulture);
        }

        static void Set<T>(string key, T value, string sharedName) => ValueStore.Set(Store(sharedName), key, value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture));

        public static bool Get(string key, bool defaultValue) => Get(key, defaultValue, null);
        public static int Get(string key, int defaultValue) => Get(key, defaultValue, null);
        public static long Get(string key, long defaultValue) => Get(key, defaultValue, null);
        public static string Get(string key, string defaultValue) => Get(key, defaultValue, null);
        public static string Get(string key, string defaultValue, string sharedName) => Get<string>(key, defaultValue, sharedName);

        public static void Set(string key, bool value) => Set(key, value, null);
        public static void Set(string key, int value) => Set(key, value, null);
        public static void Set(string key, long value) => Set(key, value, null);
        public static void Set(string key, string value) => Set(key, value, null);
        public static void Set(string key, string value, string sharedName) => Set<string>(key, value, sharedName);

        public static bool ContainsKey(string key, string sharedName) => ValueStore.Get(Store(sharedName), key) != null;

        public static void Remove(string key) => Remove(key, null);
        public static void Remove(string key, string sharedName) => ValueStore.Set(Store(sharedName), key, null);
    }

    public static class SecureStorage
    {
        const string c_strStore = "SecureStorage";

        /// <summary>
        /// Values are kept as plain JSON text with no encryption, unlike Xamarin.Essentials, which
        /// encrypts them with a key held in the Android keystore.
        /// </summary>
        public static Task<string> GetAsync(string key) => Task.FromResult(ValueStore.Get(c_strStore, key));

        public static Task SetAsync(string key, string value)
        {
            ValueStore.Set(c_strStore, key, value);
            return Task.CompletedTask;
        }

        public static bool Remove(string key) => ValueStore.Set(c_strStore, key, null);
    }

    public static class VersionTracking
    {
        const string c_strShared = "xamarin.essentials.versiontracking";

        // Records the running version and build in the lists of those seen on this device.
        public static void Track()
        {
            Add("VersionTracking.Versions", AppInfo.VersionString);
            Add("VersionTracking.Builds", AppInfo.BuildString);
        }

        static void Add(string strKey, string strValue)
        {
            var oSeen = new List<string>(Preferences.Get(strKey, string.Empty, c_strShared).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            if (!oSeen.Contains(strValue))
            {
                oSeen.Add(strValue);
                Preferences.Set(strKey, string.Join("|", oSeen), c_strShared);
            }
        }
    }
}

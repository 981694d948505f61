// Stand-in for Android itself (the Android host): takes the device profile, starts the launcher
// activity as Android does (OnCreate(null), then OnResume), and hands in what the device's hardware
// would: a laser scan, an NFC tag, a photo, a camera frame, the back key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Xamarin.Forms.Platform.Android;

namespace AndroidHost
{
    /// <summary>The device profile, read from the host's settings (device.json).</summary>
    public class DeviceProfile
    {
        public string Manufacturer = "Generic";
        public string Model = "Phone";
        public string AndroidId = "9774d56d682e549c";
        public int WidthPixels = 1080, HeightPixels = 1920;
        public float Density = 3f;
        public bool Nfc = true;
        public bool Camera = true, Gallery = true;
        public bool Bluetooth = true, BluetoothEnabled = true;
        /// <summary>Permissions the user grants: Camera, Photos, Storage.</summary>
        public List<string> Granted = new List<string> { "Camera", "Photos", "Storage" };
        /// <summary>Paired Bluetooth instruments: name, address and the loopback port that plays it.</summary>
        public List<Instrument> Instruments = new List<Instrument>();

        public class Instrument { public string Name; public string Address; public int Port; }

        public static DeviceProfile Load(string strPath) => JsonConvert.DeserializeObject<DeviceProfile>(File.ReadAllText(strPath));
    }

    public class Host
    {
        public DeviceProfile Profile { get; }
        public global::Android.App.Activity Activity { get; private set; }
        public Screen Screen { get; private set; }
        public bool Finished { get; private set; }
        /// <summary>What the host would show outside the app: a mail composed, a file opened, the app ending.</summary>
        public List<string> Events { get; } = new List<string>();

        public Host(DeviceProfile oProfile, string strDataFolder)
        {
            Profile = oProfile;
            global::Android.HostProfile.Manufacturer = oProfile.Manufacturer;
            global::Android.HostProfile.Model = oProfile.Model;
            global::Android.HostProfile.AndroidId = oProfile.AndroidId;
            global::Android.HostProfile.WidthPixels = oProfile.WidthPixels;
            global::Android.HostProfile.HeightPixels = oProfile.HeightPixels;
            global::Android.HostProfile.Density = oProfile.Density;
            global::Android.HostProfile.HasNfc = oProfile.Nfc;
            global::Android.HostProfile.HasBluetooth = oProfile.Bluetooth;
            global::Android.HostProfile.BluetoothEnabled = oProfile.BluetoothEnabled;
            global::Android.HostProfile.PairedDevices = oProfile.Instruments.ToDictionary(o => o.Address, o => o.Name);
            global::Android.HostProfile.DevicePorts = oProfile.Instruments.ToDictionary(o => o.Address, o => o.Port);
            Xamarin.Essentials.DeviceInfo.Manufacturer = oProfile.Manufacturer;
            Xamarin.Essentials.DeviceInfo.Model = oProfile.Model;
            Xamarin.Essentials.DeviceDisplay.MainDisplayInfo = new Xamarin.Essentials.DisplayInfo(oProfile.WidthPixels, oProfile.HeightPixels, oProfile.Density);
            Xamarin.Essentials.FileSystem.AppDataDirectory = Path.Combine(strDataFolder, "files");
            Xamarin.Essentials.FileSystem.CacheDirectory = Path.Combine(strDataFolder, "cache");
            Directory.CreateDirectory(Xamarin.Essentials.FileSystem.AppDataDirectory);
            Directory.CreateDirectory(Xamarin.Essentials.FileSystem.CacheDirectory);
            Plugin.Permissions.CrossPermissions.Granted = new HashSet<Plugin.Permissions.Abstractions.Permission>(oProfile.Granted.Select(s => (Plugin.Permissions.Abstractions.Permission)Enum.Parse(typeof(Plugin.Permissions.Abstractions.Permission), s)));
            Plugin.Media.CrossMedia.HasCamera = oProfile.Camera;
            Plugin.Media.CrossMedia.HasGallery = oProfile.Gallery;
            global::Android.HostProfile.ActivityStarted += oIntent => Events.Add("open: " + oIntent.Action + " " + oIntent.Data);
            global::Android.HostProfile.ActivityFinished += oActivity => { Finished = true; Events.Add("the app closed"); };
            global::Android.OS.Process.Killed = iPid => { Finished = true; Events.Add("the app ended its process"); };
            Xamarin.Essentials.Email.Composed += (o, oMessage) => Events.Add("mail to " + string.Join(", ", oMessage.To ?? new List<string>()) + ": " + oMessage.Subject + "\n" + oMessage.Body);
        }

        /// <summary>Starts the app's launcher activity (the [Activity(MainLauncher = true)] class) on this thread, which becomes the main thread.</summary>
        public void Start()
        {
            Type oLauncher = AppDomain.CurrentDomain.GetAssemblies().Concat(new[] { Assembly.Load("TeltaNor.Droid") }).Distinct()
                .SelectMany(a => a.GetTypes())
                .First(t => t.GetCustomAttribute<global::Android.App.ActivityAttribute>()?.MainLauncher == true);
            Activity = (global::Android.App.Activity)Activator.CreateInstance(oLauncher);
            Activity.HostCreate(null);
            Screen = new Screen();
            Activity.HostResume();
            Settle();
        }

        /// <summary>Lets the main thread run what the app has posted until it is quiet, showing the pages it navigates to.</summary>
        public void Settle(int iQuietMs = 200)
        {
            do MainLoop.RunPending(iQuietMs);
            while (UpdateShownPages());
        }

        private readonly HashSet<Xamarin.Forms.Page> m_setShown = new HashSet<Xamarin.Forms.Page>();
        private bool m_bPaused;

        /// <summary>Pages that come on the screen appear, pages that leave it disappear, as the platform tells them; true when any did.</summary>
        private bool UpdateShownPages()
        {
            var setNow = new HashSet<Xamarin.Forms.Page>();
            Xamarin.Forms.Page oMain = Xamarin.Forms.Application.Current?.MainPage;
            if (oMain != null && !m_bPaused)
            {
                var lstModal = oMain.Navigation.ModalStack;
                AddShown(lstModal.Count > 0 ? lstModal[lstModal.Count - 1] : oMain, setNow);
            }
            var lstGone = m_setShown.Where(p => !setNow.Contains(p)).ToList();
            var lstCome = setNow.Where(p => !m_setShown.Contains(p)).ToList();
            foreach (var oPage in lstGone) { m_setShown.Remove(oPage); oPage.SendDisappearing(); }
            foreach (var oPage in lstCome) { m_setShown.Add(oPage); oPage.SendAppearing(); }
            return lstGone.Count + lstCome.Count > 0;
        }

        private static void AddShown(Xamarin.Forms.Page oPage, HashSet<Xamarin.Forms.Page> setNow)
        {
            if (oPage == null) return;
            setNow.Add(oPage);
            switch (oPage)
            {
                case Xamarin.Forms.FlyoutPage oFlyout: AddShown(oFlyout.Detail, setNow); if (oFlyout.IsPresented) AddShown(oFlyout.Flyout, setNow); break;
                case Xamarin.Forms.NavigationPage oNav: AddShown(oNav.CurrentPage, setNow); break;
                case Xamarin.Forms.TabbedPage oTabs: AddShown(oTabs.CurrentPage, setNow); break;
            }
        }

        public void Back() { Activity.HostBackPressed(); Settle(); }
        /// <summary>The activity pauses and resumes; pages disappear and appear again, as with AppCompat's defaults.</summary>
        public void Pause() { m_bPaused = true; UpdateShownPages(); Activity.HostPause(); Settle(); }
        public void Resume() { m_bPaused = false; Activity.HostResume(); Settle(); }

        /// <summary>An NFC tag comes near: with a text record (NDEF), or with only its id; the activity is paused for the new intent, as Android does.</summary>
        public void NfcTag(string strText, byte[] arrId)
        {
            var oIntent = new global::Android.Content.Intent(strText != null ? global::Android.Nfc.NfcAdapter.ActionNdefDiscovered : global::Android.Nfc.NfcAdapter.ActionTagDiscovered);
            oIntent.PutExtra(global::Android.Nfc.NfcAdapter.ExtraTag, new global::Android.Nfc.Tag(arrId, strText != null ? new[] { "android.nfc.tech.NfcA", "android.nfc.tech.Ndef" } : new[] { "android.nfc.tech.NfcA" }));
            if (strText != null)
            {
                byte[] arrLang = Encoding.ASCII.GetBytes("en"), arrText = Encoding.UTF8.GetBytes(strText);
                byte[] arrPayload = new[] { (byte)arrLang.Length }.Concat(arrLang).Concat(arrText).ToArray();
                var oRecord = new global::Android.Nfc.NdefRecord(global::Android.Nfc.NdefRecord.TnfWellKnown, new[] { (byte)'T' }, new byte[0], arrPayload);
                oIntent.PutExtra(global::Android.Nfc.NfcAdapter.ExtraNdefMessages, new global::Android.OS.IParcelable[] { new global::Android.Nfc.NdefMessage(oRecord) });
            }
            Pause();
            Activity.HostNewIntent(oIntent);
            Resume();
        }

        /// <summary>The scan key is pressed over a barcode: the device's own scanner (its make as the profile says) reads it.</summary>
        public void Scan(string strBarcode)
        {
            bool bRead = Honeywell.AIDC.CrossPlatform.BarcodeReader.HostScan(strBarcode)
                || Symbol.XamarinEMDK.Barcode.Scanner.HostScan(strBarcode)
                || global::Android.ScannerDevice.Scan(strBarcode);
            if (!bRead) Events.Add("no scanner is open: the scan went nowhere");
            Settle();
        }

        /// <summary>A camera frame from an image file, for the barcode scanner page on the screen: true when it read a code.</summary>
        public bool CameraFrame(string strPath)
        {
            bool bRead = (Screen.CurrentPage as ZXing.Net.Mobile.Forms.ZXingScannerPage)?.ScanImageFile(strPath) != null;
            Settle();
            return bRead;
        }

        /// <summary>The next photo the camera or gallery gives; its folder is the gallery the media store shows.</summary>
        public void Photo(string strPath)
        {
            Plugin.Media.CrossMedia.SetNextPhoto(strPath);
            if (!string.IsNullOrEmpty(strPath)) global::Android.Content.ContentResolver.HostGallery = Path.GetDirectoryName(Path.GetFullPath(strPath));
        }
    }
}

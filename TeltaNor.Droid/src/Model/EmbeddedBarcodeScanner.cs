/*
 * Detects which embedded barcode laser the Android device has and exposes it through
 * IEmbeddedBarcodeScanner, registered as a Xamarin.Forms dependency. Init asks
 * EmbeddedBarcodeScannerFactory for an ILaser chosen by device model or manufacturer.
 * EmbeddedBarcodeScanner then forwards each create, start, stop and read call to that laser,
 * null-guarding it and logging exceptions instead of throwing them. The three ILaser
 * implementations differ in how a scan reaches the app. MyHoneywell rebroadcasts each scan as an
 * intent, MyZebra starts and stops a ZebraService and never reads values itself, and MyBravitor is
 * polled through ReadBarcode. Each laser needs Create, with an Activity, before its other calls do
 * anything useful.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TeltaNor;
using TeltaNor.Utility;
using Xamarin.Essentials;
using Honeywell.AIDC.CrossPlatform;
using Android.App;
using Android.Content;
using Device.Sdk;
using Xamarin.Forms;

/* Bravitor barcode SDK: https://github.com/BravitorPublic/BravitorScanApp/blob/master/ScanApp/src/com/device/sdk/ScanManager.java 
 * Honeywell barcode SDK: https://www.honeywellaidc.com/-/media/en/files-public/techpubs/software/techpubs-compiled-CrossPlatformAPI.pdf
 */
[assembly: Xamarin.Forms.Dependency(typeof(TeltaNor.Droid.Model.EmbeddedBarcodeScanner))]
namespace TeltaNor.Droid.Model {
    public class EmbeddedBarcodeScannerFactory {
        /// <summary>
        /// Returns null when neither a listed model nor a known manufacturer matches.
        /// EmbeddedBarcodeScanner then has no laser and every one of its Can properties is false.
        /// </summary>
        public static ILaser GetScanner() {
            ILaser oLaser = null;
            // Upper-casing both strings makes the comparisons below case-insensitive against the
            // upper-case literals.
            string strManufacturer = Xamarin.Essentials.DeviceInfo.Manufacturer.ToUpper(); // same as android.os.Build.MANUFACTURER
            string strModel = Xamarin.Essentials.DeviceInfo.Model.ToUpper();               // same as android.os.Build.MODEL
            // Models are matched exactly and checked first, so a listed model selects MyHoneywell
            // whatever the manufacturer string says. Of the two manufacturer tests after it, one
            // uses Contains and the other exact equality.
            if (strModel.Equals("CN51") || strModel.Equals("CN75") || strModel.Equals("CN75E") || strModel.Equals("CK75") ||
                strModel.Equals("CN80") || strModel.Equals("CT50") || strModel.Equals("CT60") || strModel.Equals("CT40") ||
                strModel.Equals("CN85") || strModel.Equals("D75E") || strModel.Equals("EDA50") || strModel.Equals("EDA50K") ||
                strModel.Equals("EDA70") || strModel.Equals("THOR VM1A")) {
                oLaser = new MyHoneywell();
            }
            else if (strManufacturer.Contains("BRAVITOR")) {
                oLaser = new MyBravitor();
            }
            else if (strManufacturer.Equals("ZEBRA TECHNOLOGIES")) {
                oLaser = new MyZebra();
            }
            return oLaser;
        }
    }

    public class EmbeddedBarcodeScanner : IEmbeddedBarcodeScanner {
        private ILaser m_oEmbeddedBarcodeScanner = null;

        /// <summary>
        /// Must run before the other members. Until it does, the field is null, every Can property
        /// returns false and the forwarding calls do nothing. An exception from the factory is
        /// logged and leaves the field null.
        /// </summary>
        public void Init() {
            try {
                App oApp = (App)Xamarin.Forms.Application.Current;
                m_oEmbeddedBarcodeScanner = EmbeddedBarcodeScannerFactory.GetScanner();
            }
            catch (Exception exception) {
                App.Logger.LogException(exception);
            }
        }

        #region ICreateDestroy
        public bool CanCreate {
            get {
                // Unlike the other Can properties, this one ignores AppReg.EnableDeviceScanButton.
                // The laser can therefore be created while that setting is off, while the destroy,
                // start, stop, put-extra and scan-request checks all report false.
                return ((m_oEmbeddedBarcodeScanner != null) && (m_oEmbeddedBarcodeScanner.CanCreate));
            }
        }

        public void Create(Activity oActivity) {
            try {
                m_oEmbeddedBarcodeScanner?.Create(oActivity);
            }
            catch (Exception exception) {
                App.Logger.LogException(exception);
            }
        }

        public bool CanDestroy {
            get {
                return ((m_oEmbeddedBarcodeScanner != null) && (AppReg.EnableDeviceScanButton && m_oEmbeddedBarcodeScanner.CanDestroy));
            }
        }

        public void Destroy() {
            try {
                m_oEmbeddedBarcodeScanner?.Destroy();
            }
            catch (Exception exception) {
                App.Logger.LogException(exception);
            }
        }
        #endregion

        #region IStartStop
        public bool CanStart {
            get {
                return ((m_oEmbeddedBarcodeScanner != null) && (AppReg.EnableDeviceScanButton && m_oEmbeddedBarcodeScanner.CanStart));
            }
        }

        public async Task Start() {
            try {
                // An exception from the laser itself, such as the NotImplementedException thrown
                // by MyBravitor or MyZebra, is caught and logged here, so this Task completes
                // without faulting.
                await m_oEmbeddedBarcodeScanner?.Start();
            }
            catch (Exception exception) {
                App.Logger.LogException(exception);
            }
        }

        public bool CanStop {
            get {
                return ((m_oEmbeddedBarcodeScanner != null) && (AppReg.EnableDeviceScanButton && m_oEmbeddedBarcodeScanner.CanStop));
            }
        }

        public void Stop() {
            try {
                m_oEmbeddedBarcodeScanner?.Stop();
            }
            catch (Exception exception) {
                App.Logger.LogException(exception);
            }
        }
        #endregion

        #region IExternalScanner
        public string GetFilter() {
            string strFilter = string.Empty;
            try {
                // With no laser the null-conditional yields null and replaces the empty default,
                // so callers get null rather than an empty string.
                strFilter = m_oEmbeddedBarcodeScanner?.IntentFilterStr;
            }
            catch (Exception exception) {
                App.Logger.LogException(exception);
            }
            return strFilter;
        }

        public bool CanPutExtra {
            get {
                return ((m_oEmbeddedBarcodeScanner != null) && (AppReg.EnableDeviceScanButton && m_oEmbeddedBarcodeScanner.CanPutExtra));
            }
        }

        public string ReadBarcode() {
            string strBarcode = string.Empty;
            try {
                // If the laser throws, as MyHoneywell and MyZebra do, the assignment never happens
                // and the empty string is returned. With no laser the result is null.
                strBarcode = m_oEmbeddedBarcodeScanner?.ReadBarcode();
            }
            catch (Exception exception) {
                App.Logger.LogException(exception);
            }
            return strBarcode;
        }

        public void ClearBarcode() {
            try {
                m_oEmbeddedBarcodeScanner?.ClearBarcode();
            }
            catch (Exception exception) {
                App.Logger.LogException(exception);
            }
        }

        public bool CanRequestScan {
            get {
                return ((m_oEmbeddedBarcodeScanner != null) && (AppReg.EnableDeviceScanButton && m_oEmbeddedBarcodeScanner.CanRequestScan));
            }
        }

        public void RequestScan() {
            try {
                m_oEmbeddedBarcodeScanner?.RequestScan();
            }
            catch (Exception exception) {
                App.Logger.LogException(exception);
            }
        }

        /// <summary>
        /// Returns the raw laser, which is null before Init or when no scanner was detected. Calls
        /// made on it bypass the setting checks and exception logging above.
        /// </summary>
        public ILaser GetLaser() {
            return m_oEmbeddedBarcodeScanner;
        }
        #endregion
    }

    /// <summary>
    /// Wraps the Honeywell.AIDC cross-platform BarcodeReader. Create builds the reader, and Start
    /// opens it, applies symbology settings and subscribes to scan events. Each scan is then
    /// rebroadcast as an intent. Direct barcode reads and scan requests are not supported.
    /// </summary>
    public class MyHoneywell : ILaser {
        private BarcodeReader m_oBarcodeReader = null;
        /// <summary>
        /// Kept from Create because OnBarcodeDataReady sends its broadcast through this activity.
        /// </summary>
        private Activity m_oActivity = null;

        #region ICreateDestroy
        public bool CanCreate {
            get { return true; }
        }

        public void Create(Activity oActivity) {
            m_oActivity = oActivity;
            m_oBarcodeReader = new BarcodeReader(m_oActivity);
            App oApp = (App)Xamarin.Forms.Application.Current;
            // Marks the app as having a laser SDK as soon as the reader object exists, before any
            // connection is opened.
            oApp.HasLaserSDK = true;
            if (m_oBarcodeReader == null) {
                App.Logger.Log("Failed to instantiate Honeywell embedded barcode scanner SDK.", true);
            }
        }

        public bool CanDestroy {
            get { return true; }
        }

        public void Destroy() {
            if (m_oBarcodeReader != null) {
                m_oBarcodeReader.Dispose();
                m_oBarcodeReader = null;
            }
        }
        #endregion

        #region IStartStop
        public bool CanStart {
            get { return true; }
        }

        public async Task Start() {
            if (m_oBarcodeReader != null) {
                // An already-open reader counts as success, so a repeated Start reapplies the
                // settings instead of logging an error.
                BarcodeReaderBase.Result oResult = await m_oBarcodeReader.OpenAsync();
                if (oResult.Code == BarcodeReaderBase.Result.Codes.SUCCESS
                    || oResult.Code == BarcodeReaderBase.Result.Codes.READER_ALREADY_OPENED) {
                    await EnableSymbology();
                }
                else {
                    string strErrorMsg = $"Failed to open connection to Honeywell embedded barcode scanner.\nCode: {oResult.Code}.\nMessage: {oResult.Message}.";
                    App.Logger.Log(strErrorMsg, true);
                }
                // Subscription is decided by IsReaderOpened, not by the result code. Each Start
                // that finds the reader open adds one handler, and each Stop removes one.
                if (m_oBarcodeReader.IsReaderOpened) {
                    m_oBarcodeReader.BarcodeDataReady += OnBarcodeDataReady;
                }
            }
        }

        public bool CanStop {
            get { return true; }
        }

        public void Stop() {
            if (m_oBarcodeReader != null) {
                // The handler is removed only while the reader is still open. Stop neither closes
                // nor disposes the reader; Destroy disposes it.
                if (m_oBarcodeReader.IsReaderOpened) {
                    m_oBarcodeReader.BarcodeDataReady -= OnBarcodeDataReady;
                }
            }
        }
        #endregion

        #region IExternalScanner
        public string IntentFilterStr {
            get {
                // OnBarcodeDataReady uses this action for its broadcast, and
                // EmbeddedBarcodeScanner.GetFilter passes the same string to its callers.
                return "caldevio.honeywellsdk.SCANDATA_READY";
            }
        }

        public bool CanPutExtra {
            get { return true; }
        }

        public string ReadBarcode() {
            // Throws because values arrive by broadcast. EmbeddedBarcodeScanner.ReadBarcode
            // catches the exception and returns an empty string.
            throw new NotImplementedException("Do not call on Honeywell devices.\nScanned barcode value is delivered via Intent Extra.");
        }

        public void ClearBarcode() {
            throw new NotImplementedException("Do not call on Honeywell devices.\nScanned barcode value is delivered via Intent Extra.");
        }

        public bool CanRequestScan {
            // Keeps EmbeddedBarcodeScanner.CanRequestScan false for this laser.
            get { return false; }
        }

        public void RequestScan() {
            throw new NotImplementedException("Do not call on Honeywell devices.");
        }
        #endregion

        /// <summary>
        /// Applies all settings in a single SetAsync call, and only on an open reader. A
        /// non-success result is logged, not thrown.
        /// </summary>
        private async Task EnableSymbology() {
            if (m_oBarcodeReader != null) {
                if (m_oBarcodeReader.IsReaderOpened) {
                    // Global settings for all Honeywell products:
                    Dictionary<string, object> symbologies = new Dictionary<string, object> {
                        { m_oBarcodeReader.SettingKeys.NotificationGoodReadEnabled, true },
                        { m_oBarcodeReader.SettingKeys.Code128Enabled, true },
                        { m_oBarcodeReader.SettingKeys.Code39Enabled, true },
                        { m_oBarcodeReader.SettingKeys.Ean8Enabled, true },
                        { m_oBarcodeReader.SettingKeys.Ean8CheckDigitTransmitEnabled, true },
                        { m_oBarcodeReader.SettingKeys.Ean13Enabled, true },
                        { m_oBarcodeReader.SettingKeys.Ean13CheckDigitTransmitEnabled, true },
                        { m_oBarcodeReader.SettingKeys.Interleaved25Enabled, true },
                        { m_oBarcodeReader.SettingKeys.Interleaved25MaximumLength, 100 },
                        { m_oBarcodeReader.SettingKeys.Postal2DMode, m_oBarcodeReader.SettingValues.Postal2DMode_Usps },
                    };

                    // Apply the settings
                    BarcodeReaderBase.Result result = await m_oBarcodeReader.SetAsync(symbologies);

                    // See if there was a problem
                    if (result.Code != BarcodeReaderBase.Result.Codes.SUCCESS) {
                        string strErrorMsg = $"Honeywell symbology settings failed.\nCode: {result.Code}.\nMessage: {result.Message}.";
                        App.Logger.Log(strErrorMsg, true);
                    }
                }
            }
        }

        private void OnBarcodeDataReady(object sender, BarcodeDataArgs args) {
            // Runs for each decoded scan. The data is put into an intent under
            // ScanReceiver.IntentExtraKey with action IntentFilterStr, and the intent is broadcast
            // through the activity stored by Create.
            Intent oIntent = new Intent(IntentFilterStr);
            oIntent.PutExtra(ScanReceiver.IntentExtraKey, args.Data);
            m_oActivity.SendBroadcast(oIntent);
        }
    }

    /// <summary>
    /// Bravitor laser: the barcode is polled with ReadBarcode rather than broadcast.
    /// </summary>
    public class MyBravitor : ILaser {
        /// <summary>
        /// SDK handle, null before Create and after Destroy.
        /// </summary>
        private ScanManager m_oScanManager = null;
        /// <summary>
        /// Last value fetched by ReadBarcode; ClearBarcode resets it to empty.
        /// </summary>
        private string m_strBarcode = string.Empty;

        #region ICreateDestroy
        public bool CanCreate {
            get { return true; }
        }

        public void Create(Activity oActivity) {
            m_oScanManager = new ScanManager();
            if (m_oScanManager == null) {
                throw new Exception("Failed to instantiate Bravitor embedded barcode scanner SDK.");
            }
            m_oScanManager.ADecodeSetResultType(0);
            m_oScanManager.ADecodeSetTriggerMode(0);
            m_oScanManager.ADecodeSetBeepEnable(1); /* Beep on successful decode */
                        
            // HasLaserSDK is set only after every SDK setup call returns. If any of them throws,
            // the flag stays unset and EmbeddedBarcodeScanner.Create logs the exception.
            App oApp = (App)Xamarin.Forms.Application.Current;
            oApp.HasLaserSDK = true;
        }

        public bool CanDestroy {
            get { return true; }
        }

        public void Destroy() {
            if (m_oScanManager != null) {
                // CanStop is always true here, so Destroy always runs Stop before disposing the
                // SDK object.
                if (CanStop) {
                    Stop();
                }
                m_oScanManager.Dispose();
                m_oScanManager = null;
            }
        }
        #endregion

        #region IStartStop
        public bool CanStart {
            // Keeps EmbeddedBarcodeScanner.CanStart false, so callers that check it never reach
            // the throwing Start.
            get { return false; }
        }

        public async Task Start() {
            /* No BarcodeReader.OpenAsync() equivalent */
            await Task.CompletedTask;
            // Because the method is async, this exception is stored in the returned Task and
            // surfaces when the Task is awaited, not at the call.
            throw new NotImplementedException("Do not call on Bravitor devices.");
        }

        public bool CanStop {
            get { return true; }
        }

        public void Stop() {
            // The null-conditional makes this a no-op before Create or after Destroy.
            m_oScanManager?.ADecodeSetTriggerOn(0);
        }
        #endregion

        #region IExternalScanner
        /// <summary>
        /// This is not a required step when scanning with Bravitor SDK.
        /// Bravitor SDK uses thread to communicate with the scanner directly
        /// and it does not use IPC as Honeywell or Zebra do.
        /// </summary>
        public string IntentFilterStr {
            get {
                return "device.common.USERMSG"; /* For Bravitor embedded scanner */
            }
        }

        public bool CanPutExtra {
            // Makes EmbeddedBarcodeScanner.CanPutExtra false for this laser.
            get { return false; }
        }

        public string ReadBarcode() {
            // Fills a new DecodeResult through ADecodeGetResult and returns its string form, also
            // cached in m_strBarcode. Before Create the null handle throws NullReferenceException,
            // which EmbeddedBarcodeScanner logs before returning an empty string.
            m_strBarcode = string.Empty;
            Device.Common.DecodeResult decodeResult = new Device.Common.DecodeResult();
            m_oScanManager.ADecodeGetResult(decodeResult.Recycle());
            m_strBarcode = decodeResult.ToString();
            return m_strBarcode;
        }

        public void ClearBarcode() {
            // Clears only the cached copy; the SDK is not called.
            m_strBarcode = string.Empty;
        }

        public bool CanRequestScan {
            get { return false; }
        }

        public void RequestScan() {
            throw new NotImplementedException("Do not call on Bravitor devices.");
        }
        #endregion
    }

    /// <summary>
    /// Drives scanning through an Android service. RequestScan starts ZebraService with an intent
    /// built in Create, and Stop or Destroy stops it. This class never reads barcode values itself.
    /// </summary>
    public class MyZebra : ILaser {
        private Activity m_oActivity = null;
        /// <summary>
        /// Built once in Create and reused by RequestScan and Stop; while it is null, both of those
        /// throw.
        /// </summary>
        private Intent m_oZebraServiceIntent = null;

        #region ICreateDestroy
        public bool CanCreate {
            get { return true; }
        }

        public void Create(Activity oActivity) {
            m_oActivity = oActivity;
            // A second Create keeps the first intent but switches the activity used to start and
            // stop the service.
            if (m_oZebraServiceIntent == null) {
                m_oZebraServiceIntent = new Intent(m_oActivity, typeof(ZebraService));
            }
            App oApp = (App)Xamarin.Forms.Application.Current;
            oApp.HasLaserSDK = true;
        }

        public bool CanDestroy {
            get { return true; }
        }

        public void Destroy() {
            // Destroy is only Stop, so it throws NullReferenceException if Create never ran.
            // EmbeddedBarcodeScanner.Destroy catches and logs that exception.
            Stop();
        }
        #endregion

        #region IStartStop
        public bool CanStart {
            get { return false; }
        }

        public async Task Start() {
            /* No BarcodeReader.OpenAsync() equivalent */
            await Task.CompletedTask;
            // As with MyBravitor, CanStart is false and this exception lands in the returned Task.
            throw new NotImplementedException("Do not call on Zebra devices.");
        }

        public bool CanStop {
            get { return true; }
        }

        public void Stop() {
            if (m_oZebraServiceIntent == null) {
                throw new NullReferenceException("Zebra service intent was not initialized.");
            }
            // Stopping a service that is not running has no effect in Android.
            m_oActivity.StopService(m_oZebraServiceIntent);
        }
        #endregion

        #region IExternalScanner
        /// <summary>
        /// Lets code with no MyZebra instance read the action string. The instance property below
        /// returns this same value, so the two always agree.
        /// </summary>
        public static string IntentFilterStrStatic { 
            get {
                return "caldevio.zebrasdk.SCANDATA_READY"; 
            }
        }

        public string IntentFilterStr {
            get {
                return IntentFilterStrStatic; 
            }
        }

        public bool CanPutExtra {
            get { return true; }
        }

        public string ReadBarcode() {
            throw new NotImplementedException("Scanned barcode value is delivered via Intent Extra.");
        }

        public void ClearBarcode() {
            throw new NotImplementedException("Scanned barcode value is delivered via Intent Extra.");
        }

        public bool CanRequestScan {
            // Of the three lasers, only this one returns true, so
            // EmbeddedBarcodeScanner.CanRequestScan can be true only on these devices.
            get { return true; }
        }

        public void RequestScan() {
            if (m_oZebraServiceIntent == null) {
                throw new NullReferenceException("Zebra service intent was not initialized.");
            }
            // Each call starts ZebraService with the same intent. If the service is already
            // running, Android delivers the intent to it instead of creating a second instance.
            m_oActivity.StartService(m_oZebraServiceIntent);
        }
        #endregion
    }
}

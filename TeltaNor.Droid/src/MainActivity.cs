/*
 * Launcher activity that starts Xamarin.Forms and its plugins, installs a crash handler, and turns
 * NFC tags and hardware scanner broadcasts into barcode readings for the shared App. NFC
 * foreground dispatch and the scanner broadcast receiver are switched on in OnResume and off in
 * OnPause, so tags and scans reach the app only while it is in the foreground. Tag intents arrive
 * in OnNewIntent. It prefers NDEF Text records and falls back to the tag id as uppercase hex, then
 * sets App.BarcodeReadingEx.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Nfc;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views.InputMethods;
using Plugin.CurrentActivity;
using Plugin.Permissions;
using Rg.Plugins.Popup;
using ZXing.Net.Mobile.Forms.Android;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace TeltaNor.Droid
{
    /// <summary>
    /// Handling orientation and screen-size changes itself keeps the activity from being recreated
    /// on rotation, so the loaded Forms app and registered receivers stay in place.
    /// </summary>
    [Activity(Label = "InspectMT 1.3",
        ConfigurationChanges = (ConfigChanges.Orientation | ConfigChanges.ScreenSize), 
        Icon = "@drawable/icon", Theme = "@style/MainTheme", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// Stays null when the device has no NFC manager or adapter, and each NFC method checks it.
        /// </summary>
        NfcAdapter MyNfcAdapter = null;
        /// <summary>
        /// Non-null only between OnResume_Laser registering it and OnPause_Laser unregistering it.
        /// </summary>
        ScanReceiver m_oScanReceiver = null;

        protected override void OnCreate(Bundle bundle)
        {
            // Layout resources are assigned before base.OnCreate.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(bundle);

            // https://developer.xamarin.com/guides/android/advanced_topics/processes_and_threading/#Exceptions_on_the_UI_Thread
            AndroidEnvironment.UnhandledExceptionRaiser += (sender, args) => { 
                // Unhandled errors from the Android UI thread, from the AppDomain and from
                // unobserved tasks all go to one handler, which logs and ends the process.
                HandleUnhandledException(args.Exception);
            };
            AppDomain.CurrentDomain.UnhandledException += (sender, args) => { 
                HandleUnhandledException((System.Exception)args.ExceptionObject);
            };
            TaskScheduler.UnobservedTaskException += (sender, args) => { 
                HandleUnhandledException(args.Exception);
            };

            // Plugins are initialised before LoadApplication so that App and its pages can use
            // them.
            Rg.Plugins.Popup.Popup.Init(this);
            Xamarin.Essentials.Platform.Init(this, bundle);
            ZXing.Net.Mobile.Forms.Android.Platform.Init();
            Xamarin.Forms.Forms.Init(this, bundle);

            // Cross Current Activity plugin Initialize
            // https://github.com/jamesmontemagno/CurrentActivityPlugin
            CrossCurrentActivity.Current.Init(this, bundle);

            // Create an BRALEFEN Data Client that connects to the BRALEFEN Data service. This needs to be done before loading the application           
            App.BRALEFENDataClientHelper = new BRALEFENDataClient.BRALEFENDataClient("http://localhost/BRALEFENDataService/BRALEFENDataService.asmx");

            // BRALEFENDataClientHelper must exist before App is constructed, as the comment above
            // requires.
            LoadApplication(new App());

            // Converts pixels to density-independent units, for example 1920 px at density 3.0
            // gives 640 dp. These are set after LoadApplication, so the App constructor does not
            // yet see them.
            App.ScreenHeight = this.Resources.DisplayMetrics.HeightPixels / this.Resources.DisplayMetrics.Density;  // dp
            App.ScreenWidth = this.Resources.DisplayMetrics.WidthPixels / this.Resources.DisplayMetrics.Density;

            // Runs after LoadApplication because it writes HasNfcAdapter on Application.Current.
            OnCreate_Nfc();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Forwards permission results to the Permissions plugin so its pending requests can
            // complete.
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public override void OnBackPressed()
        {
            // The base back behaviour is passed as a callback for the popup library. Both branches
            // are empty, so the return value changes nothing.
            if (Rg.Plugins.Popup.Popup.SendBackPressed(() => { base.OnBackPressed(); }))
            {
                // Do something if there are some pages in the `PopupStack`
            }
            else
            {
                // Do something if there are not any pages in the `PopupStack`
            }
        }

        /// <summary>
        /// Logging errors are swallowed so that the finally block still runs, uninitialising the
        /// data client and then killing the process. The app does not continue after an unhandled
        /// exception.
        /// </summary>
        internal static void HandleUnhandledException(System.Exception ex)
        {
            try
            {
                App.Logger.LogException(ex);
            }
            catch (System.Exception)
            {
                // Swallow it.
            }
            finally
            {
                App.BRALEFENDataClientHelper.UnInitialize();
                Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            OnResume_Nfc();
            OnResume_Laser();
        }

        protected override void OnPause()
        {
            base.OnPause();
            OnPause_Nfc();
            OnPause_Laser();
        }

        /// <summary>
        /// The NFC pending intent relaunches this activity as SingleTop, so tag scans arrive here
        /// instead of starting a new instance.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            string strBarcode = string.Empty;

            if (intent.Action.Equals(NfcAdapter.ActionNdefDiscovered))
            {
                Tag oNfcTag = intent.GetParcelableExtra(NfcAdapter.ExtraTag) as Tag;
                // NDEF text is preferred. The tag id is used when no Text record yields text.
                if (oNfcTag != null)
                {
                    // handle NDEF messages.
                    if (!ParseNdefTag(intent, out strBarcode))
                    {
                        // if not, use ID instead. getting hex encoded string from bytes array
                        strBarcode = ByteArrayToHexString(oNfcTag.GetId());
                    }
                }
            }
            else if (intent.Action.Equals(NfcAdapter.ActionTagDiscovered))
            {
                // Call this method to obtain a Tag object from an Intent.
                Tag oNfcTag = intent.GetParcelableExtra(NfcAdapter.ExtraTag) as Tag;
                if (oNfcTag != null)
                {
                    // Stays false unless an NDEF tech is found and its Text records yield text,
                    // which sends the tag id path below.
                    bool bHasNdef = false;

                    // get tag tech list first
                    string[] techList = oNfcTag.GetTechList();

                    foreach (string tech in techList)
                    {
                        string strTechLower = tech.ToLower();
                        // Tech names are full class names ending in Ndef, so a case-insensitive
                        // suffix match finds NDEF support, and Ndef.Get confirms it.
                        if (strTechLower.EndsWith("ndef") && Android.Nfc.Tech.Ndef.Get(oNfcTag) != null)
                        {
                            bHasNdef = ParseNdefTag(intent, out strBarcode);
                            // Only the first matching NDEF tech is parsed.
                            break;
                        }
                    }

                    // if not contain ndef format
                    if (!bHasNdef)
                    {
                        // use ID instead. getting hex encoded string from bytes array
                        strBarcode = ByteArrayToHexString(oNfcTag.GetId());
                    }
                }
            }

            // Only a non-empty reading is published. An intent with any other action, or without a
            // tag, produces nothing.
            if (strBarcode.Length > 0)
            {
                App oApp = (App)Xamarin.Forms.Application.Current;
                // Assigning BarcodeReadingEx hands the reading to the shared App, with Nfc as its
                // source.
                oApp.BarcodeReadingEx = new MCNotifierInfoBarcodeReading(MCNotifierInfoBarcodeReading.EnumResultCode.Success, strBarcode, MCNotifierInfoBarcodeReading.ScanSource.Nfc);
            }
        }

        /// <summary>
        /// Each byte becomes two uppercase hex digits, high nibble first. For example, bytes 0x04,
        /// 0xA1, 0x3F give "04A13F", and an empty array gives "".
        /// </summary>
        private string ByteArrayToHexString(byte[] oArray)
        {
            string strResult = string.Empty;
            foreach (byte b in oArray)
            {
                int ni = (int)b & 0xff;
                strResult += IntToHexChar((ni >> 4) & 0x0f).ToString();
                strResult += IntToHexChar(ni & 0x0f).ToString();
            }

            return strResult;
        }

        /// <summary>
        /// Maps 0–9 to '0'–'9' and 10–15 to 'A'–'F'. For example, 11 gives 'B'.
        /// </summary>
        private char IntToHexChar(int k)
        {
            // to upper case
            return (char)((k < 10) ? ((int)'0' + k) : ((int)'A' + k - 10));
        }

        /// <summary>
        /// Returns true when both are null, or when the lengths match and every byte matches in
        /// order.
        /// </summary>
        private bool HaveEqualBytes(byte[] arr, System.Collections.Generic.IList<byte> lst)
        {
            bool bres = true;

            if (arr == null && lst == null)
            {
                bres = (arr == null && lst == null);
            }
            else
            {
                if (arr.Length != lst.Count)
                {
                    bres = false;
                }
                else
                {
                    // Index into arr that advances alongside the list enumeration.
                    int cc = 0;
                    foreach (byte b in lst)
                    {
                        if (b != arr[cc++])
                        {
                            bres = false;
                            break;
                        }
                    }
                }
            }

            return bres;
        }

        //
        // Nfc Handling
        //
        void OnCreate_Nfc()
        {
            // initialise NFC adapter
            NfcManager nfcManager = (NfcManager)this.GetSystemService(NfcService);
            // HasNfcAdapter is left unchanged when there is no NFC manager.
            if (nfcManager != null)
            {
                MyNfcAdapter = nfcManager.DefaultAdapter;

                App oApp = (App)Xamarin.Forms.Application.Current;
                // Tells the shared App whether NFC reading is available.
                oApp.HasNfcAdapter = (MyNfcAdapter != null);
            }
        }

        void OnResume_Nfc()
        {
            // setup NFC related intent filter for detecting tag
            if (MyNfcAdapter != null)
            {
                // Matches both NDEF-discovered and plain tag-discovered intents, the two actions
                // OnNewIntent handles.
                IntentFilter ndef = new IntentFilter(NfcAdapter.ActionNdefDiscovered);
                IntentFilter tech = new IntentFilter(NfcAdapter.ActionTagDiscovered);
                IntentFilter[] filters = new IntentFilter[] { ndef, tech };

                // SingleTop routes the tag intent to this running activity's OnNewIntent.
                Intent intent = new Intent(this, this.GetType()).AddFlags(ActivityFlags.SingleTop);
                PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, intent, 0);

                // While resumed, matching tags are dispatched to this activity first. The null
                // tech list adds no tech-based filtering.
                MyNfcAdapter.EnableForegroundDispatch(this, pendingIntent, filters, null);
            }
        }

        /// <summary>
        /// Must pair with OnResume_Nfc, because foreground dispatch is allowed only while the
        /// activity is resumed.
        /// </summary>
        void OnPause_Nfc()
        {
            // equivalent, just a shortened version of using ?
            MyNfcAdapter?.DisableForegroundDispatch(this);
        }

        //
        // Laser Orientation receiver handling
        //
        void OnResume_Laser()
        {
            App oApp = (App)Xamarin.Forms.Application.Current;
            // Without an embedded scanner, no receiver is registered and OnPause_Laser has nothing
            // to unregister.
            if (oApp.AppEmbeddedBarcodeScanner == null)
                return;

            // Init runs on every resume, before CanCreate and GetFilter are consulted.
            oApp.AppEmbeddedBarcodeScanner.Init();

            if (oApp.AppEmbeddedBarcodeScanner.CanCreate)
            {
                // Create is called only when the scanner is the Model.EmbeddedBarcodeScanner type,
                // which receives this activity.
                var oEmbeddedBarcodeScanner = oApp.AppEmbeddedBarcodeScanner as Model.EmbeddedBarcodeScanner;

                if (oEmbeddedBarcodeScanner != null)
                {
                    oEmbeddedBarcodeScanner.Create(this);  
                }
            }

            // The broadcast action the scanner sends. A null or empty value means no receiver is
            // registered.
            string strFilter = oApp.AppEmbeddedBarcodeScanner.GetFilter();

            if (strFilter != null)
                if (strFilter.Length > 0)
                {
                    // create the receiver for receiving barcode scanning intents
                    m_oScanReceiver = new ScanReceiver(strFilter);
                    // register the receiver for receiving barcode scanning intents
                    RegisterReceiver(m_oScanReceiver, new IntentFilter(strFilter));
                }
        }

        void OnPause_Laser()
        {
            // unregister the receiver to restore the intent receiving from scanner
            if (m_oScanReceiver != null)
            {
                // Unregisters before disposing, and clears the field so a later pause does not
                // unregister it twice.
                UnregisterReceiver(m_oScanReceiver);
                m_oScanReceiver.Dispose();        // https://stackoverflow.com/questions/17561849/how-to-properly-dispose-java-handleractivity
                m_oScanReceiver = null;
            }

            App oApp = (App)Xamarin.Forms.Application.Current;
            // Destroy runs only when the scanner reports CanDestroy.
            if (oApp.AppEmbeddedBarcodeScanner != null && oApp.AppEmbeddedBarcodeScanner.CanDestroy)
            {
                oApp.AppEmbeddedBarcodeScanner.Destroy();
            }
        }

        /// <summary>
        /// Reads only the first NDEF message and concatenates the text of every well-known Text
        /// record in it. Returns true when at least one record contributed text.
        /// </summary>
        bool ParseNdefTag(Intent intent, out string strBarcode)
        {
            bool bHasRecord = false;
            strBarcode = string.Empty;

            // retrieve NDEF messages from tag
            IParcelable[] rawMsgs = intent.GetParcelableArrayExtra(NfcAdapter.ExtraNdefMessages);
            if (rawMsgs != null)
            {
                var msg = (NdefMessage)rawMsgs[0];

                NdefRecord[] records = msg.GetRecords();

                foreach (NdefRecord record in records)
                {
                    // for Text NDEF record
                    if (record.Tnf == NdefRecord.TnfWellKnown &&
                        HaveEqualBytes(record.GetTypeInfo(), NdefRecord.RtdText))
                    {
                        byte[] oPayload = record.GetPayload();

                        if (oPayload != null && oPayload.Length > 0)
                        {
                            // Bit 7 of the status byte clear selects Encoding.UTF8 below, and set
                            // selects Encoding.Unicode. The low six bits give the language code
                            // length.
                            var isUTF16 = ((oPayload[0] & 0x80) == 0);
                            var languageCodeLength = oPayload[0] & 0x3f;
                            // For example, payload 0x02 'e' 'n' 'A' 'B' 'C' (6 bytes) gives a
                            // language code length of 2 and a text length of 6 - 1 - 2 = 3,
                            // decoded from index 3 as "ABC".
                            var textLength = oPayload.Length - 1 - languageCodeLength;
                            // Records with no text after the language code are skipped.
                            if (textLength > 0)
                            {
                                if (isUTF16)
                                    strBarcode += Encoding.UTF8.GetString(oPayload, languageCodeLength + 1, textLength);
                                else
                                    strBarcode += Encoding.Unicode.GetString(oPayload, languageCodeLength + 1, textLength);

                                bHasRecord = true;
                            }
                        }
                    }
                }
            }

            return bHasRecord;
        }
    }
}

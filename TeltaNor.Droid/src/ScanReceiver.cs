using System;
using Android.Content;
using Xamarin.Forms;
using TeltaNor;

namespace TeltaNor.Droid
{
    // Barcode scanner hardware to the application via an Android intent.
    public class ScanReceiver : BroadcastReceiver
    {
        // intent extra key holding the barcode value
        public static string IntentExtraKey { get; private set; } = "BARCODE_DATA";

        private readonly string m_strIntentFilter = null;

        /// <summary>
        /// A null filter is rejected because OnReceive matches actions against it.
        /// </summary>
        public ScanReceiver(string strIntentFilter)
        {
            if (strIntentFilter == null)
            {
                throw new ArgumentNullException("strIntentFilter");
            }
            this.m_strIntentFilter = strIntentFilter;
        }

        // On receive of intent BARCODE_DATA with data string send it to our Xamarin app
        public override void OnReceive(Context context, Intent intent)
        {
            App oApp = (App)Xamarin.Forms.Application.Current;
            if (oApp.AppEmbeddedBarcodeScanner != null)
            {
                // check for scanner intent action coming from the scanner's action filter
                //  with proper intent extra of barcode value
                if (intent.Action.Equals(m_strIntentFilter))
                {
                    string barcode = string.Empty;

                    // Note the order of the code. First get a barcode via the scanner's interface, and then do other jobs if needed.
                    if (oApp.AppEmbeddedBarcodeScanner.CanPutExtra)
                    {
                        if (intent.Extras == null)
                        {
                            App.Logger.Log("Scanned barcode value was expected within intent extra.", true);
                        }
                        else
                        {
                            // GetStringExtra returns null when the key is absent, so an empty
                            // string is used instead for the Length check below.
                            barcode = intent.GetStringExtra(ScanReceiver.IntentExtraKey) ?? string.Empty;
                        }
                    }
                    else {
                        barcode = oApp.AppEmbeddedBarcodeScanner.ReadBarcode() ?? string.Empty;
                        oApp.AppEmbeddedBarcodeScanner.ClearBarcode();                        // Clear the extra data.
                    }

                    // Published only when non-empty, tagged as coming from the scanner.
                    if (barcode.Length > 0)
                    {
                        // send out a message from the barcode device to anyone interested in this message
                        oApp.OnMessagingCenterNotify(
                            new MCNotifierInfoBarcodeReading(MCNotifierInfoBarcodeReading.EnumResultCode.Success,
                            barcode, MCNotifierInfoBarcodeReading.ScanSource.Laser));
                    }
                }
            }
        }
    }

}

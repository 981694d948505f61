/*
 * Runs a Zebra EMDK barcode scanner inside an Android service and rebroadcasts each decoded
 * barcode as an intent. OnCreate requests the EMDK manager with this object as listener, and
 * OnOpened later fetches the barcode manager and default scanner, subscribes to scan data, applies
 * decoder settings and arms a read. Each OnStartCommand call re-arms a read once all three objects
 * exist. OnClosed, also called from OnDestroy, tears them down in reverse order. The three fields
 * are the shared state: OnOpened sets them and OnClosed clears them.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Symbol.XamarinEMDK;
using Symbol.XamarinEMDK.Barcode;

namespace TeltaNor.Droid.Model
{
    [Android.App.Service(Name = "com.lorbelio.InspectMT.ZebraService")]
    public class ZebraService : IntentService, EMDKManager.IEMDKListener
    {
        private BarcodeManager m_oBarcodeManager = null;
        private EMDKManager m_oEMDKManager = null;
        /// <summary>
        /// Stays null until OnOpened obtains a device, so OnStartCommand checks all three fields
        /// before touching it.
        /// </summary>
        private Scanner m_oScanner = null;

        public ZebraService() : base("com.lorbelio.InspectMT.ZebraService")
        {
        }

        protected override void OnHandleIntent(Intent intent)
        {
            // OnStartCommand is overridden without calling the base class, so the intent queue
            // that would call this method is never fed.
            throw new NotImplementedException("Handle intent in OnStartCommand() instead.");
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // The result only says whether the request was accepted; on success the manager
            // arrives later through OnOpened.
            EMDKResults results = EMDKManager.GetEMDKManager(this, this);
            if (results.StatusCode != EMDKResults.STATUS_CODE.Success)
            {
                App.Logger.Log("Failed to instantiate Zebra EMDK manager.", true);
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // Releases the scanner and EMDK manager when Android destroys the service.
            OnClosed();
        }

        [return: Android.Runtime.GeneratedEnum]
        public override StartCommandResult OnStartCommand(Intent intent, [Android.Runtime.GeneratedEnum] StartCommandFlags flags, int startId)
        {
            // Before OnOpened has run, or after OnClosed, the fields are null and the start
            // request does nothing except return Sticky.
            if ((m_oEMDKManager != null) && (m_oBarcodeManager != null) && (m_oScanner != null))
            {
                if (m_oScanner.IsEnabled)
                {
                    // A pending read is cancelled before Read is called again, so each start
                    // request begins a fresh read.
                    if (m_oScanner.IsReadPending)
                    {
                        m_oScanner.CancelRead();
                    }

                    m_oScanner.Read();
                }
            }

            // Sticky asks Android to recreate the service if it is killed.
            return StartCommandResult.Sticky;
        }

        public void OnOpened(EMDKManager oEMDKManager)
        {
            m_oEMDKManager = oEMDKManager;
            try
            {
                if (m_oEMDKManager != null)
                {
                    m_oBarcodeManager = (BarcodeManager)m_oEMDKManager.GetInstance(EMDKManager.FEATURE_TYPE.Barcode);
                    if (m_oBarcodeManager == null)
                    {
                        App.Logger.Log("Failed to instantiate Zebra barcode manager.", true);
                    }
                }

                if ((m_oEMDKManager != null) && (m_oBarcodeManager != null))
                {
                    if (m_oScanner == null)
                    {
                        m_oScanner = m_oBarcodeManager.GetDevice(BarcodeManager.DeviceIdentifier.Default);
                    }
                    if (m_oScanner != null)
                    {
                        // The handler is attached before Enable and the first Read, so data from
                        // that first read reaches OnScannerData.
                        m_oScanner.Data += OnScannerData;
                        m_oScanner.Enable();

                        // The configuration is fetched, edited and written back; the edits take
                        // effect only when SetConfig runs.
                        ScannerConfig config = m_oScanner.GetConfig();
                        config.SkipOnUnsupported = ScannerConfig.SkipOnUnSupported.None;
                        // With continuous scanning off, each Read yields one decode, so another
                        // read must be armed through OnStartCommand.
                        config.ReaderParams.ReaderSpecific.LaserSpecific.ContinuousRead.IsContinuousScan = false;
                        config.ScanParams.DecodeLEDFeedback = true;
                        config.DecoderParams.Ean8.Enabled = true;
                        config.DecoderParams.Ean13.Enabled = true;
                        config.DecoderParams.Code39.Enabled = true;
                        config.DecoderParams.Code128.Enabled = true;
                        m_oScanner.SetConfig(config);

                        // With a hard trigger, the armed read waits for the device's physical scan
                        // button.
                        m_oScanner.TriggerType = Scanner.TriggerTypes.Hard;
                        m_oScanner.Read();
                    }
                    else
                    {
                        App.Logger.Log("Failed to instantiate Zebra barcode scanner.", true);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception can leave some fields set and others null; the null checks in
                // OnStartCommand and OnClosed handle that mix.
                App.Logger.LogException(ex);
            }
        }

        public void OnClosed()
        {
            try
            {
                // Teardown runs inner to outer: cancel any read, disable, detach the handler,
                // dispose the scanner, then release the manager.
                if (m_oEMDKManager != null)
                {
                    if (m_oBarcodeManager != null)
                    {
                        if (m_oScanner != null)
                        {
                            if (m_oScanner.IsReadPending)
                            {
                                m_oScanner.CancelRead();
                            }

                            m_oScanner.Disable();
                            m_oScanner.Data -= OnScannerData;
                            m_oScanner.Dispose();
                            m_oScanner = null;
                        }
                        m_oBarcodeManager = null;
                    }
                    m_oEMDKManager.Release();
                    // Clearing the fields makes a second OnClosed call, such as one from OnDestroy
                    // after the listener callback, do nothing.
                    m_oEMDKManager = null;
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }
        }

        private void OnScannerData(object sender, Scanner.DataEventArgs args)
        {
            ScanDataCollection scanDataCollection = args.P0;

            // Failed or null scan results are dropped without a broadcast.
            if ((scanDataCollection != null) && (scanDataCollection.Result == ScannerResults.Success))
            {
                IList<ScanDataCollection.ScanData> scanData = scanDataCollection.GetScanData();
                // One broadcast is sent per barcode, so a collection holding two decodes produces
                // two intents with the same action.
                foreach (ScanDataCollection.ScanData data in scanData)
                {
                    Intent intent = new Intent(MyZebra.IntentFilterStrStatic);
                    // Receivers read the barcode text from the extra named by
                    // ScanReceiver.IntentExtraKey.
                    intent.PutExtra(ScanReceiver.IntentExtraKey, data.Data);
                    this.SendBroadcast(intent);
                }
            }
        }
    }
}

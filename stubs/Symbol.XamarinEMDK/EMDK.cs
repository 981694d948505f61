// Plain stand-in for Symbol.XamarinEMDK (Zebra's EMDK barcode API, a device): the manager opens at once,
// the scanner keeps its config, and a scan the host hands in through Scanner.HostScan arrives as a Data
// event while a read is pending.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Symbol.XamarinEMDK
{
    public class EMDKResults
    {
        public enum STATUS_CODE { Success, Failure }
        public STATUS_CODE StatusCode { get; internal set; }
    }

    public class EMDKManager
    {
        public enum FEATURE_TYPE { Barcode }

        public interface IEMDKListener
        {
            void OnOpened(EMDKManager oManager);
            void OnClosed();
        }

        private Barcode.BarcodeManager m_oBarcodeManager = new Barcode.BarcodeManager();

        public static EMDKResults GetEMDKManager(Android.Content.Context oContext, IEMDKListener oListener)
        {
            // OnOpened runs before GetEMDKManager returns. The EMDK instead calls it later, once
            // its service has connected, so code after this call already sees an opened manager
            // here.
            oListener.OnOpened(new EMDKManager());
            return new EMDKResults { StatusCode = EMDKResults.STATUS_CODE.Success };
        }

        public object GetInstance(FEATURE_TYPE eType) => m_oBarcodeManager;
        public void Release() => m_oBarcodeManager = null;
    }
}

namespace Symbol.XamarinEMDK.Barcode
{
    public enum ScannerResults { Success, Failure }

    public class BarcodeManager
    {
        public enum DeviceIdentifier { Default }
        public Scanner GetDevice(DeviceIdentifier eId) => new Scanner();
    }

    public class ScanDataCollection
    {
        public class ScanData
        {
            public string Data { get; internal set; }
        }

        private readonly List<ScanData> m_lstData = new List<ScanData>();
        internal ScanDataCollection(string strData) { m_lstData.Add(new ScanData { Data = strData }); }
        public ScannerResults Result => ScannerResults.Success;
        public IList<ScanData> GetScanData() => m_lstData;
    }

    public class ScannerConfig
    {
        public enum SkipOnUnSupported { None, UnSupported, All }
        public class Flag { public bool Enabled { get; set; } }
        public class ContinuousReadParams { public bool IsContinuousScan { get; set; } }
        public class LaserParams { public ContinuousReadParams ContinuousRead { get; } = new ContinuousReadParams(); }
        public class ReaderSpecificParams { public LaserParams LaserSpecific { get; } = new LaserParams(); }
        public class ReaderParamsT { public ReaderSpecificParams ReaderSpecific { get; } = new ReaderSpecificParams(); }
        public class ScanParamsT { public bool DecodeLEDFeedback { get; set; } }
        public class DecoderParamsT { public readonly Flag Ean8 = new Flag(), Ean13 = new Flag(), Code39 = new Flag(), Code128 = new Flag(); }

        public SkipOnUnSupported SkipOnUnsupported { get; set; }
        public ReaderParamsT ReaderParams { get; } = new ReaderParamsT();
        public ScanParamsT ScanParams { get; } = new ScanParamsT();
        public DecoderParamsT DecoderParams { get; } = new DecoderParamsT();
    }

    public class Scanner : IDisposable
    {
        public enum TriggerTypes { Hard, Soft }

        public class DataEventArgs : EventArgs
        {
            public DataEventArgs(ScanDataCollection oData) { P0 = oData; }
            public ScanDataCollection P0 { get; }
        }

        private static readonly List<Scanner> s_lstEnabled = new List<Scanner>();
        private ScannerConfig m_oConfig = new ScannerConfig();

        public event EventHandler<DataEventArgs> Data;
        public bool IsEnabled { get { lock (s_lstEnabled) return s_lstEnabled.Contains(this); } }
        public bool IsReadPending { get; private set; }
        public TriggerTypes TriggerType { get; set; }

        public void Enable() { lock (s_lstEnabled) if (!s_lstEnabled.Contains(this)) s_lstEnabled.Add(this); }
        public void Disable() { lock (s_lstEnabled) s_lstEnabled.Remove(this); IsReadPending = false; }
        public void Dispose() => Disable();
        public void Read() => IsReadPending = IsEnabled;
        public void CancelRead() => IsReadPending = false;
        public ScannerConfig GetConfig() => m_oConfig;
        public void SetConfig(ScannerConfig oConfig) => m_oConfig = oConfig;

        /// <summary>A trigger pull from the host: each enabled scanner with a read pending gets the data; false when none had one.</summary>
        public static bool HostScan(string strData)
        {
            Scanner[] arrEnabled;
            lock (s_lstEnabled) arrEnabled = s_lstEnabled.Where(o => o.IsReadPending).ToArray();
            foreach (var oScanner in arrEnabled)
            {
                oScanner.IsReadPending = false;
                // Data is raised synchronously on the thread that calls HostScan. The EMDK raises
                // it on its own background thread.
                oScanner.Data?.Invoke(oScanner, new DataEventArgs(new ScanDataCollection(strData)));
            }
            return arrEnabled.Length > 0;
        }
    }
}

// Stand-in for a device: the Bravitor embedded barcode scanner and the vendor's Java SDK on it
// (device.sdk.ScanManager, device.common.DecodeResult) that the 001 binding reaches through JNI.
// The host presses the scan key with ScannerDevice.Scan(strBarcode).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android
{
    public static class ScannerDevice
    {
        /// <summary>The broadcast the SDK sends when it has decoded a barcode.</summary>
        public const string UserMessage = "device.common.USERMSG";

        internal static readonly Dictionary<string, Func<JavaInstance>> JavaClasses = new Dictionary<string, Func<JavaInstance>>
        {
            { "device/sdk/ScanManager", () => new ScanManagerSide() },
            { "device/common/DecodeResult", () => new DecodeResultSide() },
        };

        private static ScanManagerSide s_oOpen;

        /// <summary>Presses the scan key with this barcode in front of the scanner: false when no app has the scanner open.</summary>
        public static bool Scan(string strBarcode)
        {
            ScanManagerSide oScanner = s_oOpen;
            if (oScanner == null) return false;
            oScanner.m_strResult = strBarcode;
            App.Application.Context.SendBroadcast(new Content.Intent(UserMessage));
            return true;
        }

        /// <summary>device.sdk.ScanManager: set-methods store their value, get-methods read it back.</summary>
        private class ScanManagerSide : JavaInstance
        {
            private readonly Dictionary<string, object> m_dictSettings = new Dictionary<string, object>();
            internal volatile string m_strResult;

            public ScanManagerSide() : base("device/sdk/ScanManager") { }

            public override object Invoke(string strMethod, object[] arrArgs)
            {
                string strName = strMethod.Substring(0, strMethod.IndexOf('.'));
                switch (strName)
                {
                    case "<init>": case "aDecodeAPIInit": s_oOpen = this; return null;
                    case "aDecodeAPIDeinit": if (s_oOpen == this) s_oOpen = null; return null;
                    case "aDecodeGetResult": ((DecodeResultSide)arrArgs[0]).m_strBarcode = m_strResult; return null;
                }
                lock (m_dictSettings)
                {
                    if (strName.StartsWith("aDecodeSet") && arrArgs.Length == 1) m_dictSettings[strName.Substring(10)] = arrArgs[0];
                    else if (strName.StartsWith("aDecodeGet") && arrArgs.Length == 0 && m_dictSettings.TryGetValue(strName.Substring(10), out object oValue)) return oValue;
                }
                return base.Invoke(strMethod, arrArgs);
            }
        }

        /// <summary>device.common.DecodeResult: holds the barcode the scanner decoded; toString() gives it.</summary>
        private class DecodeResultSide : JavaInstance
        {
            internal string m_strBarcode;

            public DecodeResultSide() : base("device/common/DecodeResult") { }

            public override object Invoke(string strMethod, object[] arrArgs)
            {
                switch (strMethod)
                {
                    case "recycle.()Ldevice/common/DecodeResult;": m_strBarcode = null; return this;
                    case "toString.()Ljava/lang/String;": return m_strBarcode ?? string.Empty;
                }
                return base.Invoke(strMethod, arrArgs);
            }
        }
    }
}

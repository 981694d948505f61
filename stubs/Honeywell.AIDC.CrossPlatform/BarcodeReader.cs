// Plain stand-in for Honeywell.AIDC.CrossPlatform (Honeywell's barcode SDK, a device): the reader opens,
// takes settings, and raises BarcodeDataReady for each scan the host hands in through HostScan.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Honeywell.AIDC.CrossPlatform
{
    public class BarcodeDataArgs : EventArgs
    {
        public BarcodeDataArgs(string strData) { Data = strData; }
        public string Data { get; }
    }

    public abstract class BarcodeReaderBase
    {
        public class Result
        {
            public enum Codes { SUCCESS, READER_ALREADY_OPENED, READER_NOT_OPENED }
            public Result(Codes eCode, string strMessage) { Code = eCode; Message = strMessage; }
            public Codes Code { get; }
            public string Message { get; }
        }
    }

    public class BarcodeReader : BarcodeReaderBase, IDisposable
    {
        private static readonly List<BarcodeReader> s_lstOpen = new List<BarcodeReader>();
        public readonly Dictionary<string, object> Settings = new Dictionary<string, object>();

        /// <summary>
        /// The context is ignored, and no scanner is ever reached: scans arrive only through
        /// HostScan, unlike the Honeywell SDK, whose reader decodes from the device's scan engine.
        /// </summary>
        public BarcodeReader(Android.Content.Context oContext) { }

        public bool IsReaderOpened { get { lock (s_lstOpen) return s_lstOpen.Contains(this); } }
        public event EventHandler<BarcodeDataArgs> BarcodeDataReady;
        public KeyNames SettingKeys { get; } = new KeyNames();
        public ValueNames SettingValues { get; } = new ValueNames();

        public Task<Result> OpenAsync()
        {
            lock (s_lstOpen)
            {
                if (s_lstOpen.Contains(this)) return Task.FromResult(new Result(Result.Codes.READER_ALREADY_OPENED, "Reader already opened"));
                s_lstOpen.Add(this);
            }
            return Task.FromResult(new Result(Result.Codes.SUCCESS, "Success"));
        }

        public Task<Result> SetAsync(Dictionary<string, object> dictSettings)
        {
            if (!IsReaderOpened) return Task.FromResult(new Result(Result.Codes.READER_NOT_OPENED, "Reader not opened"));
            foreach (var o in dictSettings) Settings[o.Key] = o.Value;
            return Task.FromResult(new Result(Result.Codes.SUCCESS, "Success"));
        }

        public Task<Result> CloseAsync()
        {
            lock (s_lstOpen) s_lstOpen.Remove(this);
            return Task.FromResult(new Result(Result.Codes.SUCCESS, "Success"));
        }

        public void Dispose() => CloseAsync();

        /// <summary>A scan from the host: each open reader raises BarcodeDataReady with it; false when none is open.</summary>
        public static bool HostScan(string strData)
        {
            BarcodeReader[] arrOpen;
            lock (s_lstOpen) arrOpen = s_lstOpen.ToArray();
            foreach (var oReader in arrOpen) oReader.BarcodeDataReady?.Invoke(oReader, new BarcodeDataArgs(strData));
            return arrOpen.Length > 0;
        }

        public class KeyNames
        {
            public string NotificationGoodReadEnabled => "DEC_NOTIFICATION_GOOD_READ_ENABLED";
            public string Code128Enabled => "DEC_CODE128_ENABLED";
            public string Code39Enabled => "DEC_CODE39_ENABLED";
            public string Ean8Enabled => "DEC_EAN8_ENABLED";
            public string Ean8CheckDigitTransmitEnabled => "DEC_EAN8_CHECK_DIGIT_TRANSMIT";
            public string Ean13Enabled => "DEC_EAN13_ENABLED";
            public string Ean13CheckDigitTransmitEnabled => "DEC_EAN13_CHECK_DIGIT_TRANSMIT";
            public string Interleaved25Enabled => "DEC_I25_ENABLED";
            public string Interleaved25MaximumLength => "DEC_I25_MAX_LENGTH";
            public string Postal2DMode => "DEC_POSTAL_2D_MODE";
        }

        public class ValueNames
        {
            public string Postal2DMode_Usps => "usps";
        }
    }
}

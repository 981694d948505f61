/*
 * Reads temperatures from a bonded Bluetooth device over an RFCOMM socket and turns its text
 * replies into TemperatureData results. Each public entry point runs OperationLoop, which finds
 * the device by name, connects, then drives a state machine that writes ASCII queries, polls a
 * BufferedReader for replies and parses them. Results and failures go into the shared m_oData
 * field and are posted to the Forms App on the main thread, while connection state is sent through
 * NotifyDeviceConnected. A session ends when the timer or Cancel cancels the current _ct, a source
 * that each OperationLoop call replaces.
 */
using System;
using System.Text;
using System.Threading.Tasks;

using TeltaNor;
using TeltaNor.Model;

using Android.Bluetooth;
using Android.OS;
using Java.IO;
using Java.Util;
using System.Timers;
using System.Threading;
using Xamarin.Forms;
using System.Globalization;

namespace TeltaNor.Droid.Model
{
    public class RaytekMX4BTManager : IBluetoothManager
    {
        /// <summary>
        /// States of the polling loop. A session starts at MX4BT_CHECK_TRIGGER and cycles
        /// CHECK_TRIGGER, TRIGGER_READY, REQUEST_DATA, GET_DATA and back; the default branch sends
        /// any other state to CHECK_TRIGGER.
        /// </summary>
        private enum RaytekState
        {
            MX4BT_NONE = 0,
            /// <summary>
            /// CHECK_UNIT writes the unit query and moves to GET_UNIT, which stores a non-empty
            /// reply and goes on to CHECK_TRIGGER, or goes back to CHECK_UNIT on an empty one.
            /// </summary>
            MX4BT_CHECK_UNIT,
            MX4BT_GET_UNIT,
            MX4BT_CHECK_TRIGGER,
            MX4BT_TRIGGER_READY,
            MX4BT_REQUEST_DATA,
            MX4BT_GET_DATA,
        }

        /// <summary>
        /// Milliseconds between passes of the loop, passed to OperationLoop as iSleepTime and used
        /// in Task.Delay after every state.
        /// </summary>
        const int MX4BT_INTERVAL = 100;
        const int MX4BT_WAIT_DATA = 3000;
        const int MX4BT_TRIGGER_INTERVAL = 1900;
        /// <summary>
        /// GET_DATA moves on only once m_nTrigger exceeds this, so 11 non-empty replies are read
        /// before the trigger is checked again.
        /// </summary>
        const int MX4BT_POINTS_QNTY = 10;
        const int MX4BT_SLEEP_TIME = 100;
        /// <summary>
        /// Queries are sent as ASCII bytes, each ending in CR LF.
        /// </summary>
        const string MX4BT_CHECK_DEVICE_UNIT = "?U\r\n";
        /// <summary>
        /// Searched for, ignoring case, anywhere in the trigger reply; no line ending is part of
        /// the match.
        /// </summary>
        const string MX4BT_TRIGGER_READY_STRING = "!KC 0200";
        const string MX4BT_CHECK_TRIGGER_STRING = "?KC\r\n";
        const string MX4BT_REQUEST_DATA_STRING = "?T\r\n";
        /// <summary>
        /// Compared, ignoring case, as a substring of each bonded device name; the first bonded
        /// device whose name contains it is used.
        /// </summary>
        const string MX4BT_DEV_NAME = "IR Therm R2";
        /// <summary>
        /// Characters read per pass; a longer reply stays in the reader and comes back on the next
        /// read.
        /// </summary>
        const int BUF_SIZE = 128;
        /// <summary>
        /// Used by GetDataFromResult: the value starts two characters after the first 'T' and is
        /// DATA_LENGTH characters long.
        /// </summary>
        const int DATA_OFFSET = 2;
        const int DATA_LENGTH = 4;
        /// <summary>
        /// Copied into m_iOperationTime by the constructor; SetCustomOperationTime can replace it
        /// before a session starts.
        /// </summary>
        const int OPERATION_TIME = 300000;

        /// <summary>
        /// Opened for each session and closed in the finally block of OperationLoop.
        /// </summary>
        BluetoothSocket m_RaytekSocket;
        /// <summary>
        /// Created anew at the start of every OperationLoop call, so Cancel and the timer act on
        /// the session that is running.
        /// </summary>
        CancellationTokenSource _ct { get; set; }
        /// <summary>
        /// Value text cut from the last reply; empty when GetDataFromResult found none.
        /// </summary>
        string m_strData;
        string m_strUnit;
        RaytekState m_ReytekState;
        /// <summary>
        /// Counts passes without a usable reply; reset each time a query is written, and compared
        /// against 5 or 30 to decide when to resend.
        /// </summary>
        int m_nNoData;
        /// <summary>
        /// Counts non-empty GET_DATA replies since the trigger was last reported ready.
        /// </summary>
        int m_nTrigger;
        /// <summary>
        /// True while the read loop runs; IsOperating reports it and the finally block clears it.
        /// </summary>
        private bool m_bReading = false;
        /// <summary>
        /// Passed into OperationLoop at start, so a change through SetReadingMode only takes effect
        /// for the next session.
        /// </summary>
        private bool m_bReadChar;
        /// <summary>
        /// Result object shared by every path: failure paths create it if missing and mark it, each
        /// good reading replaces it, and the notifications and GetDataAsync read it.
        /// </summary>
        TemperatureData m_oData = null;
        private int m_iOperationTime;
        /// <summary>
        /// Set to the current step before each operation that can fail, so a failure report names
        /// the step it happened in.
        /// </summary>
        private string m_strDiagnostic;
        /// <summary>
        /// Paired with m_strDiagnostic; the catch block reads it to tell a failed connect from a
        /// failure during reading.
        /// </summary>
        private BTDiagnostic.BTCommError m_eCommError;

        public RaytekMX4BTManager()
        {
            m_RaytekSocket = null;
            m_bReadChar = true;
            m_bReading = false;
            m_strUnit = "";
            m_strDiagnostic = "";
            m_ReytekState = RaytekState.MX4BT_NONE;
            m_iOperationTime = RaytekMX4BTManager.OPERATION_TIME;
        }

        /// <summary>
        /// Starts a session and returns at once; the task is dropped, so callers learn the outcome
        /// only through the App notifications.
        /// </summary>
        public void GetData()
        {
            Task.Run(() => OperationLoop(MX4BT_DEV_NAME, MX4BT_INTERVAL,
                                         m_bReadChar));
        }

        /// <summary>
        /// Repeats OperationLoop while it returns false, that is while the socket could not be
        /// connected, and stops once it returns true.
        /// </summary>
        public async Task GetDataNoReturns()
        {
            bool bDataAcquired = false;
            while (!bDataAcquired)
            {
                bDataAcquired = await Task.Run(() => OperationLoop(MX4BT_DEV_NAME, MX4BT_INTERVAL,
                                                          m_bReadChar));
                // A cancelled source means the session ended by timer or Cancel, so the UI is told
                // the device is idle; early returns such as a missing adapter exit the loop
                // without this notice.
                if (_ct.IsCancellationRequested )
                {
                    NotifyDeviceConnected(MCNotifierInfoDeviceConnected.EnumState.Idle);
                    break;
                }
            }
        }

        /// <summary>
        /// Waits for the whole session, up to the operation time, then returns the last result,
        /// which may be a Failure set by the timer or an error path.
        /// </summary>
        public async Task<object> GetDataAsync()
        {
            await Task.Run(() => OperationLoop(MX4BT_DEV_NAME, MX4BT_INTERVAL,
                                         m_bReadChar));
            return m_oData;
        }

        /// <summary>
        /// Ignores its arguments and does not start a session; after a short delay it returns
        /// whatever m_oData holds, possibly null.
        /// </summary>
        public async Task<object> GetDataAsync(VibrationData oVibration,
                                               string deviceAddress,
                                               bool bCreated)
        {
                await Task.Delay(100);   
            return m_oData;
        }

        /// <summary>
        /// Returns false only when the socket could not be connected, either because ConnectAsync
        /// threw or the socket reported not connected; every other outcome, including errors
        /// already reported, returns true.
        /// </summary>
        private async Task<bool> OperationLoop(string strDevName, 
                                               int iSleepTime, 
                                               bool bReadChar)
        {
            BluetoothAdapter bluetoothAdapter;
            BluetoothDevice bluetoothDevice = null;
            bool bSocketCreated = true;

            if (_ct != null)
                _ct = null;
            _ct = new CancellationTokenSource();
            // Reading starts from the trigger check; the unit states are not entered from here.
            m_ReytekState = RaytekState.MX4BT_CHECK_TRIGGER;
           
            NotifyDeviceConnected(MCNotifierInfoDeviceConnected.EnumState.Connecting);
          
            System.Timers.Timer timer = null;

            try
            {
                bluetoothAdapter = BluetoothAdapter.DefaultAdapter;
                if (bluetoothAdapter == null)
                {
                    m_strDiagnostic = "No Bluetooth adapter found";
                    m_eCommError = BTDiagnostic.BTCommError.NoAdapter;
                    // Each early return reports Failure through FillUpReturns with the matching
                    // error code.
                    FillUpReturns();
                    return bSocketCreated;
                }

                if (!bluetoothAdapter.IsEnabled)
                {
                    m_strDiagnostic = "Bluetooth adapter is not Enabled";
                    m_eCommError = BTDiagnostic.BTCommError.AdapterNotEnable;
                    FillUpReturns();
                    return bSocketCreated;
                }

                // BondedDevices only lists paired devices; an unpaired device falls through to the
                // DeviceIsNotBonded report.
                foreach (BluetoothDevice dev in bluetoothAdapter.BondedDevices)
                {
                    if (dev.Name.ToUpper().IndexOf(strDevName.ToUpper()) >= 0)
                    {
                        bluetoothDevice = dev;
                        break;
                    }
                }

                if (bluetoothDevice == null)
                {
                    m_strDiagnostic = "The device is not bonded";
                    m_eCommError = BTDiagnostic.BTCommError.DeviceIsNotBonded;
                    FillUpReturns();
                    return bSocketCreated;
                }

                m_strDiagnostic = "Creation of the socket";
                // Opens an RFCOMM socket to the service record with this UUID; the connection
                // itself is made by ConnectAsync below.
                m_RaytekSocket = bluetoothDevice.CreateRfcommSocketToServiceRecord(UUID.FromString("00001101-0000-1000-8000-00805f9b34fb"));
                if (m_RaytekSocket != null)
                {
                    m_strDiagnostic = "Socket Connection";
                    // Set before connecting so that, if ConnectAsync throws, the catch sees this
                    // code and returns false without reporting a failure.
                    m_eCommError = BTDiagnostic.BTCommError.BTSocketNoConnection;
                    await m_RaytekSocket.ConnectAsync();
                    if (m_RaytekSocket.IsConnected)
                    {
                        NotifyDeviceConnected(MCNotifierInfoDeviceConnected.EnumState.Collecting);
                        // The reader is only read after Ready() says data is buffered, so a pass
                        // never blocks waiting for the device.
                        InputStreamReader isr = new InputStreamReader(m_RaytekSocket.InputStream);
                        BufferedReader br = new BufferedReader(isr);
                        // System.Timers.Timer raises Elapsed on a thread-pool thread, every
                        // m_iOperationTime ms (300000, that is 5 minutes, by default).
                        // OnTimerEvent cancels the loop, which is what ends a normal reading
                        // session. The timer is disposed when the method ends.
                        timer = new System.Timers.Timer();

                        timer.Elapsed += new ElapsedEventHandler(OnTimerEvent);
                        timer.Interval = m_iOperationTime;
                        timer.Enabled = true;

                        while (!_ct.IsCancellationRequested)
                        {
                            m_bReading = true;
                            // The state is copied once per pass, so each pass runs exactly one
                            // case even though the case sets the next state.
                            RaytekState ReytekState = m_ReytekState;
                            switch (ReytekState)
                            {
                                case RaytekState.MX4BT_CHECK_UNIT:
                                    {
                                        m_strDiagnostic = "Check device unit";
                                        string strWrite = MX4BT_CHECK_DEVICE_UNIT;
                                        Byte[] buffer = Encoding.ASCII.GetBytes(strWrite);

                                        // Waits until the output stream accepts writes before
                                        // sending the query one byte at a time.
                                        while (!m_RaytekSocket.OutputStream.CanWrite)
                                        { }

                                        for (int i = 0; i < buffer.Length; i++)
                                        {
                                            m_RaytekSocket.OutputStream.WriteByte(buffer[i]);//Send to serial
                                        }
                                        m_ReytekState = RaytekState.MX4BT_GET_UNIT;
                                        break;
                                    }
                                case RaytekState.MX4BT_GET_UNIT:
                                    {
                                        string strRead = "";
                                        m_strDiagnostic = "Get Device Unit";
                                        // With no buffered data strRead stays empty, which the
                                        // code below counts as a missed reply.
                                        if (br.Ready())
                                        {
                                            int result;
                                            char[] iReadChar = new char[BUF_SIZE];
                                            if (bReadChar)
                                            {
                                                result = await br.ReadAsync(iReadChar);
                                                // The buffer is newly allocated and filled with
                                                // zeros, so stopping at the first zero keeps just
                                                // the characters this read returned.
                                                foreach (char c in iReadChar)
                                                {
                                                    if (c != 0)
                                                        strRead += c;
                                                    else  
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // ReadLineAsync drops the line ending, which
                                                // GetDataFromResult still accepts because a
                                                // four-character value leaves its length check at
                                                // exactly four.
                                                strRead = await br.ReadLineAsync();
                                            }
                                        }

                                        if (strRead.Length > 0)
                                        {
                                            m_strUnit = strRead;
                                            m_ReytekState = RaytekState.MX4BT_CHECK_TRIGGER;
                                        }
                                        else
                                            m_ReytekState = RaytekState.MX4BT_CHECK_UNIT;
                                        break;
                                    }
                                case RaytekState.MX4BT_CHECK_TRIGGER:
                                    {
                                        m_strDiagnostic = "Check Trigger";
                                        m_eCommError = BTDiagnostic.BTCommError.CheckTriggerCommandFailed;
                                        string strWrite = MX4BT_CHECK_TRIGGER_STRING;
                                        Byte[] buffer = Encoding.ASCII.GetBytes(strWrite);

                                        while (!m_RaytekSocket.OutputStream.CanWrite)
                                        { }

                                        for (int i = 0; i < buffer.Length; i++)
                                        {
                                            m_RaytekSocket.OutputStream.WriteByte(buffer[i]);//Send to serial
                                        }
                                        m_ReytekState = RaytekState.MX4BT_TRIGGER_READY;
                                        m_nNoData = 0;
                                        break;
                                    }
                                case RaytekState.MX4BT_TRIGGER_READY:
                                    {
                                        string strRead = "";
                                        m_strDiagnostic = "Trigger answer";
                                        m_eCommError = BTDiagnostic.BTCommError.ReadingTriggerStatusFailed;
                                        if (br.Ready())
                                        {
                                            int result;
                                            char[] iReadChar = new char[BUF_SIZE];
                                            if (bReadChar)
                                            {
                                                result = await br.ReadAsync(iReadChar);
                                                foreach (char c in iReadChar)
                                                {
                                                    if (c != 0)
                                                        strRead += c;
                                                    else
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                strRead = await br.ReadLineAsync();
                                            }
                                        }

                                        if (strRead.Length > 0)
                                        {
                                            // Any reply containing the ready string moves on to
                                            // requesting data; other text counts as a miss like an
                                            // empty read.
                                            if (strRead.ToUpper().IndexOf(MX4BT_TRIGGER_READY_STRING.ToUpper()) >= 0)
                                                m_ReytekState = RaytekState.MX4BT_REQUEST_DATA;
                                            else
                                            {
                                                // After the sixth miss in a row, about 600 ms at the
                                                // 100 ms pass interval plus read time, the trigger
                                                // query is sent again.
                                                if (++m_nNoData > 5)
                                                    m_ReytekState = RaytekState.MX4BT_CHECK_TRIGGER;
                                            }
                                        }
                                        else if (++m_nNoData > 5)
                                            m_ReytekState = RaytekState.MX4BT_CHECK_TRIGGER;
                                        // Reset on every pass here, so each new trigger ready
                                        // starts a fresh count of data replies.
                                        m_nTrigger = 0;
                                        break;
                                    }
                                case RaytekState.MX4BT_REQUEST_DATA:
                                    {
                                        m_strDiagnostic = "Request Data";
                                        m_eCommError = BTDiagnostic.BTCommError.RequestData;
                                        string strWrite = MX4BT_REQUEST_DATA_STRING;
                                        Byte[] buffer = Encoding.ASCII.GetBytes(strWrite);

                                        string strAux = System.Text.Encoding.ASCII.GetString(buffer);

                                        while (!m_RaytekSocket.OutputStream.CanWrite)
                                        { }

                                        for (int i = 0; i < buffer.Length; i++)
                                        {
                                            m_RaytekSocket.OutputStream.WriteByte(buffer[i]);//Send to serial
                                        }
                                        m_ReytekState = RaytekState.MX4BT_GET_DATA;
                                        m_nNoData = 0;
                                        break;
                                    }
                                case RaytekState.MX4BT_GET_DATA:
                                    {
                                        m_strDiagnostic = "Get Data";
                                        m_eCommError = BTDiagnostic.BTCommError.CouldnotReadTemperatureData;
                                        string strRead = "";
                                        // Cleared each pass so a value from an earlier reply is
                                        // never handled twice.
                                        m_strData = "";
                                        if (br.Ready())
                                        {
                                            int result;
                                            char[] iReadChar = new char[BUF_SIZE];
                                            strRead = "";
                                            if (bReadChar)
                                            {
                                                result = await br.ReadAsync(iReadChar);
                                                foreach (char c in iReadChar)    // streaming del result  por bytes pero  guarda en charr
                                                {
                                                    if (c != 0)
                                                        strRead += c;
                                                    else
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                strRead = await br.ReadLineAsync();
                                            }
                                        }

                                        if (strRead.Length > 0)
                                        {
                                            // A reply without a usable value yields an empty
                                            // string and is skipped, but still counts toward
                                            // m_nTrigger below.
                                            m_strData = GetDataFromResult(strRead);
                                            if (m_strData.Length > 0)
                                            {
                                                // A value that float.Parse cannot read throws out of
                                                // HandleResult and ends the session through the
                                                // catch with CouldnotReadTemperatureData.
                                                HandleResult();
                                                m_ReytekState = RaytekState.MX4BT_CHECK_TRIGGER;
                                            }
                                            // This check sets the next state on every non-empty
                                            // reply, so it takes the place of the state set above:
                                            // replies 1 to 10 ask for more data, the 11th resets
                                            // the count and rechecks the trigger. Empty passes go
                                            // back to the trigger check after the 31st, about 3.1
                                            // seconds.
                                            if (++m_nTrigger > MX4BT_POINTS_QNTY)
                                            {
                                                m_nTrigger = 0;
                                                m_ReytekState = RaytekState.MX4BT_CHECK_TRIGGER;
                                            }
                                            else
                                                m_ReytekState = RaytekState.MX4BT_REQUEST_DATA;
                                        }
                                        else if (++m_nNoData > 30)
                                            m_ReytekState = RaytekState.MX4BT_CHECK_TRIGGER;
                                        break;
                                    }
                                default:
                                    {
                                        m_ReytekState = RaytekState.MX4BT_CHECK_TRIGGER;
                                        break;
                                    }
                            }
                            // Pacing between passes; also the only point where the loop yields
                            // while waiting for replies.
                            await Task.Delay(iSleepTime);

                            // Losing the link is raised as an exception so the catch reports it
                            // with BTSocketLostConnection instead of retrying.
                            if (!m_RaytekSocket.IsConnected)
                            {
                                m_eCommError = BTDiagnostic.BTCommError.BTSocketLostConnection;
                                FillUpReturns();
                                throw new Exception();
                            }
                        }
                        // Reached when the loop ends by cancellation; the socket is closed later
                        // in finally.
                        m_bReading = false;
                        isr = null;
                        br = null;
                    }
                    else
                        return false;
                }
                else
                {
                    m_eCommError = BTDiagnostic.BTCommError.SocketNotCreated;
                    FillUpReturns();
                }

            }
            catch (Exception ex)
            {
                // A failed connect only makes the method return false so the caller can retry;
                // every other exception is written into m_oData as Failure, posted to the App and
                // logged.
                if (m_eCommError == BTDiagnostic.BTCommError.BTSocketNoConnection)
                    bSocketCreated = false;
                else
                {
                    // The diagnostic joins the last recorded step with the exception message, for
                    // example "Get Data : " followed by the parse error text.
                    if (m_oData == null)
                        m_oData = new TemperatureData(0, "");
                    m_oData.ResultCode = DataAcquered.EnumResult.Failure;
                    m_oData.ErrorCode = (int)m_eCommError;
                    m_oData.Diagnostic = m_strDiagnostic + " : " + ex.Message; 
                    NotifyTemperatureReading();
                    App.Logger.LogException(ex);
                }
            }
            finally
            {
                // Runs on every path, including early returns, so the timer is disposed and the
                // socket closed whether the session succeeded, failed or was cancelled.
                if (timer != null)
                    timer.Dispose();
                if (m_RaytekSocket != null)
                    m_RaytekSocket.Close();
                m_bReading = false;

                bluetoothDevice = null;
                bluetoothAdapter = null;
            }
            return bSocketCreated;
        }

        /// <summary>
        /// Cuts the value out of a reply: find the first 'T', require at least DATA_LENGTH
        /// characters after the two-character offset and before two trailing characters. For "T
        /// 25.3\r\n" (length 8, 'T' at 0) the room is 8 - 2 - 0 = 6, so Substring(2, 4) gives
        /// "25.3".
        /// </summary>
        string GetDataFromResult(string strResult)
        {
            string strData = "";
            string match;

            match = strResult;
            int iAux = match.IndexOf('T');
            // The two subtracted characters are the CR LF that ends a reply read by buffer.
            int tamanyo = (match.Length - 2);
            if (iAux >= 0)
            {
                tamanyo -= iAux;
                if (tamanyo >= DATA_LENGTH)
                    strData = match.Substring(iAux + DATA_OFFSET,
                                              DATA_LENGTH);
            }
            // Returns an empty string when there is no 'T' or too few characters follow it.
            return strData;
        }

        /// <summary>
        /// True from the first pass of the read loop until the session ends.
        /// </summary>
        public bool IsOperating()
        {
            return m_bReading;
        }

        /// <summary>
        /// Posted to the main thread with BeginInvokeOnMainThread, so the caller does not wait for
        /// the App to handle it.
        /// </summary>
        void NotifyDeviceConnected(MCNotifierInfoDeviceConnected.EnumState enState)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                App app = ((App)Xamarin.Forms.Application.Current);
                app.OnMessagingCenterNotify(new MCNotifierInfoDeviceConnected(enState));
            });
        }

        /// <summary>
        /// The lambda reads m_oData when it runs on the main thread, so it sends the object held at
        /// that moment, not when it was posted.
        /// </summary>
        void NotifyTemperatureReading()
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                App app = ((App)Xamarin.Forms.Application.Current);
                app.OnMessagingCenterNotify(new MCNotifierInfoTemperatureReading(m_oData));
            });
        }
        /// <summary>
        /// Parses m_strData with the invariant culture, so a dot is always the decimal separator,
        /// then stores a new Success result and notifies; the return value is always true.
        /// </summary>
        bool HandleResult()
        {
            if (m_strData != "")
            {
                string strRead = m_strData;
                float fData = float.Parse(strRead,
                                 NumberStyles.Float | NumberStyles.AllowLeadingSign,
                                 CultureInfo.InvariantCulture);
                m_oData = new TemperatureData(fData, "");
                m_oData.ResultCode = DataAcquered.EnumResult.Success;
                NotifyTemperatureReading();
            }
            return true;
        }

        /// <summary>
        /// Does nothing before the first session; otherwise ends the running loop after its current
        /// pass.
        /// </summary>
        public void Cancel()
        {
            if (_ct != null)
            {
                _ct.Cancel();
            }
        }

        public void SetReadingMode(bool bReadByByte)
        {
            m_bReadChar = bReadByByte;
        }

        /// <summary>
        /// Runs on a thread-pool thread when the operation time elapses; it marks whatever m_oData
        /// holds, including the last good reading, as Failure without notifying, then cancels the
        /// loop.
        /// </summary>
        private void OnTimerEvent(Object src, ElapsedEventArgs eArg)
        {
            if (m_oData == null)
                m_oData = new TemperatureData(0, "");
            m_oData.ResultCode = DataAcquered.EnumResult.Failure;
            m_oData.Diagnostic = "Time for temperature reading has been elapsed";
            Cancel();
        }

        /// <summary>
        /// Read only when a session creates its timer, so it applies from the next session;
        /// System.Timers.Timer rejects an interval of zero or less, and that exception would end
        /// the session through the catch.
        /// </summary>
        public void SetCustomOperationTime(int iOperationTime)
        {
            m_iOperationTime = iOperationTime;
        }

        /// <summary>
        /// Marks m_oData as Failure with the current error code and step, creating it if needed,
        /// and posts it to the App.
        /// </summary>
        void FillUpReturns()
        {
            if (m_oData == null)
                m_oData = new TemperatureData(0, "");
            m_oData.ResultCode = DataAcquered.EnumResult.Failure;
            m_oData.ErrorCode = (int)m_eCommError;
            m_oData.Diagnostic = m_strDiagnostic;
            NotifyTemperatureReading();
        }

    }
}

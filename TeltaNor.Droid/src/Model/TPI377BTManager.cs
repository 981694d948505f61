/*
 * Reads temperatures from a bonded Bluetooth device whose name contains "TPI377BT" over an RFCOMM
 * socket, polling the stream and cutting a value-and-unit field after "IR" into TemperatureData.
 * OperationLoop (started by GetData and GetDataAsync) connects once and polls under a watchdog
 * timer. TPISyncOperationLoop (driven by GetDataNoReturns) is a blocking connect/read state
 * machine that is rerun after connect failures. Both write the same socket, reading flag, parsed
 * field, result, error code and token-source fields. Results and failures reach the UI on the main
 * thread through App.OnMessagingCenterNotify, and Cancel stops the loop holding the current token
 * source.
 */
using Android.Bluetooth;
using TeltaNor.Model;
using TeltaNor.Droid.Model;
using Java.Util;
using Java.IO;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.Threading;
using System.Timers;

namespace TeltaNor.Droid.Model
{
	public class TPI377BTManager : IBluetoothManager
	{
        /// <summary>
        /// Pause in ms between polls, and before OperationLoop starts.
        /// </summary>
        private const int TPI377BT_SLEEP_TIME = 100;
        private const string TPI377_DEV_NAME = "TPI377BT";
        /// <summary>
        /// Characters read per poll in character mode; unused slots stay 0 and end the string.
        /// </summary>
        private const int BUF_SIZE = 128;
        /// <summary>
        /// Reads shorter than 16 characters are dropped without parsing.
        /// </summary>
        private const int RESULT_LENGTH = 16;
        private const int DATA_OFFSET = 3;
        private const int DATA_LENGTH = 5;
        /// <summary>
        /// ParseTPIData needs more than six characters from "IR" to the end of the read.
        /// </summary>
        private const int DATA_VALID_LEN_MIN = 6;
        /// <summary>
        /// 5 × 60 × 1000 = 300000 ms, the default watchdog period for OperationLoop;
        /// SetCustomOperationTime replaces it.
        /// </summary>
        private const int OPERATION_TIME = 5 * 60 * 1000;   // In msec.

        /// <summary>
        /// States of TPISyncOperationLoop; any value other than the two handled ones is reset to
        /// TPI_CONNECT.
        /// </summary>
        private enum TPIState { 
            TPI_NONE            = 0,
            TPI_CONNECT         = 1,
            TPI_GET_DATA        = 2,
        }

        /// <summary>
        /// Last result given to the UI. Failures overwrite ResultCode and Diagnostic in place,
        /// while each successful reading replaces the object.
        /// </summary>
        private TemperatureData m_oData = null;
        private BluetoothSocket m_TPISocket;
        /// <summary>
        /// Value-and-unit field from the latest record; empty when no valid field was found.
        /// </summary>
        private string m_strData;
        /// <summary>
        /// True while a loop is in its read phase; IsOperating reports it.
        /// </summary>
        private bool m_bReading = false;
        /// <summary>
        /// True reads up to BUF_SIZE characters per poll; false reads one line per poll.
        /// </summary>
        private bool m_bReadChar;
        private int m_iOperationTime;
        /// <summary>
        /// Error category that FillUpReturns copies into ErrorCode. TPISyncOperationLoop also
        /// checks it in its catch block to tell a connect failure from other failures.
        /// </summary>
        private TeltaNor.Model.BTDiagnostic.BTCommError m_eCommError;
        /// <summary>
        /// Name of the current step, copied into diagnostics and prefixed to exception messages.
        /// </summary>
        private string m_strDiagnostic;
        private TPIState m_TPIState;
        /// <summary>
        /// Each loop replaces this source when it starts, so Cancel only reaches the source present
        /// at the time of the call.
        /// </summary>
        private CancellationTokenSource _ct { get; set; }

        public TPI377BTManager()
        {
            m_bReadChar = true;
            m_TPISocket = null;
            m_bReading = false;
            m_iOperationTime = OPERATION_TIME;
            m_strDiagnostic = "";
            m_TPIState = TPIState.TPI_NONE;
        }
        /// <summary>
        /// Starts OperationLoop on the thread pool without waiting; results arrive only through
        /// notifications.
        /// </summary>
        public void GetData()
        {
            Task.Run(async () => await OperationLoop(TPI377_DEV_NAME,
                                TPI377BT_SLEEP_TIME,
                                m_bReadChar));
        }
        /// <summary>
        /// Waits for OperationLoop to end by cancellation, watchdog or failure, then returns
        /// whatever m_oData holds, which is null if nothing was recorded yet.
        /// </summary>
        public async Task<object> GetDataAsync()
        {
            await Task.Run(async () => await OperationLoop(TPI377_DEV_NAME,
                                            TPI377BT_SLEEP_TIME,
                                            m_bReadChar));
            return m_oData;
        }
        /// <summary>
        /// Ignores its arguments: it waits one poll interval and returns the current m_oData.
        /// </summary>
        public async Task<object> GetDataAsync(VibrationData oVibration, string deviceAddress, bool bCreated)
        {
            await Task.Delay(TPI377BT_SLEEP_TIME);
            return m_oData;
        }
        /// <summary>
        /// Reruns TPISyncOperationLoop while it returns false, which happens only after an
        /// exception in the connect phase, so connection failures are retried. If cancellation is
        /// seen between attempts, Idle is sent and the retries stop.
        /// </summary>
        public async Task GetDataNoReturns()
        {
            while (await Task.Run(() => TPISyncOperationLoop(TPI377_DEV_NAME,
                                        TPI377BT_SLEEP_TIME, m_bReadChar)) == false)
            {
                if (_ct.IsCancellationRequested)
                {
                    NotifyDeviceConnected(MCNotifierInfoDeviceConnected.EnumState.Idle);
                    break;
                }
            }
        }
        /// <summary>
        /// Sends Connecting, checks the adapter and finds the bonded device, then alternates
        /// connect and read until cancelled. Returns true on normal exit or after an adapter/device
        /// failure already reported by FillUpReturns, and false after a connect-phase exception.
        /// </summary>
        private bool TPISyncOperationLoop(string strDevName, int iSleepTime, bool bReadChar)
        {
            bool bRet = true;

            // Get the default adapter
            BluetoothAdapter adapter = null;
            BluetoothDevice device = null;
            if (_ct != null) _ct = null;
            // Each attempt creates its own source, so Cancel affects the attempt currently
            // running.
            _ct = new CancellationTokenSource();

            NotifyDeviceConnected(MCNotifierInfoDeviceConnected.EnumState.Connecting);

            try
            {
                adapter = BluetoothAdapter.DefaultAdapter;
                if (adapter == null)
                {
                    m_strDiagnostic = "No Bluetooth adapter found";
                    m_eCommError = BTDiagnostic.BTCommError.NoAdapter;
                    FillUpReturns();
                    return bRet;
                }
                if (!adapter.IsEnabled)
                {
                    m_strDiagnostic = "Bluetooth adapter is not Enabled";
                    m_eCommError = BTDiagnostic.BTCommError.AdapterNotEnable;
                    FillUpReturns();
                    return bRet;
                }

                // Takes the first bonded device whose name contains strDevName, compared without
                // case through ToUpper.
                foreach (BluetoothDevice bd in adapter.BondedDevices)
                {
                    if (bd.Name.ToUpper().IndexOf(strDevName.ToUpper()) >= 0)
                    {
                        device = bd;
                        break;
                    }
                }
                if (device == null)
                {
                    m_strDiagnostic = "The device is not bonded";
                    m_eCommError = BTDiagnostic.BTCommError.DeviceIsNotBonded;
                    FillUpReturns();
                    return bRet;
                }

                // RFCOMM socket for the standard Serial Port Profile service UUID.
                m_TPISocket = device.CreateRfcommSocketToServiceRecord(
                                    UUID.FromString("00001101-0000-1000-8000-00805f9b34fb"));
                if (m_TPISocket != null)
                {
                    m_TPIState = TPIState.TPI_CONNECT;
                    while (!_ct.IsCancellationRequested)
                    {
                        switch (m_TPIState) {
                            case TPIState.TPI_CONNECT:
                                // Marks the connect phase, so an exception from Connect makes this
                                // method return false and the caller retry.
                                m_eCommError = BTDiagnostic.BTCommError.BTSocketNoConnection;

                                // Connection is checked before Connect, so Collecting is announced
                                // on the pass after Connect succeeds.
                                if (m_TPISocket.IsConnected)
                                {
                                    m_TPIState = TPIState.TPI_GET_DATA;
                                    NotifyDeviceConnected(MCNotifierInfoDeviceConnected.EnumState
                                                            .Collecting);
                                    break;
                                }
                                m_strDiagnostic = "Socket Connection";

                                m_TPISocket.Connect();
                                break;
                            case TPIState.TPI_GET_DATA:
                                // A dropped socket sends the state machine back to TPI_CONNECT on
                                // the next pass.
                                if (m_TPISocket.IsConnected)
                                {
                                    m_strDiagnostic = "Get Data";
                                    m_eCommError = BTDiagnostic.BTCommError.CouldnotReadTemperatureData;
                                    string strResult = "";
                                    m_strData = "";
                                    m_bReading = true;

                                    // New readers wrap the socket stream on every pass; Ready lets
                                    // a pass with no pending data skip reading.
                                    InputStreamReader streamReader = new InputStreamReader(m_TPISocket.InputStream);
                                    BufferedReader oBuffReader = new BufferedReader(streamReader);
                                
                                    if (oBuffReader.Ready())
                                    {
                                        char[] arrChar = new char[BUF_SIZE];
                                        if (bReadChar)
                                        {
                                            int iReadByte = oBuffReader.Read(arrChar);
                                            // The array is zero-filled, so stopping at the first 0
                                            // keeps only the characters just read.
                                            foreach (char chRead in arrChar)
                                            {
                                                if (chRead == 0)
                                                {
                                                    break;
                                                }
                                                strResult += chRead.ToString();
                                            }
                                        }
                                        else strResult = oBuffReader.ReadLine();
                                        // A read without a valid "IR" field leaves m_strData
                                        // empty, and nothing is reported.
                                        if (strResult.Length >= RESULT_LENGTH)
                                        {
                                            ParseTPIData(strResult);
                                            if (m_strData.Length > 0)
                                            {
                                                bRet = HandleResult();
                                            }
                                        }

                                    }
                                } else m_TPIState = TPIState.TPI_CONNECT;
                                break;
                            default:
                                m_TPIState= TPIState.TPI_CONNECT;
                                break;
                        }
                        // Sleeps iSleepTime ms (100 by default) between passes, also after a
                        // blocking Connect.
                        Thread.Sleep(iSleepTime);
                    }
                    m_bReading = false;
                }
            }
            catch (System.Exception ex)
            {
                string strTest = ex.Message;

                // A connect-phase exception returns false to trigger a retry. Any other exception
                // reports a failure with the current error code and returns true, which ends the
                // retries.
                if (m_eCommError == BTDiagnostic.BTCommError.BTSocketNoConnection) bRet = false;
                else FillUpReturns();
            }
            finally
            {
                // Runs on every exit, including the early returns after FillUpReturns.
                if (m_TPISocket != null) m_TPISocket.Close();
                m_bReading = false;

                device = null;
                adapter = null;
            }

            return bRet;
        }

        /// <summary>
        /// Makes one connection attempt, then polls until cancelled, the watchdog fires or the
        /// socket drops. Any exception becomes a Failure result with the step name and exception
        /// message, which is sent to the UI and logged.
        /// </summary>
        private async Task OperationLoop(string strDevName, int iSleepTime, bool bReadChar)
        {
            // Get the default adapter
            BluetoothAdapter adapter = null;
            BluetoothDevice device = null;
            System.Timers.Timer oTimer = null;
            try
            {
                Thread.Sleep(iSleepTime);
                adapter = BluetoothAdapter.DefaultAdapter;
                if (adapter == null)
                {
                    m_strDiagnostic = "No Bluetooth adapter found";
                    m_eCommError = BTDiagnostic.BTCommError.NoAdapter;
                    FillUpReturns();
                    return;
                }
                if (!adapter.IsEnabled)
                {
                    m_strDiagnostic = "Bluetooth adapter is not Enabled";
                    m_eCommError = BTDiagnostic.BTCommError.AdapterNotEnable;
                    FillUpReturns();
                    return;
                }

                foreach (BluetoothDevice bd in adapter.BondedDevices)
                {
                    if (bd.Name.ToUpper().IndexOf(strDevName.ToUpper()) >= 0)
                    {
                        device = bd;
                        break;
                    }
                }
                if (device == null)
                {
                    m_strDiagnostic = "The device is not bonded";
                    m_eCommError = BTDiagnostic.BTCommError.DeviceIsNotBonded;
                    FillUpReturns();
                    return;
                }

                m_strDiagnostic = "Creation of the socket";
                m_TPISocket = device.CreateRfcommSocketToServiceRecord(
                                    UUID.FromString("00001101-0000-1000-8000-00805f9b34fb"));
                if (m_TPISocket != null )
                {
                    m_strDiagnostic = "Socket Connection";
                    // ConnectAsync runs only when not already connected; the following check
                    // catches an attempt that returned without connecting.
                    if (!m_TPISocket.IsConnected) await m_TPISocket.ConnectAsync();
                    if (m_TPISocket.IsConnected)
                    {
                        InputStreamReader streamReader = new InputStreamReader(m_TPISocket.InputStream);
                        BufferedReader oBuffReader = new BufferedReader(streamReader);
                        // Watchdog: after m_iOperationTime ms (5 minutes by default) OnTimerEvent
                        // marks a failure and cancels the loop. The timer is disposed when the loop
                        // exits.
                        oTimer = new System.Timers.Timer();
                        oTimer.Elapsed += new ElapsedEventHandler(OnTimerEvent);
                        oTimer.Interval = m_iOperationTime;
                        oTimer.Enabled = true;

                        // The source is created only after connecting, so a Cancel issued earlier
                        // does not stop this run.
                        _ct = new CancellationTokenSource();
                        while (!_ct.IsCancellationRequested)
                        {
                            m_strDiagnostic = "Get Data";
                            string strResult = "";
                            m_strData = "";
                            m_bReading = true;

                            // Ready lets a poll with no pending data skip reading and go straight
                            // to the delay.
                            if (oBuffReader.Ready())
                            {
                                char[] arrChar = new char[BUF_SIZE];
                                if (bReadChar)
                                { 
                                    int iReadByte = await oBuffReader.ReadAsync(arrChar);
                                    // The array is zero-filled, so stopping at the first 0 keeps
                                    // only the characters just read.
                                    foreach (char chRead in arrChar)
                                    {
                                        if (chRead == 0)
                                        {
                                            break;
                                        }
                                        strResult += chRead.ToString();
                                    }
                                }
                                else strResult = await oBuffReader.ReadLineAsync();
                                if (strResult.Length >= RESULT_LENGTH)
                                {
                                    ParseTPIData(strResult);
                                    if (m_strData.Length > 0)
                                    {
                                        HandleResult();
                                    }
                                }
                            }
                            await Task.Delay(iSleepTime);
                            // A dropped socket throws so that the failure is reported by the catch
                            // block.
                            if (!m_TPISocket.IsConnected)
                            {
                                throw new System.Exception();
                            }
                        }
                        m_bReading = false;
                    }
                    else {
                        // Connect returned without an error but the socket is not connected.
                        m_eCommError = BTDiagnostic.BTCommError.BTSocketNoConnection;
                        FillUpReturns();
                    }
                }
                else {
                    m_eCommError = BTDiagnostic.BTCommError.SocketNotCreated;
                    FillUpReturns();
                }
            }
            catch (System.Exception ex)
            {
                // ErrorCode is left as it was; the diagnostic reads like "Get Data : <message>".
                if (m_oData == null) m_oData = new TemperatureData(0, "");
                m_oData.ResultCode = DataAcquered.EnumResult.Failure;
                m_oData.Diagnostic = m_strDiagnostic + " : " + ex.Message;
                NotifyTemperatureReading();
                App.Logger.LogException(ex);
            }
            finally
            {
                // Disposing stops the watchdog timer for this run.
                if (oTimer != null) oTimer.Dispose();
                m_bReading = false;
                if (m_TPISocket != null) m_TPISocket.Close();
            }
        }

        /// <summary>
        /// Takes DATA_LENGTH characters starting DATA_OFFSET after the first "IR", if more than
        /// DATA_VALID_LEN_MIN characters remain from it. For example, with "IR" at index 4 followed
        /// by " 23.5C", the field is indices 7 to 11, "23.5C".
        /// </summary>
        private void ParseTPIData(string strResult)
        {
            m_strData = "";
            string strBuf = strResult;
            int iLen = strBuf.Length;
            int iPos = strBuf.IndexOf("IR");
            if (iPos >= 0)
            {
                if (iLen - iPos > DATA_VALID_LEN_MIN)
                    m_strData = strBuf.Substring(iPos + DATA_OFFSET, DATA_LENGTH);
            }
        }
        /// <summary>
        /// The loops see cancellation only at their next pass, after the current read, delay or
        /// Connect returns.
        /// </summary>
        public void Cancel()
        {
            if (_ct != null)
            {
                _ct.Cancel();
            }
        }
        public bool IsOperating()
        {
            return m_bReading;
        }
        /// <summary>
        /// Posted to the main thread because the loops run on background threads.
        /// </summary>
        private void NotifyDeviceConnected(MCNotifierInfoDeviceConnected.EnumState enState)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(delegate () {
                App oApp = (App)App.Current;
                oApp.OnMessagingCenterNotify(new MCNotifierInfoDeviceConnected(enState));
            });
        }

        private void NotifyTemperatureReading()
        {
            // m_oData is read when the delegate runs, not when it is queued, so the data sent is
            // the value at that time.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(delegate ()
            {
                App oApp = (App)App.Current;
                oApp.OnMessagingCenterNotify(
                    new MCNotifierInfoTemperatureReading(m_oData));
            });
        }
        /// <summary>
        /// Splits the field into its last character as unit and the rest parsed with invariant
        /// culture: "23.5C" gives 23.5 and "C". A non-numeric field makes float.Parse throw into
        /// the caller's catch block. Always returns true.
        /// </summary>
        private bool HandleResult()
        {
            if (m_strData != "")
            {
                int iLen = m_strData.Length;
                string unit = m_strData.Substring(iLen - 1, 1);
                string valueAsString = m_strData.Substring(0, iLen - 1);

                float value = float.Parse(valueAsString,
                            System.Globalization.NumberStyles.Float,
                            System.Globalization.CultureInfo.InvariantCulture);

                m_oData = new TemperatureData(value, unit);
                m_oData.ResultCode = DataAcquered.EnumResult.Success;
                NotifyTemperatureReading();
            }
            return true;
        }
        /// <summary>
        /// Loops take the flag as an argument, so a change applies from the next GetData or retry.
        /// </summary>
        public void SetReadingMode(bool bReadByByte)
        {
            m_bReadChar = bReadByByte;
        }
        /// <summary>
        /// Watchdog period in ms for later OperationLoop runs; TPISyncOperationLoop has no timer.
        /// </summary>
        public void SetCustomOperationTime(int iOperationTime)
        {
            m_iOperationTime = iOperationTime;
        }
        /// <summary>
        /// Runs on a timer thread: marks m_oData as a timeout failure and cancels the loop, which
        /// then ends. No notification is sent here; GetDataAsync returns this result.
        /// </summary>
        private void OnTimerEvent(object src, ElapsedEventArgs eArg)
        {
            if (m_oData == null) m_oData = new TemperatureData(0, "");
            m_oData.ResultCode = DataAcquered.EnumResult.Failure;
            m_oData.Diagnostic = "Time for temperature reading has been elapsed";
            Cancel();
        }
        /// <summary>
        /// Records a failure with the current error code and step text in m_oData, creating it if
        /// needed, then notifies the UI.
        /// </summary>
        private void FillUpReturns()
        {
            if (m_oData == null) m_oData = new TemperatureData(0, "");
            m_oData.ResultCode = DataAcquered.EnumResult.Failure;
            m_oData.ErrorCode = (int)m_eCommError;
            m_oData.Diagnostic = m_strDiagnostic;
            NotifyTemperatureReading();
        }
    }
}

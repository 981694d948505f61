/*
 * Runs one acquisition session with a vibration measurement device over a Bluetooth RFCOMM socket
 * and stores the outcome in a shared DataAcquered object. GetDataAsync picks the adapter and
 * device, then runs OperationLoop on a worker task. OperationLoop steps a state machine: identify
 * the device, set power, wait for the sensor to settle, set and read back the sample rate, start
 * sampling, poll the sample count, read the channel scale factor, and read a sample packet into
 * oVibr.bRaw, repeating until enough samples arrive. SendCommand writes each command as a
 * CRLF-terminated ASCII line, and GetDataFromResult reduces each text reply to its first line. The
 * socket is kept open between calls, so a caller that passes bCreated true skips identification
 * and power setup.
 */
using System;
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Java.Util;
using TeltaNor.Model;
using Android.Bluetooth;
using Java.IO;
using Xamarin.Forms;

namespace TeltaNor.Droid.Model
{
    #region LiberatorBTManager Class
    /// <summary>
    /// Implements IBluetoothManager for one device connection. Its fields carry state from one
    /// GetDataAsync call to the next, including the socket, the adapter, the device and the result
    /// object, so calls must not overlap.
    /// </summary>
    public class LiberatorBTManager : IBluetoothManager
    {
        #region Liber Finite State Machine

        /// <summary>
        /// States are visited roughly in declaration order. Retries jump back to an earlier command
        /// state, and GET_SAMPLE_DATA returns to START_SAMPLING when more packets are needed.
        /// </summary>
        private enum LiberState
        {
            LIBER_NONE = 0,
            LIBER_GET_ID,
            LIBER_READ_ID,
            LIBER_SET_ICP_POWER_CMD,
            LIBER_WAKEUP,
            LIBER_SENSOR_SETTLING,
            LIBER_SET_NOMINAL_SAMPLE_RATE,
            LIBER_GET_ACTUAL_SAMPLE_RATE,
            LIBER_START_SAMPLING,
            LIBER_WAIT_FOR_NUMBER_OF_SAMPLES,
            GET_SAMPLES_AVAILABLE,
            LIBER_REQ_SCALE_FACTOR_FOR_CHANNEL_CMD,
            LIBER_READ_SCALE_FACTOR_FOR_CHANNEL,
            LIBER_REQ_SAMPLE_DATA_CMD,
            LIBER_GET_SAMPLE_DATA
        }
        #endregion

        #region Declarations

        private bool m_bReading = false;
        /// <summary>
        /// Set by SetReadingMode and passed into OperationLoop at the next GetDataAsync call.
        /// </summary>
        private bool m_bReadChar;
        /// <summary>
        /// Created on the first result and reused by every later run, so fields set by an earlier
        /// run stay on it unless overwritten.
        /// </summary>
        private DataAcquered m_oData = null;
        private int m_iOperationTime;
        /// <summary>
        /// Copied from the bCreated argument at each call. When true, the run reuses LiberSocket
        /// and starts at the sample rate state.
        /// </summary>
        private bool m_bCreated;
        private LiberState m_LiberState = LiberState.LIBER_NONE;

        private BluetoothAdapter adapter;
        private BluetoothDevice device;

        /// <summary>
        /// Kept open across runs. It is closed and set to null, together with device and adapter,
        /// when a run fails or when the last averaging iteration finishes.
        /// </summary>
        private BluetoothSocket LiberSocket;
        /// <summary>
        /// Loop exit flag set by a terminal state. The finally block clears it so the next run
        /// enters the loop.
        /// </summary>
        private bool m_bDone;
        private string strLiberID;
        private string m_strLiberAddress;

        /// <summary>
        /// Each text reply is taken from a single read of at most this many bytes.
        /// </summary>
        private const int RECEIVE_BUFFER_SMALL = 128;
        /// <summary>
        /// A packet of N samples arrives as N * 3 raw bytes. For example, 1024 samples are 3072
        /// bytes.
        /// </summary>
        private const int BYTES_PER_SAMPLE = 3;

        /// <summary>
        /// Last count parsed from the reply to the ~C command. It is compared with the packet size
        /// to decide whether to request data.
        /// </summary>
        private int nSamplesInBuffer = 0;
        private double m_actual_sample_rate = 0;
        private double m_scale_factor_for_channel = 0;

        /// <summary>
        /// Each state sets this text and m_eCommError before it acts, so FillUpReturns and the
        /// exception handler report the step that failed.
        /// </summary>
        private string m_strDiagnostic;
        private BTDiagnostic.BTCommError m_eCommError;

        private VibrProgress.VibrProcProgress m_eProc;
        /// <summary>
        /// False until the settling state has initialised its counters. The wakeup state clears it.
        /// </summary>
        private bool m_bStartSensorSettling;
        /// <summary>
        /// Loop iterations left in sensor settling.
        /// </summary>
        private uint m_nStepCounter;
        /// <summary>
        /// Number of settling steps between progress notifications.
        /// </summary>
        private short m_nProgr;

        /// <summary>
        /// m_nTmp counts steps since the last settling notification. m_nCntr counts notifications,
        /// and each one adds 10 to the progress value.
        /// </summary>
        private ushort m_nTmp = 0;
        private ushort m_nCntr = 0;
        /// <summary>
        /// Byte offset in oVibr.bRaw where the next packet is written. It is reset when the actual
        /// sample rate is read.
        /// </summary>
        private uint m_nBufferIndex;
        /// <summary>
        /// Samples counted as received in this run. It is compared with oVibr.SampleSize to finish.
        /// </summary>
        private uint m_nSampleSizeReceived;
        /// <summary>
        /// Count-polling rounds spent on the current packet. It is reset at each START_SAMPLING.
        /// </summary>
        private ushort m_NadaCount = 0;

        #endregion

        #region Constants

        /// <summary>
        /// Milliseconds between state machine steps. It is also sent as the final progress value
        /// 100 after settling and after each packet.
        /// </summary>
        private const int LIBER_SLEEP_TIME = 100;
        /// <summary>
        /// Retry limit shared by the read states through nAttemptReading, and by the sample-count
        /// polls through m_NadaCount.
        /// </summary>
        private const short LIBER_ATTEMPT_READING = 10;

        private const ushort LIBER_BUFFER_MAX_SIZE = 4096;

        private const string LIBER_DEV_NAME = @"Satellite 402";
        private const string LIBER_GET_ID = "*IDN?\r\n";
        private const string LIBER_SET_EXTERNAL_POWER_CMD = "VE";
        private const string LIBER_START_SAMPLING_CMD = "~R";
        private const string LIBER_REQUEST_NUMBER_OF_SAMPLES_IN_BUFFER_CMD = "~C";
        private const string LIBER_FREES_BUFFER_SPACE_CMD = "~N";

        /// <summary>
        /// Default for m_iOperationTime, 30 seconds.
        /// </summary>
        private const int OPERATION_TIME = 30 * 1000;
        /// <summary>
        /// Extra room in the sample receive buffer, so a read that returns more bytes than one
        /// packet still fits.
        /// </summary>
        private const int BUFFER_OFFSET = 1024;

        #endregion

        #region Constructors

        public LiberatorBTManager()
        {
            m_iOperationTime = OPERATION_TIME;
        }
        #endregion

        #region Private properties
        /// <summary>
        /// Created at the start of the state loop and set to null in finally, so Cancel only has an
        /// effect while a loop is running.
        /// </summary>
        private CancellationTokenSource _ct { get; set; }
        #endregion

        #region Public methods

        public void GetData()
        {
            
        }

        /// <summary>
        /// Waits one step interval, then returns whatever m_oData the last run left, which is null
        /// if no run has produced a result.
        /// </summary>
        public async Task<object> GetDataAsync()
        {
            await Task.Delay(LIBER_SLEEP_TIME);
            return m_oData;
        }

        public async Task GetDataNoReturns()
        {
            await Task.Delay(LIBER_SLEEP_TIME);

        }
        /// <summary>
        /// Resets the per-run diagnostic fields. Unless bCreated is true, it looks up the default
        /// adapter and the device by address. The adapter is null on hardware without Bluetooth, so
        /// the ?. leaves device null and OperationLoop reports NoAdapter.
        /// </summary>
        public async Task<object> GetDataAsync(VibrationData oVibration, string deviceAddress, bool bCreated)
        {
            m_bCreated = bCreated;
            m_bDone = false;
            m_strLiberAddress = deviceAddress;
            m_strDiagnostic = "";
            m_eCommError = BTDiagnostic.BTCommError.None;
            if (!bCreated)
            {
                adapter = BluetoothAdapter.DefaultAdapter;
                device = adapter?.GetRemoteDevice(m_strLiberAddress);
            }
            // Awaiting the whole loop, including its finally cleanup, means m_oData holds the
            // final result when it is returned.
            await Task.Run(() => OperationLoop(LIBER_SLEEP_TIME, oVibration, m_bReadChar));

            return m_oData;
        }
        /// <summary>
        /// Checks preconditions, connects if needed, then runs one state per iteration until a
        /// state sets m_bDone, a Failure result appears, or cancellation is requested. Each exit
        /// path leaves a result code on m_oData.
        /// </summary>
        private async Task OperationLoop(int iSleepTime, VibrationData oVibr, bool bReadChar)
        {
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
            if (device == null)
            {
                m_strDiagnostic = "No device, based on address found";
                m_eCommError = BTDiagnostic.BTCommError.DeviceIsNotFound;
                FillUpReturns();
                return;
            }

            // Service record UUID used to open the insecure RFCOMM socket to the device.
            UUID MyInsecureUUID = UUID.FromString("00001101-0000-1000-8000-00805F9B34FB");
            short nAttemptReading = 0;
            // A new connection starts by identifying the device. A reused one goes straight to
            // setting the sample rate.
            if (!m_bCreated)
                m_LiberState = LiberState.LIBER_GET_ID;
            else
                m_LiberState = LiberState.LIBER_SET_NOMINAL_SAMPLE_RATE;

            try
            {
                // The socket is created only when bCreated is false. If a reused run finds
                // LiberSocket null, for example after a failed run closed it, the else branch
                // reports SocketNotCreated.
                if (!m_bCreated) { LiberSocket = device.CreateInsecureRfcommSocketToServiceRecord(MyInsecureUUID); }

                if (LiberSocket != null)
                {
                    // The error code is preset, so an exception thrown by ConnectAsync is reported
                    // as BTSocketNoConnection.
                    if (!LiberSocket.IsConnected)
                    {
                        m_eCommError = BTDiagnostic.BTCommError.BTSocketNoConnection;
                        m_eProc = VibrProgress.VibrProcProgress.Connection;
                        NotifyProcProgress(0, 0, false);
                        await LiberSocket.ConnectAsync();
                    }

                    // Always 0, so the wakeup step sends VE0.
                    short nExtPower = 0;

                    _ct = new CancellationTokenSource();
                    nAttemptReading = 0;
                    // Each iteration handles one state, then waits iSleepTime before checking the
                    // exit conditions again.
                    while (!_ct.IsCancellationRequested && !m_bDone)
                    {
                        switch (m_LiberState)
                        {
                            #region LIBER_GET_ID
                            case LiberState.LIBER_GET_ID:
                                m_strDiagnostic = "Request device ID";
                                {
                                    // The literal is sent without CRLF because SendCommand appends
                                    // it.
                                    bool bRes = await SendCommand("*IDN?");
                                    if (bRes)
                                        m_LiberState = LiberState.LIBER_READ_ID;
                                    else
                                    {
                                        m_bDone = true;
                                        if (m_oData == null)
                                            m_oData = new DataAcquered();
                                        m_oData.ResultCode = DataAcquered.EnumResult.Failure;
                                        m_oData.Diagnostic = "Could not send Get ID command. Communication error";
                                    }
                                }
                                break;
                            #endregion

                            #region LIBER_READ_ID
                            // A failed read goes back to GET_ID to resend the query. The tenth
                            // consecutive failure ends the run with Failure.
                            case LiberState.LIBER_READ_ID:
                                m_strDiagnostic = "Read device ID";
                                {
                                    bool bRes = await GetLiberID();
                                    if (bRes)
                                    {
                                        m_LiberState = LiberState.LIBER_SET_ICP_POWER_CMD;
                                        nAttemptReading = 0;
                                    }
                                    else
                                    {
                                        nAttemptReading++;
                                        if (nAttemptReading >= LIBER_ATTEMPT_READING)
                                        {
                                            m_bDone = true;
                                            if (m_oData == null)
                                                m_oData = new DataAcquered();
                                            m_oData.ResultCode = DataAcquered.EnumResult.Failure;
                                            m_oData.Diagnostic = "Could not read liberator ID";

                                        }
                                        else
                                            m_LiberState = LiberState.LIBER_GET_ID;
                                    }
                                }
                                break;
                            #endregion

                            #region LIBER_SET_ICP_POWER_CMD

                            case LiberState.LIBER_SET_ICP_POWER_CMD:
                                m_strDiagnostic = "Set Icp Power";
                                m_eCommError = BTDiagnostic.BTCommError.SetIcpPowerFailed;
                                {
                                    // Only channel 0 follows IcpPowerON. See SetIcpPower.
                                    bool bRes = await SetIcpPower(oVibr.IcpPowerON);
                                    if (bRes)
                                        m_LiberState = LiberState.LIBER_WAKEUP;
                                    else
                                    {
                                        m_bDone = true;
                                        FillUpReturns();
                                    }
                                }
                                break;
                            #endregion

                            #region LIBER_WAKEUP
                            case LiberState.LIBER_WAKEUP:
                                m_strDiagnostic = "Set Ext. Power";
                                m_eCommError = BTDiagnostic.BTCommError.SetExtPowerFailed;

                                {
                                    bool bRes = await SetExtPower(nExtPower);

                                    if (bRes)
                                        m_LiberState = LiberState.LIBER_SENSOR_SETTLING;
                                    else
                                    {
                                        m_bDone = true;
                                        FillUpReturns();
                                    }
                                }
                                // Cleared after every wakeup attempt, so the settling state
                                // initialises its counters on its first entry.
                                m_bStartSensorSettling = false;
                                break;
                            #endregion

                            #region LIBER_SENSOR_SETTLING
                            // Takes one loop iteration per step. For example, with iSleepTime 100
                            // and Pause 5, there are 50 steps and m_nProgr is 5. Progress is
                            // reported every sixth step as 10, 20, up to 80, and then 100 on the
                            // 51st entry, which moves on. With Pause 0 the first entry moves on at
                            // once.
                            case LiberState.LIBER_SENSOR_SETTLING:
                                if (!m_bStartSensorSettling)
                                {
                                    m_eProc = VibrProgress.VibrProcProgress.SensorSettling;

                                    // The integer division gives steps per second, so the total
                                    // wait is about Pause seconds of step delays.
                                    m_nStepCounter = (uint)((1000 / iSleepTime) * oVibr.Pause);
                                    m_nProgr = (short)(m_nStepCounter / 10);
                                    m_nTmp = 0;
                                    m_nCntr = 0;
                                }

                                m_nTmp++;

                                if (m_nStepCounter > 0)
                                {
                                    if (m_nTmp > m_nProgr)
                                    {
                                        m_nCntr++;
                                        m_nTmp = 0;
                                        int iProgr = m_nCntr * 10;
                                        NotifyProcProgress(0, iProgr, true);
                                    }
                                    m_nStepCounter--;
                                }
                                else
                                {
                                    NotifyProcProgress(0, LIBER_SLEEP_TIME, true);
                                    m_LiberState = LiberState.LIBER_SET_NOMINAL_SAMPLE_RATE;
                                }
                                m_bStartSensorSettling = true;
                                break;
                            #endregion

                            #region LIBER_SET_NOMINAL_SAMPLE_RATE
                            // Also the first state for a reused connection. It clears the progress
                            // display before the sample rate is configured.
                            case LiberState.LIBER_SET_NOMINAL_SAMPLE_RATE:
                                m_eProc = VibrProgress.VibrProcProgress.None;
                                NotifyProcProgress(0, 0, false);
                                m_strDiagnostic = "Set Nominal Sample Rate";
                                m_eCommError = BTDiagnostic.BTCommError.SetNominalSampleRateFailed;
                                {
                                    bool bRes = await SetSampleRate(oVibr.SampleRate);
                                    if (bRes)
                                    {
                                        m_LiberState = LiberState.LIBER_GET_ACTUAL_SAMPLE_RATE;
                                    }
                                    else
                                    {
                                        m_bDone = true;
                                        FillUpReturns();
                                    }
                                }
                                break;
                            #endregion

                            #region LIBER_GET_ACTUAL_SAMPLE_RATE
                            // Starts a new acquisition, so packets of this run fill bRaw from
                            // offset 0. A failed read of the rate goes back to send the rate
                            // command again, with up to ten tries.
                            case LiberState.LIBER_GET_ACTUAL_SAMPLE_RATE:
                                m_nBufferIndex = 0;
                                m_nSampleSizeReceived = 0;
                                m_strDiagnostic = "Get Actual Sample Rate";
                                m_eCommError = BTDiagnostic.BTCommError.CouldnotReadActualSampleRate;
                                {
                                    bool bRes = await GetActualSampleRateAsync();
                                    if (bRes)
                                    {
                                        // Stores the rate the device reports, which can differ
                                        // from the nominal SampleRate because of the divider
                                        // rounding in SetSampleRate.
                                        oVibr.ActualSampleRate = m_actual_sample_rate;
                                        nAttemptReading = 0;
                                        m_LiberState = LiberState.LIBER_START_SAMPLING;
                                    }
                                    else
                                    {
                                        nAttemptReading++;
                                        if (nAttemptReading >= LIBER_ATTEMPT_READING)
                                        {
                                            m_bDone = true;
                                            FillUpReturns();

                                        }
                                        else
                                            m_LiberState = LiberState.LIBER_SET_NOMINAL_SAMPLE_RATE;

                                    }
                                }
                                break;
                            #endregion

                            #region LIBER_START_SAMPLING
                            // Sampling is restarted for every packet. The sample count and poll
                            // counter are reset here so each packet gets its own ten polls.
                            case LiberState.LIBER_START_SAMPLING:
                                m_strDiagnostic = "Start Sampling";
                                m_eCommError = BTDiagnostic.BTCommError.StartSamplingCommandFailed;
                                nSamplesInBuffer = 0;
                                m_NadaCount = 0;

                                m_eProc = VibrProgress.VibrProcProgress.StartSampling;
                                NotifyProcProgress(oVibr.NoIterration, 0, false);


                                {
                                    bool bRes = await SendCommand(LIBER_START_SAMPLING_CMD);
                                    if (bRes)
                                    {
                                        m_LiberState = LiberState.LIBER_WAIT_FOR_NUMBER_OF_SAMPLES;
                                        nAttemptReading = 0;
                                        nSamplesInBuffer = 0;
                                    }
                                    else
                                    {
                                        m_bDone = true;
                                        FillUpReturns();
                                    }
                                }
                                break;
                            #endregion

                            #region LIBER_WAIT_FOR_NUMBER_OF_SAMPLES
                            // Loops with GET_SAMPLES_AVAILABLE until the device reports at least
                            // one packet's worth of samples. The pre-increment allows ten ~C
                            // polls. The eleventh entry fails. Each poll waits about a second for
                            // the reply, so a packet gets roughly ten seconds.
                            case LiberState.LIBER_WAIT_FOR_NUMBER_OF_SAMPLES:
                                m_strDiagnostic = "Request the number of samples";
                                m_eProc = VibrProgress.VibrProcProgress.WaitForNumberSampleAvailable;
                                NotifyProcProgress(oVibr.NoIterration, 0, false);

                                m_eCommError = BTDiagnostic.BTCommError.RequestNumberOfSamples;
                                {
                                    // The packet size is capped by MaxSamplesPerBTPacket. For
                                    // example, SampleSize 4096 and a maximum of 1024 give 1024.
                                    ushort nSampleSize = oVibr.SampleSize;
                                    if (nSampleSize > oVibr.MaxSamplesPerBTPacket)
                                        nSampleSize = oVibr.MaxSamplesPerBTPacket;

                                    if (nSamplesInBuffer < nSampleSize)
                                    {
                                        if (++m_NadaCount > LIBER_ATTEMPT_READING)
                                        {
                                            m_bDone = true;
                                            FillUpReturns();
                                        }
                                        else
                                        {
                                            m_eCommError = BTDiagnostic.BTCommError.CouldnotPopulateNumberOfSamples;
                                            bool bRes = await SendCommand(LIBER_REQUEST_NUMBER_OF_SAMPLES_IN_BUFFER_CMD);
                                            if (bRes)
                                            {
                                                m_LiberState = LiberState.GET_SAMPLES_AVAILABLE;
                                            }
                                            else
                                            {
                                                m_bDone = true;
                                                FillUpReturns();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        m_LiberState = LiberState.LIBER_REQ_SCALE_FACTOR_FOR_CHANNEL_CMD;
                                        nAttemptReading = 0;
                                    }
                                }
                                break;
                            #endregion

                            #region GET_SAMPLES_AVAILABLE
                            // The one-second delay gives the device time to answer ~C before the
                            // reply is read. A reply that cannot be parsed still returns to the
                            // wait state, but counts toward the ten read attempts.
                            case LiberState.GET_SAMPLES_AVAILABLE:
                                m_strDiagnostic = "Get Samples Available";
                                m_eCommError = BTDiagnostic.BTCommError.CouldnotReadNumberOfSamples;
                                await Task.Delay(1000);
                                {
                                    bool bRes = await GetSamplesAvailable();
                                    if (bRes)
                                        m_LiberState = LiberState.LIBER_WAIT_FOR_NUMBER_OF_SAMPLES;
                                    else
                                    {
                                        nAttemptReading++;
                                        if (nAttemptReading >= LIBER_ATTEMPT_READING)
                                        {
                                            m_bDone = true;
                                            FillUpReturns();

                                        }
                                        else
                                            m_LiberState = LiberState.LIBER_WAIT_FOR_NUMBER_OF_SAMPLES;
                                    }
                                }
                                break;
                            #endregion

                            #region LIBER_REQ_SCALE_FACTOR_FOR_CHANNEL_CMD
                            // Runs once per packet, since each packet passes through the wait
                            // state first.
                            case LiberState.LIBER_REQ_SCALE_FACTOR_FOR_CHANNEL_CMD:
                                m_eProc = VibrProgress.VibrProcProgress.None;
                                NotifyProcProgress(0, 0, false);

                                m_strDiagnostic = "Request Scale Factor";
                                m_eCommError = BTDiagnostic.BTCommError.RequestScaleFactor;
                                m_scale_factor_for_channel = 0;

                                {
                                    bool bRes = await RequestScaleFactorForChannel(oVibr.Channel);
                                    if (bRes)
                                    {
                                        m_LiberState = LiberState.LIBER_READ_SCALE_FACTOR_FOR_CHANNEL;
                                    }
                                    else
                                    {
                                        m_bDone = true;
                                        FillUpReturns();
                                    }
                                }

                                break;
                            #endregion

                            #region LIBER_READ_SCALE_FACTOR_FOR_CHANNEL
                            case LiberState.LIBER_READ_SCALE_FACTOR_FOR_CHANNEL:
                                m_strDiagnostic = "Read Scale Factor";
                                m_eCommError = BTDiagnostic.BTCommError.CouldnotReadScaleFactor;

                                {
                                    bool bRes = await GetScaleFactorForChannel();
                                    if (bRes)
                                    {
                                        // Converts the reported factor using the sensor
                                        // sensitivity. For example, a reply of 0.5 with
                                        // Sensitivity 100 gives 0.5 * 1000 / 100 = 5.
                                        m_scale_factor_for_channel = (m_scale_factor_for_channel * 1000) / oVibr.Sensitivity;

                                        oVibr.ScaleFactorForChannel = m_scale_factor_for_channel;
                                        nAttemptReading = 0;

                                        m_LiberState = LiberState.LIBER_REQ_SAMPLE_DATA_CMD;
                                    }
                                    else
                                    {
                                        nAttemptReading++;
                                        if (nAttemptReading >= LIBER_ATTEMPT_READING)
                                        {
                                            m_bDone = true;
                                            FillUpReturns();

                                        }
                                        else
                                            m_LiberState = LiberState.LIBER_REQ_SCALE_FACTOR_FOR_CHANNEL_CMD;
                                    }
                                }

                                break;
                            #endregion

                            #region LIBER_REQ_SAMPLE_DATA_CMD
                            case LiberState.LIBER_REQ_SAMPLE_DATA_CMD:
                                m_strDiagnostic = "Request Sample Data";
                                m_eCommError = BTDiagnostic.BTCommError.RequestSampleData;
                                {
                                    ushort nSampleSize = oVibr.SampleSize;
                                    if (nSampleSize > oVibr.MaxSamplesPerBTPacket)
                                        nSampleSize = oVibr.MaxSamplesPerBTPacket;

                                    // Asks for exactly one capped packet from the selected
                                    // channel.
                                    bool bRes = await RequestSampleData(oVibr.Channel, nSampleSize);
                                    if (bRes)
                                    {
                                        m_LiberState = LiberState.LIBER_GET_SAMPLE_DATA;
                                    }
                                    else
                                    {
                                        m_bDone = true;
                                        FillUpReturns();
                                    }
                                }

                                break;
                            #endregion

                            #region LIBER_GET_SAMPLE_DATA
                            // A successful read finishes the run once the counted samples reach
                            // SampleSize. Otherwise it starts sampling again for the next packet.
                            // A failed read requests the same packet again, and m_nBufferIndex is
                            // unchanged, so it lands in the same place in bRaw.
                            case LiberState.LIBER_GET_SAMPLE_DATA:
                                m_strDiagnostic = "Get Sample Data";
                                m_eCommError = BTDiagnostic.BTCommError.CouldnotReadSampleData;

                                m_eProc = VibrProgress.VibrProcProgress.GettingSampleData;
                                NotifyProcProgress(oVibr.NoIterration, 0, true);

                                {
                                    bool bRes = await GetSampleData(oVibr);
                                    if (bRes)
                                    {
                                        if (m_nSampleSizeReceived >= oVibr.SampleSize)
                                        {
                                            m_bDone = true;
                                            if (m_oData == null)
                                                m_oData = new DataAcquered();
                                            m_oData.ResultCode = DataAcquered.EnumResult.Success;
                                        }
                                        else
                                            m_LiberState = LiberState.LIBER_START_SAMPLING;
                                    }
                                    else
                                    {
                                        nAttemptReading++;
                                        if (nAttemptReading >= LIBER_ATTEMPT_READING)
                                        {
                                            m_bDone = true;
                                            FillUpReturns();

                                        }
                                        else
                                            m_LiberState = LiberState.LIBER_REQ_SAMPLE_DATA_CMD;

                                    }
                                }
                                break;

                                #endregion
                        }
                        // Paces the state machine. This is the iSleepTime the settling step count
                        // is based on.
                        await Task.Delay(iSleepTime);
                        // A leftover Failure result on the shared m_oData also stops later runs
                        // after their first state. The Success path sets only the result code.
                        if (m_oData != null)
                            if (m_oData.ResultCode == DataAcquered.EnumResult.Failure)
                            {
                                break;
                            }
                    }
                    // A cancelled run ends as a failure at the step it was in.
                    if (_ct.IsCancellationRequested && !m_bDone)
                        FillUpReturns();
                }
                else
                {
                    // Reached when a reused run has no socket.
                    m_eCommError = BTDiagnostic.BTCommError.SocketNotCreated;
                    FillUpReturns();
                }
            }
            catch (Exception ex)
            {
                // An exception ends the run as Failure. The error code is the one the current
                // state preset, and the diagnostic is prefixed with the state name, as in
                // "LIBER_GET_SAMPLE_DATA : " followed by the exception message.
                if (m_oData == null)
                    m_oData = new DataAcquered();
                string strLiberState = m_LiberState.ToString();
                strLiberState += " : ";
                m_oData.ResultCode = DataAcquered.EnumResult.Failure;
                m_oData.ErrorCode = (int)m_eCommError;
                m_oData.Diagnostic = strLiberState + ex.Message;
                App.Logger.LogException(ex);
            }
            finally
            {
                // Resets the loop state for the next call. m_bCreated is replaced by the bCreated
                // argument at the next GetDataAsync call.
                _ct = null;
                m_bDone = false;
                m_bCreated = true;
                nAttemptReading = 0;
                if (m_oData != null)
                {
                    // After a failure the socket, device and adapter are dropped. The next call
                    // must pass bCreated false to look them up again; otherwise OperationLoop
                    // reports NoAdapter.
                    if (m_oData.ResultCode == DataAcquered.EnumResult.Failure)
                    {
                        if (LiberSocket != null)
                        {
                            LiberSocket.Close();
                            LiberSocket = null;
                            device = null;
                            adapter = null;
                        }
                    }
                }

                // The connection is closed after the last averaging iteration, so only the runs
                // before it keep the socket open for reuse.
                if (oVibr.NoIterration >= oVibr.NoOfAverages)
                {
                    if (LiberSocket != null)
                    {
                        LiberSocket.Close();
                        LiberSocket = null;
                        device = null;
                        adapter = null;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the external power command. For example, flag 0 sends "VE0".
        /// </summary>
        private async Task<bool> SetExtPower(short nFlag)
        {
            string strCmd = LIBER_SET_EXTERNAL_POWER_CMD;
            string strValue = Convert.ToString(nFlag);
            strCmd += strValue;
            return await SendCommand(strCmd);
        }

        /// <summary>
        /// Converts a nominal rate into a speed mode and clock divider. For 10000, 153600 / 10000 =
        /// 15.36 truncates to 15, minus 2 gives 13, and it sends "VD0;~F13;OS". For 100000, mode 1
        /// gives 307200 / 100000 = 3, minus 2 gives 1. A rate of 0 sends nothing and returns false.
        /// </summary>
        private async Task<bool> SetSampleRate(ushort nSampleRate)
        {
            double dSampleRate = (double)nSampleRate;

            int speed_mode = 0;
            if (dSampleRate == 0)
                return false;

            int div_factor;
            if (dSampleRate > 55854)
            {
                speed_mode = 1;
                div_factor = (int)(307200.0 / dSampleRate);
            }
            else
            {
                div_factor = (int)(153600.0 / dSampleRate);
            }

            div_factor -= 2;

            // The divider is clamped to 1..598. For example, 200 would give 766 and is sent as
            // 598.
            if (div_factor > 598)
                div_factor = 598;

            if (div_factor < 1)
                div_factor = 1;

            string strCmd = String.Format("VD{0};~F{1};OS", speed_mode, div_factor);
            return await SendCommand(strCmd);
        }

        private async Task<bool> RequestScaleFactorForChannel(ushort nChan)
        {
            int iChannel = (int)nChan;
            // For example, channel 0 sends "~VS0".
            string strCmd = String.Format("~VS{0}", iChannel);
            return await SendCommand(strCmd);
        }

        private async Task<bool> RequestSampleData(ushort nChan, ushort nSize)
        {
            int iChannel = (int)nChan;
            int iSize = (int)nSize;
            // For example, channel 0 with 1024 samples sends "~VD0,1024".
            string strCmd = String.Format("~VD{0},{1}", iChannel, iSize);
            return await SendCommand(strCmd);
        }

        private async Task<bool> SetIcpPower(bool bIcpPowerON)
        {
            ushort ch0 = 0;
            ushort ch1 = 0;

            if (bIcpPowerON)
                ch0 = 1;

            // Channel 0 power follows the flag and channel 1 is always sent as 0. For example, ON
            // gives "MI0,1;MI1,0".
            string strCmd = String.Format("MI0,{0};MI1,{1}", ch0, ch1);
            return await SendCommand(strCmd);
        }

        private async Task<bool> GetActualSampleRate()
        {
            bool bRes = false;
            if (LiberSocket.InputStream.CanRead)
            {
                byte[] ByteResult = new byte[RECEIVE_BUFFER_SMALL];
                int nReadCounter = await LiberSocket.InputStream.ReadAsync(ByteResult, 0, RECEIVE_BUFFER_SMALL);

                // The whole buffer is decoded, so bytes past nReadCounter become NUL characters.
                // GetDataFromResult keeps only the text before the first CRLF, which drops them.
                string strResponse = Encoding.UTF8.GetString(ByteResult);
                if (strResponse.Length > 0)
                {
                    if (GetDataFromResult(ref strResponse))
                    {
                        m_actual_sample_rate = Convert.ToDouble(strResponse, CultureInfo.InvariantCulture);
                        if (m_actual_sample_rate > 0)
                            bRes = true;
                    }
                }
            }
            return bRes;
        }

        /// <summary>
        /// Waits 200 ms, then reads only if the reader reports data ready, so a missing reply
        /// returns false at once and counts as one failed attempt in the state loop.
        /// </summary>
        private async Task<bool> GetActualSampleRateAsync()
        {
            bool bRes = false;
            await Task.Delay(200);

            InputStreamReader streamReader = new InputStreamReader(LiberSocket.InputStream);
            BufferedReader oBuffReader = new BufferedReader(streamReader);
            string strResult = "";

            if (oBuffReader.Ready())
            {
                char[] ByteResult = new char[RECEIVE_BUFFER_SMALL];
                int nReadCounter = await oBuffReader.ReadAsync(ByteResult);
                // Collects characters up to the first NUL, which marks the end of what ReadAsync
                // filled in the zeroed array.
                foreach (char chRead in ByteResult)
                {
                    if (chRead.Equals('\0'))
                    {
                        break;
                    }
                    strResult += chRead.ToString();
                }
                if (strResult.Length > 0)
                {
                    if (GetDataFromResult(ref strResult))
                    {
                        // Uses the invariant culture, so a reply such as "2560.5" parses the same
                        // on every device locale. A zero or negative rate is treated as a failed
                        // read.
                        bRes = Double.TryParse(strResult, NumberStyles.Float, CultureInfo.InvariantCulture, out m_actual_sample_rate);
                        if (m_actual_sample_rate <= 0)
                            bRes = false;
                    }
                }
            }
            return bRes;
        }

        /// <summary>
        /// Reads one reply and keeps its first line in strLiberID. Any text line counts as success.
        /// </summary>
        private async Task<bool> GetLiberID()
        {
            bool bRes = false;
            if (LiberSocket.InputStream.CanRead)
            {
                byte[] ByteResult = new byte[RECEIVE_BUFFER_SMALL];
                int nReadCounter = await LiberSocket.InputStream.ReadAsync(ByteResult, 0, RECEIVE_BUFFER_SMALL);

                string strResponse = Encoding.UTF8.GetString(ByteResult);
                if (strResponse.Length > 0)
                {
                    if (GetDataFromResult(ref strResponse))
                    {
                        strLiberID = strResponse;
                        bRes = true;
                    }
                }
            }
            return bRes;
        }

        /// <summary>
        /// Parses the first line of the ~C reply into nSamplesInBuffer. For example, "\r\n512\r\n"
        /// gives 512. A failed parse leaves it 0.
        /// </summary>
        private async Task<bool> GetSamplesAvailable()
        {
            bool bRes = false;
            if (LiberSocket.InputStream.CanRead)
            {
                byte[] ByteResult = new byte[RECEIVE_BUFFER_SMALL];
                int nReadCounter = await LiberSocket.InputStream.ReadAsync(ByteResult, 0, RECEIVE_BUFFER_SMALL);

                string strResponse = Encoding.UTF8.GetString(ByteResult);
                if (strResponse.Length > 0)
                {
                    if (GetDataFromResult(ref strResponse))
                    {
                        bRes = int.TryParse(strResponse, out nSamplesInBuffer);
                    }
                }
            }
            return bRes;
        }

        /// <summary>
        /// Waits 200 ms for the ~VS reply, then parses its first line. Negative values are
        /// rejected, but 0 is accepted.
        /// </summary>
        private async Task<bool> GetScaleFactorForChannel()
        {
            bool bRes = false;
            await Task.Delay(200);

            if (LiberSocket.InputStream.CanRead)
            {
                byte[] ByteResult = new byte[RECEIVE_BUFFER_SMALL];
                int nReadCounter = await LiberSocket.InputStream.ReadAsync(ByteResult, 0, RECEIVE_BUFFER_SMALL);

                string strResponse = Encoding.UTF8.GetString(ByteResult);
                if (strResponse.Length > 0)
                {
                    if (GetDataFromResult(ref strResponse))
                    {
                        bRes = Double.TryParse(strResponse, NumberStyles.Float, CultureInfo.InvariantCulture, out m_scale_factor_for_channel);
                        if (m_scale_factor_for_channel < 0.0)
                            bRes = false;
                    }
                }
            }
            return bRes;
        }

        /// <summary>
        /// Blocking variant that reads SampleSize * 3 bytes one at a time into bRaw from index 0,
        /// with no packet cap. ReadByte blocks until a byte arrives and returns -1 at end of
        /// stream, which the cast stores as 255.
        /// </summary>
        private bool GetSampleDataByteReading(VibrationData oVibr)
        {
            bool bRes = false;

            Thread.Sleep(1000);
            if (LiberSocket.InputStream.CanRead)
            {
                int iSize = oVibr.SampleSize * BYTES_PER_SAMPLE;
                if (iSize > 0)
                {
                    for (int i = 0; i < iSize; i++)
                    {
                        oVibr.bRaw[i] = (byte)LiberSocket.InputStream.ReadByte();
                    }
                    bRes = true;
                }
            }
            return bRes;
        }

        /// <summary>
        /// Waits one second for the device to send the requested packet, then reads one capped
        /// packet and appends it to oVibr.bRaw at m_nBufferIndex.
        /// </summary>
        private async Task<bool> GetSampleData(VibrationData oVibr)
        {
            bool bRes = false;

            await Task.Delay(1000);
            if (LiberSocket.InputStream.CanRead)
            {
                ushort nSampleSize = oVibr.SampleSize;
                if (nSampleSize > oVibr.MaxSamplesPerBTPacket)
                    nSampleSize = oVibr.MaxSamplesPerBTPacket;

                int iSize = nSampleSize * BYTES_PER_SAMPLE;
                if (iSize > 0)
                {
                    // The buffer is one packet plus BUFFER_OFFSET. Bytes past iSize are read but
                    // not copied.
                    byte[] SampleDataBuffer = new byte[iSize + BUFFER_OFFSET];
                    for (int i = 0; i < iSize; i++)
                        SampleDataBuffer[i] = 0;

                    // A packet that arrives in pieces is read on until it is whole. A stream that
                    // ends first counts as a failure and the packet is requested again.
                    int nReadCounter = 0, nRead = 1;
                    while (nReadCounter < iSize && nRead > 0)
                    {
                        nRead = await LiberSocket.InputStream.ReadAsync(SampleDataBuffer, nReadCounter, SampleDataBuffer.Length - nReadCounter);
                        nReadCounter += nRead;
                    }
                    if (nReadCounter >= iSize)
                    {
                        bRes = true;

                        // For example, with 1024-sample packets, the first packet fills
                        // bRaw[0..3071] and the second starts at 3072. After the loop i equals
                        // iSize, which advances the offset.
                        uint i;
                        for (i = 0; i < iSize; i++)
                        {
                            oVibr.bRaw[i + m_nBufferIndex] = SampleDataBuffer[i];
                        }
                        m_nBufferIndex += i;
                        // Adds the per-packet maximum rather than the capped nSampleSize. When
                        // SampleSize is below the maximum, the first packet already meets the
                        // total and ends the run.
                        m_nSampleSizeReceived += oVibr.MaxSamplesPerBTPacket;
                        NotifyProcProgress(oVibr.NoIterration, (int)LIBER_SLEEP_TIME, true);
                    }
                }
            }
            return bRes;
        }

        /// <summary>
        /// Appends CRLF and writes the command as ASCII bytes. It returns false only when the
        /// stream cannot be written. Write exceptions propagate to OperationLoop's catch, and no
        /// reply is awaited here.
        /// </summary>
        private async Task<bool> SendCommand(string strCommand)
        {
            string strCmd = strCommand;
            strCmd += "\r\n";

            byte[] toBytes = ASCIIEncoding.ASCII.GetBytes(strCmd);

            if (LiberSocket.OutputStream.CanWrite)
            {
                await LiberSocket.OutputStream.WriteAsync(toBytes, 0, toBytes.Length);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes CRLF pairs at the start only. For example, "\r\n\r\n12.5\r\nOK" becomes
        /// "12.5\r\nOK". A string of only CRLF pairs becomes empty.
        /// </summary>
        private string GetTrancatedString(string strSrc)
        {
            string strResult = strSrc;
            int idx = strResult.IndexOf("\r\n");
            while (idx == 0)
            {
                int iLen = strResult.Length - 2;
                strResult = strResult.Substring(2, iLen);
                idx = strResult.IndexOf("\r\n");
            }

            return strResult;
        }

        /// <summary>
        /// Keeps the text before the first CRLF once leading CRLFs are stripped. For example,
        /// "\r\n1000.0\r\nOK" gives "1000.0". It returns false and leaves strResult unchanged when
        /// no terminated non-empty line is found, so a partial reply counts as a failed read.
        /// </summary>
        private bool GetDataFromResult(ref string strResult)
        {
            bool bRes = false;
            string strTmp = strResult;
            strTmp = GetTrancatedString(strTmp);

            int idx = strTmp.IndexOf("\r\n");
            if (idx > 0)
            {
                strResult = strTmp.Substring(0, idx);
                bRes = true;
            }

            return bRes;
        }

        public bool IsOperating()
        {
            return m_bReading;
        }

        /// <summary>
        /// Only requests cancellation. The loop notices at its next condition check, after the
        /// current step and its delay. Calls made outside a run do nothing because _ct is null
        /// then.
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
        public void SetCustomOperationTime(int iOperationTime)
        {
            m_iOperationTime = iOperationTime;
        }

        /// <summary>
        /// Marks m_oData as Failure with the current error code and diagnostic, creating it if
        /// needed. It does not set m_bDone, so callers do that themselves.
        /// </summary>
        private void FillUpReturns()
        {
            if (m_oData == null)
                m_oData = new DataAcquered();
            m_oData.ResultCode = DataAcquered.EnumResult.Failure;
            m_oData.ErrorCode = (int)m_eCommError;
            m_oData.Diagnostic = m_strDiagnostic;
        }

        /// <summary>
        /// Builds the progress info on the calling thread from the current m_eProc, then posts it
        /// to the main thread, where the app object forwards it as a messaging center notification.
        /// </summary>
        private void NotifyProcProgress(int Iteration, int Progr, bool bShow)
        {
            VibrationProcessInfo oInfo = new VibrationProcessInfo((int)m_eProc, Iteration, Progr, bShow);
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                var app = (global::TeltaNor.App)global::TeltaNor.App.Current;
                app.OnMessagingCenterNotify(new MCNotifierInfoVibrProgress(oInfo));
            });
        }
        #endregion
    }
    #endregion
}

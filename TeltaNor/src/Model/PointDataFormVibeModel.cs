/*
 * Drives a vibration reading for a point. The constructor reads the configured Bluetooth device
 * and address, DoLoad binds the three parameters a vibration form must hold, and Collect acquires
 * and processes samples and writes the results back into those parameters. Collect subscribes to
 * progress messages only for its own run. LoadAndProcessSample repeats acquisition once per
 * average, each pass building a fresh VibrationData that LoadSample fills from the Bluetooth
 * server, or from files read through the App when m_bLoadSampleFromFile is set. Acquisition and
 * processing errors end up in m_Result, which Collect turns into an alert.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using TeltaNor.Utility;
using TeltaNor.Service;
using TeltaNor.Resources.RESX;

namespace TeltaNor.Model
{
    public class PointDataFormVibeModel : PointDataFormBaseModel
    {
        /// <summary>
        /// Chosen once at construction from AppReg. With e_None, Collect reports success without
        /// collecting anything.
        /// </summary>
        EnumBluetoothDevices Device { get; set; }
        string BluetoothDeviceAddress { get; set; }

        /// <summary>
        /// When true, Collect applies OverrideArgs and LoadSample reads the scale factor and raw
        /// bytes through the App instead of the Bluetooth server. LoadAndProcessSample then also
        /// copies each pass's results into m_output and dumps it at the end.
        /// </summary>
        private bool m_bLoadSampleFromFile = false;
        VibArgs m_args;
        VibOutput m_output;
        VibrationDataProcessing m_VibDataProc;
        /// <summary>
        /// Holds the result of the last Bluetooth acquisition. LoadAndProcessSample also writes
        /// processing error codes into it, and Collect reads its Diagnostic and ErrorCode on
        /// failure.
        /// </summary>
        DataAcquered m_Result;
        /// <summary>
        /// Holds only the latest pass. After the loop, Collect reads its ActualSampleRate and FMax.
        /// </summary>
        VibrationData m_VibrData;

        /// <summary>
        /// Resolved once per instance and may be null, which both IsCollectEnabled and Collect
        /// check.
        /// </summary>
        IBluetoothServer m_oBluetoothServer = DependencyService.Get<IBluetoothServer>();

        public PointDataFormVibeModel(PointModel oPoint, PointDataDefs.EnumFormType eFormType)
            : base(oPoint, eFormType, true)
        {
            m_args = new VibArgs();
            m_output = new VibOutput();
            m_VibDataProc = new VibrationDataProcessing();
            Device = GetEnumBluetoothDevice();
            // The address is upper-cased and trimmed once here, so LoadSample always passes this
            // normalised form to the server.
            string strTemp = GetBluetoothDeviceAddress().ToUpper();
            BluetoothDeviceAddress = strTemp.Trim();
        }
        public PointDataParamCommandModel CollectCmd { get; private set; }
        public PointDataParamFloatModel Overall { get; private set; }
        public PointDataParamVibeModel Vibe { get; private set; }

        protected override bool LoadParam(DBConnection oDBConnection)
        {
            // The command parameter is added before the base class loads the route parameters.
            // This places it ahead of anything base.LoadParam adds, which is the position DoLoad
            // expects at index 0.
            Params.Add(new PointDataParamCommandModel(this, Readings));
            return base.LoadParam(oDBConnection);
        }

        protected override bool DoLoad(DBConnection oDBConnection)
        {
            bool bRet = false;
            if (base.DoLoad(oDBConnection))
            {
                // The form loads only when Params holds exactly a command, a float and a vibe
                // parameter, in that order. Any other shape leaves CollectCmd, Overall and Vibe
                // unset and returns false.
                if (Params.Count == 3)
                {
                    if (Params[0] is PointDataParamCommandModel oCommand)
                    {
                        if (Params[1] is PointDataParamFloatModel oOverall)
                        {
                            if (Params[2] is PointDataParamVibeModel oVibe)
                            {
                                CollectCmd = oCommand;
                                Overall = oOverall;
                                Vibe = oVibe;
                                // Overall is filled from processed data rather than typed in.
                                // Clearing Function on Overall and Vibe makes IsCalculated return
                                // false for both, so expression evaluation does not treat them as
                                // calculated.
                                Overall.IsReadOnly = true;
                                Overall.Function = string.Empty;
                                Vibe.Function = string.Empty;
                                Update();
                                bRet = true;
                            }
                        }
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// Fixed acquisition settings, applied on top of m_args.Init only when samples come from
        /// files.
        /// </summary>
        private void OverrideArgs()
        {
            m_args.IcpPowerOn = true;
            m_args.gLineResolution = ResG.VIBLRF_800;
            m_args.fRealSampleRate = 2560.0f;
            m_args.Sensitivity = 100;
            m_args.RawWaveformType = ResG.RAWWAVEFORMTYPE_Gs;
            m_args.nCollectionMethod = 2;
            m_args.FMaxSel = ResG.VIBFREQUENCYRANGE_1kHz60kCPM;
            m_args.TWFFilter = ResG.VIBHIGHPASSFILTER_2Hz;
            m_args.DetectionType = ResG.VIBDT_Peak;
            m_args.SettingsFrequencyScaleType = ResG.VIBFREQUENCYTYPE_Hz;
            m_args.NoOfAverages = 2;
            m_args.Iteration = 1;
            m_args.Window = ResG.VIBWT_Hanning;
            m_args.Pause = 5;
        }
 
        public override async Task<bool> Collect()
        {
            bool bRet = false;

            // Progress messages are forwarded to the progress page only while this subscription is
            // live. It is removed at the end of the method, whichever branch was taken.
            MessagingCenter.Subscribe<MCNotifierVibrProgress, MCNotifierInfoVibrProgress>(
                this, MCNotifierInfoVibrProgress.NotifierID.ToString(), OnMessagingCenterVibrProgress);

            // With no device configured, collection counts as successful and no value is touched.
            if (Device != EnumBluetoothDevices.e_None)
            {
                // If the vibe value is not a tblReadingDataVibeModel, or there is no Bluetooth
                // server, nothing is collected and the result stays false.
                var oParam = Vibe.GetValue();
                if (oParam is tblReadingDataVibeModel oVibe)
                {
                    m_args.Init(oVibe);
                    if (m_bLoadSampleFromFile)
                    {
                        OverrideArgs();
                    }

                    if (m_oBluetoothServer != null)
                    {
                        App oApp = ((App)Application.Current);
                        oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(
                            0, TeltaNorRes.IDS_CollectProgress_Vibe_Collecting));

                        if (await LoadAndProcessSample())
                        {
                            // m_VibrData here is the last pass of LoadAndProcessSample. The
                            // waveform, averaged spectrum and overall come from m_VibDataProc.
                            oVibe.fRealSampleRate = (float)m_VibrData.ActualSampleRate;
                            oVibe.fRealFMax = m_VibrData.FMax;

                            m_VibDataProc.GetTWF(ref oVibe.arrTWF);
                            m_VibDataProc.GetFFTAvg(ref oVibe.arrFFT);
                            Vibe.IsDirty = true;
                            // The processed overall average becomes the Overall reading. Alarm
                            // state is refreshed for that parameter first and then for the form.
                            Overall.SetValue(m_VibDataProc.m_dOverallAvg);
                            Overall.UpdateAlarmStatus(true);
                            UpdateCollectionState();
                            UpdateAlarmStatus(false);
                            Point.Current = DateTime.Now;
                            bRet = true;
                        }
                        else
                        {
                            // Codes of 1000 and above are described by BTDiagnostic and shown
                            // under the device title. Lower codes are described by the processing
                            // object and shown under the calculation title; for example, 1002 goes
                            // to BTDiagnostic and 3 goes to GetError. If the lookup yields an
                            // empty text, the raw diagnostic is shown instead.
                            App.Logger.Log(m_Result.Diagnostic, true);
                            string strMsg = "";
                            bool bVibeError = true;
                            if (m_Result.ErrorCode >= 1000)
                            {
                                strMsg = BTDiagnostic.GetErrorDescription(m_Result.ErrorCode);
                            }
                            else
                            {
                                strMsg = m_VibDataProc.GetError(m_Result.ErrorCode);
                                bVibeError = false;
                            }
                            if (string.IsNullOrEmpty(strMsg))
                            {
                                strMsg = m_Result.Diagnostic;
                            }
                            if (bVibeError)
                            {
                                oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(
                                    TeltaNorRes.IDS_VibrationDevice_Liberator, strMsg, TeltaNorRes.IDS_OK));
                            }
                            else
                            {
                                oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(
                                    TeltaNorRes.IDS_Vibration_Calc, strMsg, TeltaNorRes.IDS_OK));
                            }
                        }
                    }
                }
            }
            else
            {
                bRet = true;
            }

            MessagingCenter.Unsubscribe<MCNotifierVibrProgress, MCNotifierInfoVibrProgress>(this, MCNotifierInfoVibrProgress.NotifierID.ToString());
            return bRet;
        }

        private async Task<bool> LoadAndProcessSample()
        {
            // Runs one acquisition per average. With NoOfAverages 2, passes 1 and 2 each build a
            // new VibrationData, size m_output to its SampleSize, load a sample and process it.
            // The first failure ends the loop with false.
            for (int iteration = 1; iteration <= m_args.NoOfAverages; iteration++)
            {
                m_VibrData = null;
                m_VibrData = new VibrationData(m_args);
                m_VibrData.NoIterration = iteration;
                m_output.Init(m_VibrData.SampleSize);

                if (!await LoadSample())
                {
                    return false;
                }

                // Any non-zero return is a processing error. Its code is written into m_Result
                // when that exists, so Collect describes it through GetError if it is below 1000.
                int nRet = m_VibDataProc.ProcessData(m_VibrData);
                if (nRet == 0)
                {
                    if (m_bLoadSampleFromFile)
                    {
                        m_VibDataProc.GetTWF(ref m_output.m_arrTWF);
                        m_VibDataProc.GetFFT(ref m_output.m_arrFFT);
                        m_VibDataProc.GetFFTAvg(ref m_output.m_arrFFTAvg);
                        m_output.m_dOverall = m_VibDataProc.m_dOverall;
                        m_output.m_dOverallAvg = m_VibDataProc.m_dOverallAvg;
                    }
                }
                else
                {
                    if (m_Result != null)
                    {
                        m_Result.ErrorCode = nRet;
                    }
                    return false;
                }
            }

            if (m_bLoadSampleFromFile)
            {
                m_output.Dump();
            }
            return true;
        }
        /// <summary>
        /// Fills m_VibrData.bRaw, either from files or from the Bluetooth server, and reports
        /// whether that succeeded.
        /// </summary>
        private async Task<bool> LoadSample()
        {
            if (m_bLoadSampleFromFile)
            {
                var oApp = ((App)Application.Current);
                var dScaleFactor = Double.Parse(oApp.ForTestOnly_LoadAllText("03_ScaleFactor.txt"));
                m_VibrData.ScaleFactorForChannel = dScaleFactor;

                // Iterations after the first read a different sample file from the first.
                if (m_VibrData.NoIterration > 1)
                {
                    m_VibrData.bRaw = oApp.ForTestOnly_LoadAllBytes("05Mod_Sample.bin");
                }
                else
                {
                    m_VibrData.bRaw = oApp.ForTestOnly_LoadAllBytes("05_Sample.bin");
                }
                return true;
            }

            // Passes after the first call the server with bAvgFFTIn3 set. For NoOfAverages 2, pass
            // 1 sends false and pass 2 sends true.
            var bAvgFFTIn3 = false;
            if (m_VibrData.NoIterration > 1)
            {
                bAvgFFTIn3 = true;
            }

            var result = await m_oBluetoothServer.GetBluetoothDataAsync(Device, m_VibrData, BluetoothDeviceAddress, bAvgFFTIn3);
            // The result is cast to DataAcquered and kept in m_Result. Only ResultCode Success
            // counts as a loaded sample.
            m_Result = (DataAcquered)result;
            if (m_Result.ResultCode == DataAcquered.EnumResult.Success)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private EnumBluetoothDevices GetEnumBluetoothDevice()
        {
            EnumBluetoothDevices eDevice = EnumBluetoothDevices.e_None;
            if (Constant.VibrationDevice.Liberator == AppReg.VibrationDevice)
            {
                eDevice = EnumBluetoothDevices.e_Liberator;
            }
            return eDevice;
        }
        private string GetBluetoothDeviceAddress()
        {
            return AppReg.BluetoothAddress;
        }

        /// <summary>
        /// Reads the device setting afresh instead of using Device, so it reflects AppReg at call
        /// time. PointDataParamCommandModel.IsEnabled relies on this method.
        /// </summary>
        public bool IsCollectEnabled()
        {
            return ( (GetEnumBluetoothDevice() != EnumBluetoothDevices.e_None && m_oBluetoothServer != null) );
        }

        private void OnMessagingCenterVibrProgress(object oSender, MCNotifierInfoVibrProgress oInfo)
        {
            App oApp = ((App)Application.Current);

            string strDisplayMessage = "";
            if (oInfo.ProcessInfo.ShowProgress)
            {
                // With ShowProgress, the name and percentage are shown, e.g. "Name   40%". When
                // Iteration is positive, a line such as "Iteration 2 / 2" is put before it, using
                // NoOfAverages as the total.
                strDisplayMessage = string.Format("{0}   {1}%", oInfo.ProcessInfo.GetName(), oInfo.ProcessInfo.Progress);
            }
            else
            {
                strDisplayMessage = oInfo.ProcessInfo.GetName();
            }
            if(oInfo.ProcessInfo.Iteration > 0)
            {
                strDisplayMessage = strDisplayMessage.Insert(0,
                    string.Format("Iteration {0} / {1}", oInfo.ProcessInfo.Iteration, m_args.NoOfAverages) + Environment.NewLine);
            }

            oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0, strDisplayMessage));
        }
    }
}

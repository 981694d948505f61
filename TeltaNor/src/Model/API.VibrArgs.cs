/*
 * Collects the settings for one vibration collection in a single object: Init copies the choices
 * stored with a tblReadingDataVibeModel reading and the device-wide settings from AppReg, and
 * resets Iteration to zero.
 */
using System;
using TeltaNor.Resources.RESX;
using TeltaNor.ViewModel;
using RalreTec;

namespace TeltaNor.Model
{
    public class VibArgs
    {
        /// <summary>
        /// Until Init runs, every field is empty or zero, except BTMaxPacketSize, which starts at
        /// 48.
        /// </summary>
        public bool    IcpPowerOn               = false;
        public Guid    gLineResolution          = Guid.Empty;
        public Guid    RawWaveformType          = Guid.Empty;
        public float   fRealSampleRate          = 0;
        public UInt16  Sensitivity              = 0;
        public UInt16  nCollectionMethod        = 0;
        public Guid    FMaxSel                  = Guid.Empty;
        public Guid    TWFFilter                = Guid.Empty;
        public Guid    DetectionType            = Guid.Empty;
        public Guid    SettingsFrequencyScaleType = Guid.Empty;
        public int     NoOfAverages             = 0;
        public int     Iteration                = 0; 
        public Guid    Window                   = Guid.Empty;
        public UInt16  Pause                    = 0;
        // BT Connection
        public UInt16  BTMaxPacketSize = 48;

        public void Init(tblReadingDataVibeModel oVibe)
        {
            IcpPowerOn = AppReg.UseICPPower;
            gLineResolution = oVibe.gLinesResolution;
            fRealSampleRate = oVibe.fRealSampleRate;
            // Sensitivity, Pause and BTMaxPacketSize are cast to UInt16, so these settings must
            // fit in 0 to 65535.
            Sensitivity     = (UInt16)AppReg.SensorSensitivity;
            RawWaveformType = oVibe.gSaveRawWaveFormType;
            nCollectionMethod = (UInt16)oVibe.nCollectionMethod;
            FMaxSel = oVibe.gFMaxSel;
            TWFFilter = oVibe.gFilterType;
            DetectionType = oVibe.gDetectionType;
            SettingsFrequencyScaleType = AppReg.FrequencyUnits;
            NoOfAverages = AppReg.SpectrumAverages;
            Iteration = 0;
            Window = oVibe.gWindowType;
            Pause = (UInt16)AppReg.SensorSettlingTime;

            BTMaxPacketSize = (UInt16)AppReg.BluetoothPacketSize;
        }

    }
}

/*
 * Turns a VibArgs settings object into the numeric codes and sizes used to capture a vibration
 * reading. The constructor matches each Guid setting against the ResG values and stores a small
 * integer code. If no Guid matches, it falls back to a default. The FMax selection is a row index
 * into SampleRateTable, which supplies both FMax and SampleRate. The sample size sets the length
 * of the raw byte buffer, and the Bluetooth packet size sets how many samples one packet holds.
 */
using ResG = TeltaNor.Model.ResG;  // Used to provide types to ref in resource file

namespace TeltaNor.Model
{
    /// <summary>
    /// Class that contains data required for capturing Vibration readings over Bluetooth LE
    /// </summary>
    public class VibrationData
    {
        // Channel options :
        const ushort CHANNEL_35G = 0;
        /// <summary>
        /// Both envelope channel constants share the value 1, so any envelope filter choice gives
        /// Channel 1, as SetFilterAndChannel shows.
        /// </summary>
        const ushort CHANNEL_ENV_500_1K = 1;
        const ushort CHANNEL_ENV_1K_10K = 1;

        // High pass filter options
        const ushort HPF_TWF_NONE = 0;
        /// <summary>
        /// These values are what SetFilterAndChannel stores in TWFFilter: 0 means no filter, 1 is
        /// the 2 Hz choice, 2 is the 10 Hz choice.
        /// </summary>
        const ushort HPF_TWF_LOWEDGE = 1;
        const ushort HPF_TWF_HIGHEDGE = 2;

        // Sample Size options: 1024, 2048, 4096, 8192, 16384, 32768
        const ushort SAMPLE_SIZE_1024 = 1024;
        const ushort SAMPLE_SIZE_2048 = 2048;
        const ushort SAMPLE_SIZE_4096 = 4096;
        const ushort SAMPLE_SIZE_8192 = 8192;
        const ushort SAMPLE_SIZE_16384 = 16384;
        const ushort SAMPLE_SIZE_32768 = 32768;

        // BT packet settings
        const ushort BT_PACKET_SIZE_12KB = 12;
        const ushort BT_PACKET_SIZE_24KB = 24;
        const ushort BT_PACKET_SIZE_48KB = 48;
        const ushort BT_PACKET_SIZE_96KB = 96;

        // FMax options:
        ushort FMAX_100; //6,000 CPM
        /// <summary>
        /// These values are row indices 0 to 14 into SampleRateTable. FMAX_100 has no initializer,
        /// so it takes the default 0. They are instance fields, not const, so SetFMaxSel reads them
        /// from the object.
        /// </summary>
        ushort FMAX_250 = 1; //15,000 CPM
        ushort FMAX_500 = 2; //30,000 CPM
        ushort FMAX_750 = 3; //45,000 CPM
        ushort FMAX_1000 = 4; //60,000 CPM
        ushort FMAX_1500 = 5; //90,000 CPM
        ushort FMAX_2000 = 6; //120,000 CPM
        ushort FMAX_2500 = 7; //150,000 CPM
        ushort FMAX_3000 = 8; //180,000 CPM
        ushort FMAX_4000 = 9; //240,000 CPM
        ushort FMAX_5000 = 10; //300,000 CPM
        ushort FMAX_7500 = 11;//450,000 CPM
        ushort FMAX_10000 = 12;//600,000 CPM
        ushort FMAX_12500 = 13;//750,000 CPM
        ushort FMAX_15000 = 14;//900,000 CPM

        public ushort Channel { get; protected set; }
        public ushort Sensitivity { get; protected set; }
        public bool IcpPowerON { get; protected set; }
        public ushort FMax;
        /// <summary>
        /// A 15 by 2 table filled by InitSampleRateTable. Column 0 is FMax in Hz and column 1 is
        /// the sample rate. It stays null until that method runs.
        /// </summary>
        ushort[,] SampleRateTable;
        public ushort SampleRate;
        public ushort SampleSize;
        public ushort TWFFilter;
        public ushort FMaxSel;
        public float RealSampleRate;
        public double ActualSampleRate;
        public double ScaleFactorForChannel;
        public int RawWaveformType;
        public int ReadingType;
        public int WindowType;
        public ushort FrequencyUnitType;
        public int NoOfAverages;
        public int NoIterration;
        public int DetectionType;
        public ushort Pause;
        public byte[] bRaw;
        public ushort MaxSamplesPerBTPacket;

        //-------------------------------------------------------------------
        // FUNCTION      : CVibrationData constructor
        // DESCRIPTION   : Constructor for the vibration class
        // PARAMETERS    : the vibration settings
        // RETURN VALUES :		
        //------------------------------------------------------------------- 

        //Vib properties object added
        public VibArgs m_VibArgs;
        /// <summary>
        /// The order of calls matters. InitSampleRateTable and SetFMaxSel must run before the table
        /// lookup. SetSampleSize must run before bRaw is sized, because bRaw reads SampleSize.
        /// </summary>
        public VibrationData(VibArgs Args)
        {
            m_VibArgs = Args;
            //Set up the sample rate table
            InitSampleRateTable();

            //Set up the FMax selection
            SetFMaxSel(Args.FMaxSel);

            //Set the unit type for the Raw Waveform unit
            SetRawWavwFormType(Args.RawWaveformType);

            //Set the reading type
            ReadingType = Args.nCollectionMethod;

            //Set up Window Type
            SetWindowType(Args.Window);

            //Set up Fmax and Sample Rate from Fmax Sel
            FMax = SampleRateTable[FMaxSel, 0];
            // Worked example: when no frequency range Guid matches, FMaxSel is FMAX_1000, which is
            // 4. Row 4 is {1000, 2560}, so FMax is 1000 and SampleRate is 2560.
            SampleRate = SampleRateTable[FMaxSel, 1];

            //Set up Sample size and Filters 
            SetFilterAndChannel(Args.TWFFilter);
            // This sets SampleSize, which sizes bRaw below at three bytes per sample. For 32768
            // samples, the buffer is 98304 bytes.
            SetSampleSize(Args.gLineResolution);

            //Real sample rate
            RealSampleRate = Args.fRealSampleRate;
            NoOfAverages = Args.NoOfAverages;
            NoIterration = Args.Iteration;
            IcpPowerON = Args.IcpPowerOn;
            Sensitivity = Args.Sensitivity;
            Pause = Args.Pause;

            //Set Detection Type
            SetDetectionType(Args.DetectionType);
            // Stores 1 in FrequencyUnitType for the CPM Guid and 0 for anything else.
            SetFrequencyScaleType(Args.SettingsFrequencyScaleType);

            //Setup the byte array
            bRaw = new byte[SampleSize * 3];

            //Max samples per packet
            MaxSamplesPerBTPacket = GetSamplesPerPacket(Args.BTMaxPacketSize);
        }

        /// <summary>
        /// Gets the number of samples held in BT packet from Packet size
        /// </summary>
        /// <param name="usPacketSize"></param>
        /// <returns></returns>
        ushort GetSamplesPerPacket(ushort usPacketSize)
        {
            // Unknown packet sizes fall back to 16384 samples, the same count as the 48 setting.
            ushort usSampsPerPacket = 16384;
            switch (usPacketSize)
            {
                // Each step doubles the packet size and the sample count together, so the ratio
                // stays fixed. For example, 12 gives 4096 samples and 96 gives 32768.
                case BT_PACKET_SIZE_12KB:
                    usSampsPerPacket = 4096;
                    break;
                case BT_PACKET_SIZE_24KB:
                    usSampsPerPacket = 8192;
                    break;
                case BT_PACKET_SIZE_48KB:
                    usSampsPerPacket = 16384;
                    break;
                case BT_PACKET_SIZE_96KB:
                    usSampsPerPacket = 32768;
                    break;
                default:
                    usSampsPerPacket = 16384;
                    break;
            }
            return usSampsPerPacket;
        }

        void SetFrequencyScaleType(System.Guid gType)
        {
            if (gType == ResG.VIBFREQUENCYTYPE_CPM)
                FrequencyUnitType = 1;
            else
                FrequencyUnitType = 0;
        }

        /// <summary>
        /// Codes: RMS is 0, Peak is 1, peak to peak is 2. An unknown Guid is treated as RMS (0).
        /// </summary>
        void SetDetectionType(System.Guid gType)
        {
            if (gType == ResG.VIBDT_Peak)
                DetectionType = 1;
            else if (gType == ResG.VIBDT_RMS)
                DetectionType = 0;
            else if (gType == ResG.VIBDT_PeaktoPeak)
                DetectionType = 2;
            else
                DetectionType = 0;
        }

        /// <summary>
        /// Codes: Rectangular is 0, Flattop is 1, Hanning is 2. This is the same numbering that
        /// TimeWaveForm.Window takes. An unknown Guid falls back to Hanning (2).
        /// </summary>
        void SetWindowType(System.Guid gType)
        {
            if (gType == ResG.VIBWT_Flattop)
                WindowType = 1;
            else if (gType == ResG.VIBWT_Rectangular)
                WindowType = 0;
            else if (gType == ResG.VIBWT_Hanning)
                WindowType = 2;
            else
                WindowType = 2;
        }

        /// <summary>
        /// Stores 1 only for the m/s² Guid and 0 for every other Guid.
        /// </summary>
        void SetRawWavwFormType(System.Guid gWaveFormType)
        {
            if (gWaveFormType == ResG.RAWWAVEFORMTYPE_m_s2)
                RawWaveformType = 1;
            else
                RawWaveformType = 0;
        }

        /// <summary>
        /// A single Guid chooses either a high pass filter code or the envelope channel, never
        /// both. For a high pass choice, Channel stays 0. For an envelope choice, TWFFilter stays
        /// 0. An unmatched Guid leaves both at 0.
        /// </summary>
        void SetFilterAndChannel(System.Guid gFilterType)
        {

            ushort usFilterType = 0;
            ushort usChannel = 0;

            //Set the channel to the correct value depending on the filter type
            if (gFilterType == ResG.VIBHIGHPASSFILTER_2Hz)
            {
                usFilterType = 1;
            }
            else if (gFilterType == ResG.VIBHIGHPASSFILTER_10Hz)
            {
                usFilterType = 2;
            }
            else if (gFilterType == ResG.VIBFT_50Hz1kHz)
            {
                // The 50 Hz to 1 kHz and the 500 Hz to 10 kHz envelope options both land on
                // channel 1. They are not told apart here.
                usChannel = 1;
            }
            else if (gFilterType == ResG.VIBFT_500Hz10kHz)
            {
                usChannel = 1;
            }

            Channel = usChannel; //Channel 1 for ENV is 1K to 10K so needs to be changed to filter accordingly
            TWFFilter = usFilterType;
        }

        /// <summary>
        /// Maps a line resolution Guid to a sample size. Both the plain and the combined Guid for a
        /// resolution give the same size. For example, 800 lines gives 2048 samples. The 12800 line
        /// option has only one Guid.
        /// </summary>
        void SetSampleSize(System.Guid gLineResolution)

        {
            // Any unmatched Guid keeps 1024 samples, the smallest supported size.
            ushort usSampleSize = SAMPLE_SIZE_1024;
            if ((gLineResolution == ResG.VIBLRF_800) || (gLineResolution == ResG.VIBLRFT_800_2048))
            {
                usSampleSize = SAMPLE_SIZE_2048;
            }
            else if ((gLineResolution == ResG.VIBLRF_1600) || (gLineResolution == ResG.VIBLRFT_1600_4096))
            {
                usSampleSize = SAMPLE_SIZE_4096;
            }
            else if ((gLineResolution == ResG.VIBLRF_3200) || (gLineResolution == ResG.VIBLRFT_3200_8192))
            {
                usSampleSize = SAMPLE_SIZE_8192;
            }
            else if ((gLineResolution == ResG.VIBLRF_6400) || (gLineResolution == ResG.VIBLRFT_6400_16384))
            {
                usSampleSize = SAMPLE_SIZE_16384;
            }
            else if (gLineResolution == ResG.VIBLRFT_12800_32768)
            {
                usSampleSize = SAMPLE_SIZE_32768;
            }
            //Set the sample size
            SampleSize = usSampleSize;
        }

        /// <summary>
        /// Maps a frequency range Guid to a row index for SampleRateTable. Every value it can store
        /// is between 0 and 14, so the constructor's table lookup stays in range.
        /// </summary>
        void SetFMaxSel(System.Guid gFMaxSel)
        {
            // The 1000 Hz index (4) is the default. There is no else-if branch for 1000 Hz, so
            // that range and any unmatched Guid both end up here.
            ushort usFMaxSel = FMAX_1000; //Default
            if (gFMaxSel == ResG.VIBFREQUENCYRANGE_100Hz6kCPM)
            {
                usFMaxSel = FMAX_100;
            }
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_250Hz15kCPM)
            {
                usFMaxSel = FMAX_250;
            }
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_500Hz30kCPM)
            {
                usFMaxSel = FMAX_500;
            }
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_750Hz45kCPM)
            {
                usFMaxSel = FMAX_750;
            }
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_1_5kHz90kCPM)
            {
                usFMaxSel = FMAX_1500;
            }
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_2kHz120kCPM)
            {
                usFMaxSel = FMAX_2000;
            }
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_2_5kHz150kCPM)
            {
                usFMaxSel = FMAX_2500;
            }
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_3kHz180kCPM)
            {
                usFMaxSel = FMAX_3000;
            }
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_4kHz240kCPM)
            {
                usFMaxSel = FMAX_4000;
            }
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_5kHz300kCPM)
            {
                usFMaxSel = FMAX_5000;
            }
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_7_5kHz450kCPM)
            {
                usFMaxSel = FMAX_7500;
            }
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_10kHz600kCPM)
            {
                usFMaxSel = FMAX_10000;
            }
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_12_5kHz750kCPM)
            {
                usFMaxSel = FMAX_12500;
            }
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_15kHz900kCPM)
            {
                usFMaxSel = FMAX_15000;
            }

            //Set the FMax Sel value ot be an index for the table
            FMaxSel = usFMaxSel;
        }

        /// <summary>
        /// Table of FMax (Hz) and the matching sample rate (2.56 x FMax),
        /// indexed by the FMax selection.
        /// </summary>
        void InitSampleRateTable()
        {
            // Each sample rate is 2.56 times FMax. For example, 15000 Hz gives 38400, which still
            // fits in a ushort. The row order must match the FMAX_ index values.
            SampleRateTable = new ushort[15, 2]
            {
                { 100, 256 },
                { 250, 640 },
                { 500, 1280 },
                { 750, 1920 },
                { 1000, 2560 },
                { 1500, 3840 },
                { 2000, 5120 },
                { 2500, 6400 },
                { 3000, 7680 },
                { 4000, 10240 },
                { 5000, 12800 },
                { 7500, 19200 },
                { 10000, 25600 },
                { 12500, 32000 },
                { 15000, 38400 }
            };
        }

    }
}

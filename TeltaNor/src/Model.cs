/*
 * Defines the shared vocabulary for device and vibration work: interfaces for Bluetooth
 * instruments, NFC scanning, thumbnail providers and generic record stores, plus numeric codes for
 * link errors, units, unit conversions, windows, scaling and filters. The VibK codes follow a
 * pattern. Each unit family numbers its members in tens, and a conversion code is source times
 * 1000 plus target. The same number can therefore mean different things in different families, so
 * the family is always known from context.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace TeltaNor
{
  #region Model
  namespace Model
  {
    /// <summary>
    /// Values follow declaration order, so e_None is 0, the default for an unset field of this
    /// type.
    /// </summary>
    public enum EnumBluetoothDevices { e_None, e_TPI377BT, e_RaytekMX4BT, e_Liberator }

    public interface IBluetoothServer
    {
      void GetBluetoothData( EnumBluetoothDevices eDev );
      Task<object> GetBluetoothDataAsync( EnumBluetoothDevices eDev );
      /// <summary>
      /// This overload also takes a VibrationData target, a device address and a bCreated flag.
      /// </summary>
      Task<object> GetBluetoothDataAsync( EnumBluetoothDevices eDev, VibrationData oVibration, string deviceAddress, bool bCreated );
      /// <summary>
      /// Awaitable like the overloads above, but yields no data object.
      /// </summary>
      Task GetBlueToothDataNoReturns( EnumBluetoothDevices eDev );
      void SetReadingMode( bool bReadByByte );
      bool IsOperating();
      void Exit();
    }

    public interface INfcScanner
    {
      Task BeginSession();
      bool IsNfcReadingAvailable();
    }

    public interface IProvider
    {
      /// <summary>
      /// The list is passed by ref, so the implementation may replace the collection object itself;
      /// callers must read their variable again afterwards, and anything bound to the old instance
      /// will not see the new one.
      /// </summary>
      void ComposeList( ComposeArgs args, ref ObservableCollection<ThermThumb> items );
      bool IsThumbnailsSupported();
      void ConfirmWifiStillConnectedToMemoryCard();
      /// <summary>
      /// Thumbnail and full-size image both come back as raw bytes for the same ThermThumb item.
      /// </summary>
      byte[] DownloadThumbnail( ThermThumb item );
      byte[] DownloadFullSizeImage( ThermThumb item );
    }

    /// <summary>
    /// The hundreds digit groups codes by step (1xx init, 2xx terminate, 3xx send, 4xx receive, 5xx
    /// read, 6xx argument checks, 7xx run), and codes within a group usually step by 10.
    /// RECV_BufferIsWrongSize, at 425, sits between two of those steps.
    /// </summary>
    public enum LERR
    {
      INIT_Startup = 110, INIT_StrToAddr = 120, INIT_socket = 130, INIT_connect = 140,
      TERMINATE_closesocket = 210, TERMINATE_Cleanup = 220,
      SEND_NotInitialized = 310, SEND_GivenPacketIsNullOrEmpty = 320, SEND_GivenPacketExceedsMaxLength = 330, SEND_send = 340, SEND_BytesToSendVsSentMismatch = 350, SEND_BadCommand = 360,
      RECV_NotInitialized = 410, RECV_BufferIsNull = 420, RECV_BufferIsWrongSize = 425, RECV_recv = 430, RECV_CommandError = 440, RECV_NoBytes = 450, RECV_ResultIsEmpty = 460,
      READ_NotInitialized = 510, READ_GivenVectorIsEmpty = 520, READ_MaximumPausesExceeded = 530, READ_recv = 540,
      ARGS_SampleSizeIsZero = 610, ARGS_SampleRateIsZero = 620, ARGS_SensitivityIsZero = 630, ARGS_NumAveragesTooSmall = 640, ARGS_IterationExceedsBounds = 650,
      GO_NotInitialized = 710, GO_AllocateFailure = 720, GO_SensitivityIsZero = 730, GO_InfiniteWaitAvoided = 740, GO_SampleRateIsZero = 750, GO_SampleVsActualRateMismatch = 760, GO_TimeWaveformSetFailure = 770, GO_InvalidReadingType = 780
    }

    public static class VibK
    {
      /// <summary>
      /// A ratio used with frequency ranges in FFT sizing; it is 2.56 rather than 2.
      /// </summary>
      public const double FFT_NYQUIST_CONSTANT = 2.56;

      /// <summary>
      /// The TWF factors are written with few decimals, while the FFT factors further down hold the
      /// same figures widened from single precision, for example 386.09 here against
      /// 386.08999633789062. Results computed through the two paths can differ in the last digits.
      /// </summary>
      public const double TWF_CNV_FACTOR_G_MS2 = 9.8067;
      public const double TWF_CNV_FACTOR_G_IPS2 = 386.09;
      public const double TWF_CNV_FACTOR_IPS_MMS = 25.4001;
      public const double TWF_CNV_FACTOR_MIL_MCR = 25.4001;
      public const double TWF_CNV_FACTOR_MS_MMS = 1000.0;
      public const double TWF_CNV_FACTOR_INCH_MIL = 1000.0;
      public const double TWF_CNV_FACTOR_MM_MCR = 1000.0;
      public const double TWF_CNV_FACTOR_G_GHP = 1.0;

      /// <summary>
      /// Raw waveform input is either 0 or 1, independent of the TWF_AMP_UNITS codes.
      /// </summary>
      public const int RAW_TWF_G = 0;
      public const int RAW_TWF_MS2 = 1;
      public const int TWF_GENTABLESIZE = 10;
      public const int TWF_MAX_VALIDSAMPLESIZE = 65536;
      public const int TWF_UNITS_DESC_LEN = 10;

      // Amplitude units representation in the stored time waveform.
      public const int TWF_AMP_UNITS_CNT = 11;
      /// <summary>
      /// Tens group related units: 10 to 12 one group, 20 to 22 another, 30 to 33 another, and 40
      /// on its own.
      /// </summary>
      public const int TWF_AMP_UNITS_G = 10;
      public const int TWF_AMP_UNITS_MS2 = 11;
      public const int TWF_AMP_UNITS_IPS2 = 12;
      public const int TWF_AMP_UNITS_IPS = 20;
      public const int TWF_AMP_UNITS_MMS = 21;
      public const int TWF_AMP_UNITS_MS = 22;
      public const int TWF_AMP_UNITS_INCH = 30;
      public const int TWF_AMP_UNITS_MIL = 31;
      public const int TWF_AMP_UNITS_MCR = 32;
      public const int TWF_AMP_UNITS_MM = 33;
      public const int TWF_AMP_UNITS_GHP = 40;

      /// <summary>
      /// Source code times 1000 plus target code. G is 10 and MS2 is 11, so G to MS2 gives 10 ×
      /// 1000 + 11 = 10011, and same-unit codes such as 10010 mean no change.
      /// </summary>
      public const int TWF_CNV_G_G = 10010;
      public const int TWF_CNV_G_MS2 = 10011;
      public const int TWF_CNV_G_IPS2 = 10012;
      public const int TWF_CNV_MS2_G = 11010;
      public const int TWF_CNV_MS2_MS2 = 11011;
      public const int TWF_CNV_MS2_IPS2 = 11012;
      public const int TWF_CNV_IPS2_G = 12010;
      public const int TWF_CNV_IPS2_MS2 = 12011;
      public const int TWF_CNV_IPS2_IPS2 = 12012;
      public const int TWF_CNV_IPS_IPS = 20020;
      public const int TWF_CNV_IPS_MMS = 20021;
      public const int TWF_CNV_IPS_MS = 20022;
      public const int TWF_CNV_MMS_IPS = 21020;
      public const int TWF_CNV_MMS_MMS = 21021;
      public const int TWF_CNV_MMS_MS = 21022;
      public const int TWF_CNV_MS_IPS = 22020;
      public const int TWF_CNV_MS_MMS = 22021;
      public const int TWF_CNV_MS_MS = 22022;
      public const int TWF_CNV_INCH_INCH = 30030;
      public const int TWF_CNV_INCH_MIL = 30031;
      public const int TWF_CNV_INCH_MCR = 30032;
      public const int TWF_CNV_MIL_INCH = 31030;
      public const int TWF_CNV_MIL_MIL = 31031;
      public const int TWF_CNV_MIL_MCR = 31032;
      public const int TWF_CNV_MCR_INCH = 32030;
      public const int TWF_CNV_MCR_MIL = 32031;
      public const int TWF_CNV_MCR_MCR = 32032;
      /// <summary>
      /// Unlike the other families, the 3x group is not fully cross-paired: MCR and MM convert to
      /// each other, but INCH and MIL have no MM code.
      /// </summary>
      public const int TWF_CNV_MCR_MM = 32033;
      public const int TWF_CNV_MM_MCR = 33032;
      public const int TWF_CNV_MM_MM = 33033;
      /// <summary>
      /// The only plain conversion pairing units from different tens groups, 10 with 40.
      /// </summary>
      public const int TWF_CNV_G_GHP = 10040;
      public const int TWF_CNV_GHP_G = 40010;

      // Time units representation in the stored time waveform.
      public const int TWF_TIME_UNITS_CNT = 2;
      public const int TWF_TIME_UNITS_SEC = 10;
      public const int TWF_TIME_UNITS_MILLISEC = 11;

      /// <summary>
      /// Built the same way from the time codes: SEC 10 to MILLISEC 11 gives 10011, the same number
      /// as TWF_CNV_G_MS2.
      /// </summary>
      public const int TWF_SEC_MILLISEC = 10011;
      public const int TWF_MILLISEC_SEC = 11010;

      // Time-Frequency mathematical operator.
      public const int TWF_DIFF_IPS_G = 20010;
      public const int TWF_DIFF_MMS_MS2 = 21011;
      public const int TWF_DIFF_MIL_IPS = 31020;
      public const int TWF_DIFF_MCR_MMS = 32021;
      public const int TWF_DIFF_MIL_G = 31010;
      public const int TWF_DIFF_MCR_MS2 = 32011;

      // Moving Frequency-Time mathematical operator.
      public const int TWF_INT_G_IPS = 10020;
      public const int TWF_INT_MS2_MMS = 11021;
      public const int TWF_INT_IPS_MIL = 20031;
      public const int TWF_INT_MMS_MCR = 21032;
      public const int TWF_INT_G_MIL = 10031;
      public const int TWF_INT_MS2_MCR = 11032;

      // Time Waveform Window Functions.
      public const int TWF_WT_RECTANGULAR = 0;
      public const int TWF_WT_FLAT_TOP = 1;
      public const int TWF_WT_HANNING = 2;

      // Overall Value Types.
      public const int TWF_OVL_RMS = 1;
      public const int TWF_OVL_PEAK = 2;
      public const int TWF_OVL_PKPK = 3;

      // FIR bandpass filter type
      public const int TWF_FIR_SWITCH_NONE = 0;
      public const int TWF_FIR_SWITCH_LOW = 1;
      public const int TWF_FIR_SWITCH_HIGH = 2;

      // FIR bandpass filter sample sizes
      public const int TWF_FIR_256 = 0;
      public const int TWF_FIR_640 = 1;
      public const int TWF_FIR_1280 = 2;
      public const int TWF_FIR_1920 = 3;
      public const int TWF_FIR_2560 = 4;
      public const int TWF_FIR_3840 = 5;
      public const int TWF_FIR_5120 = 6;
      public const int TWF_FIR_6400 = 7;
      public const int TWF_FIR_7680 = 8;
      public const int TWF_FIR_10240 = 9;
      public const int TWF_FIR_12800 = 10;
      public const int TWF_FIR_19200 = 11;
      public const int TWF_FIR_25600 = 12;
      public const int TWF_FIR_32000 = 13;
      public const int TWF_FIR_38400 = 14;

      public const int HPF_TWF_NONE = 0;
      public const int HPF_TWF_LOWEDGE = 1;
      public const int HPF_TWF_HIGHEDGE = 2;

      // Reading type descriptors that determine FFT appearance and/or measurements
      public const int RTYPE_ACC_GS = 0;
      public const int RTYPE_ACC_MS2 = 1;
      public const int RTYPE_VEL_IPS = 2;
      public const int RTYPE_VEL_MMS_US = 3;
      public const int RTYPE_VEL_MMS = 4;
      public const int RTYPE_DSP_MIL = 5;
      public const int RTYPE_DSP_UM_US = 6;
      public const int RTYPE_DSP_UM = 7;
      public const int RTYPE_BRG_GHP = 8;

      public const int WTYPE_RECTANGULAR = 0;
      public const int WTYPE_FLATTOP = 1;
      public const int WTYPE_HANNING = 2;

      public const int DTYPE_RMS = 0;
      public const int DTYPE_PEAK = 1;
      public const int DTYPE_PKPK = 2;
      /// <summary>
      /// DB exists only in this family; the other overall-type families stop at peak-to-peak.
      /// </summary>
      public const int DTYPE_DB = 3;

      /* Scaling Units */
      public const int FFT_SCALING_UNITS_CNT = 4;
      public const int FFT_SCALING_UNITS_NONE = 10;
      public const int FFT_SCALING_UNITS_RMS = 11;
      public const int FFT_SCALING_UNITS_PEAK = 12;
      public const int FFT_SCALING_UNITS_PKPK = 13;

      /* Frequency Type */
      public const int SET_SPECVIBE_FREQTYPE_HZ = 0;
      public const int SET_SPECVIBE_FREQTYPE_CPM = 1;

      /* Freqeuncy Units */
      public const int FFT_FREQ_UNITS_CNT = 3;
      public const int FFT_FREQ_UNITS_HZ = 10;
      public const int FFT_FREQ_UNITS_CPM = 11;
      public const int FFT_FREQ_UNITS_ORDERS = 12;

      /* Units for amplitude */

      public const ushort FFT_UNITS_DESC_LEN = 10;

      // Amplitude units representation in the stored spectrums.
      public const ushort FFT_AMP_UNITS_CNT = 11;
      public const ushort FFT_AMP_UNITS_G = 10;
      public const ushort FFT_AMP_UNITS_MS2 = 11;
      public const ushort FFT_AMP_UNITS_IPS2 = 12;
      public const ushort FFT_AMP_UNITS_IPS = 20;
      public const ushort FFT_AMP_UNITS_MMS = 21;
      public const ushort FFT_AMP_UNITS_MS = 22;
      public const ushort FFT_AMP_UNITS_INCH = 30;
      public const ushort FFT_AMP_UNITS_MIL = 31;
      public const ushort FFT_AMP_UNITS_MCR = 32;
      public const ushort FFT_AMP_UNITS_MM = 33;
      public const ushort FFT_AMP_UNITS_GHP = 40;

      // Constants used for unit conversion.
      public const ushort FFT_CNV_G_G = 10010;
      public const ushort FFT_CNV_G_MS2 = 10011;
      public const ushort FFT_CNV_G_IPS2 = 10012;
      public const ushort FFT_CNV_MS2_G = 11010;
      public const ushort FFT_CNV_MS2_MS2 = 11011;
      public const ushort FFT_CNV_MS2_IPS2 = 11012;
      public const ushort FFT_CNV_IPS2_G = 12010;
      public const ushort FFT_CNV_IPS2_MS2 = 12011;
      public const ushort FFT_CNV_IPS2_IPS2 = 12012;
      public const ushort FFT_CNV_IPS_IPS = 20020;
      public const ushort FFT_CNV_IPS_MMS = 20021;
      public const ushort FFT_CNV_IPS_MS = 20022;
      public const ushort FFT_CNV_MMS_IPS = 21020;
      public const ushort FFT_CNV_MMS_MMS = 21021;
      public const ushort FFT_CNV_MMS_MS = 21022;
      public const ushort FFT_CNV_MS_IPS = 22020;
      public const ushort FFT_CNV_MS_MMS = 22021;
      public const ushort FFT_CNV_MS_MS = 22022;
      public const ushort FFT_CNV_INCH_INCH = 30030;
      public const ushort FFT_CNV_INCH_MIL = 30031;
      public const ushort FFT_CNV_INCH_MCR = 30032;
      public const ushort FFT_CNV_MIL_INCH = 31030;
      public const ushort FFT_CNV_MIL_MIL = 31031;
      public const ushort FFT_CNV_MIL_MCR = 31032;
      public const ushort FFT_CNV_MCR_INCH = 32030;
      public const ushort FFT_CNV_MCR_MIL = 32031;
      public const ushort FFT_CNV_MCR_MCR = 32032;
      public const ushort FFT_CNV_MCR_MM = 32033;
      public const ushort FFT_CNV_MM_MCR = 33032;
      public const ushort FFT_CNV_MM_MM = 33033;
      public const ushort FFT_CNV_G_GHP = 10040;
      public const ushort FFT_CNV_GHP_G = 40010;

      public const double FFT_CNV_FACTOR_G_MS2 = 9.8067;
      public const double FFT_CNV_FACTOR_G_IPS2 = 386.08999633789062;
      public const double FFT_CNV_FACTOR_IPS_MMS = 25.400100708007812;
      public const double FFT_CNV_FACTOR_MIL_MCR = 25.400100708007812;
      public const double FFT_CNV_FACTOR_MS_MMS = 1000.0;
      public const double FFT_CNV_FACTOR_INCH_MIL = 1000.0;
      public const double FFT_CNV_FACTOR_MM_MCR = 1000.0;
      public const double FFT_CNV_FACTOR_G_GHP = 1.0;

      /* To convert frequencies */
      public const ushort FFT_CNV_FREQ_HZ_CPM = 10011;
      public const ushort FFT_CNV_FREQ_CPM_HZ = 11010;

      /* To convert scaling units */
      public const ushort FFT_CNV_SCALE_NONE_RMS = 10011;
      public const ushort FFT_CNV_SCALE_RMS_NONE = 11010;
      public const ushort FFT_CNV_SCALE_RMS_PEAK = 11012;
      public const ushort FFT_CNV_SCALE_PEAK_RMS = 12011;
      public const ushort FFT_CNV_SCALE_RMS_PKPK = 11013;
      public const ushort FFT_CNV_SCALE_PKPK_RMS = 13011;
      public const ushort FFT_CNV_SCALE_PEAK_PKPK = 12013;
      public const ushort FFT_CNV_SCALE_PKPK_PEAK = 13012;
      /// <summary>
      /// RMS to peak multiplies by √2, about 1.4142; RMS to peak-to-peak uses about 2.828, and peak
      /// to peak-to-peak uses 2.
      /// </summary>
      public const double FFT_CNV_SCALE_FACTOR_NONE_RMS = 1.4142135381698608;
      public const double FFT_CNV_SCALE_FACTOR_RMS_PEAK = 1.4142135381698608;
      /// <summary>
      /// Equal to twice the RMS-to-peak factor, so RMS to peak and then peak to peak-to-peak gives
      /// the same result as this single step.
      /// </summary>
      public const double FFT_CNV_SCALE_FACTOR_RMS_PKPK = 2.8284270763397217;
      public const double FFT_CNV_SCALE_FACTOR_PEAK_PKPK = 2.0;

      /* To Differentiate a Spectrum */
      public const ushort FFT_DIFF_IPS_G = 1;
      public const ushort FFT_DIFF_MMS_MS2 = 2;
      public const ushort FFT_DIFF_MIL_IPS = 3;
      public const ushort FFT_DIFF_MCR_MMS = 4;
      public const ushort FFT_DIFF_MIL_G = 5;
      public const ushort FFT_DIFF_MCR_MS2 = 6;

      /* To Integrate a Spectrum */
      public const ushort FFT_INT_G_IPS = 1;
      public const ushort FFT_INT_MS2_MMS = 2;
      public const ushort FFT_INT_IPS_MIL = 3;
      public const ushort FFT_INT_MMS_MCR = 4;
      public const ushort FFT_INT_G_MIL = 5;
      public const ushort FFT_INT_MS2_MCR = 6;

      /// <summary>
      /// Each factor is tied to one integration code above, one per named source and target pair.
      /// </summary>
      public const double FFT_CALC_FACTOR_G_IPS = 61.44810104370117;
      public const double FFT_CALC_FACTOR_MS2_MMS = 159.15499877929688;
      public const double FFT_CALC_FACTOR_IPS_MIL = 159.15499877929688;
      public const double FFT_CALC_FACTOR_MMS_MCR = 159.15499877929688;
      public const double FFT_CALC_FACTOR_G_MIL = 9779.76953125;
      public const double FFT_CALC_FACTOR_MS2_MCR = 25.330299377441406;

      /* Discard Operators */

      // Constants used to discard a spectrum for overall calculation
      public const ushort FFT_OVL_RMS = 1;
      public const ushort FFT_OVL_PEAK = 2;
      public const ushort FFT_OVL_PKPK = 3;

      // unit type descriptor for data conversion
      public const ushort FFT_UT_GS = 1;
      public const ushort FFT_UT_MS2 = 2;
      public const ushort FFT_UT_IPS = 3;
      public const ushort FFT_UT_MMS = 4;
      public const ushort FFT_UT_MIL = 5;
      public const ushort FFT_UT_UM = 6;
      public const ushort FFT_UT_GHP = 7;

      // scale type descriptor for data scaling
      public const ushort FFT_ST_RMS = 1;
      public const ushort FFT_ST_PEAK = 2;
      public const ushort FFT_ST_PKPK = 3;

      // frequency type descriptor
      public const ushort FFT_FT_HZ = 1;
      public const ushort FFT_FT_CPM = 2;

      // threshold range type to set spectrum band threshold
      public const ushort FFT_RANGE_TYPE_LOW = 1;
      public const ushort FFT_RANGE_TYPE_HIGH = 2;

      // specify method to get the RPM required to perform order calculation
      public const ushort FFT_RPM_NOMINAL = 0;
      public const ushort FFT_RPM_CALC_NOCORRECT = 1;
      public const ushort FFT_RPM_CALC_CORRECT = 2;
    }

    /// <summary>
    /// Internal enum whose values follow declaration order, so SIGLIB_HANNING is 0 and
    /// SIGLIB_FLAT_TOP is 8. These differ from the WTYPE and TWF_WT codes, where Hanning is 2 and
    /// flat top is 1.
    /// </summary>
    enum Window_t { SIGLIB_HANNING, SIGLIB_HAMMING, SIGLIB_BLACKMAN, SIGLIB_BARTLETT, SIGLIB_TRIANGLE, SIGLIB_KAISER, SIGLIB_BMAN_HARRIS, SIGLIB_RECTANGLE, SIGLIB_FLAT_TOP }
  }
  #endregion

  #region Service
  namespace Service
  {
    /// <summary>
    /// A record store for items of type T, each identified by a Guid key.
    /// </summary>
    public interface IRec<T>
    {
      #region only update changed columns
      /// <summary>
      /// Add, update and delete each report their outcome as a bool rather than throwing by
      /// contract.
      /// </summary>
      bool AddItem( T item );
      bool UpdateItem( T item );
      bool DeleteItem( T item );
      #endregion

      T GetItem( Guid gPK );
      /// <summary>
      /// The filter is a string with positional arguments passed through params, so callers can
      /// supply values separately from the filter text.
      /// </summary>
      IEnumerable<T> GetItems( string strFilter = "", params object[] args );
      /// <summary>
      /// Tests whether a key exists without returning the item, unlike GetItem.
      /// </summary>
      bool FindItem( Guid gPK );
    }
  }
  #endregion
}

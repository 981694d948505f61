/*
 * Exposes the Java class device/common/KSConst and its nested DEVICE_TYPE class to C#. The integer
 * codes are copied here as C# constants, so reading one never calls into Java and needs no
 * instance. Each class also keeps a static JniPeerMembers table. Its class_ref, JniPeerMembers,
 * ThresholdClass and ThresholdType read that table, and its constructors use it to create a new
 * Java object or wrap an existing one. The outer constants are shared status values, and
 * DEVICE_TYPE holds device category and part codes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='KSConst']"
	[global::Android.Runtime.Register ("device/common/KSConst", DoNotGenerateAcw=true)]
	public class KSConst : global::Java.Lang.Object {
		/// <summary>
		/// Values repeat inside this group: Deprecated, NotSupported and Unknown are all -1;
		/// Disabled, None and Off are 0; Enabled and On are 1. A stored int therefore cannot be
		/// traced back to one name, and two equal constants cannot be case labels in the same
		/// switch.
		/// </summary>
		[Register ("DEPRECATED")]
		public const int Deprecated = -1;
		[Register ("DISABLED")]
		public const int Disabled = 0;
		[Register ("ENABLED")]
		public const int Enabled = 1;
		[Register ("NONE")]
		public const int None = 0;
		[Register ("NOT_SUPPORTED")]
		public const int NotSupported = -1;
		[Register ("OFF")]
		public const int Off = 0;
		[Register ("ON")]
		public const int On = 1;
		[Register ("UNKNOWN")]
		public const int Unknown = -1;
		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='KSConst.DEVICE_TYPE']"
		[global::Android.Runtime.Register ("device/common/KSConst$DEVICE_TYPE", DoNotGenerateAcw=true)]
		public sealed class DEVICE_TYPE : global::Java.Lang.Object {
			/// <summary>
			/// Values here are not unique: GpsHc25 and PhoneHc25 are both 1, and Keyboard and
			/// LcdResolutionQvga are both 0. A code is only meaningful together with the category
			/// the caller already knows it belongs to. Because these are C# consts, callers compile
			/// the literal into their own code, so changing a value means rebuilding them.
			/// </summary>
			[Register ("ACCELEROMETER")]
			public const int Accelerometer = 11;
			[Register ("AMBIENT_LIGHT")]
			public const int AmbientLight = 12;
			[Register ("AMBIENT_TEMPERATURE")]
			public const int AmbientTemperature = 13;
			/// <summary>
			/// Bluetooth and the part code just below it are both 3, so a switch cannot list both.
			/// </summary>
			[Register ("BLUETOOTH")]
			public const int Bluetooth = 3;
			[Register ("BLUETOOTH_CSR_BLUECORE4ROM")]
			public const int BluetoothCsrBluecore4rom = 3;
			[Register ("BLUETOOTH_QC_WCN3660B")]
			public const int BluetoothQcWcn3660b = 6;
			[Register ("BLUETOOTH_TI_1273L")]
			public const int BluetoothTi1273l = 5;
			[Register ("CAMERA")]
			public const int Camera = 8;
			[Register ("CAMERA_AR0833")]
			public const int CameraAr0833 = 5;
			[Register ("CAMERA_GC2035")]
			public const int CameraGc2035 = 6;
			[Register ("CAMERA_MT9E013")]
			public const int CameraMt9e013 = 4;
			[Register ("CAMERA_MT9T111")]
			public const int CameraMt9t111 = 2;
			[Register ("CAMERA_OV3640")]
			public const int CameraOv3640 = 1;
			[Register ("CAMERA_S5K4ECGX")]
			public const int CameraS5k4ecgx = 3;
			[Register ("CAMERA_S5KH5YA")]
			public const int CameraS5kh5ya = 7;
			[Register ("CAMERA_SECOND")]
			public const int CameraSecond = 20;
			/// <summary>
			/// Count (22) is one past 21, the value of Msr. The names Keyboard (0) through Msr (21)
			/// cover each value from 0 to 21.
			/// </summary>
			[Register ("COUNT")]
			public const int Count = 22;
			[Register ("CPU_TEMPERATURE")]
			public const int CpuTemperature = 18;
			[Register ("DISPLAY")]
			public const int Display = 2;
			[Register ("DISPLAY_FWVGA_TRULY")]
			public const int DisplayFwvgaTruly = 107;
			[Register ("DISPLAY_HD_TNHD5040")]
			public const int DisplayHdTnhd5040 = 108;
			[Register ("DISPLAY_TYPE_BYD")]
			public const int DisplayTypeByd = 109;
			[Register ("DISPLAY_VGA_TRULY")]
			public const int DisplayVgaTruly = 103;
			[Register ("DISPLAY_WVGA_TRULY")]
			public const int DisplayWvgaTruly = 105;
			[Register ("FLASH_AP2061")]
			public const int FlashAp2061 = 1;
			[Register ("FLASH_LED")]
			public const int FlashLed = 19;
			[Register ("FLASH_LM3559")]
			public const int FlashLm3559 = 2;
			[Register ("GPS")]
			public const int Gps = 6;
			[Register ("GPS_HC25")]
			public const int GpsHc25 = 1;
			[Register ("GPS_OEM615")]
			public const int GpsOem615 = 4;
			[Register ("GPS_PH8")]
			public const int GpsPh8 = 2;
			[Register ("GPS_QC_WCN3660B")]
			public const int GpsQcWcn3660b = 5;
			[Register ("GPS_UBLOX7")]
			public const int GpsUblox7 = 3;
			[Register ("GYROSCOPE")]
			public const int Gyroscope = 14;
			[Register ("KEYBOARD")]
			public const int Keyboard = 0;
			[Register ("KEYBOARD_ALPHANUMERIC")]
			public const int KeyboardAlphanumeric = 20;
			[Register ("KEYBOARD_ALPHANUMERIC_PM450")]
			public const int KeyboardAlphanumericPm450 = 47;
			[Register ("KEYBOARD_D6100_28")]
			public const int KeyboardD610028 = 16;
			[Register ("KEYBOARD_D6500_28")]
			public const int KeyboardD650028 = 17;
			[Register ("KEYBOARD_D6500_52")]
			public const int KeyboardD650052 = 18;
			[Register ("KEYBOARD_NAVIGATION_PM80")]
			public const int KeyboardNavigationPm80 = 51;
			[Register ("KEYBOARD_NAVIGATION_SEXTANT")]
			public const int KeyboardNavigationSextant = 48;
			[Register ("KEYBOARD_NUMERIC")]
			public const int KeyboardNumeric = 19;
			[Register ("KEYBOARD_NUMERIC_MUTANT")]
			public const int KeyboardNumericMutant = 43;
			[Register ("KEYBOARD_NUMERIC_OCTANT")]
			public const int KeyboardNumericOctant = 45;
			[Register ("KEYBOARD_NUMERIC_PM40")]
			public const int KeyboardNumericPm40 = 39;
			[Register ("KEYBOARD_NUMERIC_PM450")]
			public const int KeyboardNumericPm450 = 46;
			[Register ("KEYBOARD_NUMERIC_PM60")]
			public const int KeyboardNumericPm60 = 41;
			[Register ("KEYBOARD_NUMERIC_XM5")]
			public const int KeyboardNumericXm5 = 49;
			[Register ("KEYBOARD_PM251")]
			public const int KeyboardPm251 = 34;
			[Register ("KEYBOARD_QWERTY")]
			public const int KeyboardQwerty = 21;
			[Register ("KEYBOARD_QWERTY_MUTANT")]
			public const int KeyboardQwertyMutant = 44;
			[Register ("KEYBOARD_QWERTY_PM40")]
			public const int KeyboardQwertyPm40 = 40;
			[Register ("KEYBOARD_QWERTY_PM60")]
			public const int KeyboardQwertyPm60 = 42;
			[Register ("KEYBOARD_QWERTY_XM5")]
			public const int KeyboardQwertyXm5 = 50;
			[Register ("LCD_RESOLUTION_HD")]
			public const int LcdResolutionHd = 3;
			[Register ("LCD_RESOLUTION_QVGA")]
			public const int LcdResolutionQvga = 0;
			[Register ("LCD_RESOLUTION_VGA")]
			public const int LcdResolutionVga = 1;
			[Register ("LCD_RESOLUTION_WVGA")]
			public const int LcdResolutionWvga = 2;
			[Register ("MAGNETIC_FIELD")]
			public const int MagneticField = 15;
			/// <summary>
			/// MaxCount (40) is larger than Count (22), but it is smaller than some keyboard and
			/// RFID codes such as 47 and 53, so it does not bound every value in this class.
			/// </summary>
			[Register ("MAX_COUNT")]
			public const int MaxCount = 40;
			[Register ("MSR")]
			public const int Msr = 21;
			[Register ("MSR_MMD1000")]
			public const int MsrMmd1000 = 1;
			[Register ("NAND")]
			public const int Nand = 7;
			[Register ("NAND_EMMC")]
			public const int NandEmmc = 1;
			/// <summary>
			/// These chip codes are five-digit numbers, while NandEmmc and the KMQ/H9TQ entries use
			/// small values from 1 to 6. Both forms share the same category.
			/// </summary>
			[Register ("NAND_K9F1G08")]
			public const int NandK9f1g08 = 19257;
			[Register ("NAND_K9F2G08")]
			public const int NandK9f2g08 = 19265;
			[Register ("NAND_KMQ72000SM_B316")]
			public const int NandKmq72000smB316 = 3;
			[Register ("NAND_KMQ7X000SA_B315")]
			public const int NandKmq7x000saB315 = 2;
			[Register ("NAND_MICRON")]
			public const int NandMicron = 19785;
			/// <summary>
			/// Equals the value of the constant just above it (19785), so a lookup from this number
			/// gives back either name.
			/// </summary>
			[Register ("NAND_MT29F4G16")]
			public const int NandMt29f4g16 = 19785;
			[Register ("NAND_MT29F8G16")]
			public const int NandMt29f8g16 = 19786;
			[Register ("NAND_MT29TZZZ5D6YKFAH_125_W96N")]
			public const int NandMt29tzzz5d6ykfah125W96n = 4;
			[Register ("NAND_NAND01GR3B2B")]
			public const int NandNand01gr3b2b = 19987;
			[Register ("NAND_NAND01GR4B2B")]
			public const int NandNand01gr4b2b = 19988;
			[Register ("NAND_NAND02GR3B2C")]
			public const int NandNand02gr3b2c = 20003;
			[Register ("NAND_NAND02GR4B2C")]
			public const int NandNand02gr4b2c = 20004;
			[Register ("NAND_NAND04GW3B2D")]
			public const int NandNand04gw3b2d = 20035;
			[Register ("NAND_TC58NVG2S3EBAI5")]
			public const int NandTc58nvg2s3ebai5 = 21555;
			[Register ("NAND_TC58NYG0S3EBAI4")]
			public const int NandTc58nyg0s3ebai4 = 21523;
			[Register ("NAND_TC58NYG1S3EBAI5")]
			public const int NandTc58nyg1s3ebai5 = 21539;
			[Register ("NAND_TC58NYG2S3EBAI5")]
			public const int NandTc58nyg2s3ebai5 = 21571;
			[Register ("NAND_TOSHIBA2GX16")]
			public const int NandToshiba2gx16 = 21540;
			[Register ("NAND_TYPE_H9TQ17ABJTACUR_KUM")]
			public const int NandTypeH9tq17abjtacurKum = 6;
			[Register ("NAND_TYPE_KMQ820013M_B419")]
			public const int NandTypeKmq820013mB419 = 5;
			[Register ("PHONE_HC25")]
			public const int PhoneHc25 = 1;
			[Register ("PHONE_PH8")]
			public const int PhonePh8 = 2;
			[Register ("PHONE_QUALCOMM")]
			public const int PhoneQualcomm = 3;
			[Register ("PHONE_SIEMENS")]
			public const int PhoneSiemens = 2;
			[Register ("PHONE_WAVECOM")]
			public const int PhoneWavecom = 1;
			[Register ("PHONE_WTR4905")]
			public const int PhoneWtr4905 = 3;
			[Register ("PRESSURE")]
			public const int Pressure = 16;
			[Register ("PROXIMITY")]
			public const int Proximity = 17;
			[Register ("RFID")]
			public const int Rfid = 10;
			[Register ("RFID_ARCONTIA_ARC1300")]
			public const int RfidArcontiaArc1300 = 51;
			[Register ("RFID_MINERVA")]
			public const int RfidMinerva = 50;
			[Register ("RFID_MIPS_MTR_R900")]
			public const int RfidMipsMtrR900 = 49;
			[Register ("RFID_NFC_PM663")]
			public const int RfidNfcPm663 = 52;
			[Register ("RFID_NFC_PN547")]
			public const int RfidNfcPn547 = 53;
			[Register ("SCANNER")]
			public const int Scanner = 9;
			[Register ("SCANNER_CLASS_IMAGER")]
			public const int ScannerClassImager = 2;
			[Register ("SCANNER_CLASS_LASER")]
			public const int ScannerClassLaser = 1;
			[Register ("SCANNER_HI704A")]
			public const int ScannerHi704a = 15;
			[Register ("SCANNER_IS4813")]
			public const int ScannerIs4813 = 14;
			[Register ("SCANNER_IT4000")]
			public const int ScannerIt4000 = 5;
			[Register ("SCANNER_IT4100")]
			public const int ScannerIt4100 = 6;
			[Register ("SCANNER_IT4300")]
			public const int ScannerIt4300 = 7;
			[Register ("SCANNER_IT5100")]
			public const int ScannerIt5100 = 8;
			[Register ("SCANNER_IT5300")]
			public const int ScannerIt5300 = 9;
			[Register ("SCANNER_N4313")]
			public const int ScannerN4313 = 16;
			[Register ("SCANNER_N5600")]
			public const int ScannerN5600 = 13;
			[Register ("SCANNER_N5603")]
			public const int ScannerN5603 = 12;
			[Register ("SCANNER_SE4500")]
			public const int ScannerSe4500 = 21;
			[Register ("SCANNER_SE4710")]
			public const int ScannerSe4710 = 24;
			[Register ("SCANNER_SE655")]
			public const int ScannerSe655 = 22;
			[Register ("SCANNER_SE955")]
			public const int ScannerSe955 = 20;
			[Register ("SCANNER_SE965")]
			public const int ScannerSe965 = 23;
			[Register ("SCANNER_UE966")]
			public const int ScannerUe966 = 25;
			[Register ("SENSOR_AK8963C")]
			public const int SensorAk8963c = 1;
			[Register ("SENSOR_APDS9900")]
			public const int SensorApds9900 = 3;
			[Register ("SENSOR_APDS9930")]
			public const int SensorApds9930 = 6;
			[Register ("SENSOR_BMA223")]
			public const int SensorBma223 = 8;
			[Register ("SENSOR_BMA250")]
			public const int SensorBma250 = 7;
			[Register ("SENSOR_BMI055")]
			public const int SensorBmi055 = 2;
			[Register ("SENSOR_BMI160")]
			public const int SensorBmi160 = 10;
			[Register ("SENSOR_BMP180")]
			public const int SensorBmp180 = 4;
			[Register ("SENSOR_STK3311")]
			public const int SensorStk3311 = 9;
			[Register ("SENSOR_TMP102")]
			public const int SensorTmp102 = 5;
			/// <summary>
			/// TouchInstalled below is also 1, matching Touch itself.
			/// </summary>
			[Register ("TOUCH")]
			public const int Touch = 1;
			[Register ("TOUCH_CAPACITIVE_ILITEK")]
			public const int TouchCapacitiveIlitek = 4;
			[Register ("TOUCH_CAPACITIVE_S3202")]
			public const int TouchCapacitiveS3202 = 2;
			[Register ("TOUCH_CAPACITIVE_S3508")]
			public const int TouchCapacitiveS3508 = 3;
			[Register ("TOUCH_CAPACITIVE_S3528")]
			public const int TouchCapacitiveS3528 = 5;
			[Register ("TOUCH_INSTALLED")]
			public const int TouchInstalled = 1;
			[Register ("WIFI_QC_WCN3660B")]
			public const int WifiQcWcn3660b = 21;
			[Register ("WIFI_SUMMIT")]
			public const int WifiSummit = 20;
			[Register ("WIFI_TI_1273L")]
			public const int WifiTi1273l = 7;
			[Register ("WIFI_USI_SD8686_SDIO")]
			public const int WifiUsiSd8686Sdio = 3;
			[Register ("WLAN")]
			public const int Wlan = 4;
			[Register ("WWAN")]
			public const int Wwan = 5;
			/// <summary>
			/// Returns the JNI class handle for KSConst$DEVICE_TYPE from the static _members table.
			/// Other binding code uses it when it needs the Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java object that already exists. The transfer value decides whether this
			/// wrapper takes over the incoming JNI reference. It is internal, so only code in this
			/// assembly can wrap handles this way.
			/// </summary>
			internal DEVICE_TYPE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Creates a new Java DEVICE_TYPE through its no-argument constructor, whose signature
			/// is "()V".
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe DEVICE_TYPE () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero Handle at this point means the base call or an activation path has
				// already bound a Java object, so creating a second one is skipped.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// StartCreateInstance allocates the Java object for the runtime type
					// (GetType(), so a subclass gets its own Java class). TransferLocalRef makes
					// this wrapper take ownership of the returned local reference.
					SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object allocated above. It must follow
					// SetHandle, because it reads the handle from this.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Static per-class table built from the JNI name and managed type. Every handle lookup
			/// and constructor in DEVICE_TYPE goes through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/KSConst$DEVICE_TYPE", typeof (DEVICE_TYPE));
		}

		/// <summary>
		/// Peer table for the outer KSConst class. It is kept apart from the nested class's table,
		/// so each resolves its own Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/KSConst", typeof (KSConst));

		/// <summary>
		/// Same lookup as the nested class_ref, but for device/common/KSConst.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected, so subclasses can wrap an existing Java KSConst reference. The transfer value
		/// sets ownership of that reference, as in the nested class.
		/// </summary>
		protected KSConst (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Constructors
		[Register (".ctor", "()V", "")]
		public unsafe KSConst () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already bound, for example when a subclass or
			// activation path has supplied one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for the actual runtime type and takes ownership of its
				// local reference.
				SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction by calling the Java "()V" constructor on the allocated
				// object, after the handle is stored.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}

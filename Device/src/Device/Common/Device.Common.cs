/*
 * Declares two C# interfaces that bind Java interfaces in the device.common package, so managed
 * code can call a Java object through JNI as if it were a C# object. Each member's Register
 * attribute gives three things: the Java method name, its JNI signature, and a connector string
 * naming a handler method on the invoker type plus the assembly after the comma. The Java name and
 * signature must match the Java side character for character, or the JNI method lookup fails. Both
 * interfaces extend Android.OS.IInterface, so any implementation also exposes an AsBinder method.
 */
using System;

using Android.Runtime;

namespace Device.Common
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IDeviceService']"
	[Register ("device/common/IDeviceService", "", "Device.Common.IDeviceServiceInvoker")]
	public interface IDeviceService : Android.OS.IInterface
	{
		/// <summary>
		/// The get accessor binds getAdbEnabled with signature ()Z, meaning no arguments and a Java
		/// boolean result. The set accessor binds setAdbEnabled with (Z)V, meaning one boolean in
		/// and void out. Together they form one read-write bool property, so both accessors must
		/// keep the same Java type.
		/// </summary>
		bool AdbEnabled {
			[Register ("getAdbEnabled", "()Z", "GetGetAdbEnabledHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
			[Register ("setAdbEnabled", "(Z)V", "GetSetAdbEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] set;
		}

		/// <summary>
		/// In the signature ()Ljava/lang/String; the L...; form names a Java class, here
		/// java.lang.String, and it surfaces as a C# string. Only a getter is registered, so the
		/// property is read-only from C#.
		/// </summary>
		string AndroidImageVersion {
			[Register ("getAndroidImageVersion", "()Ljava/lang/String;", "GetGetAndroidImageVersionHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string AndroidVersion {
			[Register ("getAndroidVersion", "()Ljava/lang/String;", "GetGetAndroidVersionHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string BackupBatteryStatus {
			[Register ("getBackupBatteryStatus", "()Ljava/lang/String;", "GetGetBackupBatteryStatusHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string BatterySerialNumber {
			[Register ("getBatterySerialNumber", "()Ljava/lang/String;", "GetGetBatterySerialNumberHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string BluetoothDriverVersion {
			[Register ("getBluetoothDriverVersion", "()Ljava/lang/String;", "GetGetBluetoothDriverVersionHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string BluetoothMacAddress {
			[Register ("getBluetoothMacAddress", "()Ljava/lang/String;", "GetGetBluetoothMacAddressHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int BluetoothStatus {
			[Register ("getBluetoothStatus", "()I", "GetGetBluetoothStatusHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int BluetoothType {
			[Register ("getBluetoothType", "()I", "GetGetBluetoothTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string BootloaderImageVersion {
			[Register ("getBootloaderImageVersion", "()Ljava/lang/String;", "GetGetBootloaderImageVersionHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string BuildNumber {
			[Register ("getBuildNumber", "()Ljava/lang/String;", "GetGetBuildNumberHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int CameraSecondType {
			[Register ("getCameraSecondType", "()I", "GetGetCameraSecondTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int CameraType {
			[Register ("getCameraType", "()I", "GetGetCameraTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		/// <summary>
		/// This flag is typed as a Java String, not a boolean. Callers get text back and must parse
		/// it themselves if they need a truth value.
		/// </summary>
		string ChargingBackupBatteryFromMainBatteryFlag {
			[Register ("getChargingBackupBatteryFromMainBatteryFlag", "()Ljava/lang/String;", "GetGetChargingBackupBatteryFromMainBatteryFlagHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string ChargingMainBatteryFromUsbFlag {
			[Register ("getChargingMainBatteryFromUsbFlag", "()Ljava/lang/String;", "GetGetChargingMainBatteryFromUsbFlagHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string CriticalBatteryWarningLevel {
			[Register ("getCriticalBatteryWarningLevel", "()Ljava/lang/String;", "GetGetCriticalBatteryWarningLevelHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		/// <summary>
		/// The read side of the string data is a property. The write side,
		/// SetCustomerMfgStringData, returns a boolean, which a C# set accessor cannot do, so it
		/// stays a separate method.
		/// </summary>
		string CustomerMfgStringData {
			[Register ("getCustomerMfgStringData", "()Ljava/lang/String;", "GetGetCustomerMfgStringDataHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string DeviceName {
			[Register ("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int DisplayType {
			[Register ("getDisplayType", "()I", "GetGetDisplayTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		/// <summary>
		/// The getter returns a String while SetExpansion3p3vPower takes a boolean. A C# property
		/// has a single type for both accessors, so the read and the write stay split between this
		/// property and that method. Expansion5vPower, ExpansionGpio, GpsPower and StyluspenMode
		/// are split the same way.
		/// </summary>
		string Expansion3p3vPower {
			[Register ("getExpansion3p3vPower", "()Ljava/lang/String;", "GetGetExpansion3p3vPowerHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string Expansion5vPower {
			[Register ("getExpansion5vPower", "()Ljava/lang/String;", "GetGetExpansion5vPowerHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string ExpansionGpio {
			[Register ("getExpansionGpio", "()Ljava/lang/String;", "GetGetExpansionGpioHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		/// <summary>
		/// This is read here as a String and written through SetGpsPower with a boolean, so a value
		/// read back is not in the form that was written.
		/// </summary>
		string GpsPower {
			[Register ("getGpsPower", "()Ljava/lang/String;", "GetGetGpsPowerHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int GpsStatus {
			[Register ("getGpsStatus", "()I", "GetGetGpsStatusHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int GpsType {
			[Register ("getGpsType", "()I", "GetGetGpsTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string HardwareRevision {
			[Register ("getHardwareRevision", "()Ljava/lang/String;", "GetGetHardwareRevisionHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string KernelImageVersion {
			[Register ("getKernelImageVersion", "()Ljava/lang/String;", "GetGetKernelImageVersionHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string KernelVersion {
			[Register ("getKernelVersion", "()Ljava/lang/String;", "GetGetKernelVersionHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int KeyboardType {
			[Register ("getKeyboardType", "()I", "GetGetKeyboardTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string LowBatteryWarningLevel {
			[Register ("getLowBatteryWarningLevel", "()Ljava/lang/String;", "GetGetLowBatteryWarningLevelHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string MainBatteryStatus {
			[Register ("getMainBatteryStatus", "()Ljava/lang/String;", "GetGetMainBatteryStatusHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		/// <summary>
		/// MajorNumber is a read-only Java int.
		/// </summary>
		int MajorNumber {
			[Register ("getMajorNumber", "()I", "GetGetMajorNumberHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		/// <summary>
		/// The result is a plain String, and no date type is applied on the C# side.
		/// </summary>
		string ManufactureDate {
			[Register ("getManufactureDate", "()Ljava/lang/String;", "GetGetManufactureDateHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string Manufacturer {
			[Register ("getManufacturer", "()Ljava/lang/String;", "GetGetManufacturerHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string ModelName {
			[Register ("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string ModelNumber {
			[Register ("getModelNumber", "()Ljava/lang/String;", "GetGetModelNumberHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int MsrType {
			[Register ("getMsrType", "()I", "GetGetMsrTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int NandType {
			[Register ("getNandType", "()I", "GetGetNandTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		/// <summary>
		/// This is one of three read-write properties in IDeviceService. Its getter uses ()Z and
		/// its setter uses (Z)V, the same pairing as AdbEnabled.
		/// </summary>
		bool NavigationBarHide {
			[Register ("getNavigationBarHide", "()Z", "GetGetNavigationBarHideHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
			[Register ("setNavigationBarHide", "(Z)V", "GetSetNavigationBarHide_ZHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] set;
		}

		/// <summary>
		/// This is another bool read-write pair. Its getter and setter names must keep the get/set
		/// prefixes shown so they match the Java methods.
		/// </summary>
		bool OnlyHardKeyboardEnabled {
			[Register ("getOnlyHardKeyboardEnabled", "()Z", "GetGetOnlyHardKeyboardEnabledHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
			[Register ("setOnlyHardKeyboardEnabled", "(Z)V", "GetSetOnlyHardKeyboardEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] set;
		}

		string PartNumber {
			[Register ("getPartNumber", "()Ljava/lang/String;", "GetGetPartNumberHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int PhoneStatus {
			[Register ("getPhoneStatus", "()I", "GetGetPhoneStatusHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int PhoneType {
			[Register ("getPhoneType", "()I", "GetGetPhoneTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string ProcessorInfo {
			[Register ("getProcessorInfo", "()Ljava/lang/String;", "GetGetProcessorInfoHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string RecoveryImageVersion {
			[Register ("getRecoveryImageVersion", "()Ljava/lang/String;", "GetGetRecoveryImageVersionHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string RfidFirmwareVersion {
			[Register ("getRfidFirmwareVersion", "()Ljava/lang/String;", "GetGetRfidFirmwareVersionHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string RfidSerialNumber {
			[Register ("getRfidSerialNumber", "()Ljava/lang/String;", "GetGetRfidSerialNumberHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int RfidType {
			[Register ("getRfidType", "()I", "GetGetRfidTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int ScannerType {
			[Register ("getScannerType", "()I", "GetGetScannerTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int SensorAccelerometerType {
			[Register ("getSensorAccelerometerType", "()I", "GetGetSensorAccelerometerTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int SensorCpuTemperatureType {
			[Register ("getSensorCpuTemperatureType", "()I", "GetGetSensorCpuTemperatureTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int SensorGyroscopeType {
			[Register ("getSensorGyroscopeType", "()I", "GetGetSensorGyroscopeTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int SensorLightType {
			[Register ("getSensorLightType", "()I", "GetGetSensorLightTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int SensorMagneticFieldType {
			[Register ("getSensorMagneticFieldType", "()I", "GetGetSensorMagneticFieldTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int SensorPressureType {
			[Register ("getSensorPressureType", "()I", "GetGetSensorPressureTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int SensorProximityType {
			[Register ("getSensorProximityType", "()I", "GetGetSensorProximityTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string SerialNumber {
			[Register ("getSerialNumber", "()Ljava/lang/String;", "GetGetSerialNumberHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string StyluspenMode {
			[Register ("getStyluspenMode", "()Ljava/lang/String;", "GetGetStyluspenModeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string TouchFirmwareVersion {
			[Register ("getTouchFirmwareVersion", "()Ljava/lang/String;", "GetGetTouchFirmwareVersionHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int TouchType {
			[Register ("getTouchType", "()I", "GetGetTouchTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		/// <summary>
		/// This is the only int read-write property. Its setter signature (I)V passes one Java int.
		/// No range check is made on the C# side before the value goes to Java.
		/// </summary>
		int VibrateIntensity {
			[Register ("getVibrateIntensity", "()I", "GetGetVibrateIntensityHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
			[Register ("setVibrateIntensity", "(I)V", "GetSetVibrateIntensity_IHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] set;
		}

		string WifiConfigurationDataVersion {
			[Register ("getWifiConfigurationDataVersion", "()Ljava/lang/String;", "GetGetWifiConfigurationDataVersionHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string WifiDriverVersion {
			[Register ("getWifiDriverVersion", "()Ljava/lang/String;", "GetGetWifiDriverVersionHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string WifiFirmwareVersion {
			[Register ("getWifiFirmwareVersion", "()Ljava/lang/String;", "GetGetWifiFirmwareVersionHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string WifiIpAddress {
			[Register ("getWifiIpAddress", "()Ljava/lang/String;", "GetGetWifiIpAddressHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string WifiMacAddress {
			[Register ("getWifiMacAddress", "()Ljava/lang/String;", "GetGetWifiMacAddressHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int WifiStatus {
			[Register ("getWifiStatus", "()I", "GetGetWifiStatusHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		int WifiType {
			[Register ("getWifiType", "()I", "GetGetWifiTypeHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		string XloaderImageVersion {
			[Register ("getXloaderImageVersion", "()Ljava/lang/String;", "GetGetXloaderImageVersionHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		/// <summary>
		/// The signature ()[B returns a Java byte array, surfaced as a C# byte[]. It pairs with
		/// SetCustomerMfgData, which takes the same array type.
		/// </summary>
		[Register ("getCustomerMfgData", "()[B", "GetGetCustomerMfgDataHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")]
		byte[] GetCustomerMfgData ();

		/// <summary>
		/// The signature (I)Ljava/lang/String; takes one Java int p0 and returns a String.
		/// GetRfidSamInfo, GetScannerClassName and GetScannerName have this same shape.
		/// </summary>
		[Register ("getModuleName", "(I)Ljava/lang/String;", "GetGetModuleName_IHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")]
		string GetModuleName (int p0);

		[Register ("getRfidSamInfo", "(I)Ljava/lang/String;", "GetGetRfidSamInfo_IHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")]
		string GetRfidSamInfo (int p0);

		[Register ("getScannerClass", "(I)I", "GetGetScannerClass_IHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")]
		int GetScannerClass (int p0);

		[Register ("getScannerClassName", "(I)Ljava/lang/String;", "GetGetScannerClassName_IHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")]
		string GetScannerClassName (int p0);

		[Register ("getScannerName", "(I)Ljava/lang/String;", "GetGetScannerName_IHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")]
		string GetScannerName (int p0);

		/// <summary>
		/// The signature ([B)Z takes a Java byte array and returns a Java boolean. The declaration
		/// says nothing about what length of array the Java side accepts.
		/// </summary>
		[Register ("setCustomerMfgData", "([B)Z", "GetSetCustomerMfgData_arrayBHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")]
		bool SetCustomerMfgData (byte[] p0);

		/// <summary>
		/// The signature (Ljava/lang/String;)Z takes a String and returns a boolean. That boolean
		/// result is why this is a method rather than a setter on CustomerMfgStringData.
		/// </summary>
		[Register ("setCustomerMfgStringData", "(Ljava/lang/String;)Z", "GetSetCustomerMfgStringData_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")]
		bool SetCustomerMfgStringData (string p0);

		/// <summary>
		/// The signature (Z)V takes one boolean and returns nothing. Reading the same setting back
		/// goes through the String property Expansion3p3vPower.
		/// </summary>
		[Register ("setExpansion3p3vPower", "(Z)V", "GetSetExpansion3p3vPower_ZHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")]
		void SetExpansion3p3vPower (bool p0);

		/// <summary>
		/// This uses the same (Z)V shape as SetExpansion3p3vPower. Its read side is the
		/// Expansion5vPower String property.
		/// </summary>
		[Register ("setExpansion5vPower", "(Z)V", "GetSetExpansion5vPower_ZHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")]
		void SetExpansion5vPower (bool p0);

		/// <summary>
		/// This is a boolean write whose read side is ExpansionGpio, typed as a String.
		/// </summary>
		[Register ("setExpansionGpio", "(Z)V", "GetSetExpansionGpio_ZHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")]
		void SetExpansionGpio (bool p0);

		/// <summary>
		/// This is a boolean write paired with the GpsPower String getter.
		/// </summary>
		[Register ("setGpsPower", "(Z)V", "GetSetGpsPower_ZHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")]
		void SetGpsPower (bool p0);

		/// <summary>
		/// This is a boolean write paired with the StyluspenMode String getter. It is the last
		/// member of IDeviceService.
		/// </summary>
		[Register ("setStyluspenMode", "(Z)V", "GetSetStyluspenMode_ZHandler:Device.Common.IDeviceServiceInvoker, Bravitor.BarcodeReader")]
		void SetStyluspenMode (bool p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']"
	[Register ("device/common/IHiJackService", "", "Device.Common.IHiJackServiceInvoker")]
	public interface IHiJackService : Android.OS.IInterface
	{
		/// <summary>
		/// This is a read-only String in IHiJackService. The file it names is changed through
		/// ChangeKCMapFile and removed through RemoveKCMapFile, not through a setter.
		/// </summary>
		string CurrentKCMapFile {
			[Register ("getCurrentKCMapFile", "()Ljava/lang/String;", "GetGetCurrentKCMapFileHandler:Device.Common.IHiJackServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		/// <summary>
		/// TestMode is a read-only Java int with no setter registered in this interface.
		/// </summary>
		int TestMode {
			[Register ("getTestMode", "()I", "GetGetTestModeHandler:Device.Common.IHiJackServiceInvoker, Bravitor.BarcodeReader")] get;
		}

		[Register ("changeKCMapFile", "(Ljava/lang/String;[B)I", "GetChangeKCMapFile_Ljava_lang_String_arrayBHandler:Device.Common.IHiJackServiceInvoker, Bravitor.BarcodeReader")]
		int ChangeKCMapFile (string p0, byte[] p1);

		/// <summary>
		/// The return type [Ldevice/common/HiJackData; is an array of the Java class
		/// device.common.HiJackData. It surfaces as a C# array of HiJackData.
		/// </summary>
		[Register ("getAllHiJackData", "()[Ldevice/common/HiJackData;", "GetGetAllHiJackDataHandler:Device.Common.IHiJackServiceInvoker, Bravitor.BarcodeReader")]
		HiJackData[] GetAllHiJackData ();

		/// <summary>
		/// This is the same array-return shape as GetAllHiJackData, but over the Java class
		/// device.common.HijackingKeys. The lowercase j in that class name differs from HiJackData
		/// and must be kept as written.
		/// </summary>
		[Register ("getHijackingKeys", "()[Ldevice/common/HijackingKeys;", "GetGetHijackingKeysHandler:Device.Common.IHiJackServiceInvoker, Bravitor.BarcodeReader")]
		HijackingKeys[] GetHijackingKeys ();

		[Register ("hijackingKey", "(IZZ)I", "GetHijackingKey_IZZHandler:Device.Common.IHiJackServiceInvoker, Bravitor.BarcodeReader")]
		int HijackingKey (int p0, bool p1, bool p2);

		/// <summary>
		/// The signature ()Z takes no arguments and returns a Java boolean.
		/// </summary>
		[Register ("removeKCMapFile", "()Z", "GetRemoveKCMapFileHandler:Device.Common.IHiJackServiceInvoker, Bravitor.BarcodeReader")]
		bool RemoveKCMapFile ();

		/// <summary>
		/// This takes the same HiJackData array type that GetAllHiJackData returns, so a
		/// read-modify-write round trip needs no conversion. It returns a Java int.
		/// </summary>
		[Register ("setAllHiJackData", "([Ldevice/common/HiJackData;)I", "GetSetAllHiJackData_arrayLdevice_common_HiJackData_Handler:Device.Common.IHiJackServiceInvoker, Bravitor.BarcodeReader")]
		int SetAllHiJackData (HiJackData[] p0);
	}
}

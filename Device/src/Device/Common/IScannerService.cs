/*
 * Declares the managed side of a Java interface for a scanner service, so C# code can call its
 * Java methods. Each member carries a Register attribute that gives the Java method name, its JNI
 * signature and a connector naming a handler on Device.Common.IScannerServiceInvoker. Most members
 * are get/set pairs on plain values: int, string, bool and char map to JNI I, Ljava/lang/String;,
 * Z and C. A few methods pass Java-backed objects, byte arrays or a callback interface, so results
 * can come back through an argument. The interface enforces no call order among these methods.
 */
using Android.Runtime;

namespace Device.Common {

	/// <summary>
	/// The first argument is the Java type in JNI slash form, and the signature is empty because
	/// this marks a type, not a method. The third names the invoker class that wraps Java objects
	/// typed as this interface. Since it extends Android.OS.IInterface, an implementation must also
	/// supply AsBinder.
	/// </summary>
	[Register ("device/common/IScannerService", "", "Device.Common.IScannerServiceInvoker")]
	public interface IScannerService : global::Android.OS.IInterface {

		/// <summary>
		/// The JNI signature "()V" means no arguments and no result, so nothing here reports
		/// whether the call worked. ADecodeGetLastError is the only error-shaped getter, and
		/// whether it reflects this call is not shown here.
		/// </summary>
		[Register ("aDecodeAPIDeinit", "()V", "GetADecodeAPIDeinitHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeAPIDeinit ();

		/// <summary>
		/// "()I" returns a Java int as a C# int. This is separate from ADecodeGetAPIVersion, which
		/// returns a string, so the two are not interchangeable.
		/// </summary>
		[Register ("aDecodeAPIGetVersion", "()I", "GetADecodeAPIGetVersionHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeAPIGetVersion ();

		/// <summary>
		/// Another "()V" call with no result. Its pairing with ADecodeAPIDeinit comes only from the
		/// names; this interface checks nothing between them.
		/// </summary>
		[Register ("aDecodeAPIInit", "()V", "GetADecodeAPIInitHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeAPIInit ();

		/// <summary>
		/// Most getters here follow this pattern: no arguments, an int result, and an "(I)V" setter
		/// of the same stem. Changing the C# type means changing the JNI descriptor to match, or
		/// the Java method lookup fails at run time.
		/// </summary>
		[Register ("aDecodeGet1DQuietZoneLevel", "()I", "GetADecodeGet1DQuietZoneLevelHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGet1DQuietZoneLevel ();

		/// <summary>
		/// "Ljava/lang/String;" is a Java string; the runtime turns the returned Java string into a
		/// C# string.
		/// </summary>
		[Register ("aDecodeGetAPIVersion", "()Ljava/lang/String;", "GetADecodeGetAPIVersionHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		string ADecodeGetAPIVersion ();

		[Register ("aDecodeGetAimOn", "()I", "GetADecodeGetAimOnHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetAimOn ();

		[Register ("aDecodeGetBeepEnable", "()I", "GetADecodeGetBeepEnableHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetBeepEnable ();

		[Register ("aDecodeGetBeepFailFile", "()Ljava/lang/String;", "GetADecodeGetBeepFailFileHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		string ADecodeGetBeepFailFile ();

		[Register ("aDecodeGetBeepSuccessFile", "()Ljava/lang/String;", "GetADecodeGetBeepSuccessFileHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		string ADecodeGetBeepSuccessFile ();

		[Register ("aDecodeGetBidirectionalMode", "()I", "GetADecodeGetBidirectionalModeHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetBidirectionalMode ();

		/// <summary>
		/// "()Z" is a Java boolean, surfaced as a C# bool. This getter has no matching setter in
		/// this interface.
		/// </summary>
		[Register ("aDecodeGetCameraBusy", "()Z", "GetADecodeGetCameraBusyHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		bool ADecodeGetCameraBusy ();

		[Register ("aDecodeGetCenterWindowEnable", "()I", "GetADecodeGetCenterWindowEnableHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetCenterWindowEnable ();

		[Register ("aDecodeGetClockMode24Mhz", "()I", "GetADecodeGetClockMode24MhzHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetClockMode24Mhz ();

		[Register ("aDecodeGetDecodeDelay", "()I", "GetADecodeGetDecodeDelayHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetDecodeDelay ();

		[Register ("aDecodeGetDecodeEnable", "()I", "GetADecodeGetDecodeEnableHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetDecodeEnable ();

		[Register ("aDecodeGetDecodeMode", "()I", "GetADecodeGetDecodeModeHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetDecodeMode ();

		[Register ("aDecodeGetDefaultEnable", "()I", "GetADecodeGetDefaultEnableHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetDefaultEnable ();

		[Register ("aDecodeGetDriverVersion", "()Ljava/lang/String;", "GetADecodeGetDriverVersionHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		string ADecodeGetDriverVersion ();

		/// <summary>
		/// Takes a Device.Common.EngineConfig and returns nothing ("V"). Any data the call produces
		/// can only come back through the object the caller passes in. The caller therefore creates
		/// that object before the call.
		/// </summary>
		[Register ("aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V", "GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeGetEngineConfig (Device.Common.EngineConfig p0);

		/// <summary>
		/// Reads through the passed object, like ADecodeGetEngineConfig. ADecodeSetExposureSettings
		/// takes the same type, so one instance can be read, changed and written back.
		/// </summary>
		[Register ("aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeGetExposureSettings (Device.Common.ExposureSettings p0);

		[Register ("aDecodeGetGroupSeparator", "()I", "GetADecodeGetGroupSeparatorHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetGroupSeparator ();

		[Register ("aDecodeGetIllumLevel", "()I", "GetADecodeGetIllumLevelHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetIllumLevel ();

		[Register ("aDecodeGetIllumOn", "()I", "GetADecodeGetIllumOnHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetIllumOn ();

		[Register ("aDecodeGetImagerPower", "()I", "GetADecodeGetImagerPowerHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetImagerPower ();

		[Register ("aDecodeGetIntercharacterGapSize", "()I", "GetADecodeGetIntercharacterGapSizeHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetIntercharacterGapSize ();

		[Register ("aDecodeGetInverse1DMode", "()I", "GetADecodeGetInverse1DModeHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetInverse1DMode ();

		/// <summary>
		/// An int getter like the others. This interface says nothing about what codes it returns
		/// or when they are reset.
		/// </summary>
		[Register ("aDecodeGetLastError", "()I", "GetADecodeGetLastErrorHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetLastError ();

		[Register ("aDecodeGetLedEnable", "()I", "GetADecodeGetLedEnableHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetLedEnable ();

		[Register ("aDecodeGetLinearSecurityLevel", "()I", "GetADecodeGetLinearSecurityLevelHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetLinearSecurityLevel ();

		[Register ("aDecodeGetModuleName", "()Ljava/lang/String;", "GetADecodeGetModuleNameHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		string ADecodeGetModuleName ();

		[Register ("aDecodeGetModuleType", "()I", "GetADecodeGetModuleTypeHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetModuleType ();

		[Register ("aDecodeGetModuleVersion", "()Ljava/lang/String;", "GetADecodeGetModuleVersionHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		string ADecodeGetModuleVersion ();

		[Register ("aDecodeGetMultipleConfirm", "()I", "GetADecodeGetMultipleConfirmHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetMultipleConfirm ();

		/// <summary>
		/// Device.Common.OCRProperty is both argument and only channel for any result here.
		/// ADecodeSetOCRTemplates passes the same type the other way.
		/// </summary>
		[Register ("aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeGetOCRTemplates (Device.Common.OCRProperty p0);

		[Register ("aDecodeGetPostfix", "()Ljava/lang/String;", "GetADecodeGetPostfixHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		string ADecodeGetPostfix ();

		[Register ("aDecodeGetPostfixEnable", "()I", "GetADecodeGetPostfixEnableHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetPostfixEnable ();

		[Register ("aDecodeGetPowerSaveMode", "()I", "GetADecodeGetPowerSaveModeHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetPowerSaveMode ();

		[Register ("aDecodeGetPowerSaveTimeOut", "()I", "GetADecodeGetPowerSaveTimeOutHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetPowerSaveTimeOut ();

		[Register ("aDecodeGetPrefix", "()Ljava/lang/String;", "GetADecodeGetPrefixHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		string ADecodeGetPrefix ();

		[Register ("aDecodeGetPrefixEnable", "()I", "GetADecodeGetPrefixEnableHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetPrefixEnable ();

		[Register ("aDecodeGetRedundancyLevel", "()I", "GetADecodeGetRedundancyLevelHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetRedundancyLevel ();

		/// <summary>
		/// The one way a decode result leaves the service through this interface: the caller passes
		/// a Device.Common.DecodeResult, and any data comes back in that object. Nothing here shows
		/// when a result is ready. The callback registered through ARegisterDecodeStateCallback is
		/// the only notification hook declared.
		/// </summary>
		[Register ("aDecodeGetResult", "(Ldevice/common/DecodeResult;)V", "GetADecodeGetResult_Ldevice_common_DecodeResult_Handler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeGetResult (Device.Common.DecodeResult p0);

		[Register ("aDecodeGetResultAimIdEnable", "()I", "GetADecodeGetResultAimIdEnableHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetResultAimIdEnable ();

		[Register ("aDecodeGetResultSymIdEnable", "()I", "GetADecodeGetResultSymIdEnableHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetResultSymIdEnable ();

		[Register ("aDecodeGetResultType", "()I", "GetADecodeGetResultTypeHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetResultType ();

		[Register ("aDecodeGetScanImageMode", "()I", "GetADecodeGetScanImageModeHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetScanImageMode ();

		[Register ("aDecodeGetSecurityLevel", "()I", "GetADecodeGetSecurityLevelHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetSecurityLevel ();

		[Register ("aDecodeGetSupport2D", "()I", "GetADecodeGetSupport2DHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetSupport2D ();

		[Register ("aDecodeGetTerminator", "()I", "GetADecodeGetTerminatorHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetTerminator ();

		[Register ("aDecodeGetTriggerEnable", "()I", "GetADecodeGetTriggerEnableHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetTriggerEnable ();

		[Register ("aDecodeGetTriggerInterval", "()I", "GetADecodeGetTriggerIntervalHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetTriggerInterval ();

		[Register ("aDecodeGetTriggerMode", "()I", "GetADecodeGetTriggerModeHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetTriggerMode ();

		[Register ("aDecodeGetTriggerTimeout", "()I", "GetADecodeGetTriggerTimeoutHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetTriggerTimeout ();

		[Register ("aDecodeGetVibratorEnable", "()I", "GetADecodeGetVibratorEnableHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetVibratorEnable ();

		[Register ("aDecodeGetVibratorFailInterval", "()I", "GetADecodeGetVibratorFailIntervalHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetVibratorFailInterval ();

		[Register ("aDecodeGetVibratorSuccessInterval", "()I", "GetADecodeGetVibratorSuccessIntervalHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeGetVibratorSuccessInterval ();

		/// <summary>
		/// "([B)I" takes a Java byte array and returns an int. The caller supplies the buffer, and
		/// this interface sets no size for it. ADecodeImageCaptureGetWidth and
		/// ADecodeImageCaptureGetHeight are the declared size getters, but no rule here ties them
		/// to the buffer length.
		/// </summary>
		[Register ("aDecodeImageCapture", "([B)I", "GetADecodeImageCapture_arrayBHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeImageCapture (byte[] p0);

		[Register ("aDecodeImageCaptureGetHeight", "()I", "GetADecodeImageCaptureGetHeightHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeImageCaptureGetHeight ();

		[Register ("aDecodeImageCaptureGetWidth", "()I", "GetADecodeImageCaptureGetWidthHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeImageCaptureGetWidth ();

		[Register ("aDecodeImageGetLightMode", "()I", "GetADecodeImageGetLightModeHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeImageGetLightMode ();

		/// <summary>
		/// Setter in "(I)V" form: one int in, no result. The interface does not limit which ints
		/// are valid; any range check would be on the Java side.
		/// </summary>
		[Register ("aDecodeImageSetLightMode", "(I)V", "GetADecodeImageSetLightMode_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeImageSetLightMode (int p0);

		[Register ("aDecodeImageStreamGetHeight", "()I", "GetADecodeImageStreamGetHeightHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeImageStreamGetHeight ();

		[Register ("aDecodeImageStreamGetWidth", "()I", "GetADecodeImageStreamGetWidthHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeImageStreamGetWidth ();

		/// <summary>
		/// The image-stream group (Init, Start, Stop, Read, width and height getters) returns bool
		/// for the three control calls. The interface itself does not require calling Init before
		/// Start or Read.
		/// </summary>
		[Register ("aDecodeImageStreamInit", "()Z", "GetADecodeImageStreamInitHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		bool ADecodeImageStreamInit ();

		/// <summary>
		/// Same "([B)I" shape as ADecodeImageCapture: the caller owns the buffer and gets back an
		/// int. Stream width and height come from their own getters, not from this call.
		/// </summary>
		[Register ("aDecodeImageStreamRead", "([B)I", "GetADecodeImageStreamRead_arrayBHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeImageStreamRead (byte[] p0);

		[Register ("aDecodeImageStreamStart", "()Z", "GetADecodeImageStreamStartHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		bool ADecodeImageStreamStart ();

		[Register ("aDecodeImageStreamStop", "()Z", "GetADecodeImageStreamStopHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		bool ADecodeImageStreamStop ();

		/// <summary>
		/// "(Z)V" takes a C# bool as a Java boolean. It is one of the few setters not taking an
		/// int, and the only member with a bool argument.
		/// </summary>
		[Register ("aDecodeImageTestMode", "(Z)V", "GetADecodeImageTestMode_ZHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeImageTestMode (bool p0);

		/// <summary>
		/// A second no-argument "()V" call beside ADecodeAPIInit. The interface states no ordering
		/// between the two.
		/// </summary>
		[Register ("aDecodeOemInit", "()V", "GetADecodeOemInitHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeOemInit ();

		[Register ("aDecodeSet1DQuietZoneLevel", "(I)V", "GetADecodeSet1DQuietZoneLevel_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSet1DQuietZoneLevel (int p0);

		[Register ("aDecodeSetAimOn", "(I)V", "GetADecodeSetAimOn_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetAimOn (int p0);

		[Register ("aDecodeSetBeepEnable", "(I)V", "GetADecodeSetBeepEnable_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetBeepEnable (int p0);

		/// <summary>
		/// Takes a C# string as a Java string, paired with ADecodeGetBeepFailFile, which returns
		/// one. The same "(Ljava/lang/String;)V" shape is used by the success-file, prefix and
		/// postfix setters.
		/// </summary>
		[Register ("aDecodeSetBeepFailFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepFailFile_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetBeepFailFile (string p0);

		[Register ("aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetBeepSuccessFile (string p0);

		[Register ("aDecodeSetBidirectionalMode", "(I)V", "GetADecodeSetBidirectionalMode_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetBidirectionalMode (int p0);

		[Register ("aDecodeSetCenterWindowEnable", "(I)V", "GetADecodeSetCenterWindowEnable_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetCenterWindowEnable (int p0);

		[Register ("aDecodeSetClockMode24Mhz", "(I)V", "GetADecodeSetClockMode24Mhz_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetClockMode24Mhz (int p0);

		[Register ("aDecodeSetDecodeDelay", "(I)V", "GetADecodeSetDecodeDelay_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetDecodeDelay (int p0);

		[Register ("aDecodeSetDecodeEnable", "(I)V", "GetADecodeSetDecodeEnable_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetDecodeEnable (int p0);

		/// <summary>
		/// "(II)V" takes two ints, unlike ADecodeSetDecodeEnable's single int. There is no getter
		/// with this Ex stem, so reading the value back goes through other members.
		/// </summary>
		[Register ("aDecodeSetDecodeEnableEx", "(II)V", "GetADecodeSetDecodeEnableEx_IIHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetDecodeEnableEx (int p0, int p1);

		[Register ("aDecodeSetDecodeMode", "(I)V", "GetADecodeSetDecodeMode_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetDecodeMode (int p0);

		/// <summary>
		/// Takes and returns nothing. It is the only "SetDefault" member without an argument;
		/// ADecodeSetDefaultEnable takes an int.
		/// </summary>
		[Register ("aDecodeSetDefaultAll", "()V", "GetADecodeSetDefaultAllHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetDefaultAll ();

		[Register ("aDecodeSetDefaultEnable", "(I)V", "GetADecodeSetDefaultEnable_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetDefaultEnable (int p0);

		[Register ("aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetExposureSettings (Device.Common.ExposureSettings p0);

		[Register ("aDecodeSetGroupSeparator", "(I)V", "GetADecodeSetGroupSeparator_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetGroupSeparator (int p0);

		[Register ("aDecodeSetIllumLevel", "(I)V", "GetADecodeSetIllumLevel_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetIllumLevel (int p0);

		[Register ("aDecodeSetIllumOn", "(I)V", "GetADecodeSetIllumOn_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetIllumOn (int p0);

		[Register ("aDecodeSetImagerPower", "(I)V", "GetADecodeSetImagerPower_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetImagerPower (int p0);

		[Register ("aDecodeSetIntercharacterGapSize", "(I)V", "GetADecodeSetIntercharacterGapSize_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetIntercharacterGapSize (int p0);

		[Register ("aDecodeSetInverse1DMode", "(I)V", "GetADecodeSetInverse1DMode_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetInverse1DMode (int p0);

		[Register ("aDecodeSetLedEnable", "(I)V", "GetADecodeSetLedEnable_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetLedEnable (int p0);

		[Register ("aDecodeSetLinearSecurityLevel", "(I)V", "GetADecodeSetLinearSecurityLevel_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetLinearSecurityLevel (int p0);

		[Register ("aDecodeSetMultipleConfirm", "(I)V", "GetADecodeSetMultipleConfirm_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetMultipleConfirm (int p0);

		[Register ("aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetOCRTemplates (Device.Common.OCRProperty p0);

		[Register ("aDecodeSetPostfix", "(Ljava/lang/String;)V", "GetADecodeSetPostfix_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetPostfix (string p0);

		[Register ("aDecodeSetPostfixEnable", "(I)V", "GetADecodeSetPostfixEnable_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetPostfixEnable (int p0);

		[Register ("aDecodeSetPowerSaveMode", "(I)V", "GetADecodeSetPowerSaveMode_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetPowerSaveMode (int p0);

		[Register ("aDecodeSetPowerSaveTimeOut", "(I)V", "GetADecodeSetPowerSaveTimeOut_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetPowerSaveTimeOut (int p0);

		[Register ("aDecodeSetPrefix", "(Ljava/lang/String;)V", "GetADecodeSetPrefix_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetPrefix (string p0);

		[Register ("aDecodeSetPrefixEnable", "(I)V", "GetADecodeSetPrefixEnable_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetPrefixEnable (int p0);

		[Register ("aDecodeSetRedundancyLevel", "(I)V", "GetADecodeSetRedundancyLevel_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetRedundancyLevel (int p0);

		[Register ("aDecodeSetResultAimIdEnable", "(I)V", "GetADecodeSetResultAimIdEnable_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetResultAimIdEnable (int p0);

		[Register ("aDecodeSetResultSymIdEnable", "(I)V", "GetADecodeSetResultSymIdEnable_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetResultSymIdEnable (int p0);

		[Register ("aDecodeSetResultType", "(I)V", "GetADecodeSetResultType_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetResultType (int p0);

		/// <summary>
		/// Unlike the other "Set" members, this returns a Java boolean ("(I)Z"), so the caller can
		/// learn whether the mode change was taken. Dropping the Z from the signature would break
		/// the lookup.
		/// </summary>
		[Register ("aDecodeSetScanImageMode", "(I)Z", "GetADecodeSetScanImageMode_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		bool ADecodeSetScanImageMode (int p0);

		[Register ("aDecodeSetSecurityLevel", "(I)V", "GetADecodeSetSecurityLevel_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetSecurityLevel (int p0);

		[Register ("aDecodeSetTerminator", "(I)V", "GetADecodeSetTerminator_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetTerminator (int p0);

		[Register ("aDecodeSetTriggerEnable", "(I)V", "GetADecodeSetTriggerEnable_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetTriggerEnable (int p0);

		[Register ("aDecodeSetTriggerInterval", "(I)V", "GetADecodeSetTriggerInterval_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetTriggerInterval (int p0);

		[Register ("aDecodeSetTriggerMode", "(I)V", "GetADecodeSetTriggerMode_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetTriggerMode (int p0);

		/// <summary>
		/// A setter with no matching getter in this interface; ADecodeSwitchPower has the same
		/// shape.
		/// </summary>
		[Register ("aDecodeSetTriggerOn", "(I)V", "GetADecodeSetTriggerOn_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetTriggerOn (int p0);

		[Register ("aDecodeSetTriggerTimeout", "(I)V", "GetADecodeSetTriggerTimeout_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetTriggerTimeout (int p0);

		[Register ("aDecodeSetVibratorEnable", "(I)V", "GetADecodeSetVibratorEnable_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetVibratorEnable (int p0);

		[Register ("aDecodeSetVibratorFailInterval", "(I)V", "GetADecodeSetVibratorFailInterval_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetVibratorFailInterval (int p0);

		[Register ("aDecodeSetVibratorSuccessInterval", "(I)V", "GetADecodeSetVibratorSuccessInterval_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSetVibratorSuccessInterval (int p0);

		[Register ("aDecodeSwitchPower", "(I)V", "GetADecodeSwitchPower_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSwitchPower (int p0);

		/// <summary>
		/// The ADecodeSym members all take a leading int in the same position, and the setters take
		/// the value after it. For example, ADecodeSymSetMax(p0, p1) writes what
		/// ADecodeSymGetMax(p0) reads, when both receive the same p0.
		/// </summary>
		[Register ("aDecodeSymGetDefaultMax", "(I)I", "GetADecodeSymGetDefaultMax_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeSymGetDefaultMax (int p0);

		[Register ("aDecodeSymGetDefaultMin", "(I)I", "GetADecodeSymGetDefaultMin_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeSymGetDefaultMin (int p0);

		[Register ("aDecodeSymGetEnable", "(I)I", "GetADecodeSymGetEnable_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeSymGetEnable (int p0);

		/// <summary>
		/// "(II)I" adds a second int after the leading ADecodeSym int. ADecodeSymGetLocalPropCount
		/// takes only the first, which suggests the second ranges over that count, though nothing
		/// here enforces it.
		/// </summary>
		[Register ("aDecodeSymGetLocalPropChain", "(II)I", "GetADecodeSymGetLocalPropChain_IIHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeSymGetLocalPropChain (int p0, int p1);

		[Register ("aDecodeSymGetLocalPropCount", "(I)I", "GetADecodeSymGetLocalPropCount_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeSymGetLocalPropCount (int p0);

		[Register ("aDecodeSymGetLocalPropEnable", "(II)I", "GetADecodeSymGetLocalPropEnable_IIHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeSymGetLocalPropEnable (int p0, int p1);

		/// <summary>
		/// The same two-int address as the other LocalProp getters, but returns a Java string.
		/// ADecodeSymGetName returns a string for the single-int form.
		/// </summary>
		[Register ("aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;", "GetADecodeSymGetLocalPropName_IIHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		string ADecodeSymGetLocalPropName (int p0, int p1);

		[Register ("aDecodeSymGetMax", "(I)I", "GetADecodeSymGetMax_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeSymGetMax (int p0);

		[Register ("aDecodeSymGetMin", "(I)I", "GetADecodeSymGetMin_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeSymGetMin (int p0);

		[Register ("aDecodeSymGetMinMaxEnable", "(I)I", "GetADecodeSymGetMinMaxEnable_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeSymGetMinMaxEnable (int p0);

		[Register ("aDecodeSymGetName", "(I)Ljava/lang/String;", "GetADecodeSymGetName_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		string ADecodeSymGetName (int p0);

		[Register ("aDecodeSymGetRangeMax", "(I)I", "GetADecodeSymGetRangeMax_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeSymGetRangeMax (int p0);

		[Register ("aDecodeSymGetRangeMin", "(I)I", "GetADecodeSymGetRangeMin_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeSymGetRangeMin (int p0);

		[Register ("aDecodeSymGetRedundancy", "(I)I", "GetADecodeSymGetRedundancy_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		int ADecodeSymGetRedundancy (int p0);

		/// <summary>
		/// "C" is a Java char, a 16-bit UTF-16 unit, which maps directly to a C# char.
		/// ADecodeSymSetSymId writes it back through the "(IC)V" signature.
		/// </summary>
		[Register ("aDecodeSymGetSymId", "(I)C", "GetADecodeSymGetSymId_IHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		char ADecodeSymGetSymId (int p0);

		[Register ("aDecodeSymSetEnable", "(II)V", "GetADecodeSymSetEnable_IIHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSymSetEnable (int p0, int p1);

		/// <summary>
		/// "(III)V" extends the two-int LocalProp address with a third int, the value written. It
		/// is the only three-argument member.
		/// </summary>
		[Register ("aDecodeSymSetLocalPropEnable", "(III)V", "GetADecodeSymSetLocalPropEnable_IIIHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSymSetLocalPropEnable (int p0, int p1, int p2);

		[Register ("aDecodeSymSetMax", "(II)V", "GetADecodeSymSetMax_IIHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSymSetMax (int p0, int p1);

		[Register ("aDecodeSymSetMin", "(II)V", "GetADecodeSymSetMin_IIHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSymSetMin (int p0, int p1);

		[Register ("aDecodeSymSetRedundancy", "(II)V", "GetADecodeSymSetRedundancy_IIHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSymSetRedundancy (int p0, int p1);

		/// <summary>
		/// Leading ADecodeSym int plus a char; the descriptor order "IC" must match the C#
		/// parameter order.
		/// </summary>
		[Register ("aDecodeSymSetSymId", "(IC)V", "GetADecodeSymSetSymId_ICHandler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		void ADecodeSymSetSymId (int p0, char p1);

		/// <summary>
		/// Passes a Device.Common.IDecodeStateCallback to the Java side and returns a Java boolean.
		/// The interface does not say whether registering the same callback twice adds it twice.
		/// </summary>
		[Register ("aRegisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		bool ARegisterDecodeStateCallback (Device.Common.IDecodeStateCallback p0);

		/// <summary>
		/// Takes the same callback type as ARegisterDecodeStateCallback and returns a bool.
		/// Matching an instance against an earlier registration is up to the Java side, so callers
		/// keep the instance they registered.
		/// </summary>
		[Register ("aUnregisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetAUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler:Device.Common.IScannerServiceInvoker, Bravitor.BarcodeReader")]
		bool AUnregisterDecodeStateCallback (Device.Common.IDecodeStateCallback p0);
	}
}

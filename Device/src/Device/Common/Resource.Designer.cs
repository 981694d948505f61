#pragma warning disable 1591

namespace Device.Common
{
	[global::Android.Runtime.Register ("device/common/IHiddenService", "", "Device.Common.IHiddenServiceInvoker")]
	public interface IHiddenService : global::Android.OS.IInterface
	{
		int CpuScalingMinFreq
		{
			[global::Android.Runtime.Register ("getCpuScalingMinFreq", "()I", "GetGetCpuScalingMinFreqHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
			get;
		}

		bool EnabledShowKernelLog
		{
			[global::Android.Runtime.Register ("isEnabledShowKernelLog", "()Z", "GetIsEnabledShowKernelLogHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
			get;
			[global::Android.Runtime.Register ("setEnabledShowKernelLog", "(Z)V", "GetSetEnabledShowKernelLog_ZHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
			set;
		}

		bool EnabledSuspendNotification
		{
			[global::Android.Runtime.Register ("isEnabledSuspendNotification", "()Z", "GetIsEnabledSuspendNotificationHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
			get;
			[global::Android.Runtime.Register ("setEnabledSuspendNotification", "(Z)V", "GetSetEnabledSuspendNotification_ZHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
			set;
		}

		string HwRevName
		{
			[global::Android.Runtime.Register ("getHwRevName", "()Ljava/lang/String;", "GetGetHwRevNameHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
			get;
		}

		int HwRevision
		{
			[global::Android.Runtime.Register ("getHwRevision", "()I", "GetGetHwRevisionHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
			get;
		}

		int MajorNumberOfBaseModel
		{
			[global::Android.Runtime.Register ("getMajorNumberOfBaseModel", "()I", "GetGetMajorNumberOfBaseModelHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
			get;
		}

		string ModelName
		{
			[global::Android.Runtime.Register ("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
			get;
		}

		string ProcessorName
		{
			[global::Android.Runtime.Register ("getProcessorName", "()Ljava/lang/String;", "GetGetProcessorNameHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
			get;
		}

		bool UsingConsoleSerialPort
		{
			[global::Android.Runtime.Register ("isUsingConsoleSerialPort", "()Z", "GetIsUsingConsoleSerialPortHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
			get;
			[global::Android.Runtime.Register ("setUsingConsoleSerialPort", "(Z)V", "GetSetUsingConsoleSerialPort_ZHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
			set;
		}

		[global::Android.Runtime.Register ("checkPassword", "([BILjava/lang/String;)Z", "GetCheckPassword_arrayBILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		bool CheckPassword (byte[] p0, int p1, string p2);

		[global::Android.Runtime.Register ("clearFieldMDB", "(I)I", "GetClearFieldMDB_IHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		int ClearFieldMDB (int p0);

		[global::Android.Runtime.Register ("clearRegionMDB", "(II)I", "GetClearRegionMDB_IIHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		int ClearRegionMDB (int p0, int p1);

		[global::Android.Runtime.Register ("deleteCustomBootScreenLogoBmp", "()V", "GetDeleteCustomBootScreenLogoBmpHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void DeleteCustomBootScreenLogoBmp ();

		[global::Android.Runtime.Register ("getBoolean", "(Ljava/lang/String;ZILjava/lang/String;)Z", "GetGetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		bool GetBoolean (string p0, bool p1, int p2, string p3);

		[global::Android.Runtime.Register ("getCpuScalingAvailableFreqs", "()[I", "GetGetCpuScalingAvailableFreqsHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		int[] GetCpuScalingAvailableFreqs ();

		[global::Android.Runtime.Register ("getCpuScalingCurFreq", "(I)I", "GetGetCpuScalingCurFreq_IHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		int GetCpuScalingCurFreq (int p0);

		[global::Android.Runtime.Register ("getHashPassword", "(ILjava/lang/String;)[B", "GetGetHashPassword_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		byte[] GetHashPassword (int p0, string p1);

		[global::Android.Runtime.Register ("getLong", "(Ljava/lang/String;JILjava/lang/String;)J", "GetGetLong_Ljava_lang_String_JILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		long GetLong (string p0, long p1, int p2, string p3);

		[global::Android.Runtime.Register ("getModuleName", "(I)Ljava/lang/String;", "GetGetModuleName_IHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		string GetModuleName (int p0);

		[global::Android.Runtime.Register ("getModuleType", "(I)J", "GetGetModuleType_IHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		long GetModuleType (int p0);

		[global::Android.Runtime.Register ("getSecureSettings", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetSecureSettings_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		string GetSecureSettings (string p0);

		[global::Android.Runtime.Register ("getSerialPortAllDevices", "()[Ljava/lang/String;", "GetGetSerialPortAllDevicesHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		string[] GetSerialPortAllDevices ();

		[global::Android.Runtime.Register ("getSerialPortAllDevicesPath", "()[Ljava/lang/String;", "GetGetSerialPortAllDevicesPathHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		string[] GetSerialPortAllDevicesPath ();

		[global::Android.Runtime.Register ("getString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		string GetString (string p0, string p1, int p2, string p3);

		[global::Android.Runtime.Register ("getSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		string GetSystemProperty (string p0, string p1);

		[global::Android.Runtime.Register ("havePassword", "(ILjava/lang/String;)Z", "GetHavePassword_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		bool HavePassword (int p0, string p1);

		[global::Android.Runtime.Register ("isEnabledWakeupSource", "(I)Z", "GetIsEnabledWakeupSource_IHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		bool IsEnabledWakeupSource (int p0);

		[global::Android.Runtime.Register ("loadKeyValues", "(Ljava/lang/String;)Ljava/util/Map;", "GetLoadKeyValues_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		global::System.Collections.IDictionary LoadKeyValues (string p0);

		[global::Android.Runtime.Register ("lockNow", "(Z)V", "GetLockNow_ZHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void LockNow (bool p0);

		[global::Android.Runtime.Register ("pulseExtendLED", "(III)V", "GetPulseExtendLED_IIIHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void PulseExtendLED (int p0, int p1, int p2);

		[global::Android.Runtime.Register ("pulseLED", "(I)V", "GetPulseLED_IHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void PulseLED (int p0);

		[global::Android.Runtime.Register ("putSecureSettings", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPutSecureSettings_Ljava_lang_String_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void PutSecureSettings (string p0, string p1);

		[global::Android.Runtime.Register ("readBytesMDB", "(II)[B", "GetReadBytesMDB_IIHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		byte[] ReadBytesMDB (int p0, int p1);

		[global::Android.Runtime.Register ("readFieldMDB", "(I)Ljava/lang/String;", "GetReadFieldMDB_IHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		string ReadFieldMDB (int p0);

		[global::Android.Runtime.Register ("readIntegerMDB", "(I)I", "GetReadIntegerMDB_IHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		int ReadIntegerMDB (int p0);

		[global::Android.Runtime.Register ("readStringMDB", "(II)Ljava/lang/String;", "GetReadStringMDB_IIHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		string ReadStringMDB (int p0, int p1);

		[global::Android.Runtime.Register ("reboot", "(ZLjava/lang/String;Z)V", "GetReboot_ZLjava_lang_String_ZHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void Reboot (bool p0, string p1, bool p2);

		[global::Android.Runtime.Register ("removeUser", "(I)V", "GetRemoveUser_IHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void RemoveUser (int p0);

		[global::Android.Runtime.Register ("runCommand", "([Ljava/lang/String;)V", "GetRunCommand_arrayLjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void RunCommand (string[] p0);

		[global::Android.Runtime.Register ("setAlwaysAllowUsbDebugging", "(Z)V", "GetSetAlwaysAllowUsbDebugging_ZHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void SetAlwaysAllowUsbDebugging (bool p0);

		[global::Android.Runtime.Register ("setBoolean", "(Ljava/lang/String;ZILjava/lang/String;)V", "GetSetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void SetBoolean (string p0, bool p1, int p2, string p3);

		[global::Android.Runtime.Register ("setBrightnessExtendLED", "(III)V", "GetSetBrightnessExtendLED_IIIHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void SetBrightnessExtendLED (int p0, int p1, int p2);

		[global::Android.Runtime.Register ("setBrightnessLED", "(II)V", "GetSetBrightnessLED_IIHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void SetBrightnessLED (int p0, int p1);

		[global::Android.Runtime.Register ("setColorLED", "(II)V", "GetSetColorLED_IIHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void SetColorLED (int p0, int p1);

		[global::Android.Runtime.Register ("setCpuScalingMinFreq", "(I)Z", "GetSetCpuScalingMinFreq_IHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		bool SetCpuScalingMinFreq (int p0);

		[global::Android.Runtime.Register ("setCustomBootScreenLogoBmp", "([BI)Z", "GetSetCustomBootScreenLogoBmp_arrayBIHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		bool SetCustomBootScreenLogoBmp (byte[] p0, int p1);

		[global::Android.Runtime.Register ("setCustomBootScreenLogoBmpRange", "([BII)Z", "GetSetCustomBootScreenLogoBmpRange_arrayBIIHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		bool SetCustomBootScreenLogoBmpRange (byte[] p0, int p1, int p2);

		[global::Android.Runtime.Register ("setEnabledWakeupSource", "(IZ)V", "GetSetEnabledWakeupSource_IZHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void SetEnabledWakeupSource (int p0, bool p1);

		[global::Android.Runtime.Register ("setFlashingLED", "(IIIII)V", "GetSetFlashingLED_IIIIIHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void SetFlashingLED (int p0, int p1, int p2, int p3, int p4);

		[global::Android.Runtime.Register ("setLightLockedLED", "(IIIIII)V", "GetSetLightLockedLED_IIIIIIHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void SetLightLockedLED (int p0, int p1, int p2, int p3, int p4, int p5);

		[global::Android.Runtime.Register ("setLong", "(Ljava/lang/String;JILjava/lang/String;)V", "GetSetLong_Ljava_lang_String_JILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void SetLong (string p0, long p1, int p2, string p3);

		[global::Android.Runtime.Register ("setPassword", "([BILjava/lang/String;)V", "GetSetPassword_arrayBILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void SetPassword (byte[] p0, int p1, string p2);

		[global::Android.Runtime.Register ("setStayOnWhilePluggedInForProduction", "(Z)V", "GetSetStayOnWhilePluggedInForProduction_ZHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void SetStayOnWhilePluggedInForProduction (bool p0);

		[global::Android.Runtime.Register ("setString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", "GetSetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void SetString (string p0, string p1, int p2, string p3);

		[global::Android.Runtime.Register ("setSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void SetSystemProperty (string p0, string p1);

		[global::Android.Runtime.Register ("stopFlashingLED", "(I)V", "GetStopFlashingLED_IHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void StopFlashingLED (int p0);

		[global::Android.Runtime.Register ("storeKeyValuesToFile", "(Ljava/lang/String;Ljava/util/Map;)Z", "GetStoreKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		bool StoreKeyValuesToFile (string p0, global::System.Collections.IDictionary p1);

		[global::Android.Runtime.Register ("toggleBrightness", "()V", "GetToggleBrightnessHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void ToggleBrightness ();

		[global::Android.Runtime.Register ("turnOffLED", "(I)V", "GetTurnOffLED_IHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		void TurnOffLED (int p0);

		[global::Android.Runtime.Register ("writeBytesMDB", "(I[B)I", "GetWriteBytesMDB_IarrayBHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		int WriteBytesMDB (int p0, byte[] p1);

		[global::Android.Runtime.Register ("writeFieldMDB", "(ILjava/lang/String;)I", "GetWriteFieldMDB_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		int WriteFieldMDB (int p0, string p1);

		[global::Android.Runtime.Register ("writeIntegerMDB", "(II)I", "GetWriteIntegerMDB_IIHandler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		int WriteIntegerMDB (int p0, int p1);

		[global::Android.Runtime.Register ("writeStringMDB", "(ILjava/lang/String;)I", "GetWriteStringMDB_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Bravitor.BarcodeReader")]
		int WriteStringMDB (int p0, string p1);
	}

	[global::Android.Runtime.Register ("device/common/ILightsManager", "", "Device.Common.ILightsManagerInvoker")]
	public interface ILightsManager : global::Android.OS.IInterface
	{
		[global::Android.Runtime.Register ("pulse", "(I)V", "GetPulse_IHandler:Device.Common.ILightsManagerInvoker, Bravitor.BarcodeReader")]
		void Pulse (int p0);

		[global::Android.Runtime.Register ("pulseEx", "(III)V", "GetPulseEx_IIIHandler:Device.Common.ILightsManagerInvoker, Bravitor.BarcodeReader")]
		void PulseEx (int p0, int p1, int p2);

		[global::Android.Runtime.Register ("setBrightness", "(II)V", "GetSetBrightness_IIHandler:Device.Common.ILightsManagerInvoker, Bravitor.BarcodeReader")]
		void SetBrightness (int p0, int p1);

		[global::Android.Runtime.Register ("setBrightnessEx", "(III)V", "GetSetBrightnessEx_IIIHandler:Device.Common.ILightsManagerInvoker, Bravitor.BarcodeReader")]
		void SetBrightnessEx (int p0, int p1, int p2);

		[global::Android.Runtime.Register ("setColor", "(II)V", "GetSetColor_IIHandler:Device.Common.ILightsManagerInvoker, Bravitor.BarcodeReader")]
		void SetColor (int p0, int p1);

		[global::Android.Runtime.Register ("setFlashing", "(IIIII)V", "GetSetFlashing_IIIIIHandler:Device.Common.ILightsManagerInvoker, Bravitor.BarcodeReader")]
		void SetFlashing (int p0, int p1, int p2, int p3, int p4);

		[global::Android.Runtime.Register ("setLightLocked", "(IIIIII)V", "GetSetLightLocked_IIIIIIHandler:Device.Common.ILightsManagerInvoker, Bravitor.BarcodeReader")]
		void SetLightLocked (int p0, int p1, int p2, int p3, int p4, int p5);

		[global::Android.Runtime.Register ("stopFlashing", "(I)V", "GetStopFlashing_IHandler:Device.Common.ILightsManagerInvoker, Bravitor.BarcodeReader")]
		void StopFlashing (int p0);

		[global::Android.Runtime.Register ("turnOff", "(I)V", "GetTurnOff_IHandler:Device.Common.ILightsManagerInvoker, Bravitor.BarcodeReader")]
		void TurnOff (int p0);
	}

	[global::Android.Runtime.Register ("device/common/IMsrResultCallback", "", "Device.Common.IMsrResultCallbackInvoker")]
	public interface IMsrResultCallback : global::Android.OS.IInterface
	{
		[global::Android.Runtime.Register ("onResult", "(II)V", "GetOnResult_IIHandler:Device.Common.IMsrResultCallbackInvoker, Bravitor.BarcodeReader")]
		void OnResult (int p0, int p1);
	}

	[global::Android.Runtime.Register ("device/common/IMsrService", "", "Device.Common.IMsrServiceInvoker")]
	public interface IMsrService : global::Android.OS.IInterface
	{

		[global::Android.Runtime.Register ("msr_Close", "()I", "GetMsr_CloseHandler:Device.Common.IMsrServiceInvoker, Bravitor.BarcodeReader")]
		int Msr_Close ();

		[global::Android.Runtime.Register ("msr_GetData", "(I)Ldevice/common/MsrResult;", "GetMsr_GetData_IHandler:Device.Common.IMsrServiceInvoker, Bravitor.BarcodeReader")]
		global::Device.Common.MsrResult Msr_GetData (int p0);

		[global::Android.Runtime.Register ("msr_Open", "(Ldevice/common/IMsrResultCallback;)I", "GetMsr_Open_Ldevice_common_IMsrResultCallback_Handler:Device.Common.IMsrServiceInvoker, Bravitor.BarcodeReader")]
		int Msr_Open (global::Device.Common.IMsrResultCallback p0);

		[global::Android.Runtime.Register ("msr_StartRead", "()I", "GetMsr_StartReadHandler:Device.Common.IMsrServiceInvoker, Bravitor.BarcodeReader")]
		int Msr_StartRead ();

		[global::Android.Runtime.Register ("msr_StopRead", "()I", "GetMsr_StopReadHandler:Device.Common.IMsrServiceInvoker, Bravitor.BarcodeReader")]
		int Msr_StopRead ();
	}

	[global::Android.Runtime.Register ("device/common/ISamService", "", "Device.Common.ISamServiceInvoker")]
	public interface ISamService : global::Android.OS.IInterface
	{
		[global::Android.Runtime.Register ("samCloseFort", "()I", "GetSamCloseFortHandler:Device.Common.ISamServiceInvoker, Bravitor.BarcodeReader")]
		int SamCloseFort ();

		[global::Android.Runtime.Register ("samGetPowerStatus", "()Z", "GetSamGetPowerStatusHandler:Device.Common.ISamServiceInvoker, Bravitor.BarcodeReader")]
		bool SamGetPowerStatus ();

		[global::Android.Runtime.Register ("samOpenFort", "()I", "GetSamOpenFortHandler:Device.Common.ISamServiceInvoker, Bravitor.BarcodeReader")]
		int SamOpenFort ();

		[global::Android.Runtime.Register ("samSetPowerOn", "(Z)I", "GetSamSetPowerOn_ZHandler:Device.Common.ISamServiceInvoker, Bravitor.BarcodeReader")]
		int SamSetPowerOn (bool p0);

		[global::Android.Runtime.Register ("sam_CommandApdu", "([BI[BI)I", "GetSam_CommandApdu_arrayBIarrayBIHandler:Device.Common.ISamServiceInvoker, Bravitor.BarcodeReader")]
		int Sam_CommandApdu (byte[] p0, int p1, byte[] p2, int p3);

		[global::Android.Runtime.Register ("sam_CommandAtr", "()I", "GetSam_CommandAtrHandler:Device.Common.ISamServiceInvoker, Bravitor.BarcodeReader")]
		int Sam_CommandAtr ();

		[global::Android.Runtime.Register ("sam_CommandPowerdown", "()I", "GetSam_CommandPowerdownHandler:Device.Common.ISamServiceInvoker, Bravitor.BarcodeReader")]
		int Sam_CommandPowerdown ();
	}
}

/*
 * Declares the managed form of the Java interface android/os/IPowerManager, so C# code can hold
 * and call a Java object that implements it through the JNI layer of .NET for Android. The
 * type-level Register names the Java interface and an invoker type that wraps such objects. Each
 * member's Register gives three things: the Java method name, its JNI type descriptor, and a
 * connector string made of a handler-getter name, a colon, the invoker type, a comma and the
 * assembly. JNI looks methods up by name and descriptor together, so both must match the Java
 * method exactly. The parameter names p0, p1 and so on carry no meaning.
 */
namespace Android.OS;

[global::Android.Runtime.Register ("android/os/IPowerManager", "", "Android.OS.IPowerManagerInvoker")]
public interface IPowerManager : global::Android.OS.IInterface
{
	/// <summary>
	/// Java getters map to C# properties, with the Register on the get accessor, and "()Z" means no
	/// arguments and a Java boolean result, which arrives as a C# bool.
	/// </summary>
	bool IsInteractive {
		[global::Android.Runtime.Register ("isInteractive", "()Z", "GetIsInteractiveHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
		get;
	}

	/// <summary>
	/// The Java name keeps its is prefix, and the handler name is Get plus the property name plus
	/// Handler, with no parameter suffix because there are no arguments.
	/// </summary>
	bool IsPowerSaveMode {
		[global::Android.Runtime.Register ("isPowerSaveMode", "()Z", "GetIsPowerSaveModeHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
		get;
	}

	/// <summary>
	/// The connector string embeds the assembly name Bravitor.BarcodeReader, so renaming the
	/// assembly breaks handler lookup for every member here.
	/// </summary>
	[global::Android.Runtime.Register ("acquireWakeLock", "(Landroid/os/IBinder;ILjava/lang/String;Ljava/lang/String;Landroid/os/WorkSource;Ljava/lang/String;)V", "GetAcquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_Handler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void AcquireWakeLock (global::Android.OS.IBinder? p0, int p1, string? p2, string? p3, global::Android.OS.WorkSource? p4, string? p5);

	/// <summary>
	/// In a descriptor, object types are written L...; and primitives as single letters, so this
	/// one reads IBinder, int, String, String, int, returning void, in the same order as the C#
	/// parameters; the handler suffix repeats that list with slashes and semicolons turned into
	/// underscores.
	/// </summary>
	[global::Android.Runtime.Register ("acquireWakeLockWithUid", "(Landroid/os/IBinder;ILjava/lang/String;Ljava/lang/String;I)V", "GetAcquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_IHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void AcquireWakeLockWithUid (global::Android.OS.IBinder? p0, int p1, string? p2, string? p3, int p4);

	/// <summary>
	/// Ljava/lang/String; maps to string?, so the declaration allows null to be passed.
	/// </summary>
	[global::Android.Runtime.Register ("crash", "(Ljava/lang/String;)V", "GetCrash_Ljava_lang_String_Handler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void Crash (string? p0);

	/// <summary>
	/// J is the JNI code for a Java long, so (JII)V takes a long and then two ints and returns
	/// void, and the handler suffix _JII follows that order.
	/// </summary>
	[global::Android.Runtime.Register ("goToSleep", "(JII)V", "GetGoToSleep_JIIHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void GoToSleep (long p0, int p1, int p2);

	/// <summary>
	/// (I)Z takes one int and returns a boolean.
	/// </summary>
	[global::Android.Runtime.Register ("isWakeLockLevelSupported", "(I)Z", "GetIsWakeLockLevelSupported_IHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	bool IsWakeLockLevelSupported (int p0);

	[global::Android.Runtime.Register ("nap", "(J)V", "GetNap_JHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void Nap (long p0);

	[global::Android.Runtime.Register ("powerHint", "(II)V", "GetPowerHint_IIHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void PowerHint (int p0, int p1);

	/// <summary>
	/// Z marks a Java boolean and differs from J, which means long; (ZLjava/lang/String;Z)V
	/// therefore takes a boolean, a String and a boolean.
	/// </summary>
	[global::Android.Runtime.Register ("reboot", "(ZLjava/lang/String;Z)V", "GetReboot_ZLjava_lang_String_ZHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void Reboot (bool p0, string? p1, bool p2);

	[global::Android.Runtime.Register ("releaseAllWakeLock", "(Z)V", "GetReleaseAllWakeLock_ZHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void ReleaseAllWakeLock (bool p0);

	[global::Android.Runtime.Register ("releaseWakeLock", "(Landroid/os/IBinder;I)V", "GetReleaseWakeLock_Landroid_os_IBinder_IHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void ReleaseWakeLock (global::Android.OS.IBinder? p0, int p1);

	[global::Android.Runtime.Register ("setAttentionLight", "(ZI)V", "GetSetAttentionLight_ZIHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void SetAttentionLight (bool p0, int p1);

	[global::Android.Runtime.Register ("setMaximumScreenOffTimeoutFromDeviceAdmin", "(I)V", "GetSetMaximumScreenOffTimeoutFromDeviceAdmin_IHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void SetMaximumScreenOffTimeoutFromDeviceAdmin (int p0);

	/// <summary>
	/// Every other set method here returns void, but this descriptor ends in Z, so the C# method
	/// returns bool.
	/// </summary>
	[global::Android.Runtime.Register ("setPowerSaveMode", "(Z)Z", "GetSetPowerSaveMode_ZHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	bool SetPowerSaveMode (bool p0);

	[global::Android.Runtime.Register ("setStayOnSetting", "(I)V", "GetSetStayOnSetting_IHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void SetStayOnSetting (int p0);

	/// <summary>
	/// F is a Java float, which makes this the only member here that takes a float, and its handler
	/// suffix is _F.
	/// </summary>
	[global::Android.Runtime.Register ("setTemporaryScreenAutoBrightnessAdjustmentSettingOverride", "(F)V", "GetSetTemporaryScreenAutoBrightnessAdjustmentSettingOverride_FHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void SetTemporaryScreenAutoBrightnessAdjustmentSettingOverride (float p0);

	[global::Android.Runtime.Register ("setTemporaryScreenBrightnessSettingOverride", "(I)V", "GetSetTemporaryScreenBrightnessSettingOverride_IHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void SetTemporaryScreenBrightnessSettingOverride (int p0);

	[global::Android.Runtime.Register ("shutdown", "(ZZ)V", "GetShutdown_ZZHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void Shutdown (bool p0, bool p1);

	[global::Android.Runtime.Register ("updateBlockedUids", "(IZ)V", "GetUpdateBlockedUids_IZHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void UpdateBlockedUids (int p0, bool p1);

	[global::Android.Runtime.Register ("updateWakeLockUids", "(Landroid/os/IBinder;[I)V", "GetUpdateWakeLockUids_Landroid_os_IBinder_arrayIHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void UpdateWakeLockUids (global::Android.OS.IBinder? p0, int[]? p1);

	[global::Android.Runtime.Register ("updateWakeLockWorkSource", "(Landroid/os/IBinder;Landroid/os/WorkSource;Ljava/lang/String;)V", "GetUpdateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_Handler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void UpdateWakeLockWorkSource (global::Android.OS.IBinder? p0, global::Android.OS.WorkSource? p1, string? p2);

	[global::Android.Runtime.Register ("userActivity", "(JII)V", "GetUserActivity_JIIHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void UserActivity (long p0, int p1, int p2);

	/// <summary>
	/// (J)V takes a single long and returns void, the same shape as nap.
	/// </summary>
	[global::Android.Runtime.Register ("wakeUp", "(J)V", "GetWakeUp_JHandler:Android.OS.IPowerManagerInvoker, Bravitor.BarcodeReader")]
	void WakeUp (long p0);
}

/*
 * Lets managed code drive a Java object that implements device.common.IScannerService through JNI,
 * and lets Java call back into a managed implementation of the same interface. The constructor
 * checks the handle's Java type and keeps the object's runtime class as a global reference in
 * class_ref. Each outbound method looks up its JNI method ID against that class on first use,
 * caches it in a per-instance id_ field, packs its arguments into a stack-allocated JValue array
 * and invokes the Java method on Handle. Inbound calls go through static Get...Handler methods,
 * which build one delegate per Java method and cache it in a static cb_ field, and matching n_
 * methods, which find the managed peer of the Java receiver and forward the call. Strings and byte
 * arrays are converted at the boundary, local references are released after use, and Dispose drops
 * the class reference before the base class releases the object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Android.OS;
using Java.Interop;
using Java.Lang;
using System.Text;
using Android.Content;
using Android.Views;
using Android.Widget;
using Device.Common;
using Android.Util;
using Android.Provider;
using Android.App;
using Android.Bluetooth;
using System.Runtime.CompilerServices;
#pragma warning disable SYSLIB0004, SYSLIB0011

namespace Device.Common
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']"
	[Register ("device/common/IScannerService", DoNotGenerateAcw=true)]
	internal partial class IScannerServiceInvoker : global::Java.Lang.Object, global::Device.Common.IScannerService {
		/// <summary>
		/// Global JNI reference to the runtime Java class of the wrapped object, taken in the
		/// constructor. Every GetMethodID call in this class resolves against it, which is why it
		/// must be global: a local reference would no longer be valid once the constructor's JNI
		/// frame ends. Only Dispose releases it, and Dispose then resets the field to IntPtr.Zero.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class handle for device/common/IScannerService, read from the static _members table near
		/// the end of the class. Validate checks incoming handles against it. Unlike class_ref, it
		/// names the interface rather than the object's concrete class, and Dispose does not
		/// release it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Exposes the single static _members table, so every invoker instance reports the same
		/// Java type name, device/common/IScannerService, and the same managed type.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the object's concrete Java class, captured at construction, rather
		/// than the interface class. After Dispose this reads IntPtr.Zero.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed type stored in _members, which is typeof (IScannerServiceInvoker) as
		/// passed to that table's constructor.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the inherited GetObject so callers get the interface type back. Handle ownership
		/// follows transfer exactly as in the generic base call, so a caller that passes
		/// TransferLocalRef hands its local reference over and must not delete it afterwards.
		/// </summary>
		public static new IScannerService GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IScannerService> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base-argument list, so the type check happens before the
		/// base constructor sees the handle. A handle to a java.lang.String, for example, throws
		/// InvalidCastException naming 'java.lang.String' and 'device.common.IScannerService'. A
		/// handle that passes is returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf also accepts objects of any class that implements the interface, so the
			// concrete class does not need to be known here.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "device.common.IScannerService"));
			return handle;
		}

		/// <summary>
		/// Order matters here: the class reference is dropped first, and then the base call
		/// releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check, together with the reset below, makes a second Dispose skip
			// DeleteGlobalRef instead of deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate has already run by the time the body executes. The body captures the object's
		/// runtime class for all later method-ID lookups.
		/// </summary>
		public IScannerServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference to the object's concrete class, and that
			// reference is valid only in the current JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoting it to a global reference keeps class_ref valid across later calls on any
			// thread, until Dispose deletes it.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is freed at once because the global one now covers it, so it
			// does not take up a slot in the caller's JNI frame.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the delegate that lets Java reach a managed implementation's
		/// ADecodeAPIDeinit. Because the field is static, all instances share it, and it keeps the
		/// delegate reachable for as long as the type is loaded.
		/// </summary>
		static Delegate cb_aDecodeAPIDeinit;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate around n_ADecodeAPIDeinit on first use and returns the cached one
		/// after that. The delegate type must have the same (env, this) -&gt; void shape as
		/// n_ADecodeAPIDeinit, which JNINativeWrapper.CreateDelegate wraps for use as a native
		/// callback.
		/// </summary>
		static Delegate GetADecodeAPIDeinitHandler ()
		{
			if (cb_aDecodeAPIDeinit == null)
				cb_aDecodeAPIDeinit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeAPIDeinit);
			return cb_aDecodeAPIDeinit;
		}

		/// <summary>
		/// Java calls arrive here with the JNI environment and the receiver handle. GetObject maps
		/// native__this to its managed peer with DoNotTransfer, because the JNI call frame owns
		/// that reference and this method does not. The call is then forwarded to the peer's
		/// ADecodeAPIDeinit.
		/// </summary>
		static void n_ADecodeAPIDeinit (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeAPIDeinit ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method-ID cache. IntPtr.Zero means the ID has not yet been looked up
		/// against this instance's class_ref.
		/// </summary>
		IntPtr id_aDecodeAPIDeinit;
		/// <summary>
		/// Calls the Java aDecodeAPIDeinit, descriptor ()V. It takes no arguments and returns
		/// nothing, so CallVoidMethod gets no argument array and nothing is marshaled.
		/// </summary>
		public void ADecodeAPIDeinit ()
		{
			// The first call pays for the GetMethodID lookup and later calls reuse the cached ID.
			// The name and descriptor literals must match the Java declaration exactly, or the
			// lookup against class_ref fails.
			if (id_aDecodeAPIDeinit == IntPtr.Zero)
				id_aDecodeAPIDeinit = JNIEnv.GetMethodID (class_ref, "aDecodeAPIDeinit", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeAPIDeinit);
		}

		/// <summary>
		/// Static callback-delegate cache for aDecodeAPIGetVersion, shared by all instances like
		/// the other cb_ fields.
		/// </summary>
		static Delegate cb_aDecodeAPIGetVersion;
#pragma warning disable 0169
		/// <summary>
		/// Caches a delegate whose (env, this) -&gt; int shape matches n_ADecodeAPIGetVersion.
		/// </summary>
		static Delegate GetADecodeAPIGetVersionHandler ()
		{
			if (cb_aDecodeAPIGetVersion == null)
				cb_aDecodeAPIGetVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeAPIGetVersion);
			return cb_aDecodeAPIGetVersion;
		}

		/// <summary>
		/// Passes the peer's int straight back to Java. Java int and C# int are both 32-bit signed,
		/// so no conversion is needed in either direction.
		/// </summary>
		static int n_ADecodeAPIGetVersion (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeAPIGetVersion ();
		}
#pragma warning restore 0169

		IntPtr id_aDecodeAPIGetVersion;
		/// <summary>
		/// Descriptor ()I, so the result is read with CallIntMethod and returned unchanged, with no
		/// range or error check in this class.
		/// </summary>
		public int ADecodeAPIGetVersion ()
		{
			if (id_aDecodeAPIGetVersion == IntPtr.Zero)
				id_aDecodeAPIGetVersion = JNIEnv.GetMethodID (class_ref, "aDecodeAPIGetVersion", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_aDecodeAPIGetVersion);
		}

		static Delegate cb_aDecodeAPIInit;
#pragma warning disable 0169
		static Delegate GetADecodeAPIInitHandler ()
		{
			if (cb_aDecodeAPIInit == null)
				cb_aDecodeAPIInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeAPIInit);
			return cb_aDecodeAPIInit;
		}

		static void n_ADecodeAPIInit (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeAPIInit ();
		}
#pragma warning restore 0169

		IntPtr id_aDecodeAPIInit;
		/// <summary>
		/// Calls aDecodeAPIInit, descriptor ()V. This class does not record whether it or
		/// ADecodeAPIDeinit has been called, so any required order between them is not checked
		/// here.
		/// </summary>
		public void ADecodeAPIInit ()
		{
			if (id_aDecodeAPIInit == IntPtr.Zero)
				id_aDecodeAPIInit = JNIEnv.GetMethodID (class_ref, "aDecodeAPIInit", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeAPIInit);
		}

		static Delegate cb_aDecodeGet1DQuietZoneLevel;
#pragma warning disable 0169
		static Delegate GetADecodeGet1DQuietZoneLevelHandler ()
		{
			if (cb_aDecodeGet1DQuietZoneLevel == null)
				cb_aDecodeGet1DQuietZoneLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGet1DQuietZoneLevel);
			return cb_aDecodeGet1DQuietZoneLevel;
		}

		static int n_ADecodeGet1DQuietZoneLevel (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGet1DQuietZoneLevel ();
		}
#pragma warning restore 0169

		IntPtr id_aDecodeGet1DQuietZoneLevel;
		/// <summary>
		/// Reads aDecodeGet1DQuietZoneLevel through the cached ID, descriptor ()I. The int comes
		/// back exactly as the Java method returned it.
		/// </summary>
		public int ADecodeGet1DQuietZoneLevel ()
		{
			if (id_aDecodeGet1DQuietZoneLevel == IntPtr.Zero)
				id_aDecodeGet1DQuietZoneLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGet1DQuietZoneLevel", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_aDecodeGet1DQuietZoneLevel);
		}

		static Delegate cb_aDecodeGetAPIVersion;
#pragma warning disable 0169
		static Delegate GetADecodeGetAPIVersionHandler ()
		{
			if (cb_aDecodeGetAPIVersion == null)
				cb_aDecodeGetAPIVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetAPIVersion);
			return cb_aDecodeGetAPIVersion;
		}

		/// <summary>
		/// Converts the peer's managed string into a new Java string with NewString and returns
		/// that local reference as the JNI result, so the Java caller receives a java.lang.String.
		/// </summary>
		static IntPtr n_ADecodeGetAPIVersion (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetAPIVersion ());
		}
#pragma warning restore 0169

		IntPtr id_aDecodeGetAPIVersion;
		/// <summary>
		/// Descriptor ()Ljava/lang/String;. CallObjectMethod returns a local reference, and
		/// GetString with TransferLocalRef both converts it to a managed string and takes over its
		/// release, so no reference is left behind after each call.
		/// </summary>
		public unsafe string ADecodeGetAPIVersion ()
		{
			if (id_aDecodeGetAPIVersion == IntPtr.Zero)
				id_aDecodeGetAPIVersion = JNIEnv.GetMethodID (class_ref, "aDecodeGetAPIVersion", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_aDecodeGetAPIVersion), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_aDecodeGetAimOn;
#pragma warning disable 0169
		static Delegate GetADecodeGetAimOnHandler ()
		{
			if (cb_aDecodeGetAimOn == null)
				cb_aDecodeGetAimOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimOn);
			return cb_aDecodeGetAimOn;
		}

		static int n_ADecodeGetAimOn (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetAimOn ();
		}
#pragma warning restore 0169

		IntPtr id_aDecodeGetAimOn;
		/// <summary>
		/// Returns the Java int from aDecodeGetAimOn, descriptor ()I, unchanged. Any meaning of
		/// particular values is defined by the Java method, not here.
		/// </summary>
		public int ADecodeGetAimOn ()
		{
			if (id_aDecodeGetAimOn == IntPtr.Zero)
				id_aDecodeGetAimOn = JNIEnv.GetMethodID (class_ref, "aDecodeGetAimOn", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetAimOn);
		}

		static Delegate cb_aDecodeGetBeepEnable;
#pragma warning disable 0169
		static Delegate GetADecodeGetBeepEnableHandler ()
		{
			if (cb_aDecodeGetBeepEnable == null)
				cb_aDecodeGetBeepEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetBeepEnable);
			return cb_aDecodeGetBeepEnable;
		}

		static int n_ADecodeGetBeepEnable (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetBeepEnable ();
		}
#pragma warning restore 0169

		IntPtr id_aDecodeGetBeepEnable;
		/// <summary>
		/// Reads aDecodeGetBeepEnable, descriptor ()I, using the same lazy per-instance ID pattern
		/// as the other int getters.
		/// </summary>
		public int ADecodeGetBeepEnable ()
		{
			if (id_aDecodeGetBeepEnable == IntPtr.Zero)
				id_aDecodeGetBeepEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetBeepEnable", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetBeepEnable);
		}

		static Delegate cb_aDecodeGetBeepFailFile;
#pragma warning disable 0169
		static Delegate GetADecodeGetBeepFailFileHandler ()
		{
			if (cb_aDecodeGetBeepFailFile == null)
				cb_aDecodeGetBeepFailFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetBeepFailFile);
			return cb_aDecodeGetBeepFailFile;
		}

		static IntPtr n_ADecodeGetBeepFailFile (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetBeepFailFile ());
		}
#pragma warning restore 0169

		IntPtr id_aDecodeGetBeepFailFile;
		/// <summary>
		/// Returns the Java string from aDecodeGetBeepFailFile, descriptor ()Ljava/lang/String;.
		/// GetString converts it, and because the local reference is handed over with
		/// TransferLocalRef, GetString also releases it.
		/// </summary>
		public unsafe string ADecodeGetBeepFailFile ()
		{
			if (id_aDecodeGetBeepFailFile == IntPtr.Zero)
				id_aDecodeGetBeepFailFile = JNIEnv.GetMethodID (class_ref, "aDecodeGetBeepFailFile", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_aDecodeGetBeepFailFile), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_aDecodeGetBeepSuccessFile;
#pragma warning disable 0169
		static Delegate GetADecodeGetBeepSuccessFileHandler ()
		{
			if (cb_aDecodeGetBeepSuccessFile == null)
				cb_aDecodeGetBeepSuccessFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetBeepSuccessFile);
			return cb_aDecodeGetBeepSuccessFile;
		}

		static IntPtr n_ADecodeGetBeepSuccessFile (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetBeepSuccessFile ());
		}
#pragma warning restore 0169

		IntPtr id_aDecodeGetBeepSuccessFile;
		/// <summary>
		/// String getter for aDecodeGetBeepSuccessFile. It mirrors ADecodeGetBeepFailFile;
		/// ADecodeSetBeepSuccessFile further down sends a string the other way through a temporary
		/// Java string.
		/// </summary>
		public unsafe string ADecodeGetBeepSuccessFile ()
		{
			if (id_aDecodeGetBeepSuccessFile == IntPtr.Zero)
				id_aDecodeGetBeepSuccessFile = JNIEnv.GetMethodID (class_ref, "aDecodeGetBeepSuccessFile", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_aDecodeGetBeepSuccessFile), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_aDecodeGetBidirectionalMode;
#pragma warning disable 0169
		static Delegate GetADecodeGetBidirectionalModeHandler ()
		{
			if (cb_aDecodeGetBidirectionalMode == null)
				cb_aDecodeGetBidirectionalMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetBidirectionalMode);
			return cb_aDecodeGetBidirectionalMode;
		}

		static int n_ADecodeGetBidirectionalMode (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetBidirectionalMode ();
		}
#pragma warning restore 0169

		IntPtr id_aDecodeGetBidirectionalMode;
		/// <summary>
		/// Int getter for aDecodeGetBidirectionalMode, descriptor ()I. Its counterpart setter,
		/// ADecodeSetBidirectionalMode, uses (I)V.
		/// </summary>
		public int ADecodeGetBidirectionalMode ()
		{
			if (id_aDecodeGetBidirectionalMode == IntPtr.Zero)
				id_aDecodeGetBidirectionalMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetBidirectionalMode", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetBidirectionalMode);
		}

		/// <summary>
		/// From here on, the remaining caches are declared in pairs: a static cb_ delegate shared
		/// across instances for Java-to-managed calls, and an instance id_ method ID for
		/// managed-to-Java calls. The Get...Handler method and the public method of the same name
		/// further down fill each pair lazily.
		/// </summary>
		static Delegate cb_aDecodeGetCameraBusy;
		IntPtr id_aDecodeGetCameraBusy;
		static Delegate cb_aDecodeGetCenterWindowEnable;
		IntPtr id_aDecodeGetCenterWindowEnable;
		static Delegate cb_aDecodeGetClockMode24Mhz;
		IntPtr id_aDecodeGetClockMode24Mhz;
		static Delegate cb_aDecodeGetDecodeDelay;
		IntPtr id_aDecodeGetDecodeDelay;
		static Delegate cb_aDecodeGetDecodeEnable;
		IntPtr id_aDecodeGetDecodeEnable;
		static Delegate cb_aDecodeGetDecodeMode;
		IntPtr id_aDecodeGetDecodeMode;
		static Delegate cb_aDecodeGetDefaultEnable;
		IntPtr id_aDecodeGetDefaultEnable;
		static Delegate cb_aDecodeGetDriverVersion;
		IntPtr id_aDecodeGetDriverVersion;
		/// <summary>
		/// The suffix in these field names follows the Java parameter descriptor; this pair serves
		/// aDecodeGetEngineConfig, which is looked up with (Ldevice/common/EngineConfig;)V.
		/// </summary>
		static Delegate cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
		IntPtr id_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
		static Delegate cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
		IntPtr id_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
		static Delegate cb_aDecodeGetGroupSeparator;
		IntPtr id_aDecodeGetGroupSeparator;
		static Delegate cb_aDecodeGetIllumLevel;
		IntPtr id_aDecodeGetIllumLevel;
		static Delegate cb_aDecodeGetIllumOn;
		IntPtr id_aDecodeGetIllumOn;
		static Delegate cb_aDecodeGetImagerPower;
		IntPtr id_aDecodeGetImagerPower;
		static Delegate cb_aDecodeGetIntercharacterGapSize;
		IntPtr id_aDecodeGetIntercharacterGapSize;
		static Delegate cb_aDecodeGetInverse1DMode;
		IntPtr id_aDecodeGetInverse1DMode;
		static Delegate cb_aDecodeGetLastError;
		IntPtr id_aDecodeGetLastError;
		static Delegate cb_aDecodeGetLedEnable;
		IntPtr id_aDecodeGetLedEnable;
		static Delegate cb_aDecodeGetLinearSecurityLevel;
		IntPtr id_aDecodeGetLinearSecurityLevel;
		static Delegate cb_aDecodeGetModuleName;
		IntPtr id_aDecodeGetModuleName;
		static Delegate cb_aDecodeGetModuleType;
		IntPtr id_aDecodeGetModuleType;
		static Delegate cb_aDecodeGetModuleVersion;
		IntPtr id_aDecodeGetModuleVersion;
		static Delegate cb_aDecodeGetMultipleConfirm;
		IntPtr id_aDecodeGetMultipleConfirm;
		static Delegate cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
		IntPtr id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
		static Delegate cb_aDecodeGetPostfix;
		IntPtr id_aDecodeGetPostfix;
		static Delegate cb_aDecodeGetPostfixEnable;
		IntPtr id_aDecodeGetPostfixEnable;
		static Delegate cb_aDecodeGetPowerSaveMode;
		IntPtr id_aDecodeGetPowerSaveMode;
		static Delegate cb_aDecodeGetPowerSaveTimeOut;
		IntPtr id_aDecodeGetPowerSaveTimeOut;
		static Delegate cb_aDecodeGetPrefix;
		IntPtr id_aDecodeGetPrefix;
		static Delegate cb_aDecodeGetPrefixEnable;
		IntPtr id_aDecodeGetPrefixEnable;
		static Delegate cb_aDecodeGetRedundancyLevel;
		IntPtr id_aDecodeGetRedundancyLevel;
		static Delegate cb_aDecodeGetResult_Ldevice_common_DecodeResult_;
		IntPtr id_aDecodeGetResult_Ldevice_common_DecodeResult_;
		static Delegate cb_aDecodeGetResultAimIdEnable;
		IntPtr id_aDecodeGetResultAimIdEnable;
		static Delegate cb_aDecodeGetResultSymIdEnable;
		IntPtr id_aDecodeGetResultSymIdEnable;
		static Delegate cb_aDecodeGetResultType;
		IntPtr id_aDecodeGetResultType;
		static Delegate cb_aDecodeGetScanImageMode;
		IntPtr id_aDecodeGetScanImageMode;
		static Delegate cb_aDecodeGetSecurityLevel;
		IntPtr id_aDecodeGetSecurityLevel;
		static Delegate cb_aDecodeGetSupport2D;
		IntPtr id_aDecodeGetSupport2D;
		static Delegate cb_aDecodeGetTerminator;
		IntPtr id_aDecodeGetTerminator;
		static Delegate cb_aDecodeGetTriggerEnable;
		IntPtr id_aDecodeGetTriggerEnable;
		static Delegate cb_aDecodeGetTriggerInterval;
		IntPtr id_aDecodeGetTriggerInterval;
		static Delegate cb_aDecodeGetTriggerMode;
		IntPtr id_aDecodeGetTriggerMode;
		static Delegate cb_aDecodeGetTriggerTimeout;
		IntPtr id_aDecodeGetTriggerTimeout;
		static Delegate cb_aDecodeGetVibratorEnable;
		IntPtr id_aDecodeGetVibratorEnable;
		static Delegate cb_aDecodeGetVibratorFailInterval;
		IntPtr id_aDecodeGetVibratorFailInterval;
		static Delegate cb_aDecodeGetVibratorSuccessInterval;
		IntPtr id_aDecodeGetVibratorSuccessInterval;
		/// <summary>
		/// Pair for aDecodeImageCapture, looked up with ([B)I: one Java byte[] argument and an int
		/// result.
		/// </summary>
		static Delegate cb_aDecodeImageCapture_arrayB;
		IntPtr id_aDecodeImageCapture_arrayB;
		static Delegate cb_aDecodeImageCaptureGetHeight;
		IntPtr id_aDecodeImageCaptureGetHeight;
		static Delegate cb_aDecodeImageCaptureGetWidth;
		IntPtr id_aDecodeImageCaptureGetWidth;
		static Delegate cb_aDecodeImageGetLightMode;
		IntPtr id_aDecodeImageGetLightMode;
		static Delegate cb_aDecodeImageSetLightMode_I;
		IntPtr id_aDecodeImageSetLightMode_I;
		static Delegate cb_aDecodeImageStreamGetHeight;
		IntPtr id_aDecodeImageStreamGetHeight;
		static Delegate cb_aDecodeImageStreamGetWidth;
		IntPtr id_aDecodeImageStreamGetWidth;
		static Delegate cb_aDecodeImageStreamInit;
		IntPtr id_aDecodeImageStreamInit;
		static Delegate cb_aDecodeImageStreamRead_arrayB;
		IntPtr id_aDecodeImageStreamRead_arrayB;
		static Delegate cb_aDecodeImageStreamStart;
		IntPtr id_aDecodeImageStreamStart;
		static Delegate cb_aDecodeImageStreamStop;
		IntPtr id_aDecodeImageStreamStop;
		static Delegate cb_aDecodeImageTestMode_Z;
		IntPtr id_aDecodeImageTestMode_Z;
		static Delegate cb_aDecodeOemInit;
		IntPtr id_aDecodeOemInit;
		static Delegate cb_aDecodeSet1DQuietZoneLevel_I;
		IntPtr id_aDecodeSet1DQuietZoneLevel_I;
		static Delegate cb_aDecodeSetAimOn_I;
		IntPtr id_aDecodeSetAimOn_I;
		static Delegate cb_aDecodeSetBeepEnable_I;
		IntPtr id_aDecodeSetBeepEnable_I;
		static Delegate cb_aDecodeSetBeepFailFile_Ljava_lang_String_;
		IntPtr id_aDecodeSetBeepFailFile_Ljava_lang_String_;
		static Delegate cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
		IntPtr id_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
		static Delegate cb_aDecodeSetBidirectionalMode_I;
		IntPtr id_aDecodeSetBidirectionalMode_I;
		static Delegate cb_aDecodeSetCenterWindowEnable_I;
		IntPtr id_aDecodeSetCenterWindowEnable_I;
		static Delegate cb_aDecodeSetClockMode24Mhz_I;
		IntPtr id_aDecodeSetClockMode24Mhz_I;
		static Delegate cb_aDecodeSetDecodeDelay_I;
		IntPtr id_aDecodeSetDecodeDelay_I;
		static Delegate cb_aDecodeSetDecodeEnable_I;
		IntPtr id_aDecodeSetDecodeEnable_I;
		/// <summary>
		/// Pair for aDecodeSetDecodeEnableEx, looked up with (II)V, so both its delegate and its
		/// call carry two ints.
		/// </summary>
		static Delegate cb_aDecodeSetDecodeEnableEx_II;
		IntPtr id_aDecodeSetDecodeEnableEx_II;
		static Delegate cb_aDecodeSetDecodeMode_I;
		IntPtr id_aDecodeSetDecodeMode_I;
		static Delegate cb_aDecodeSetDefaultAll;
		IntPtr id_aDecodeSetDefaultAll;
		static Delegate cb_aDecodeSetDefaultEnable_I;
		IntPtr id_aDecodeSetDefaultEnable_I;
		static Delegate cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
		IntPtr id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
		static Delegate cb_aDecodeSetGroupSeparator_I;
		IntPtr id_aDecodeSetGroupSeparator_I;
		static Delegate cb_aDecodeSetIllumLevel_I;
		IntPtr id_aDecodeSetIllumLevel_I;
		static Delegate cb_aDecodeSetIllumOn_I;
		IntPtr id_aDecodeSetIllumOn_I;
		static Delegate cb_aDecodeSetImagerPower_I;
		IntPtr id_aDecodeSetImagerPower_I;
		static Delegate cb_aDecodeSetIntercharacterGapSize_I;
		IntPtr id_aDecodeSetIntercharacterGapSize_I;
		static Delegate cb_aDecodeSetInverse1DMode_I;
		IntPtr id_aDecodeSetInverse1DMode_I;
		static Delegate cb_aDecodeSetLedEnable_I;
		IntPtr id_aDecodeSetLedEnable_I;
		static Delegate cb_aDecodeSetLinearSecurityLevel_I;
		IntPtr id_aDecodeSetLinearSecurityLevel_I;
		static Delegate cb_aDecodeSetMultipleConfirm_I;
		IntPtr id_aDecodeSetMultipleConfirm_I;
		static Delegate cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_;
		IntPtr id_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_;
		static Delegate cb_aDecodeSetPostfix_Ljava_lang_String_;
		IntPtr id_aDecodeSetPostfix_Ljava_lang_String_;
		static Delegate cb_aDecodeSetPostfixEnable_I;
		IntPtr id_aDecodeSetPostfixEnable_I;
		static Delegate cb_aDecodeSetPowerSaveMode_I;
		IntPtr id_aDecodeSetPowerSaveMode_I;
		static Delegate cb_aDecodeSetPowerSaveTimeOut_I;
		IntPtr id_aDecodeSetPowerSaveTimeOut_I;
		static Delegate cb_aDecodeSetPrefix_Ljava_lang_String_;
		IntPtr id_aDecodeSetPrefix_Ljava_lang_String_;
		static Delegate cb_aDecodeSetPrefixEnable_I;
		IntPtr id_aDecodeSetPrefixEnable_I;
		static Delegate cb_aDecodeSetRedundancyLevel_I;
		IntPtr id_aDecodeSetRedundancyLevel_I;
		static Delegate cb_aDecodeSetResultAimIdEnable_I;
		IntPtr id_aDecodeSetResultAimIdEnable_I;
		static Delegate cb_aDecodeSetResultSymIdEnable_I;
		IntPtr id_aDecodeSetResultSymIdEnable_I;
		static Delegate cb_aDecodeSetResultType_I;
		IntPtr id_aDecodeSetResultType_I;
		static Delegate cb_aDecodeSetScanImageMode_I;
		IntPtr id_aDecodeSetScanImageMode_I;
		static Delegate cb_aDecodeSetSecurityLevel_I;
		IntPtr id_aDecodeSetSecurityLevel_I;
		static Delegate cb_aDecodeSetTerminator_I;
		IntPtr id_aDecodeSetTerminator_I;
		static Delegate cb_aDecodeSetTriggerEnable_I;
		IntPtr id_aDecodeSetTriggerEnable_I;
		static Delegate cb_aDecodeSetTriggerInterval_I;
		IntPtr id_aDecodeSetTriggerInterval_I;
		static Delegate cb_aDecodeSetTriggerMode_I;
		IntPtr id_aDecodeSetTriggerMode_I;
		static Delegate cb_aDecodeSetTriggerOn_I;
		IntPtr id_aDecodeSetTriggerOn_I;
		static Delegate cb_aDecodeSetTriggerTimeout_I;
		IntPtr id_aDecodeSetTriggerTimeout_I;
		static Delegate cb_aDecodeSetVibratorEnable_I;
		IntPtr id_aDecodeSetVibratorEnable_I;
		static Delegate cb_aDecodeSetVibratorFailInterval_I;
		IntPtr id_aDecodeSetVibratorFailInterval_I;
		static Delegate cb_aDecodeSetVibratorSuccessInterval_I;
		IntPtr id_aDecodeSetVibratorSuccessInterval_I;
		static Delegate cb_aDecodeSwitchPower_I;
		IntPtr id_aDecodeSwitchPower_I;
		static Delegate cb_aDecodeSymGetDefaultMax_I;
		IntPtr id_aDecodeSymGetDefaultMax_I;
		static Delegate cb_aDecodeSymGetDefaultMin_I;
		IntPtr id_aDecodeSymGetDefaultMin_I;
		static Delegate cb_aDecodeSymGetEnable_I;
		IntPtr id_aDecodeSymGetEnable_I;
		static Delegate cb_aDecodeSymGetLocalPropChain_II;
		IntPtr id_aDecodeSymGetLocalPropChain_II;
		static Delegate cb_aDecodeSymGetLocalPropCount_I;
		IntPtr id_aDecodeSymGetLocalPropCount_I;
		static Delegate cb_aDecodeSymGetLocalPropEnable_II;
		IntPtr id_aDecodeSymGetLocalPropEnable_II;
		static Delegate cb_aDecodeSymGetLocalPropName_II;
		IntPtr id_aDecodeSymGetLocalPropName_II;
		static Delegate cb_aDecodeSymGetMax_I;
		IntPtr id_aDecodeSymGetMax_I;
		static Delegate cb_aDecodeSymGetMin_I;
		IntPtr id_aDecodeSymGetMin_I;
		static Delegate cb_aDecodeSymGetMinMaxEnable_I;
		IntPtr id_aDecodeSymGetMinMaxEnable_I;
		static Delegate cb_aDecodeSymGetName_I;
		IntPtr id_aDecodeSymGetName_I;
		static Delegate cb_aDecodeSymGetRangeMax_I;
		IntPtr id_aDecodeSymGetRangeMax_I;
		static Delegate cb_aDecodeSymGetRangeMin_I;
		IntPtr id_aDecodeSymGetRangeMin_I;
		static Delegate cb_aDecodeSymGetRedundancy_I;
		IntPtr id_aDecodeSymGetRedundancy_I;
		static Delegate cb_aDecodeSymGetSymId_I;
		IntPtr id_aDecodeSymGetSymId_I;
		static Delegate cb_aDecodeSymSetEnable_II;
		IntPtr id_aDecodeSymSetEnable_II;
		static Delegate cb_aDecodeSymSetLocalPropEnable_III;
		IntPtr id_aDecodeSymSetLocalPropEnable_III;
		static Delegate cb_aDecodeSymSetMax_II;
		IntPtr id_aDecodeSymSetMax_II;
		static Delegate cb_aDecodeSymSetMin_II;
		IntPtr id_aDecodeSymSetMin_II;
		static Delegate cb_aDecodeSymSetRedundancy_II;
		IntPtr id_aDecodeSymSetRedundancy_II;
		/// <summary>
		/// Pair for aDecodeSymSetSymId, looked up with (IC)V: an int followed by a Java char.
		/// </summary>
		static Delegate cb_aDecodeSymSetSymId_IC;
		IntPtr id_aDecodeSymSetSymId_IC;
		static Delegate cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		IntPtr id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		static Delegate cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		IntPtr id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		/// <summary>
		/// Pair for asBinder, whose result is an android.os.IBinder object converted through
		/// GetObject rather than GetString.
		/// </summary>
		static Delegate cb_asBinder;
		IntPtr id_asBinder;
        /// <summary>
        /// Builds the delegate for n_ADecodeGetCameraBusy with an (env, this) -&gt; bool shape,
        /// matching the Java boolean result.
        /// </summary>
        static Delegate GetADecodeGetCameraBusyHandler ()
        {
            if (cb_aDecodeGetCameraBusy == null)
                cb_aDecodeGetCameraBusy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeGetCameraBusy);
            return cb_aDecodeGetCameraBusy;
        }

        /// <summary>
        /// Resolves the managed peer and returns its bool, which JNI carries back to the caller as
        /// a Java boolean.
        /// </summary>
        static bool n_ADecodeGetCameraBusy (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetCameraBusy ();
        }

        /// <summary>
        /// Descriptor ()Z, read with CallBooleanMethod. Casting this to Java.Lang.Object before
        /// reading Handle reaches the same handle that the earlier methods read without the cast.
        /// </summary>
        public unsafe bool ADecodeGetCameraBusy ()
        {
            if (id_aDecodeGetCameraBusy == IntPtr.Zero)
                id_aDecodeGetCameraBusy = JNIEnv.GetMethodID (class_ref, "aDecodeGetCameraBusy", "()Z");
            return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetCameraBusy);
        }

        static Delegate GetADecodeGetCenterWindowEnableHandler ()
        {
            if (cb_aDecodeGetCenterWindowEnable == null)
                cb_aDecodeGetCenterWindowEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetCenterWindowEnable);
            return cb_aDecodeGetCenterWindowEnable;
        }

        static int n_ADecodeGetCenterWindowEnable (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetCenterWindowEnable ();
        }

        /// <summary>
        /// Int getter for aDecodeGetCenterWindowEnable, descriptor ()I. The setter
        /// ADecodeSetCenterWindowEnable sends an int back through (I)V.
        /// </summary>
        public unsafe int ADecodeGetCenterWindowEnable ()
        {
            if (id_aDecodeGetCenterWindowEnable == IntPtr.Zero)
                id_aDecodeGetCenterWindowEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetCenterWindowEnable", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetCenterWindowEnable);
        }

        static Delegate GetADecodeGetClockMode24MhzHandler ()
        {
            if (cb_aDecodeGetClockMode24Mhz == null)
                cb_aDecodeGetClockMode24Mhz = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetClockMode24Mhz);
            return cb_aDecodeGetClockMode24Mhz;
        }

        static int n_ADecodeGetClockMode24Mhz (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetClockMode24Mhz ();
        }

        /// <summary>
        /// Int getter for aDecodeGetClockMode24Mhz, descriptor ()I. The value is returned exactly
        /// as the Java method produced it.
        /// </summary>
        public unsafe int ADecodeGetClockMode24Mhz ()
        {
            if (id_aDecodeGetClockMode24Mhz == IntPtr.Zero)
                id_aDecodeGetClockMode24Mhz = JNIEnv.GetMethodID (class_ref, "aDecodeGetClockMode24Mhz", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetClockMode24Mhz);
        }

        static Delegate GetADecodeGetDecodeDelayHandler ()
        {
            if (cb_aDecodeGetDecodeDelay == null)
                cb_aDecodeGetDecodeDelay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeDelay);
            return cb_aDecodeGetDecodeDelay;
        }

        static int n_ADecodeGetDecodeDelay (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetDecodeDelay ();
        }

        /// <summary>
        /// Int getter for aDecodeGetDecodeDelay, descriptor ()I. No unit conversion happens here,
        /// so the caller sees whatever unit the Java side uses.
        /// </summary>
        public unsafe int ADecodeGetDecodeDelay ()
        {
            if (id_aDecodeGetDecodeDelay == IntPtr.Zero)
                id_aDecodeGetDecodeDelay = JNIEnv.GetMethodID (class_ref, "aDecodeGetDecodeDelay", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetDecodeDelay);
        }

        static Delegate GetADecodeGetDecodeEnableHandler ()
        {
            if (cb_aDecodeGetDecodeEnable == null)
                cb_aDecodeGetDecodeEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeEnable);
            return cb_aDecodeGetDecodeEnable;
        }

        static int n_ADecodeGetDecodeEnable (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetDecodeEnable ();
        }

        /// <summary>
        /// Int getter for aDecodeGetDecodeEnable, descriptor ()I. Two setters sit beside it:
        /// ADecodeSetDecodeEnable with one int and ADecodeSetDecodeEnableEx with two.
        /// </summary>
        public unsafe int ADecodeGetDecodeEnable ()
        {
            if (id_aDecodeGetDecodeEnable == IntPtr.Zero)
                id_aDecodeGetDecodeEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetDecodeEnable", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetDecodeEnable);
        }

        static Delegate GetADecodeGetDecodeModeHandler ()
        {
            if (cb_aDecodeGetDecodeMode == null)
                cb_aDecodeGetDecodeMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeMode);
            return cb_aDecodeGetDecodeMode;
        }

        static int n_ADecodeGetDecodeMode (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetDecodeMode ();
        }

        /// <summary>
        /// Int getter for aDecodeGetDecodeMode, descriptor ()I, using the lazy per-instance ID in
        /// id_aDecodeGetDecodeMode.
        /// </summary>
        public unsafe int ADecodeGetDecodeMode ()
        {
            if (id_aDecodeGetDecodeMode == IntPtr.Zero)
                id_aDecodeGetDecodeMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetDecodeMode", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetDecodeMode);
        }

        static Delegate GetADecodeGetDefaultEnableHandler ()
        {
            if (cb_aDecodeGetDefaultEnable == null)
                cb_aDecodeGetDefaultEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDefaultEnable);
            return cb_aDecodeGetDefaultEnable;
        }

        static int n_ADecodeGetDefaultEnable (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetDefaultEnable ();
        }

        /// <summary>
        /// Int getter for aDecodeGetDefaultEnable, descriptor ()I. On the managed side it only
        /// reads and keeps no copy of the value.
        /// </summary>
        public unsafe int ADecodeGetDefaultEnable ()
        {
            if (id_aDecodeGetDefaultEnable == IntPtr.Zero)
                id_aDecodeGetDefaultEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetDefaultEnable", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetDefaultEnable);
        }

        static Delegate GetADecodeGetDriverVersionHandler ()
        {
            if (cb_aDecodeGetDriverVersion == null)
                cb_aDecodeGetDriverVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetDriverVersion);
            return cb_aDecodeGetDriverVersion;
        }

        /// <summary>
        /// NewString builds the Java string that the JNI caller receives from the peer's
        /// ADecodeGetDriverVersion result.
        /// </summary>
        static IntPtr n_ADecodeGetDriverVersion (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.ADecodeGetDriverVersion ());
        }

        /// <summary>
        /// Descriptor ()Ljava/lang/String;. The local reference from CallObjectMethod goes to
        /// GetString with TransferLocalRef, which converts it and takes over its release.
        /// </summary>
        public unsafe string ADecodeGetDriverVersion ()
        {
            if (id_aDecodeGetDriverVersion == IntPtr.Zero)
                id_aDecodeGetDriverVersion = JNIEnv.GetMethodID (class_ref, "aDecodeGetDriverVersion", "()Ljava/lang/String;");
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetDriverVersion), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler ()
        {
            if (cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ == null)
                cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_);
            return cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
        }

        /// <summary>
        /// Java passes an EngineConfig object. Both it and the receiver are wrapped with
        /// DoNotTransfer, because those references belong to the JNI call frame and not to this
        /// method.
        /// </summary>
        static void n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // p0 is a peer for the Java caller's own object, so anything the implementation writes
            // through p0 changes that same Java object.
            global::Device.Common.EngineConfig? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.EngineConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeGetEngineConfig (p0);
        }

        /// <summary>
        /// Sends p0 to aDecodeGetEngineConfig, descriptor (Ldevice/common/EngineConfig;)V. The Java
        /// method receives the same Java object that p0 wraps, so values it stores there can be
        /// read back through p0 after the call.
        /// </summary>
        public unsafe void ADecodeGetEngineConfig (global::Device.Common.EngineConfig? p0)
        {
            if (id_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ == IntPtr.Zero)
                id_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ = JNIEnv.GetMethodID (class_ref, "aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V");
            // One JValue slot is allocated on the stack and freed when the method returns. The
            // slot count must match the number of parameters in the descriptor.
            JValue* __args = stackalloc JValue [1];
            // A null p0 is sent as a Java null, IntPtr.Zero; otherwise p0's existing handle is
            // passed and no new reference is created.
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_, __args);
        }

        static Delegate GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler ()
        {
            if (cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ == null)
                cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_);
            return cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
        }

        /// <summary>
        /// Same unwrap-and-forward path as the EngineConfig handler, here for an ExposureSettings
        /// argument.
        /// </summary>
        static void n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Device.Common.ExposureSettings? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ExposureSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeGetExposureSettings (p0);
        }

        /// <summary>
        /// Passes p0 to aDecodeGetExposureSettings, descriptor (Ldevice/common/ExposureSettings;)V,
        /// as a handle or a Java null. It has its own ID cache, separate from that of
        /// ADecodeSetExposureSettings.
        /// </summary>
        public unsafe void ADecodeGetExposureSettings (global::Device.Common.ExposureSettings? p0)
        {
            if (id_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ == IntPtr.Zero)
                id_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ = JNIEnv.GetMethodID (class_ref, "aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_, __args);
        }

        static Delegate GetADecodeGetGroupSeparatorHandler ()
        {
            if (cb_aDecodeGetGroupSeparator == null)
                cb_aDecodeGetGroupSeparator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetGroupSeparator);
            return cb_aDecodeGetGroupSeparator;
        }

        static int n_ADecodeGetGroupSeparator (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetGroupSeparator ();
        }

        /// <summary>
        /// Int getter for aDecodeGetGroupSeparator, descriptor ()I. The int is returned as is, with
        /// no conversion to a char or a string.
        /// </summary>
        public unsafe int ADecodeGetGroupSeparator ()
        {
            if (id_aDecodeGetGroupSeparator == IntPtr.Zero)
                id_aDecodeGetGroupSeparator = JNIEnv.GetMethodID (class_ref, "aDecodeGetGroupSeparator", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetGroupSeparator);
        }

        static Delegate GetADecodeGetIllumLevelHandler ()
        {
            if (cb_aDecodeGetIllumLevel == null)
                cb_aDecodeGetIllumLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetIllumLevel);
            return cb_aDecodeGetIllumLevel;
        }

        static int n_ADecodeGetIllumLevel (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetIllumLevel ();
        }

        /// <summary>
        /// Int getter for aDecodeGetIllumLevel, descriptor ()I. ADecodeSetIllumLevel sends an int
        /// the other way with (I)V.
        /// </summary>
        public unsafe int ADecodeGetIllumLevel ()
        {
            if (id_aDecodeGetIllumLevel == IntPtr.Zero)
                id_aDecodeGetIllumLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGetIllumLevel", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetIllumLevel);
        }

        static Delegate GetADecodeGetIllumOnHandler ()
        {
            if (cb_aDecodeGetIllumOn == null)
                cb_aDecodeGetIllumOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetIllumOn);
            return cb_aDecodeGetIllumOn;
        }

        static int n_ADecodeGetIllumOn (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetIllumOn ();
        }

        /// <summary>
        /// Int getter for aDecodeGetIllumOn, descriptor ()I, using the same lazy lookup against
        /// class_ref as the other getters.
        /// </summary>
        public unsafe int ADecodeGetIllumOn ()
        {
            if (id_aDecodeGetIllumOn == IntPtr.Zero)
                id_aDecodeGetIllumOn = JNIEnv.GetMethodID (class_ref, "aDecodeGetIllumOn", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetIllumOn);
        }

        static Delegate GetADecodeGetImagerPowerHandler ()
        {
            if (cb_aDecodeGetImagerPower == null)
                cb_aDecodeGetImagerPower = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetImagerPower);
            return cb_aDecodeGetImagerPower;
        }

        static int n_ADecodeGetImagerPower (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetImagerPower ();
        }

        /// <summary>
        /// Int getter for aDecodeGetImagerPower, descriptor ()I. ADecodeSetImagerPower is the
        /// setter of the same name.
        /// </summary>
        public unsafe int ADecodeGetImagerPower ()
        {
            if (id_aDecodeGetImagerPower == IntPtr.Zero)
                id_aDecodeGetImagerPower = JNIEnv.GetMethodID (class_ref, "aDecodeGetImagerPower", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetImagerPower);
        }

        static Delegate GetADecodeGetIntercharacterGapSizeHandler ()
        {
            if (cb_aDecodeGetIntercharacterGapSize == null)
                cb_aDecodeGetIntercharacterGapSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetIntercharacterGapSize);
            return cb_aDecodeGetIntercharacterGapSize;
        }

        static int n_ADecodeGetIntercharacterGapSize (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetIntercharacterGapSize ();
        }

        /// <summary>
        /// Int getter for aDecodeGetIntercharacterGapSize, descriptor ()I, returned exactly as
        /// received.
        /// </summary>
        public unsafe int ADecodeGetIntercharacterGapSize ()
        {
            if (id_aDecodeGetIntercharacterGapSize == IntPtr.Zero)
                id_aDecodeGetIntercharacterGapSize = JNIEnv.GetMethodID (class_ref, "aDecodeGetIntercharacterGapSize", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetIntercharacterGapSize);
        }

        static Delegate GetADecodeGetInverse1DModeHandler ()
        {
            if (cb_aDecodeGetInverse1DMode == null)
                cb_aDecodeGetInverse1DMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetInverse1DMode);
            return cb_aDecodeGetInverse1DMode;
        }

        static int n_ADecodeGetInverse1DMode (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetInverse1DMode ();
        }

        /// <summary>
        /// Int getter for aDecodeGetInverse1DMode, descriptor ()I, with its own cached method ID.
        /// </summary>
        public unsafe int ADecodeGetInverse1DMode ()
        {
            if (id_aDecodeGetInverse1DMode == IntPtr.Zero)
                id_aDecodeGetInverse1DMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetInverse1DMode", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetInverse1DMode);
        }

        static Delegate GetADecodeGetLastErrorHandler ()
        {
            if (cb_aDecodeGetLastError == null)
                cb_aDecodeGetLastError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLastError);
            return cb_aDecodeGetLastError;
        }

        static int n_ADecodeGetLastError (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetLastError ();
        }

        /// <summary>
        /// Int getter for aDecodeGetLastError, descriptor ()I. This class keeps no error state of
        /// its own, so the value comes only from the Java method.
        /// </summary>
        public unsafe int ADecodeGetLastError ()
        {
            if (id_aDecodeGetLastError == IntPtr.Zero)
                id_aDecodeGetLastError = JNIEnv.GetMethodID (class_ref, "aDecodeGetLastError", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetLastError);
        }

        static Delegate GetADecodeGetLedEnableHandler ()
        {
            if (cb_aDecodeGetLedEnable == null)
                cb_aDecodeGetLedEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLedEnable);
            return cb_aDecodeGetLedEnable;
        }

        static int n_ADecodeGetLedEnable (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetLedEnable ();
        }

        /// <summary>
        /// Int getter for aDecodeGetLedEnable, descriptor ()I; ADecodeSetLedEnable is its (I)V
        /// counterpart.
        /// </summary>
        public unsafe int ADecodeGetLedEnable ()
        {
            if (id_aDecodeGetLedEnable == IntPtr.Zero)
                id_aDecodeGetLedEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetLedEnable", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetLedEnable);
        }

        static Delegate GetADecodeGetLinearSecurityLevelHandler ()
        {
            if (cb_aDecodeGetLinearSecurityLevel == null)
                cb_aDecodeGetLinearSecurityLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLinearSecurityLevel);
            return cb_aDecodeGetLinearSecurityLevel;
        }

        static int n_ADecodeGetLinearSecurityLevel (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetLinearSecurityLevel ();
        }

        /// <summary>
        /// Int getter for aDecodeGetLinearSecurityLevel, descriptor ()I. It is looked up separately
        /// from aDecodeGetSecurityLevel and cached in its own field.
        /// </summary>
        public unsafe int ADecodeGetLinearSecurityLevel ()
        {
            if (id_aDecodeGetLinearSecurityLevel == IntPtr.Zero)
                id_aDecodeGetLinearSecurityLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGetLinearSecurityLevel", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetLinearSecurityLevel);
        }

        static Delegate GetADecodeGetModuleNameHandler ()
        {
            if (cb_aDecodeGetModuleName == null)
                cb_aDecodeGetModuleName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetModuleName);
            return cb_aDecodeGetModuleName;
        }

        /// <summary>
        /// Wraps the peer's module name in a new Java string local reference and returns it to the
        /// JNI caller.
        /// </summary>
        static IntPtr n_ADecodeGetModuleName (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.ADecodeGetModuleName ());
        }

        /// <summary>
        /// String getter for aDecodeGetModuleName, descriptor ()Ljava/lang/String;. Because of
        /// TransferLocalRef, the local reference is released inside GetString.
        /// </summary>
        public unsafe string ADecodeGetModuleName ()
        {
            if (id_aDecodeGetModuleName == IntPtr.Zero)
                id_aDecodeGetModuleName = JNIEnv.GetMethodID (class_ref, "aDecodeGetModuleName", "()Ljava/lang/String;");
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetModuleName), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetADecodeGetModuleTypeHandler ()
        {
            if (cb_aDecodeGetModuleType == null)
                cb_aDecodeGetModuleType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetModuleType);
            return cb_aDecodeGetModuleType;
        }

        static int n_ADecodeGetModuleType (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetModuleType ();
        }

        /// <summary>
        /// Int getter for aDecodeGetModuleType, descriptor ()I, whereas its neighbours
        /// ADecodeGetModuleName and ADecodeGetModuleVersion return strings.
        /// </summary>
        public unsafe int ADecodeGetModuleType ()
        {
            if (id_aDecodeGetModuleType == IntPtr.Zero)
                id_aDecodeGetModuleType = JNIEnv.GetMethodID (class_ref, "aDecodeGetModuleType", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetModuleType);
        }

        static Delegate GetADecodeGetModuleVersionHandler ()
        {
            if (cb_aDecodeGetModuleVersion == null)
                cb_aDecodeGetModuleVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetModuleVersion);
            return cb_aDecodeGetModuleVersion;
        }

        static IntPtr n_ADecodeGetModuleVersion (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.ADecodeGetModuleVersion ());
        }

        /// <summary>
        /// String getter for aDecodeGetModuleVersion, descriptor ()Ljava/lang/String;, converted
        /// and released the same way as the module name.
        /// </summary>
        public unsafe string ADecodeGetModuleVersion ()
        {
            if (id_aDecodeGetModuleVersion == IntPtr.Zero)
                id_aDecodeGetModuleVersion = JNIEnv.GetMethodID (class_ref, "aDecodeGetModuleVersion", "()Ljava/lang/String;");
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetModuleVersion), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetADecodeGetMultipleConfirmHandler ()
        {
            if (cb_aDecodeGetMultipleConfirm == null)
                cb_aDecodeGetMultipleConfirm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetMultipleConfirm);
            return cb_aDecodeGetMultipleConfirm;
        }

        static int n_ADecodeGetMultipleConfirm (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetMultipleConfirm ();
        }

        /// <summary>
        /// Int getter for aDecodeGetMultipleConfirm, descriptor ()I; ADecodeSetMultipleConfirm is
        /// its setter.
        /// </summary>
        public unsafe int ADecodeGetMultipleConfirm ()
        {
            if (id_aDecodeGetMultipleConfirm == IntPtr.Zero)
                id_aDecodeGetMultipleConfirm = JNIEnv.GetMethodID (class_ref, "aDecodeGetMultipleConfirm", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetMultipleConfirm);
        }

        static Delegate GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler ()
        {
            if (cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ == null)
                cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_);
            return cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
        }

        /// <summary>
        /// Unwraps the OCRProperty argument with DoNotTransfer and forwards it, so the
        /// implementation writes into the Java caller's own object.
        /// </summary>
        static void n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Device.Common.OCRProperty? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.OCRProperty> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeGetOCRTemplates (p0);
        }

        /// <summary>
        /// Passes p0 to aDecodeGetOCRTemplates, descriptor (Ldevice/common/OCRProperty;)V, as its
        /// existing handle or a Java null. Any data the Java method stores goes into that same
        /// object and can be read afterwards through p0.
        /// </summary>
        public unsafe void ADecodeGetOCRTemplates (global::Device.Common.OCRProperty? p0)
        {
            if (id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ == IntPtr.Zero)
                id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ = JNIEnv.GetMethodID (class_ref, "aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_, __args);
        }

        static Delegate GetADecodeGetPostfixHandler ()
        {
            if (cb_aDecodeGetPostfix == null)
                cb_aDecodeGetPostfix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetPostfix);
            return cb_aDecodeGetPostfix;
        }

        /// <summary>
        /// NewString turns the peer's postfix into the Java string returned to the caller.
        /// </summary>
        static IntPtr n_ADecodeGetPostfix (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.ADecodeGetPostfix ());
        }

        /// <summary>
        /// String getter for aDecodeGetPostfix, descriptor ()Ljava/lang/String;. ADecodeSetPostfix
        /// sends a string the other way and frees its temporary Java string.
        /// </summary>
        public unsafe string ADecodeGetPostfix ()
        {
            if (id_aDecodeGetPostfix == IntPtr.Zero)
                id_aDecodeGetPostfix = JNIEnv.GetMethodID (class_ref, "aDecodeGetPostfix", "()Ljava/lang/String;");
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetPostfix), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetADecodeGetPostfixEnableHandler ()
        {
            if (cb_aDecodeGetPostfixEnable == null)
                cb_aDecodeGetPostfixEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPostfixEnable);
            return cb_aDecodeGetPostfixEnable;
        }

        static int n_ADecodeGetPostfixEnable (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetPostfixEnable ();
        }

        /// <summary>
        /// Int getter for aDecodeGetPostfixEnable, descriptor ()I. It is a separate call from the
        /// one that returns the postfix text.
        /// </summary>
        public unsafe int ADecodeGetPostfixEnable ()
        {
            if (id_aDecodeGetPostfixEnable == IntPtr.Zero)
                id_aDecodeGetPostfixEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetPostfixEnable", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetPostfixEnable);
        }

        static Delegate GetADecodeGetPowerSaveModeHandler ()
        {
            if (cb_aDecodeGetPowerSaveMode == null)
                cb_aDecodeGetPowerSaveMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPowerSaveMode);
            return cb_aDecodeGetPowerSaveMode;
        }

        static int n_ADecodeGetPowerSaveMode (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetPowerSaveMode ();
        }
		/// <summary>
		/// Int getter for aDecodeGetPowerSaveMode, descriptor ()I, with the same cached-ID pattern.
		/// </summary>
		public int ADecodeGetPowerSaveMode ()
		{
			if (id_aDecodeGetPowerSaveMode == IntPtr.Zero)
				id_aDecodeGetPowerSaveMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetPowerSaveMode", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetPowerSaveMode);
		}

		static Delegate GetADecodeGetPowerSaveTimeOutHandler ()
		{
			if (cb_aDecodeGetPowerSaveTimeOut == null)
				cb_aDecodeGetPowerSaveTimeOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPowerSaveTimeOut);
			return cb_aDecodeGetPowerSaveTimeOut;
		}

		static int n_ADecodeGetPowerSaveTimeOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetPowerSaveTimeOut ();
		}

		/// <summary>
		/// Int getter for aDecodeGetPowerSaveTimeOut, descriptor ()I. No unit is applied here.
		/// </summary>
		public int ADecodeGetPowerSaveTimeOut ()
		{
			if (id_aDecodeGetPowerSaveTimeOut == IntPtr.Zero)
				id_aDecodeGetPowerSaveTimeOut = JNIEnv.GetMethodID (class_ref, "aDecodeGetPowerSaveTimeOut", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetPowerSaveTimeOut);
		}

		static Delegate GetADecodeGetPrefixHandler ()
		{
			if (cb_aDecodeGetPrefix == null)
				cb_aDecodeGetPrefix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetPrefix);
			return cb_aDecodeGetPrefix;
		}

		/// <summary>
		/// Resolves the peer and hands its prefix string back to Java through NewString.
		/// </summary>
		static IntPtr n_ADecodeGetPrefix (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ADecodeGetPrefix ());
		}

		/// <summary>
		/// String getter for aDecodeGetPrefix, descriptor ()Ljava/lang/String;. GetString converts
		/// the returned local reference and releases it.
		/// </summary>
		public string ADecodeGetPrefix ()
		{
			if (id_aDecodeGetPrefix == IntPtr.Zero)
				id_aDecodeGetPrefix = JNIEnv.GetMethodID (class_ref, "aDecodeGetPrefix", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetPrefix), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetADecodeGetPrefixEnableHandler ()
		{
			if (cb_aDecodeGetPrefixEnable == null)
				cb_aDecodeGetPrefixEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPrefixEnable);
			return cb_aDecodeGetPrefixEnable;
		}

		static int n_ADecodeGetPrefixEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetPrefixEnable ();
		}

		/// <summary>
		/// Int getter for aDecodeGetPrefixEnable, descriptor ()I, separate from the prefix text
		/// itself.
		/// </summary>
		public int ADecodeGetPrefixEnable ()
		{
			if (id_aDecodeGetPrefixEnable == IntPtr.Zero)
				id_aDecodeGetPrefixEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetPrefixEnable", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetPrefixEnable);
		}

		static Delegate GetADecodeGetRedundancyLevelHandler ()
		{
			if (cb_aDecodeGetRedundancyLevel == null)
				cb_aDecodeGetRedundancyLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetRedundancyLevel);
			return cb_aDecodeGetRedundancyLevel;
		}

		static int n_ADecodeGetRedundancyLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetRedundancyLevel ();
		}

		/// <summary>
		/// Int getter for aDecodeGetRedundancyLevel, descriptor ()I. The variant that takes an int
		/// argument is ADecodeSymGetRedundancy, which uses (I)I.
		/// </summary>
		public int ADecodeGetRedundancyLevel ()
		{
			if (id_aDecodeGetRedundancyLevel == IntPtr.Zero)
				id_aDecodeGetRedundancyLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGetRedundancyLevel", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetRedundancyLevel);
		}

		static Delegate GetADecodeGetResult_Ldevice_common_DecodeResult_Handler ()
		{
			if (cb_aDecodeGetResult_Ldevice_common_DecodeResult_ == null)
				cb_aDecodeGetResult_Ldevice_common_DecodeResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetResult_Ldevice_common_DecodeResult_);
			return cb_aDecodeGetResult_Ldevice_common_DecodeResult_;
		}

		/// <summary>
		/// Unwraps both the receiver and the DecodeResult argument with DoNotTransfer and forwards
		/// them. Nothing is returned to Java.
		/// </summary>
		static void n_ADecodeGetResult_Ldevice_common_DecodeResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Device.Common.DecodeResult p0 = global::Java.Lang.Object.GetObject<global::Device.Common.DecodeResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeGetResult (p0);
		}

		/// <summary>
		/// Hands p0 to aDecodeGetResult, descriptor (Ldevice/common/DecodeResult;)V, as a handle or
		/// a Java null. The data travels in the argument object rather than as a return value, so
		/// callers supply the DecodeResult and read it after the call.
		/// </summary>
		public unsafe void ADecodeGetResult (global::Device.Common.DecodeResult p0)
		{
			if (id_aDecodeGetResult_Ldevice_common_DecodeResult_ == IntPtr.Zero)
				id_aDecodeGetResult_Ldevice_common_DecodeResult_ = JNIEnv.GetMethodID (class_ref, "aDecodeGetResult", "(Ldevice/common/DecodeResult;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetResult_Ldevice_common_DecodeResult_, __args);
		}

		static Delegate GetADecodeGetResultAimIdEnableHandler ()
		{
			if (cb_aDecodeGetResultAimIdEnable == null)
				cb_aDecodeGetResultAimIdEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultAimIdEnable);
			return cb_aDecodeGetResultAimIdEnable;
		}

		static int n_ADecodeGetResultAimIdEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetResultAimIdEnable ();
		}

		/// <summary>
		/// Int getter for aDecodeGetResultAimIdEnable, descriptor ()I; ADecodeSetResultAimIdEnable
		/// is its setter.
		/// </summary>
		public int ADecodeGetResultAimIdEnable ()
		{
			if (id_aDecodeGetResultAimIdEnable == IntPtr.Zero)
				id_aDecodeGetResultAimIdEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetResultAimIdEnable", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetResultAimIdEnable);
		}

		static Delegate GetADecodeGetResultSymIdEnableHandler ()
		{
			if (cb_aDecodeGetResultSymIdEnable == null)
				cb_aDecodeGetResultSymIdEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultSymIdEnable);
			return cb_aDecodeGetResultSymIdEnable;
		}

		static int n_ADecodeGetResultSymIdEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetResultSymIdEnable ();
		}

		/// <summary>
		/// Int getter for aDecodeGetResultSymIdEnable, descriptor ()I; ADecodeSetResultSymIdEnable
		/// is its setter.
		/// </summary>
		public int ADecodeGetResultSymIdEnable ()
		{
			if (id_aDecodeGetResultSymIdEnable == IntPtr.Zero)
				id_aDecodeGetResultSymIdEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetResultSymIdEnable", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetResultSymIdEnable);
		}

		static Delegate GetADecodeGetResultTypeHandler ()
		{
			if (cb_aDecodeGetResultType == null)
				cb_aDecodeGetResultType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultType);
			return cb_aDecodeGetResultType;
		}

		static int n_ADecodeGetResultType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetResultType ();
		}

		/// <summary>
		/// Int getter for aDecodeGetResultType, descriptor ()I, returned unchanged.
		/// </summary>
		public int ADecodeGetResultType ()
		{
			if (id_aDecodeGetResultType == IntPtr.Zero)
				id_aDecodeGetResultType = JNIEnv.GetMethodID (class_ref, "aDecodeGetResultType", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetResultType);
		}

		static Delegate GetADecodeGetScanImageModeHandler ()
		{
			if (cb_aDecodeGetScanImageMode == null)
				cb_aDecodeGetScanImageMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetScanImageMode);
			return cb_aDecodeGetScanImageMode;
		}

		static int n_ADecodeGetScanImageMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetScanImageMode ();
		}

		/// <summary>
		/// Int getter for aDecodeGetScanImageMode, descriptor ()I. Its setter differs from most
		/// here: ADecodeSetScanImageMode returns a bool.
		/// </summary>
		public int ADecodeGetScanImageMode ()
		{
			if (id_aDecodeGetScanImageMode == IntPtr.Zero)
				id_aDecodeGetScanImageMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetScanImageMode", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetScanImageMode);
		}

		static Delegate GetADecodeGetSecurityLevelHandler ()
		{
			if (cb_aDecodeGetSecurityLevel == null)
				cb_aDecodeGetSecurityLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetSecurityLevel);
			return cb_aDecodeGetSecurityLevel;
		}

		static int n_ADecodeGetSecurityLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetSecurityLevel ();
		}

		/// <summary>
		/// Int getter for aDecodeGetSecurityLevel, descriptor ()I, cached separately from the
		/// linear variant.
		/// </summary>
		public int ADecodeGetSecurityLevel ()
		{
			if (id_aDecodeGetSecurityLevel == IntPtr.Zero)
				id_aDecodeGetSecurityLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGetSecurityLevel", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetSecurityLevel);
		}

		static Delegate GetADecodeGetSupport2DHandler ()
		{
			if (cb_aDecodeGetSupport2D == null)
				cb_aDecodeGetSupport2D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetSupport2D);
			return cb_aDecodeGetSupport2D;
		}

		static int n_ADecodeGetSupport2D (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetSupport2D ();
		}

		/// <summary>
		/// Int getter for aDecodeGetSupport2D, descriptor ()I. The Java method returns an int, so
		/// no boolean conversion takes place.
		/// </summary>
		public int ADecodeGetSupport2D ()
		{
			if (id_aDecodeGetSupport2D == IntPtr.Zero)
				id_aDecodeGetSupport2D = JNIEnv.GetMethodID (class_ref, "aDecodeGetSupport2D", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetSupport2D);
		}

		static Delegate GetADecodeGetTerminatorHandler ()
		{
			if (cb_aDecodeGetTerminator == null)
				cb_aDecodeGetTerminator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTerminator);
			return cb_aDecodeGetTerminator;
		}

		static int n_ADecodeGetTerminator (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetTerminator ();
		}

		/// <summary>
		/// Int getter for aDecodeGetTerminator, descriptor ()I; ADecodeSetTerminator sends an int
		/// back.
		/// </summary>
		public int ADecodeGetTerminator ()
		{
			if (id_aDecodeGetTerminator == IntPtr.Zero)
				id_aDecodeGetTerminator = JNIEnv.GetMethodID (class_ref, "aDecodeGetTerminator", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetTerminator);
		}

		static Delegate GetADecodeGetTriggerEnableHandler ()
		{
			if (cb_aDecodeGetTriggerEnable == null)
				cb_aDecodeGetTriggerEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerEnable);
			return cb_aDecodeGetTriggerEnable;
		}

		static int n_ADecodeGetTriggerEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetTriggerEnable ();
		}

		/// <summary>
		/// Int getter for aDecodeGetTriggerEnable, descriptor ()I, with its own ID cache.
		/// </summary>
		public int ADecodeGetTriggerEnable ()
		{
			if (id_aDecodeGetTriggerEnable == IntPtr.Zero)
				id_aDecodeGetTriggerEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetTriggerEnable", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetTriggerEnable);
		}

		static Delegate GetADecodeGetTriggerIntervalHandler ()
		{
			if (cb_aDecodeGetTriggerInterval == null)
				cb_aDecodeGetTriggerInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerInterval);
			return cb_aDecodeGetTriggerInterval;
		}

		static int n_ADecodeGetTriggerInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetTriggerInterval ();
		}

		/// <summary>
		/// Int getter for aDecodeGetTriggerInterval, descriptor ()I. No unit is applied.
		/// </summary>
		public int ADecodeGetTriggerInterval ()
		{
			if (id_aDecodeGetTriggerInterval == IntPtr.Zero)
				id_aDecodeGetTriggerInterval = JNIEnv.GetMethodID (class_ref, "aDecodeGetTriggerInterval", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetTriggerInterval);
		}

		static Delegate GetADecodeGetTriggerModeHandler ()
		{
			if (cb_aDecodeGetTriggerMode == null)
				cb_aDecodeGetTriggerMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerMode);
			return cb_aDecodeGetTriggerMode;
		}

		static int n_ADecodeGetTriggerMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetTriggerMode ();
		}

		/// <summary>
		/// Int getter for aDecodeGetTriggerMode, descriptor ()I, returned as received.
		/// </summary>
		public int ADecodeGetTriggerMode ()
		{
			if (id_aDecodeGetTriggerMode == IntPtr.Zero)
				id_aDecodeGetTriggerMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetTriggerMode", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetTriggerMode);
		}

		static Delegate GetADecodeGetTriggerTimeoutHandler ()
		{
			if (cb_aDecodeGetTriggerTimeout == null)
				cb_aDecodeGetTriggerTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerTimeout);
			return cb_aDecodeGetTriggerTimeout;
		}

		static int n_ADecodeGetTriggerTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetTriggerTimeout ();
		}

		/// <summary>
		/// Int getter for aDecodeGetTriggerTimeout, descriptor ()I; ADecodeSetTriggerTimeout is the
		/// matching setter.
		/// </summary>
		public int ADecodeGetTriggerTimeout ()
		{
			if (id_aDecodeGetTriggerTimeout == IntPtr.Zero)
				id_aDecodeGetTriggerTimeout = JNIEnv.GetMethodID (class_ref, "aDecodeGetTriggerTimeout", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetTriggerTimeout);
		}

		static Delegate GetADecodeGetVibratorEnableHandler ()
		{
			if (cb_aDecodeGetVibratorEnable == null)
				cb_aDecodeGetVibratorEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorEnable);
			return cb_aDecodeGetVibratorEnable;
		}

		static int n_ADecodeGetVibratorEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetVibratorEnable ();
		}

		/// <summary>
		/// Int getter for aDecodeGetVibratorEnable, descriptor ()I.
		/// </summary>
		public int ADecodeGetVibratorEnable ()
		{
			if (id_aDecodeGetVibratorEnable == IntPtr.Zero)
				id_aDecodeGetVibratorEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetVibratorEnable", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetVibratorEnable);
		}

		static Delegate GetADecodeGetVibratorFailIntervalHandler ()
		{
			if (cb_aDecodeGetVibratorFailInterval == null)
				cb_aDecodeGetVibratorFailInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorFailInterval);
			return cb_aDecodeGetVibratorFailInterval;
		}

		static int n_ADecodeGetVibratorFailInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetVibratorFailInterval ();
		}

		/// <summary>
		/// Int getter for aDecodeGetVibratorFailInterval, descriptor ()I, separate from the success
		/// interval.
		/// </summary>
		public int ADecodeGetVibratorFailInterval ()
		{
			if (id_aDecodeGetVibratorFailInterval == IntPtr.Zero)
				id_aDecodeGetVibratorFailInterval = JNIEnv.GetMethodID (class_ref, "aDecodeGetVibratorFailInterval", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetVibratorFailInterval);
		}

		static Delegate GetADecodeGetVibratorSuccessIntervalHandler ()
		{
			if (cb_aDecodeGetVibratorSuccessInterval == null)
				cb_aDecodeGetVibratorSuccessInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorSuccessInterval);
			return cb_aDecodeGetVibratorSuccessInterval;
		}

		static int n_ADecodeGetVibratorSuccessInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetVibratorSuccessInterval ();
		}

		/// <summary>
		/// Int getter for aDecodeGetVibratorSuccessInterval, descriptor ()I.
		/// </summary>
		public int ADecodeGetVibratorSuccessInterval ()
		{
			if (id_aDecodeGetVibratorSuccessInterval == IntPtr.Zero)
				id_aDecodeGetVibratorSuccessInterval = JNIEnv.GetMethodID (class_ref, "aDecodeGetVibratorSuccessInterval", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeGetVibratorSuccessInterval);
		}

		/// <summary>
		/// Builds the delegate for n_ADecodeImageCapture_arrayB with an (env, this, array) -&gt;
		/// int shape.
		/// </summary>
		static Delegate GetADecodeImageCapture_arrayBHandler ()
		{
			if (cb_aDecodeImageCapture_arrayB == null)
				cb_aDecodeImageCapture_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ADecodeImageCapture_arrayB);
			return cb_aDecodeImageCapture_arrayB;
		}

		/// <summary>
		/// Converts the Java byte[] into a managed array, runs the implementation on it, and then
		/// copies the array back so the Java caller sees any changes.
		/// </summary>
		static int n_ADecodeImageCapture_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array's elements into a new managed byte[]. DoNotTransfer
			// leaves the Java reference owned by the JNI frame.
			var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ADecodeImageCapture (p0);
			// Without this copy-back, writes the implementation made to p0 would stay in the
			// managed copy. For example, if it sets p0[0] to 7, CopyArray writes 7 into element 0
			// of the Java array before the int result is returned.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		/// <summary>
		/// Calls aDecodeImageCapture, descriptor ([B)I. The managed array is copied into a new Java
		/// byte[], the Java method works on that copy, and its contents are copied back into p0
		/// afterwards. The int result is returned unchanged.
		/// </summary>
		public unsafe int ADecodeImageCapture (byte[] p0)
		{
			if (id_aDecodeImageCapture_arrayB == IntPtr.Zero)
				id_aDecodeImageCapture_arrayB = JNIEnv.GetMethodID (class_ref, "aDecodeImageCapture", "([B)I");
			// NewArray creates a Java byte[] holding p0's elements, as a local reference that this
			// method owns.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			int __ret = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeImageCapture_arrayB, __args);
			// The copy-back and the release run only for a non-null p0. For a 4-byte p0, all 4
			// elements are overwritten with the Java array's final contents.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				// Releasing the local reference after the copy keeps local references from piling
				// up when the capture is called repeatedly.
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate GetADecodeImageCaptureGetHeightHandler ()
		{
			if (cb_aDecodeImageCaptureGetHeight == null)
				cb_aDecodeImageCaptureGetHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageCaptureGetHeight);
			return cb_aDecodeImageCaptureGetHeight;
		}

		static int n_ADecodeImageCaptureGetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageCaptureGetHeight ();
		}

		/// <summary>
		/// Int getter for aDecodeImageCaptureGetHeight, descriptor ()I. It is a separate JNI call
		/// from the capture itself.
		/// </summary>
		public int ADecodeImageCaptureGetHeight ()
		{
			if (id_aDecodeImageCaptureGetHeight == IntPtr.Zero)
				id_aDecodeImageCaptureGetHeight = JNIEnv.GetMethodID (class_ref, "aDecodeImageCaptureGetHeight", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeImageCaptureGetHeight);
		}

		static Delegate GetADecodeImageCaptureGetWidthHandler ()
		{
			if (cb_aDecodeImageCaptureGetWidth == null)
				cb_aDecodeImageCaptureGetWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageCaptureGetWidth);
			return cb_aDecodeImageCaptureGetWidth;
		}

		static int n_ADecodeImageCaptureGetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageCaptureGetWidth ();
		}

		/// <summary>
		/// Int getter for aDecodeImageCaptureGetWidth, descriptor ()I, also separate from the
		/// capture call.
		/// </summary>
		public int ADecodeImageCaptureGetWidth ()
		{
			if (id_aDecodeImageCaptureGetWidth == IntPtr.Zero)
				id_aDecodeImageCaptureGetWidth = JNIEnv.GetMethodID (class_ref, "aDecodeImageCaptureGetWidth", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeImageCaptureGetWidth);
		}

		static Delegate GetADecodeImageGetLightModeHandler ()
		{
			if (cb_aDecodeImageGetLightMode == null)
				cb_aDecodeImageGetLightMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageGetLightMode);
			return cb_aDecodeImageGetLightMode;
		}

		static int n_ADecodeImageGetLightMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageGetLightMode ();
		}

		/// <summary>
		/// Int getter for aDecodeImageGetLightMode, descriptor ()I; ADecodeImageSetLightMode is its
		/// setter.
		/// </summary>
		public int ADecodeImageGetLightMode ()
		{
			if (id_aDecodeImageGetLightMode == IntPtr.Zero)
				id_aDecodeImageGetLightMode = JNIEnv.GetMethodID (class_ref, "aDecodeImageGetLightMode", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeImageGetLightMode);
		}

		static Delegate GetADecodeImageSetLightMode_IHandler ()
		{
			if (cb_aDecodeImageSetLightMode_I == null)
				cb_aDecodeImageSetLightMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeImageSetLightMode_I);
			return cb_aDecodeImageSetLightMode_I;
		}

		/// <summary>
		/// The int argument arrives as a plain C# int. Only the receiver needs unwrapping;
		/// primitives do not.
		/// </summary>
		static void n_ADecodeImageSetLightMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeImageSetLightMode (p0);
		}

		/// <summary>
		/// Sends one int to aDecodeImageSetLightMode, descriptor (I)V.
		/// </summary>
		public unsafe void ADecodeImageSetLightMode (int p0)
		{
			if (id_aDecodeImageSetLightMode_I == IntPtr.Zero)
				id_aDecodeImageSetLightMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeImageSetLightMode", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeImageSetLightMode_I, __args);
		}

		static Delegate GetADecodeImageStreamGetHeightHandler ()
		{
			if (cb_aDecodeImageStreamGetHeight == null)
				cb_aDecodeImageStreamGetHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageStreamGetHeight);
			return cb_aDecodeImageStreamGetHeight;
		}

		static int n_ADecodeImageStreamGetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageStreamGetHeight ();
		}

		/// <summary>
		/// Int getter for aDecodeImageStreamGetHeight, descriptor ()I, cached separately from the
		/// capture height.
		/// </summary>
		public int ADecodeImageStreamGetHeight ()
		{
			if (id_aDecodeImageStreamGetHeight == IntPtr.Zero)
				id_aDecodeImageStreamGetHeight = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamGetHeight", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeImageStreamGetHeight);
		}

		static Delegate GetADecodeImageStreamGetWidthHandler ()
		{
			if (cb_aDecodeImageStreamGetWidth == null)
				cb_aDecodeImageStreamGetWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageStreamGetWidth);
			return cb_aDecodeImageStreamGetWidth;
		}

		static int n_ADecodeImageStreamGetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageStreamGetWidth ();
		}

		/// <summary>
		/// Int getter for aDecodeImageStreamGetWidth, descriptor ()I.
		/// </summary>
		public int ADecodeImageStreamGetWidth ()
		{
			if (id_aDecodeImageStreamGetWidth == IntPtr.Zero)
				id_aDecodeImageStreamGetWidth = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamGetWidth", "()I");
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeImageStreamGetWidth);
		}

		static Delegate GetADecodeImageStreamInitHandler ()
		{
			if (cb_aDecodeImageStreamInit == null)
				cb_aDecodeImageStreamInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeImageStreamInit);
			return cb_aDecodeImageStreamInit;
		}

		/// <summary>
		/// Returns the peer's bool as the Java boolean result of aDecodeImageStreamInit.
		/// </summary>
		static bool n_ADecodeImageStreamInit (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageStreamInit ();
		}

		/// <summary>
		/// Calls aDecodeImageStreamInit, descriptor ()Z, and returns the Java boolean unchanged.
		/// </summary>
		public bool ADecodeImageStreamInit ()
		{
			if (id_aDecodeImageStreamInit == IntPtr.Zero)
				id_aDecodeImageStreamInit = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamInit", "()Z");
			return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeImageStreamInit);
		}


		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeImageStreamStart' and count(parameter)=0]"
		[Register("aDecodeImageStreamStart", "()Z", "GetADecodeImageStreamStartHandler")]
		public bool ADecodeImageStreamStart()
		{
			// Calls aDecodeImageStreamStart, descriptor ()Z, through the cached ID. The Register
			// attribute on this method names GetADecodeImageStreamStartHandler as its handler for
			// Java-to-managed calls.
			if (id_aDecodeImageStreamStart == IntPtr.Zero)
				id_aDecodeImageStreamStart = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamStart", "()Z");
			return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageStreamStart);
		}

#pragma warning disable 0169
		/// <summary>
		/// Referred to by name in the Register attribute on ADecodeImageStreamStart. It caches one
		/// (env, this) -&gt; bool delegate around n_ADecodeImageStreamStart.
		/// </summary>
		static Delegate GetADecodeImageStreamStartHandler()
		{
			if (cb_aDecodeImageStreamStart == null)
				cb_aDecodeImageStreamStart = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_ADecodeImageStreamStart);
			return cb_aDecodeImageStreamStart;
		}

		/// <summary>
		/// Forwards to the peer's ADecodeImageStreamStart and returns its bool to Java.
		/// </summary>
		static bool n_ADecodeImageStreamStart(IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageStreamStart();
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeImageStreamStop' and count(parameter)=0]"
		[Register("aDecodeImageStreamStop", "()Z", "GetADecodeImageStreamStopHandler")]
		public bool ADecodeImageStreamStop()
		{
			// Calls aDecodeImageStreamStop, descriptor ()Z. This class keeps no stream state, so
			// whether a stop without a prior start is accepted is decided by the Java method.
			if (id_aDecodeImageStreamStop == IntPtr.Zero)
				id_aDecodeImageStreamStop = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamStop", "()Z");
			return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageStreamStop);
		}

#pragma warning disable 0169
		static Delegate GetADecodeImageStreamStopHandler()
		{
			if (cb_aDecodeImageStreamStop == null)
				cb_aDecodeImageStreamStop = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_ADecodeImageStreamStop);
			return cb_aDecodeImageStreamStop;
		}

		static bool n_ADecodeImageStreamStop(IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageStreamStop();
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeOemInit' and count(parameter)=0]"
		[Register("aDecodeOemInit", "()V", "GetADecodeOemInitHandler")]
		public void ADecodeOemInit()
		{
			// Calls aDecodeOemInit, descriptor ()V. It is separate from ADecodeAPIInit and uses
			// its own cached ID.
			if (id_aDecodeOemInit == IntPtr.Zero)
				id_aDecodeOemInit = JNIEnv.GetMethodID(class_ref, "aDecodeOemInit", "()V");
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeOemInit);
		}

#pragma warning disable 0169
		static Delegate GetADecodeOemInitHandler()
		{
			if (cb_aDecodeOemInit == null)
				cb_aDecodeOemInit = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ADecodeOemInit);
			return cb_aDecodeOemInit;
		}

		static void n_ADecodeOemInit(IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeOemInit();
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetDefaultAll' and count(parameter)=0]"
		[Register("aDecodeSetDefaultAll", "()V", "GetADecodeSetDefaultAllHandler")]
		public void ADecodeSetDefaultAll()
		{
			// Calls aDecodeSetDefaultAll, descriptor ()V. No settings are held on the managed
			// side, so nothing here needs resetting afterwards.
			if (id_aDecodeSetDefaultAll == IntPtr.Zero)
				id_aDecodeSetDefaultAll = JNIEnv.GetMethodID(class_ref, "aDecodeSetDefaultAll", "()V");
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetDefaultAll);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetDefaultAllHandler()
		{
			if (cb_aDecodeSetDefaultAll == null)
				cb_aDecodeSetDefaultAll = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ADecodeSetDefaultAll);
			return cb_aDecodeSetDefaultAll;
		}

		static void n_ADecodeSetDefaultAll(IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetDefaultAll();
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeImageStreamRead' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register("aDecodeImageStreamRead", "([B)I", "GetADecodeImageStreamRead_arrayBHandler")]
		public unsafe int ADecodeImageStreamRead(byte[] p0)
		{
			// Same copy-in, call and copy-back sequence as ADecodeImageCapture, here for
			// aDecodeImageStreamRead with descriptor ([B)I.
			if (id_aDecodeImageStreamRead_arrayB == IntPtr.Zero)
				id_aDecodeImageStreamRead_arrayB = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamRead", "([B)I");
			// p0's contents are copied into a new Java byte[], a local reference owned by this
			// method.
			IntPtr native_p0 = JNIEnv.NewArray(p0);
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(native_p0);
			int __ret = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageStreamRead_arrayB, __args);
			// For a non-null p0, the Java array's final contents are written back into p0 and the
			// local reference is then freed. The whole array is copied back whatever int the call
			// returns.
			if (p0 != null)
			{
				JNIEnv.CopyArray(native_p0, p0);
				JNIEnv.DeleteLocalRef(native_p0);
			}
			return __ret;
		}

#pragma warning disable 0169
		static Delegate GetADecodeImageStreamRead_arrayBHandler()
		{
			if (cb_aDecodeImageStreamRead_arrayB == null)
				cb_aDecodeImageStreamRead_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_I)n_ADecodeImageStreamRead_arrayB);
			return cb_aDecodeImageStreamRead_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for aDecodeImageStreamRead: the Java byte[] is copied into a
		/// managed array, the implementation runs on it, and the array is copied back.
		/// </summary>
		static int n_ADecodeImageStreamRead_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray with DoNotTransfer produces a managed copy and leaves the Java reference to
			// the JNI frame.
			byte[] p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
			int __ret = __this.ADecodeImageStreamRead(p0);
			// Copies every element back, not only those the implementation touched. A 1024-byte
			// buffer that was partly filled is written back in full.
			if (p0 != null)
				JNIEnv.CopyArray(p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeImageTestMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register("aDecodeImageTestMode", "(Z)V", "GetADecodeImageTestMode_ZHandler")]
		public unsafe void ADecodeImageTestMode(bool p0)
		{
			// Calls aDecodeImageTestMode, descriptor (Z)V, which takes a single Java boolean
			// argument.
			if (id_aDecodeImageTestMode_Z == IntPtr.Zero)
				id_aDecodeImageTestMode_Z = JNIEnv.GetMethodID(class_ref, "aDecodeImageTestMode", "(Z)V");
			JValue* __args = stackalloc JValue[1];
			// The JValue (bool) overload fills the slot's boolean member, matching the Z in the
			// descriptor.
			__args[0] = new JValue(p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageTestMode_Z, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeImageTestMode_ZHandler()
		{
			if (cb_aDecodeImageTestMode_Z == null)
				cb_aDecodeImageTestMode_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_ADecodeImageTestMode_Z);
			return cb_aDecodeImageTestMode_Z;
		}

		/// <summary>
		/// Receives the Java boolean as a C# bool and forwards it unchanged.
		/// </summary>
		static void n_ADecodeImageTestMode_Z(IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeImageTestMode(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetDecodeDelay' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetDecodeDelay", "(I)V", "GetADecodeSetDecodeDelay_IHandler")]
		public unsafe void ADecodeSetDecodeDelay(int p0)
		{
			// Sends one int to aDecodeSetDecodeDelay, descriptor (I)V. The value is passed without
			// any range check.
			if (id_aDecodeSetDecodeDelay_I == IntPtr.Zero)
				id_aDecodeSetDecodeDelay_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetDecodeDelay", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetDecodeDelay_I, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetDecodeDelay_IHandler()
		{
			if (cb_aDecodeSetDecodeDelay_I == null)
				cb_aDecodeSetDecodeDelay_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetDecodeDelay_I);
			return cb_aDecodeSetDecodeDelay_I;
		}

		static void n_ADecodeSetDecodeDelay_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetDecodeDelay(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetDecodeEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetDecodeEnable", "(I)V", "GetADecodeSetDecodeEnable_IHandler")]
		public unsafe void ADecodeSetDecodeEnable(int p0)
		{
			// Sends one int to aDecodeSetDecodeEnable, descriptor (I)V.
			if (id_aDecodeSetDecodeEnable_I == IntPtr.Zero)
				id_aDecodeSetDecodeEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetDecodeEnable", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetDecodeEnable_I, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetDecodeEnable_IHandler()
		{
			if (cb_aDecodeSetDecodeEnable_I == null)
				cb_aDecodeSetDecodeEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetDecodeEnable_I);
			return cb_aDecodeSetDecodeEnable_I;
		}

		static void n_ADecodeSetDecodeEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetDecodeEnable(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetDecodeEnableEx' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register("aDecodeSetDecodeEnableEx", "(II)V", "GetADecodeSetDecodeEnableEx_IIHandler")]
		public unsafe void ADecodeSetDecodeEnableEx(int p0, int p1)
		{
			// Sends two ints to aDecodeSetDecodeEnableEx, descriptor (II)V.
			if (id_aDecodeSetDecodeEnableEx_II == IntPtr.Zero)
				id_aDecodeSetDecodeEnableEx_II = JNIEnv.GetMethodID(class_ref, "aDecodeSetDecodeEnableEx", "(II)V");
			// Two slots, filled in descriptor order. ADecodeSetDecodeEnableEx (3, 1) puts 3 in
			// slot 0 and 1 in slot 1, and Java receives them as its first and second parameters.
			JValue* __args = stackalloc JValue[2];
			__args[0] = new JValue(p0);
			__args[1] = new JValue(p1);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetDecodeEnableEx_II, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches a delegate whose (env, this, int, int) -&gt; void shape matches
		/// n_ADecodeSetDecodeEnableEx_II.
		/// </summary>
		static Delegate GetADecodeSetDecodeEnableEx_IIHandler()
		{
			if (cb_aDecodeSetDecodeEnableEx_II == null)
				cb_aDecodeSetDecodeEnableEx_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_V)n_ADecodeSetDecodeEnableEx_II);
			return cb_aDecodeSetDecodeEnableEx_II;
		}

		/// <summary>
		/// Both ints arrive from Java in parameter order and are forwarded in that same order.
		/// </summary>
		static void n_ADecodeSetDecodeEnableEx_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetDecodeEnableEx(p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetDecodeMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetDecodeMode", "(I)V", "GetADecodeSetDecodeMode_IHandler")]
		public unsafe void ADecodeSetDecodeMode(int p0)
		{
			// Sends one int to aDecodeSetDecodeMode, descriptor (I)V.
			if (id_aDecodeSetDecodeMode_I == IntPtr.Zero)
				id_aDecodeSetDecodeMode_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetDecodeMode", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetDecodeMode_I, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetDecodeMode_IHandler()
		{
			if (cb_aDecodeSetDecodeMode_I == null)
				cb_aDecodeSetDecodeMode_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetDecodeMode_I);
			return cb_aDecodeSetDecodeMode_I;
		}

		static void n_ADecodeSetDecodeMode_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetDecodeMode(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetExposureSettings' and count(parameter)=1 and parameter[1][@type='ExposureSettings']]"
		[Register("aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
		public unsafe void ADecodeSetExposureSettings(global::Device.Common.ExposureSettings p0)
		{
			// Sends an ExposureSettings object to aDecodeSetExposureSettings, descriptor
			// (Ldevice/common/ExposureSettings;)V, using its own cached ID separate from the
			// getter's.
			if (id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ == IntPtr.Zero)
				id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V");
			JValue* __args = stackalloc JValue[1];
			// Java receives null when p0 is null, and otherwise the object p0 already wraps. No
			// new reference is created, so nothing needs deleting afterwards.
			__args[0] = new JValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler()
		{
			if (cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ == null)
				cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ADecodeSetExposureSettings_Ldevice_common_ExposureSettings_);
			return cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
		}

		/// <summary>
		/// Unwraps the ExposureSettings argument with DoNotTransfer before forwarding it to the
		/// peer's setter.
		/// </summary>
		static void n_ADecodeSetExposureSettings_Ldevice_common_ExposureSettings_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Device.Common.ExposureSettings p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ExposureSettings>(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetExposureSettings(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetClockMode24Mhz' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetClockMode24Mhz", "(I)V", "GetADecodeSetClockMode24Mhz_IHandler")]
		public unsafe void ADecodeSetClockMode24Mhz(int p0)
		{
			// Sends one int to aDecodeSetClockMode24Mhz, descriptor (I)V.
			if (id_aDecodeSetClockMode24Mhz_I == IntPtr.Zero)
				id_aDecodeSetClockMode24Mhz_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetClockMode24Mhz", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetClockMode24Mhz_I, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetClockMode24Mhz_IHandler()
		{
			if (cb_aDecodeSetClockMode24Mhz_I == null)
				cb_aDecodeSetClockMode24Mhz_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetClockMode24Mhz_I);
			return cb_aDecodeSetClockMode24Mhz_I;
		}

		static void n_ADecodeSetClockMode24Mhz_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetClockMode24Mhz(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetCenterWindowEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetCenterWindowEnable", "(I)V", "GetADecodeSetCenterWindowEnable_IHandler")]
		public unsafe void ADecodeSetCenterWindowEnable(int p0)
		{
			// Sends one int to aDecodeSetCenterWindowEnable, descriptor (I)V.
			if (id_aDecodeSetCenterWindowEnable_I == IntPtr.Zero)
				id_aDecodeSetCenterWindowEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetCenterWindowEnable", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetCenterWindowEnable_I, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetCenterWindowEnable_IHandler()
		{
			if (cb_aDecodeSetCenterWindowEnable_I == null)
				cb_aDecodeSetCenterWindowEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetCenterWindowEnable_I);
			return cb_aDecodeSetCenterWindowEnable_I;
		}

		static void n_ADecodeSetCenterWindowEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetCenterWindowEnable(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetDefaultEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetDefaultEnable", "(I)V", "GetADecodeSetDefaultEnable_IHandler")]
		public unsafe void ADecodeSetDefaultEnable(int p0)
		{
			// Sends one int to aDecodeSetDefaultEnable, descriptor (I)V.
			if (id_aDecodeSetDefaultEnable_I == IntPtr.Zero)
				id_aDecodeSetDefaultEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetDefaultEnable", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetDefaultEnable_I, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetDefaultEnable_IHandler()
		{
			if (cb_aDecodeSetDefaultEnable_I == null)
				cb_aDecodeSetDefaultEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetDefaultEnable_I);
			return cb_aDecodeSetDefaultEnable_I;
		}

		static void n_ADecodeSetDefaultEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetDefaultEnable(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetBeepSuccessFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler")]
		public unsafe void ADecodeSetBeepSuccessFile(string p0)
		{
			// Sends a string to aDecodeSetBeepSuccessFile, descriptor (Ljava/lang/String;)V,
			// through a temporary Java string.
			if (id_aDecodeSetBeepSuccessFile_Ljava_lang_String_ == IntPtr.Zero)
				id_aDecodeSetBeepSuccessFile_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V");
			// NewString creates a Java copy of p0 as a local reference owned by this method.
			IntPtr native_p0 = JNIEnv.NewString(p0);
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(native_p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetBeepSuccessFile_Ljava_lang_String_, __args);
			// The temporary local reference is deleted right after the call. A Java method that
			// stored the string holds its own reference, which this deletion does not affect.
			JNIEnv.DeleteLocalRef(native_p0);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler()
		{
			if (cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ == null)
				cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ADecodeSetBeepSuccessFile_Ljava_lang_String_);
			return cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java string to a managed string before forwarding it.
		/// </summary>
		static void n_ADecodeSetBeepSuccessFile_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer copies the characters and leaves the reference to the
			// JNI frame.
			string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBeepSuccessFile(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetBeepFailFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("aDecodeSetBeepFailFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepFailFile_Ljava_lang_String_Handler")]
		public unsafe void ADecodeSetBeepFailFile(string p0)
		{
			// Same temporary-string pattern as ADecodeSetBeepSuccessFile, here for
			// aDecodeSetBeepFailFile.
			if (id_aDecodeSetBeepFailFile_Ljava_lang_String_ == IntPtr.Zero)
				id_aDecodeSetBeepFailFile_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetBeepFailFile", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString(p0);
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(native_p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetBeepFailFile_Ljava_lang_String_, __args);
			// Frees the temporary Java string once aDecodeSetBeepFailFile returns.
			JNIEnv.DeleteLocalRef(native_p0);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetBeepFailFile_Ljava_lang_String_Handler()
		{
			if (cb_aDecodeSetBeepFailFile_Ljava_lang_String_ == null)
				cb_aDecodeSetBeepFailFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ADecodeSetBeepFailFile_Ljava_lang_String_);
			return cb_aDecodeSetBeepFailFile_Ljava_lang_String_;
		}

		static void n_ADecodeSetBeepFailFile_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBeepFailFile(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetIllumOn' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetIllumOn", "(I)V", "GetADecodeSetIllumOn_IHandler")]
		public unsafe void ADecodeSetIllumOn(int p0)
		{
			// Sends one int to aDecodeSetIllumOn, descriptor (I)V.
			if (id_aDecodeSetIllumOn_I == IntPtr.Zero)
				id_aDecodeSetIllumOn_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetIllumOn", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetIllumOn_I, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetIllumOn_IHandler()
		{
			if (cb_aDecodeSetIllumOn_I == null)
				cb_aDecodeSetIllumOn_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetIllumOn_I);
			return cb_aDecodeSetIllumOn_I;
		}

		static void n_ADecodeSetIllumOn_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetIllumOn(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetIllumLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetIllumLevel", "(I)V", "GetADecodeSetIllumLevel_IHandler")]
		public unsafe void ADecodeSetIllumLevel(int p0)
		{
			// Sends one int to aDecodeSetIllumLevel, descriptor (I)V.
			if (id_aDecodeSetIllumLevel_I == IntPtr.Zero)
				id_aDecodeSetIllumLevel_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetIllumLevel", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetIllumLevel_I, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetIllumLevel_IHandler()
		{
			if (cb_aDecodeSetIllumLevel_I == null)
				cb_aDecodeSetIllumLevel_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetIllumLevel_I);
			return cb_aDecodeSetIllumLevel_I;
		}

		static void n_ADecodeSetIllumLevel_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetIllumLevel(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetAimOn' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetAimOn", "(I)V", "GetADecodeSetAimOn_IHandler")]
		public unsafe void ADecodeSetAimOn(int p0)
		{
			// Sends one int to aDecodeSetAimOn, descriptor (I)V.
			if (id_aDecodeSetAimOn_I == IntPtr.Zero)
				id_aDecodeSetAimOn_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetAimOn", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetAimOn_I, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetAimOn_IHandler()
		{
			if (cb_aDecodeSetAimOn_I == null)
				cb_aDecodeSetAimOn_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetAimOn_I);
			return cb_aDecodeSetAimOn_I;
		}

		static void n_ADecodeSetAimOn_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetAimOn(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetBeepEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetBeepEnable", "(I)V", "GetADecodeSetBeepEnable_IHandler")]
		public unsafe void ADecodeSetBeepEnable(int p0)
		{
			// Sends one int to aDecodeSetBeepEnable, descriptor (I)V.
			if (id_aDecodeSetBeepEnable_I == IntPtr.Zero)
				id_aDecodeSetBeepEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetBeepEnable", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetBeepEnable_I, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetBeepEnable_IHandler()
		{
			if (cb_aDecodeSetBeepEnable_I == null)
				cb_aDecodeSetBeepEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetBeepEnable_I);
			return cb_aDecodeSetBeepEnable_I;
		}

		static void n_ADecodeSetBeepEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBeepEnable(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSet1DQuietZoneLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSet1DQuietZoneLevel", "(I)V", "GetADecodeSet1DQuietZoneLevel_IHandler")]
		public unsafe void ADecodeSet1DQuietZoneLevel(int p0)
		{
			// Sends one int to aDecodeSet1DQuietZoneLevel, descriptor (I)V.
			if (id_aDecodeSet1DQuietZoneLevel_I == IntPtr.Zero)
				id_aDecodeSet1DQuietZoneLevel_I = JNIEnv.GetMethodID(class_ref, "aDecodeSet1DQuietZoneLevel", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSet1DQuietZoneLevel_I, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSet1DQuietZoneLevel_IHandler()
		{
			if (cb_aDecodeSet1DQuietZoneLevel_I == null)
				cb_aDecodeSet1DQuietZoneLevel_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSet1DQuietZoneLevel_I);
			return cb_aDecodeSet1DQuietZoneLevel_I;
		}

		static void n_ADecodeSet1DQuietZoneLevel_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSet1DQuietZoneLevel(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetGroupSeparator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetGroupSeparator", "(I)V", "GetADecodeSetGroupSeparator_IHandler")]
		public unsafe void ADecodeSetGroupSeparator(int p0)
		{
			// Sends one int to aDecodeSetGroupSeparator, descriptor (I)V, as a plain int.
			if (id_aDecodeSetGroupSeparator_I == IntPtr.Zero)
				id_aDecodeSetGroupSeparator_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetGroupSeparator", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetGroupSeparator_I, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetGroupSeparator_IHandler()
		{
			if (cb_aDecodeSetGroupSeparator_I == null)
				cb_aDecodeSetGroupSeparator_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetGroupSeparator_I);
			return cb_aDecodeSetGroupSeparator_I;
		}

		static void n_ADecodeSetGroupSeparator_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetGroupSeparator(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetBidirectionalMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetBidirectionalMode", "(I)V", "GetADecodeSetBidirectionalMode_IHandler")]
		public unsafe void ADecodeSetBidirectionalMode(int p0)
		{
			// Sends one int to aDecodeSetBidirectionalMode, descriptor (I)V.
			if (id_aDecodeSetBidirectionalMode_I == IntPtr.Zero)
				id_aDecodeSetBidirectionalMode_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetBidirectionalMode", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetBidirectionalMode_I, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetBidirectionalMode_IHandler()
		{
			if (cb_aDecodeSetBidirectionalMode_I == null)
				cb_aDecodeSetBidirectionalMode_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetBidirectionalMode_I);
			return cb_aDecodeSetBidirectionalMode_I;
		}

		static void n_ADecodeSetBidirectionalMode_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBidirectionalMode(p0);
		}
#pragma warning restore 0169
        /// <summary>
        /// Caches an (env, this, int) -&gt; void delegate for n_ADecodeSetImagerPower_I.
        /// </summary>
        private static Delegate GetADecodeSetImagerPower_IHandler()
        {
            if (cb_aDecodeSetImagerPower_I == null)
                cb_aDecodeSetImagerPower_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetImagerPower_I);
            return cb_aDecodeSetImagerPower_I;
        }

        /// <summary>
        /// Resolves the peer and forwards the int in a single expression. The (IntPtr) cast on
        /// jnienv has no effect, because jnienv is already an IntPtr.
        /// </summary>
        private static void n_ADecodeSetImagerPower_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetImagerPower(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetImagerPower, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetImagerPower(int p0)
        {
            if (id_aDecodeSetImagerPower_I == IntPtr.Zero)
                id_aDecodeSetImagerPower_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetImagerPower", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetImagerPower_I, __args);
        }

        private static Delegate GetADecodeSetIntercharacterGapSize_IHandler()
        {
            if (cb_aDecodeSetIntercharacterGapSize_I == null)
                cb_aDecodeSetIntercharacterGapSize_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetIntercharacterGapSize_I);
            return cb_aDecodeSetIntercharacterGapSize_I;
        }

        private static void n_ADecodeSetIntercharacterGapSize_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetIntercharacterGapSize(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetIntercharacterGapSize, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetIntercharacterGapSize(int p0)
        {
            if (id_aDecodeSetIntercharacterGapSize_I == IntPtr.Zero)
                id_aDecodeSetIntercharacterGapSize_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetIntercharacterGapSize", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetIntercharacterGapSize_I, __args);
        }

        private static Delegate GetADecodeSetInverse1DMode_IHandler()
        {
            if (cb_aDecodeSetInverse1DMode_I == null)
                cb_aDecodeSetInverse1DMode_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetInverse1DMode_I);
            return cb_aDecodeSetInverse1DMode_I;
        }

        private static void n_ADecodeSetInverse1DMode_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetInverse1DMode(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetInverse1DMode, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetInverse1DMode(int p0)
        {
            if (id_aDecodeSetInverse1DMode_I == IntPtr.Zero)
                id_aDecodeSetInverse1DMode_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetInverse1DMode", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetInverse1DMode_I, __args);
        }

        private static Delegate GetADecodeSetLedEnable_IHandler()
        {
            if (cb_aDecodeSetLedEnable_I == null)
                cb_aDecodeSetLedEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetLedEnable_I);
            return cb_aDecodeSetLedEnable_I;
        }

        private static void n_ADecodeSetLedEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetLedEnable(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetLedEnable, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetLedEnable(int p0)
        {
            if (id_aDecodeSetLedEnable_I == IntPtr.Zero)
                id_aDecodeSetLedEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetLedEnable", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetLedEnable_I, __args);
        }

        private static Delegate GetADecodeSetLinearSecurityLevel_IHandler()
        {
            if (cb_aDecodeSetLinearSecurityLevel_I == null)
                cb_aDecodeSetLinearSecurityLevel_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetLinearSecurityLevel_I);
            return cb_aDecodeSetLinearSecurityLevel_I;
        }

        private static void n_ADecodeSetLinearSecurityLevel_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetLinearSecurityLevel(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetLinearSecurityLevel, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetLinearSecurityLevel(int p0)
        {
            if (id_aDecodeSetLinearSecurityLevel_I == IntPtr.Zero)
                id_aDecodeSetLinearSecurityLevel_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetLinearSecurityLevel", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetLinearSecurityLevel_I, __args);
        }

        private static Delegate GetADecodeSetMultipleConfirm_IHandler()
        {
            if (cb_aDecodeSetMultipleConfirm_I == null)
                cb_aDecodeSetMultipleConfirm_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetMultipleConfirm_I);
            return cb_aDecodeSetMultipleConfirm_I;
        }

        private static void n_ADecodeSetMultipleConfirm_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetMultipleConfirm(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetMultipleConfirm, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetMultipleConfirm(int p0)
        {
            if (id_aDecodeSetMultipleConfirm_I == IntPtr.Zero)
                id_aDecodeSetMultipleConfirm_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetMultipleConfirm", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetMultipleConfirm_I, __args);
        }

        private static Delegate GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler()
        {
            if (cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ == null)
                cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ADecodeSetOCRTemplates_Ldevice_common_OCRProperty_);
            return cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_;
        }

        /// <summary>
        /// Unwraps the OCRProperty argument with DoNotTransfer and forwards it to the peer's
        /// setter.
        /// </summary>
        private static void n_ADecodeSetOCRTemplates_Ldevice_common_OCRProperty_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Device.Common.OCRProperty p0 = global::Java.Lang.Object.GetObject<Device.Common.OCRProperty>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetOCRTemplates(p0);
        }

        /// <summary>
        /// Sends an OCRProperty to aDecodeSetOCRTemplates, descriptor
        /// (Ldevice/common/OCRProperty;)V, as its handle or a Java null.
        /// </summary>
        public unsafe void ADecodeSetOCRTemplates(global::Device.Common.OCRProperty p0)
        {
            if (id_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ == IntPtr.Zero)
                id_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_, __args);
        }

        private static Delegate GetADecodeSetPostfix_Ljava_lang_String_Handler()
        {
            if (cb_aDecodeSetPostfix_Ljava_lang_String_ == null)
                cb_aDecodeSetPostfix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ADecodeSetPostfix_Ljava_lang_String_);
            return cb_aDecodeSetPostfix_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the incoming Java string with GetString and forwards it to the peer's
        /// ADecodeSetPostfix.
        /// </summary>
        private static void n_ADecodeSetPostfix_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetPostfix(p0);
        }

        /// <summary>
        /// Sends p0 to aDecodeSetPostfix, descriptor (Ljava/lang/String;)V, through a temporary
        /// Java string that is deleted right after the call.
        /// </summary>
        public unsafe void ADecodeSetPostfix(string p0)
        {
            if (id_aDecodeSetPostfix_Ljava_lang_String_ == IntPtr.Zero)
                id_aDecodeSetPostfix_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetPostfix", "(Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetPostfix_Ljava_lang_String_, __args);
            JNIEnv.DeleteLocalRef(native_p0);
        }

        private static Delegate GetADecodeSetPostfixEnable_IHandler()
        {
            if (cb_aDecodeSetPostfixEnable_I == null)
                cb_aDecodeSetPostfixEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetPostfixEnable_I);
            return cb_aDecodeSetPostfixEnable_I;
        }

        private static void n_ADecodeSetPostfixEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetPostfixEnable(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetPostfixEnable, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetPostfixEnable(int p0)
        {
            if (id_aDecodeSetPostfixEnable_I == IntPtr.Zero)
                id_aDecodeSetPostfixEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetPostfixEnable", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetPostfixEnable_I, __args);
        }

        private static Delegate GetADecodeSetPowerSaveMode_IHandler()
        {
            if (cb_aDecodeSetPowerSaveMode_I == null)
                cb_aDecodeSetPowerSaveMode_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetPowerSaveMode_I);
            return cb_aDecodeSetPowerSaveMode_I;
        }

        private static void n_ADecodeSetPowerSaveMode_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetPowerSaveMode(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetPowerSaveMode, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetPowerSaveMode(int p0)
        {
            if (id_aDecodeSetPowerSaveMode_I == IntPtr.Zero)
                id_aDecodeSetPowerSaveMode_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetPowerSaveMode", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetPowerSaveMode_I, __args);
        }

        private static Delegate GetADecodeSetPowerSaveTimeOut_IHandler()
        {
            if (cb_aDecodeSetPowerSaveTimeOut_I == null)
                cb_aDecodeSetPowerSaveTimeOut_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetPowerSaveTimeOut_I);
            return cb_aDecodeSetPowerSaveTimeOut_I;
        }

        private static void n_ADecodeSetPowerSaveTimeOut_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetPowerSaveTimeOut(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetPowerSaveTimeOut, descriptor (I)V, with no unit conversion.
        /// </summary>
        public unsafe void ADecodeSetPowerSaveTimeOut(int p0)
        {
            if (id_aDecodeSetPowerSaveTimeOut_I == IntPtr.Zero)
                id_aDecodeSetPowerSaveTimeOut_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetPowerSaveTimeOut", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetPowerSaveTimeOut_I, __args);
        }

        private static Delegate GetADecodeSetPrefix_Ljava_lang_String_Handler()
        {
            if (cb_aDecodeSetPrefix_Ljava_lang_String_ == null)
                cb_aDecodeSetPrefix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ADecodeSetPrefix_Ljava_lang_String_);
            return cb_aDecodeSetPrefix_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the incoming Java string and forwards it to the peer's ADecodeSetPrefix.
        /// </summary>
        private static void n_ADecodeSetPrefix_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetPrefix(p0);
        }

        /// <summary>
        /// Sends p0 to aDecodeSetPrefix through a temporary Java string, freed once the call
        /// returns.
        /// </summary>
        public unsafe void ADecodeSetPrefix(string p0)
        {
            if (id_aDecodeSetPrefix_Ljava_lang_String_ == IntPtr.Zero)
                id_aDecodeSetPrefix_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetPrefix", "(Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetPrefix_Ljava_lang_String_, __args);
            JNIEnv.DeleteLocalRef(native_p0);
        }

        private static Delegate GetADecodeSetPrefixEnable_IHandler()
        {
            if (cb_aDecodeSetPrefixEnable_I == null)
                cb_aDecodeSetPrefixEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetPrefixEnable_I);
            return cb_aDecodeSetPrefixEnable_I;
        }

        private static void n_ADecodeSetPrefixEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetPrefixEnable(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetPrefixEnable, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetPrefixEnable(int p0)
        {
            if (id_aDecodeSetPrefixEnable_I == IntPtr.Zero)
                id_aDecodeSetPrefixEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetPrefixEnable", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetPrefixEnable_I, __args);
        }

        private static Delegate GetADecodeSetRedundancyLevel_IHandler()
        {
            if (cb_aDecodeSetRedundancyLevel_I == null)
                cb_aDecodeSetRedundancyLevel_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetRedundancyLevel_I);
            return cb_aDecodeSetRedundancyLevel_I;
        }

        private static void n_ADecodeSetRedundancyLevel_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetRedundancyLevel(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetRedundancyLevel, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetRedundancyLevel(int p0)
        {
            if (id_aDecodeSetRedundancyLevel_I == IntPtr.Zero)
                id_aDecodeSetRedundancyLevel_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetRedundancyLevel", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetRedundancyLevel_I, __args);
        }

        private static Delegate GetADecodeSetResultAimIdEnable_IHandler()
        {
            if (cb_aDecodeSetResultAimIdEnable_I == null)
                cb_aDecodeSetResultAimIdEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetResultAimIdEnable_I);
            return cb_aDecodeSetResultAimIdEnable_I;
        }

        private static void n_ADecodeSetResultAimIdEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetResultAimIdEnable(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetResultAimIdEnable, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetResultAimIdEnable(int p0)
        {
            if (id_aDecodeSetResultAimIdEnable_I == IntPtr.Zero)
                id_aDecodeSetResultAimIdEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetResultAimIdEnable", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetResultAimIdEnable_I, __args);
        }

        private static Delegate GetADecodeSetResultSymIdEnable_IHandler()
        {
            if (cb_aDecodeSetResultSymIdEnable_I == null)
                cb_aDecodeSetResultSymIdEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetResultSymIdEnable_I);
            return cb_aDecodeSetResultSymIdEnable_I;
        }

        private static void n_ADecodeSetResultSymIdEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetResultSymIdEnable(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetResultSymIdEnable, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetResultSymIdEnable(int p0)
        {
            if (id_aDecodeSetResultSymIdEnable_I == IntPtr.Zero)
                id_aDecodeSetResultSymIdEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetResultSymIdEnable", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetResultSymIdEnable_I, __args);
        }

        private static Delegate GetADecodeSetResultType_IHandler()
        {
            if (cb_aDecodeSetResultType_I == null)
                cb_aDecodeSetResultType_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetResultType_I);
            return cb_aDecodeSetResultType_I;
        }

        private static void n_ADecodeSetResultType_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetResultType(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetResultType, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetResultType(int p0)
        {
            if (id_aDecodeSetResultType_I == IntPtr.Zero)
                id_aDecodeSetResultType_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetResultType", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetResultType_I, __args);
        }

        /// <summary>
        /// Unlike most setter handlers, this delegate returns bool: its (env, this, int) -&gt; bool
        /// shape matches n_ADecodeSetScanImageMode_I.
        /// </summary>
        private static Delegate GetADecodeSetScanImageMode_IHandler()
        {
            if (cb_aDecodeSetScanImageMode_I == null)
                cb_aDecodeSetScanImageMode_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_Z)n_ADecodeSetScanImageMode_I);
            return cb_aDecodeSetScanImageMode_I;
        }

        /// <summary>
        /// Returns the peer's bool, so the Java caller gets the setter's outcome.
        /// </summary>
        private static bool n_ADecodeSetScanImageMode_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            return global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetScanImageMode(p0);
        }

        /// <summary>
        /// Calls aDecodeSetScanImageMode, descriptor (I)Z: an int goes in and a Java boolean comes
        /// out, read with CallBooleanMethod.
        /// </summary>
        public unsafe bool ADecodeSetScanImageMode(int p0)
        {
            if (id_aDecodeSetScanImageMode_I == IntPtr.Zero)
                id_aDecodeSetScanImageMode_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetScanImageMode", "(I)Z");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            bool __rm = JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetScanImageMode_I, __args);
            return __rm;
        }

        private static Delegate GetADecodeSetSecurityLevel_IHandler()
        {
            if (cb_aDecodeSetSecurityLevel_I == null)
                cb_aDecodeSetSecurityLevel_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetSecurityLevel_I);
            return cb_aDecodeSetSecurityLevel_I;
        }

        private static void n_ADecodeSetSecurityLevel_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetSecurityLevel(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetSecurityLevel, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetSecurityLevel(int p0)
        {
            if (id_aDecodeSetSecurityLevel_I == IntPtr.Zero)
                id_aDecodeSetSecurityLevel_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetSecurityLevel", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetSecurityLevel_I, __args);
        }

        private static Delegate GetADecodeSetTerminator_IHandler()
        {
            if (cb_aDecodeSetTerminator_I == null)
                cb_aDecodeSetTerminator_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetTerminator_I);
            return cb_aDecodeSetTerminator_I;
        }

        private static void n_ADecodeSetTerminator_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetTerminator(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetTerminator, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetTerminator(int p0)
        {
            if (id_aDecodeSetTerminator_I == IntPtr.Zero)
                id_aDecodeSetTerminator_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetTerminator", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetTerminator_I, __args);
        }

        private static Delegate GetADecodeSetTriggerEnable_IHandler()
        {
            if (cb_aDecodeSetTriggerEnable_I == null)
                cb_aDecodeSetTriggerEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetTriggerEnable_I);
            return cb_aDecodeSetTriggerEnable_I;
        }

        private static void n_ADecodeSetTriggerEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetTriggerEnable(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetTriggerEnable, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetTriggerEnable(int p0)
        {
            if (id_aDecodeSetTriggerEnable_I == IntPtr.Zero)
                id_aDecodeSetTriggerEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetTriggerEnable", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetTriggerEnable_I, __args);
        }

        private static Delegate GetADecodeSetTriggerInterval_IHandler()
        {
            if (cb_aDecodeSetTriggerInterval_I == null)
                cb_aDecodeSetTriggerInterval_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetTriggerInterval_I);
            return cb_aDecodeSetTriggerInterval_I;
        }

        private static void n_ADecodeSetTriggerInterval_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetTriggerInterval(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetTriggerInterval, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetTriggerInterval(int p0)
        {
            if (id_aDecodeSetTriggerInterval_I == IntPtr.Zero)
                id_aDecodeSetTriggerInterval_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetTriggerInterval", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetTriggerInterval_I, __args);
        }

        private static Delegate GetADecodeSetTriggerMode_IHandler()
        {
            if (cb_aDecodeSetTriggerMode_I == null)
                cb_aDecodeSetTriggerMode_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetTriggerMode_I);
            return cb_aDecodeSetTriggerMode_I;
        }

        private static void n_ADecodeSetTriggerMode_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetTriggerMode(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetTriggerMode, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetTriggerMode(int p0)
        {
            if (id_aDecodeSetTriggerMode_I == IntPtr.Zero)
                id_aDecodeSetTriggerMode_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetTriggerMode", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetTriggerMode_I, __args);
        }
        /// <summary>
        /// This handler and the ones after it build their delegates from Action and Func types
        /// rather than named marshal delegates. The shape must still match the target, here
        /// n_ADecodeSetTriggerOn_I with (env, this, int) -&gt; void.
        /// </summary>
        static Delegate GetADecodeSetTriggerOn_IHandler()
        {
            if (cb_aDecodeSetTriggerOn_I == null)
                cb_aDecodeSetTriggerOn_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, Int32>)n_ADecodeSetTriggerOn_I);
            return cb_aDecodeSetTriggerOn_I;
        }

        /// <summary>
        /// Forwards the int to the peer's ADecodeSetTriggerOn.
        /// </summary>
        static void n_ADecodeSetTriggerOn_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSetTriggerOn(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetTriggerOn, descriptor (I)V. It is separate from
        /// ADecodeSetTriggerEnable and ADecodeSetTriggerMode and has no getter in this class.
        /// </summary>
        public unsafe void ADecodeSetTriggerOn(int p0)
        {
            if (id_aDecodeSetTriggerOn_I == IntPtr.Zero)
                id_aDecodeSetTriggerOn_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetTriggerOn", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetTriggerOn_I, __args);
        }

        static Delegate GetADecodeSetTriggerTimeout_IHandler()
        {
            if (cb_aDecodeSetTriggerTimeout_I == null)
                cb_aDecodeSetTriggerTimeout_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, Int32>)n_ADecodeSetTriggerTimeout_I);
            return cb_aDecodeSetTriggerTimeout_I;
        }

        static void n_ADecodeSetTriggerTimeout_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSetTriggerTimeout(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetTriggerTimeout, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetTriggerTimeout(int p0)
        {
            if (id_aDecodeSetTriggerTimeout_I == IntPtr.Zero)
                id_aDecodeSetTriggerTimeout_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetTriggerTimeout", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetTriggerTimeout_I, __args);
        }

        static Delegate GetADecodeSetVibratorEnable_IHandler()
        {
            if (cb_aDecodeSetVibratorEnable_I == null)
                cb_aDecodeSetVibratorEnable_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, Int32>)n_ADecodeSetVibratorEnable_I);
            return cb_aDecodeSetVibratorEnable_I;
        }

        static void n_ADecodeSetVibratorEnable_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSetVibratorEnable(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetVibratorEnable, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetVibratorEnable(int p0)
        {
            if (id_aDecodeSetVibratorEnable_I == IntPtr.Zero)
                id_aDecodeSetVibratorEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetVibratorEnable", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetVibratorEnable_I, __args);
        }

        static Delegate GetADecodeSetVibratorFailInterval_IHandler()
        {
            if (cb_aDecodeSetVibratorFailInterval_I == null)
                cb_aDecodeSetVibratorFailInterval_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, Int32>)n_ADecodeSetVibratorFailInterval_I);
            return cb_aDecodeSetVibratorFailInterval_I;
        }

        static void n_ADecodeSetVibratorFailInterval_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSetVibratorFailInterval(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetVibratorFailInterval, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetVibratorFailInterval(int p0)
        {
            if (id_aDecodeSetVibratorFailInterval_I == IntPtr.Zero)
                id_aDecodeSetVibratorFailInterval_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetVibratorFailInterval", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetVibratorFailInterval_I, __args);
        }

        static Delegate GetADecodeSetVibratorSuccessInterval_IHandler()
        {
            if (cb_aDecodeSetVibratorSuccessInterval_I == null)
                cb_aDecodeSetVibratorSuccessInterval_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, Int32>)n_ADecodeSetVibratorSuccessInterval_I);
            return cb_aDecodeSetVibratorSuccessInterval_I;
        }

        static void n_ADecodeSetVibratorSuccessInterval_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSetVibratorSuccessInterval(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSetVibratorSuccessInterval, descriptor (I)V.
        /// </summary>
        public unsafe void ADecodeSetVibratorSuccessInterval(int p0)
        {
            if (id_aDecodeSetVibratorSuccessInterval_I == IntPtr.Zero)
                id_aDecodeSetVibratorSuccessInterval_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetVibratorSuccessInterval", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetVibratorSuccessInterval_I, __args);
        }

        static Delegate GetADecodeSwitchPower_IHandler()
        {
            if (cb_aDecodeSwitchPower_I == null)
                cb_aDecodeSwitchPower_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, Int32>)n_ADecodeSwitchPower_I);
            return cb_aDecodeSwitchPower_I;
        }

        static void n_ADecodeSwitchPower_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSwitchPower(p0);
        }

        /// <summary>
        /// Sends one int to aDecodeSwitchPower, descriptor (I)V. Its ID cache is separate from that
        /// of ADecodeSetImagerPower.
        /// </summary>
        public unsafe void ADecodeSwitchPower(int p0)
        {
            if (id_aDecodeSwitchPower_I == IntPtr.Zero)
                id_aDecodeSwitchPower_I = JNIEnv.GetMethodID(class_ref, "aDecodeSwitchPower", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSwitchPower_I, __args);
        }

        /// <summary>
        /// Func&lt;IntPtr, IntPtr, Int32, Int32&gt; matches n_ADecodeSymGetDefaultMax_I: env, this
        /// and one int in, and an int out.
        /// </summary>
        static Delegate GetADecodeSymGetDefaultMax_IHandler()
        {
            if (cb_aDecodeSymGetDefaultMax_I == null)
                cb_aDecodeSymGetDefaultMax_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, Int32>)n_ADecodeSymGetDefaultMax_I);
            return cb_aDecodeSymGetDefaultMax_I;
        }

        /// <summary>
        /// Returns the peer's int for the given int argument straight to Java.
        /// </summary>
        static Int32 n_ADecodeSymGetDefaultMax_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetDefaultMax(p0);
        }

        /// <summary>
        /// Calls aDecodeSymGetDefaultMax, descriptor (I)I, passing p0 in one slot and returning the
        /// Java int.
        /// </summary>
        public unsafe int ADecodeSymGetDefaultMax(int p0)
        {
            if (id_aDecodeSymGetDefaultMax_I == IntPtr.Zero)
                id_aDecodeSymGetDefaultMax_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetDefaultMax", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetDefaultMax_I, __args);
            return __rm;
        }

        static Delegate GetADecodeSymGetDefaultMin_IHandler()
        {
            if (cb_aDecodeSymGetDefaultMin_I == null)
                cb_aDecodeSymGetDefaultMin_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, Int32>)n_ADecodeSymGetDefaultMin_I);
            return cb_aDecodeSymGetDefaultMin_I;
        }

        static Int32 n_ADecodeSymGetDefaultMin_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetDefaultMin(p0);
        }

        /// <summary>
        /// Calls aDecodeSymGetDefaultMin, descriptor (I)I, with p0 as the only argument.
        /// </summary>
        public unsafe int ADecodeSymGetDefaultMin(int p0)
        {
            if (id_aDecodeSymGetDefaultMin_I == IntPtr.Zero)
                id_aDecodeSymGetDefaultMin_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetDefaultMin", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetDefaultMin_I, __args);
            return __rm;
        }

        static Delegate GetADecodeSymGetEnable_IHandler()
        {
            if (cb_aDecodeSymGetEnable_I == null)
                cb_aDecodeSymGetEnable_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, Int32>)n_ADecodeSymGetEnable_I);
            return cb_aDecodeSymGetEnable_I;
        }

        static Int32 n_ADecodeSymGetEnable_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetEnable(p0);
        }

        /// <summary>
        /// Calls aDecodeSymGetEnable, descriptor (I)I, and returns the int for the given p0.
        /// </summary>
        public unsafe int ADecodeSymGetEnable(int p0)
        {
            if (id_aDecodeSymGetEnable_I == IntPtr.Zero)
                id_aDecodeSymGetEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetEnable", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetEnable_I, __args);
            return __rm;
        }

        /// <summary>
        /// Caches a delegate that takes two ints and returns one, matching
        /// n_ADecodeSymGetLocalPropChain_II.
        /// </summary>
        static Delegate GetADecodeSymGetLocalPropChain_IIHandler()
        {
            if (cb_aDecodeSymGetLocalPropChain_II == null)
                cb_aDecodeSymGetLocalPropChain_II = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, Int32, Int32>)n_ADecodeSymGetLocalPropChain_II);
            return cb_aDecodeSymGetLocalPropChain_II;
        }

        static Int32 n_ADecodeSymGetLocalPropChain_II(IntPtr jnienv, IntPtr native__this, Int32 p0, Int32 p1)
        {
            return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetLocalPropChain(p0, p1);
        }

        /// <summary>
        /// Calls aDecodeSymGetLocalPropChain, descriptor (II)I, with p0 in slot 0 and p1 in slot 1.
        /// </summary>
        public unsafe int ADecodeSymGetLocalPropChain(int p0, int p1)
        {
            if (id_aDecodeSymGetLocalPropChain_II == IntPtr.Zero)
                id_aDecodeSymGetLocalPropChain_II = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetLocalPropChain", "(II)I");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetLocalPropChain_II, __args);
            return __rm;
        }

        static Delegate GetADecodeSymGetLocalPropCount_IHandler()
        {
            if (cb_aDecodeSymGetLocalPropCount_I == null)
                cb_aDecodeSymGetLocalPropCount_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, Int32>)n_ADecodeSymGetLocalPropCount_I);
            return cb_aDecodeSymGetLocalPropCount_I;
        }

        static Int32 n_ADecodeSymGetLocalPropCount_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetLocalPropCount(p0);
        }

        /// <summary>
        /// Calls aDecodeSymGetLocalPropCount, descriptor (I)I, and returns the count unchanged.
        /// </summary>
        public unsafe int ADecodeSymGetLocalPropCount(int p0)
        {
            if (id_aDecodeSymGetLocalPropCount_I == IntPtr.Zero)
                id_aDecodeSymGetLocalPropCount_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetLocalPropCount", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetLocalPropCount_I, __args);
            return __rm;
        }

        static Delegate GetADecodeSymGetLocalPropEnable_IIHandler()
        {
            if (cb_aDecodeSymGetLocalPropEnable_II == null)
                cb_aDecodeSymGetLocalPropEnable_II = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, Int32, Int32>)n_ADecodeSymGetLocalPropEnable_II);
            return cb_aDecodeSymGetLocalPropEnable_II;
        }

        static Int32 n_ADecodeSymGetLocalPropEnable_II(IntPtr jnienv, IntPtr native__this, Int32 p0, Int32 p1)
        {
            return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetLocalPropEnable(p0, p1);
        }

        /// <summary>
        /// Calls aDecodeSymGetLocalPropEnable, descriptor (II)I, with the two ints in parameter
        /// order.
        /// </summary>
        public unsafe int ADecodeSymGetLocalPropEnable(int p0, int p1)
        {
            if (id_aDecodeSymGetLocalPropEnable_II == IntPtr.Zero)
                id_aDecodeSymGetLocalPropEnable_II = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetLocalPropEnable", "(II)I");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetLocalPropEnable_II, __args);
            return __rm;
        }

        /// <summary>
        /// The Func's last type is IntPtr because the Java result is a String object, which is
        /// returned as a JNI reference.
        /// </summary>
        static Delegate GetADecodeSymGetLocalPropName_IIHandler()
        {
            if (cb_aDecodeSymGetLocalPropName_II == null)
                cb_aDecodeSymGetLocalPropName_II = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, Int32, IntPtr>)n_ADecodeSymGetLocalPropName_II);
            return cb_aDecodeSymGetLocalPropName_II;
        }

        /// <summary>
        /// NewString turns the peer's managed string into the Java string returned to the caller.
        /// </summary>
        static IntPtr n_ADecodeSymGetLocalPropName_II(IntPtr jnienv, IntPtr native__this, Int32 p0, Int32 p1)
        {
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetLocalPropName(p0, p1));
        }

        /// <summary>
        /// Calls aDecodeSymGetLocalPropName, descriptor (II)Ljava/lang/String;, then converts the
        /// returned local reference with GetString, which also releases it.
        /// </summary>
        public unsafe string ADecodeSymGetLocalPropName(int p0, int p1)
        {
            if (id_aDecodeSymGetLocalPropName_II == IntPtr.Zero)
                id_aDecodeSymGetLocalPropName_II = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            var __rm = JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetLocalPropName_II, __args), JniHandleOwnership.TransferLocalRef);
            return __rm;
        }

        static Delegate GetADecodeSymGetMax_IHandler()
        {
            if (cb_aDecodeSymGetMax_I == null)
                cb_aDecodeSymGetMax_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, Int32>)n_ADecodeSymGetMax_I);
            return cb_aDecodeSymGetMax_I;
        }

        static Int32 n_ADecodeSymGetMax_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetMax(p0);
        }

        /// <summary>
        /// Calls aDecodeSymGetMax, descriptor (I)I.
        /// </summary>
        public unsafe int ADecodeSymGetMax(int p0)
        {
            if (id_aDecodeSymGetMax_I == IntPtr.Zero)
                id_aDecodeSymGetMax_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetMax", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetMax_I, __args);
            return __rm;
        }

        static Delegate GetADecodeSymGetMin_IHandler()
        {
            if (cb_aDecodeSymGetMin_I == null)
                cb_aDecodeSymGetMin_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, Int32>)n_ADecodeSymGetMin_I);
            return cb_aDecodeSymGetMin_I;
        }

        static Int32 n_ADecodeSymGetMin_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetMin(p0);
        }

        /// <summary>
        /// Calls aDecodeSymGetMin, descriptor (I)I.
        /// </summary>
        public unsafe int ADecodeSymGetMin(int p0)
        {
            if (id_aDecodeSymGetMin_I == IntPtr.Zero)
                id_aDecodeSymGetMin_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetMin", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetMin_I, __args);
            return __rm;
        }

        static Delegate GetADecodeSymGetMinMaxEnable_IHandler()
        {
            if (cb_aDecodeSymGetMinMaxEnable_I == null)
                cb_aDecodeSymGetMinMaxEnable_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, Int32>)n_ADecodeSymGetMinMaxEnable_I);
            return cb_aDecodeSymGetMinMaxEnable_I;
        }

        static Int32 n_ADecodeSymGetMinMaxEnable_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetMinMaxEnable(p0);
        }

        /// <summary>
        /// Calls aDecodeSymGetMinMaxEnable, descriptor (I)I, with its own cached ID.
        /// </summary>
        public unsafe int ADecodeSymGetMinMaxEnable(int p0)
        {
            if (id_aDecodeSymGetMinMaxEnable_I == IntPtr.Zero)
                id_aDecodeSymGetMinMaxEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetMinMaxEnable", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetMinMaxEnable_I, __args);
            return __rm;
        }

        /// <summary>
        /// The delegate returns IntPtr because the Java result is a String reference, built by
        /// NewString in n_ADecodeSymGetName_I.
        /// </summary>
        static Delegate GetADecodeSymGetName_IHandler()
        {
            if (cb_aDecodeSymGetName_I == null)
                cb_aDecodeSymGetName_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, IntPtr>)n_ADecodeSymGetName_I);
            return cb_aDecodeSymGetName_I;
        }

        static IntPtr n_ADecodeSymGetName_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetName(p0));
        }

        /// <summary>
        /// Calls aDecodeSymGetName, descriptor (I)Ljava/lang/String;. One int goes in, and the name
        /// comes back as a managed string.
        /// </summary>
        public unsafe string ADecodeSymGetName(int p0)
        {
            if (id_aDecodeSymGetName_I == IntPtr.Zero)
                id_aDecodeSymGetName_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetName", "(I)Ljava/lang/String;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetName_I, __args), JniHandleOwnership.TransferLocalRef);
            return __rm;
        }

        static Delegate GetADecodeSymGetRangeMax_IHandler()
        {
            if (cb_aDecodeSymGetRangeMax_I == null)
                cb_aDecodeSymGetRangeMax_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, Int32>)n_ADecodeSymGetRangeMax_I);
            return cb_aDecodeSymGetRangeMax_I;
        }

        static Int32 n_ADecodeSymGetRangeMax_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetRangeMax(p0);
        }

        /// <summary>
        /// Calls aDecodeSymGetRangeMax, descriptor (I)I.
        /// </summary>
        public unsafe int ADecodeSymGetRangeMax(int p0)
        {
            if (id_aDecodeSymGetRangeMax_I == IntPtr.Zero)
                id_aDecodeSymGetRangeMax_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetRangeMax", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetRangeMax_I, __args);
            return __rm;
        }

        static Delegate GetADecodeSymGetRangeMin_IHandler()
        {
            if (cb_aDecodeSymGetRangeMin_I == null)
                cb_aDecodeSymGetRangeMin_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, Int32>)n_ADecodeSymGetRangeMin_I);
            return cb_aDecodeSymGetRangeMin_I;
        }

        static Int32 n_ADecodeSymGetRangeMin_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetRangeMin(p0);
        }

        /// <summary>
        /// Calls aDecodeSymGetRangeMin, descriptor (I)I.
        /// </summary>
        public unsafe int ADecodeSymGetRangeMin(int p0)
        {
            if (id_aDecodeSymGetRangeMin_I == IntPtr.Zero)
                id_aDecodeSymGetRangeMin_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetRangeMin", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetRangeMin_I, __args);
            return __rm;
        }

        static Delegate GetADecodeSymGetRedundancy_IHandler()
        {
            if (cb_aDecodeSymGetRedundancy_I == null)
                cb_aDecodeSymGetRedundancy_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, Int32>)n_ADecodeSymGetRedundancy_I);
            return cb_aDecodeSymGetRedundancy_I;
        }

        static Int32 n_ADecodeSymGetRedundancy_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetRedundancy(p0);
        }

        /// <summary>
        /// Calls aDecodeSymGetRedundancy, descriptor (I)I.
        /// </summary>
        public unsafe int ADecodeSymGetRedundancy(int p0)
        {
            if (id_aDecodeSymGetRedundancy_I == IntPtr.Zero)
                id_aDecodeSymGetRedundancy_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetRedundancy", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetRedundancy_I, __args);
            return __rm;
        }

        /// <summary>
        /// Func&lt;..., char&gt; because the Java result type is char, matching
        /// n_ADecodeSymGetSymId_I.
        /// </summary>
        static Delegate GetADecodeSymGetSymId_IHandler()
        {
            if (cb_aDecodeSymGetSymId_I == null)
                cb_aDecodeSymGetSymId_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, char>)n_ADecodeSymGetSymId_I);
            return cb_aDecodeSymGetSymId_I;
        }

        /// <summary>
        /// Returns the peer's char. Java char and C# char are both 16-bit UTF-16 code units, so the
        /// value crosses unchanged.
        /// </summary>
        static char n_ADecodeSymGetSymId_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetSymId(p0);
        }

        /// <summary>
        /// Calls aDecodeSymGetSymId, descriptor (I)C, and reads the result with CallCharMethod.
        /// </summary>
        public unsafe char ADecodeSymGetSymId(int p0)
        {
            if (id_aDecodeSymGetSymId_I == IntPtr.Zero)
                id_aDecodeSymGetSymId_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetSymId", "(I)C");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallCharMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetSymId_I, __args);
            return __rm;
        }

        /// <summary>
        /// Caches an Action with two int parameters, matching n_ADecodeSymSetEnable_II.
        /// </summary>
        static Delegate GetADecodeSymSetEnable_IIHandler()
        {
            if (cb_aDecodeSymSetEnable_II == null)
                cb_aDecodeSymSetEnable_II = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, Int32, Int32>)n_ADecodeSymSetEnable_II);
            return cb_aDecodeSymSetEnable_II;
        }

        static void n_ADecodeSymSetEnable_II(IntPtr jnienv, IntPtr native__this, Int32 p0, Int32 p1)
        {
            global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymSetEnable(p0, p1);
        }

        /// <summary>
        /// Calls aDecodeSymSetEnable, descriptor (II)V, with p0 in slot 0 and p1 in slot 1.
        /// </summary>
        public unsafe void ADecodeSymSetEnable(int p0, int p1)
        {
            if (id_aDecodeSymSetEnable_II == IntPtr.Zero)
                id_aDecodeSymSetEnable_II = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetEnable", "(II)V");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymSetEnable_II, __args);
        }

        /// <summary>
        /// Caches an Action with three int parameters, matching n_ADecodeSymSetLocalPropEnable_III.
        /// </summary>
        static Delegate GetADecodeSymSetLocalPropEnable_IIIHandler()
        {
            if (cb_aDecodeSymSetLocalPropEnable_III == null)
                cb_aDecodeSymSetLocalPropEnable_III = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, Int32, Int32, Int32>)n_ADecodeSymSetLocalPropEnable_III);
            return cb_aDecodeSymSetLocalPropEnable_III;
        }

        static void n_ADecodeSymSetLocalPropEnable_III(IntPtr jnienv, IntPtr native__this, Int32 p0, Int32 p1, Int32 p2)
        {
            global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymSetLocalPropEnable(p0, p1, p2);
        }

        /// <summary>
        /// Calls aDecodeSymSetLocalPropEnable, descriptor (III)V.
        /// </summary>
        public unsafe void ADecodeSymSetLocalPropEnable(int p0, int p1, int p2)
        {
            if (id_aDecodeSymSetLocalPropEnable_III == IntPtr.Zero)
                id_aDecodeSymSetLocalPropEnable_III = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetLocalPropEnable", "(III)V");
            // Three slots, in parameter order: the arguments (2, 0, 1) reach Java as its first,
            // second and third ints, 2, 0 and 1.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymSetLocalPropEnable_III, __args);
        }

        /// <summary>
        /// Caches an (env, this, int, int) -&gt; void delegate for n_ADecodeSymSetMax_II.
        /// </summary>
        static Delegate GetADecodeSymSetMax_IIHandler()
        {
            if (cb_aDecodeSymSetMax_II == null)
                cb_aDecodeSymSetMax_II = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, Int32, Int32>)n_ADecodeSymSetMax_II);
            return cb_aDecodeSymSetMax_II;
        }
		/// <summary>
		/// Static peer-member table naming the Java interface device/common/IScannerService and
		/// this managed type. java_class_ref, JniPeerMembers and ThresholdType all read from it,
		/// and as a static readonly field it is created once for the type, before any instance uses
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/IScannerService", typeof (IScannerServiceInvoker));

#pragma warning disable 0169
		/// <summary>
		/// Forwards both ints to the peer's ADecodeSymSetMax in the order Java passed them.
		/// </summary>
		static void n_ADecodeSymSetMax_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSymSetMax (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Caches a delegate whose (env, this, int, int) -&gt; void shape matches
		/// n_ADecodeSymSetMin_II.
		/// </summary>
		static Delegate GetADecodeSymSetMin_IIHandler ()
		{
			if (cb_aDecodeSymSetMin_II == null)
				cb_aDecodeSymSetMin_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetMin_II);
			return cb_aDecodeSymSetMin_II;
		}

		/// <summary>
		/// Forwards both ints to the peer's ADecodeSymSetMin unchanged.
		/// </summary>
		static void n_ADecodeSymSetMin_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSymSetMin (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Caches the two-int delegate for n_ADecodeSymSetRedundancy_II.
		/// </summary>
		static Delegate GetADecodeSymSetRedundancy_IIHandler ()
		{
			if (cb_aDecodeSymSetRedundancy_II == null)
				cb_aDecodeSymSetRedundancy_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetRedundancy_II);
			return cb_aDecodeSymSetRedundancy_II;
		}

		static void n_ADecodeSymSetRedundancy_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSymSetRedundancy (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Caches a delegate whose (env, this, int, char) -&gt; void shape matches
		/// n_ADecodeSymSetSymId_IC.
		/// </summary>
		static Delegate GetADecodeSymSetSymId_ICHandler ()
		{
			if (cb_aDecodeSymSetSymId_IC == null)
				cb_aDecodeSymSetSymId_IC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIC_V) n_ADecodeSymSetSymId_IC);
			return cb_aDecodeSymSetSymId_IC;
		}

		/// <summary>
		/// Receives the Java char as a C# char with no conversion and forwards it together with the
		/// int.
		/// </summary>
		static void n_ADecodeSymSetSymId_IC (IntPtr jnienv, IntPtr native__this, int p0, char p1)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSymSetSymId (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The delegate returns bool because aRegisterDecodeStateCallback reports a boolean result
		/// to its Java caller.
		/// </summary>
		static Delegate GetARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler ()
		{
			if (cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == null)
				cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_);
			return cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		}

		/// <summary>
		/// Wraps the receiver and the IDecodeStateCallback argument with DoNotTransfer, then
		/// returns the peer's bool to Java.
		/// </summary>
		static bool n_ARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject looks up or creates a peer for the Java callback object, while the
			// reference itself stays owned by the JNI frame.
			global::Device.Common.IDecodeStateCallback p0 = global::Java.Lang.Object.GetObject<global::Device.Common.IDecodeStateCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ARegisterDecodeStateCallback (p0);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Same delegate shape as the registration handler, here for
		/// n_AUnregisterDecodeStateCallback.
		/// </summary>
		static Delegate GetAUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler ()
		{
			if (cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == null)
				cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_);
			return cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		}

		/// <summary>
		/// Mirror of the registration handler: the same unwrapping, forwarded to
		/// AUnregisterDecodeStateCallback.
		/// </summary>
		static bool n_AUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Device.Common.IDecodeStateCallback p0 = global::Java.Lang.Object.GetObject<global::Device.Common.IDecodeStateCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AUnregisterDecodeStateCallback (p0);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Caches an (env, this) -&gt; reference delegate for n_AsBinder.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Returns the peer's IBinder to Java as a JNI reference.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for the returned binder's Java object,
			// which is the form a JNI method result takes.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AsBinder ());
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls aDecodeSymSetMax, descriptor (II)V. This setter and the ones after it pass Handle
		/// without the Java.Lang.Object cast used elsewhere, and both forms reach the same handle.
		/// </summary>
		public unsafe void ADecodeSymSetMax (int p0, int p1)
		{
			if (id_aDecodeSymSetMax_II == IntPtr.Zero)
				id_aDecodeSymSetMax_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetMax", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetMax_II, __args);
		}

		/// <summary>
		/// Calls aDecodeSymSetMin, descriptor (II)V, with p0 in slot 0 and p1 in slot 1.
		/// </summary>
		public unsafe void ADecodeSymSetMin (int p0, int p1)
		{
			if (id_aDecodeSymSetMin_II == IntPtr.Zero)
				id_aDecodeSymSetMin_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetMin", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetMin_II, __args);
		}

		/// <summary>
		/// Calls aDecodeSymSetRedundancy, descriptor (II)V, with the two ints in parameter order.
		/// </summary>
		public unsafe void ADecodeSymSetRedundancy (int p0, int p1)
		{
			if (id_aDecodeSymSetRedundancy_II == IntPtr.Zero)
				id_aDecodeSymSetRedundancy_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetRedundancy", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetRedundancy_II, __args);
		}

		/// <summary>
		/// Calls aDecodeSymSetSymId, descriptor (IC)V: an int followed by a Java char.
		/// </summary>
		public unsafe void ADecodeSymSetSymId (int p0, char p1)
		{
			if (id_aDecodeSymSetSymId_IC == IntPtr.Zero)
				id_aDecodeSymSetSymId_IC = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetSymId", "(IC)V");
			// Slot types follow the descriptor. ADecodeSymSetSymId (5, 'A') puts int 5 in slot 0
			// and char 'A' in slot 1, and the JValue overloads pick the matching member for each.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetSymId_IC, __args);
		}

		/// <summary>
		/// Calls aRegisterDecodeStateCallback, descriptor (Ldevice/common/IDecodeStateCallback;)Z,
		/// and returns the Java boolean. The callback must be a Java.Lang.Object, because its
		/// handle is what Java receives.
		/// </summary>
		public unsafe bool ARegisterDecodeStateCallback (global::Device.Common.IDecodeStateCallback? p0)
		{
			if (id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == IntPtr.Zero)
				id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNIEnv.GetMethodID (class_ref, "aRegisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z");
			JValue* __args = stackalloc JValue [1];
			// A null p0 is sent as a Java null. Otherwise the callback's existing handle is
			// passed, so Java refers to the same object the caller keeps.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = JNIEnv.CallBooleanMethod (Handle, id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_, __args);
			return __rm;
		}

		/// <summary>
		/// Calls aUnregisterDecodeStateCallback, descriptor
		/// (Ldevice/common/IDecodeStateCallback;)Z. Passing the same managed callback object sends
		/// the same Java handle that registration sent.
		/// </summary>
		public unsafe bool AUnregisterDecodeStateCallback (global::Device.Common.IDecodeStateCallback? p0)
		{
			if (id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == IntPtr.Zero)
				id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNIEnv.GetMethodID (class_ref, "aUnregisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = JNIEnv.CallBooleanMethod (Handle, id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_, __args);
			return __rm;
		}

		/// <summary>
		/// Calls asBinder, descriptor ()Landroid/os/IBinder;, the one method here that returns a
		/// platform object rather than a primitive, a string or nothing.
		/// </summary>
		public unsafe global::Android.OS.IBinder? AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The local reference from CallObjectMethod goes to GetObject with TransferLocalRef,
			// which takes it over, so this method frees nothing itself.
			var __rm = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}
	}
}

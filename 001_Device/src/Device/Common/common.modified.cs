using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;

namespace Device.Common {
	// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']"
	[Register ("device/common/IScannerService", DoNotGenerateAcw=true)]
	internal partial class IScannerServiceInvoker : global::Java.Lang.Object, global::Device.Common.IScannerService {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, taken in the constructor
		/// and released in Dispose. Method IDs are looked up against this class, not the interface,
		/// so they resolve to the object's actual implementation.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// This is the peer type reference for the interface itself. Validate uses it for its type
		/// check, while method lookups use class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The base call copes with a zero handle. How the handle is owned afterwards depends on
		/// the caller's transfer value.
		/// </summary>
		public static new IScannerService GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IScannerService> (handle, transfer);
		}

		/// <summary>
		/// The check uses IsInstanceOf rather than comparing class names, so any Java class that
		/// implements the interface is accepted. The exception message names both the actual class
		/// and the expected one.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "device.common.IScannerService"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The IntPtr.Zero check and reset make a second Dispose call harmless, because the
			// global reference is deleted only once. The base class is disposed last, after the
			// invoker's own reference has been released.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base-constructor argument, so a handle that is not an
		/// IScannerService throws before the base class takes ownership of it.
		/// </summary>
		public IScannerServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid for the current JNI
			// frame. It is promoted to a global reference so class_ref stays usable on later calls
			// from other threads, and the local reference is then deleted so it does not count
			// against the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The marshalling delegate is created lazily and cached in a static field. The cache keeps
		/// the delegate from being collected while native code may still call it. Two threads can
		/// race here, but the worst case is that a delegate is built twice.
		/// </summary>
		static Delegate cb_aDecodeAPIDeinit;
#pragma warning disable 0169
		static Delegate GetADecodeAPIDeinitHandler ()
		{
			if (cb_aDecodeAPIDeinit == null)
				cb_aDecodeAPIDeinit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeAPIDeinit);
			return cb_aDecodeAPIDeinit;
		}

		/// <summary>
		/// This is the native-to-managed entry point. DoNotTransfer leaves ownership of
		/// native__this with the caller, so the managed lookup must not release that handle.
		/// </summary>
		static void n_ADecodeAPIDeinit (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeAPIDeinit ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The method ID is cached per instance after the first lookup. It is keyed to class_ref,
		/// so it must not be shared with an invoker that wraps an object of a different class.
		/// </summary>
		IntPtr id_aDecodeAPIDeinit;
		public void ADecodeAPIDeinit ()
		{
			// A zero ID means the method has not been looked up yet. If GetMethodID fails, the ID
			// stays zero and the lookup is tried again on the next call.
			if (id_aDecodeAPIDeinit == IntPtr.Zero)
				id_aDecodeAPIDeinit = JNIEnv.GetMethodID (class_ref, "aDecodeAPIDeinit", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeAPIDeinit);
		}

		static Delegate cb_aDecodeAPIGetVersion;
#pragma warning disable 0169
		static Delegate GetADecodeAPIGetVersionHandler ()
		{
			if (cb_aDecodeAPIGetVersion == null)
				cb_aDecodeAPIGetVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeAPIGetVersion);
			return cb_aDecodeAPIGetVersion;
		}

		static int n_ADecodeAPIGetVersion (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeAPIGetVersion ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Each int-returning getter passes the Java int back unchanged. Its meaning as a flag,
		/// level or error code is defined by the scanner service, not by this class.
		/// </summary>
		IntPtr id_aDecodeAPIGetVersion;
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
		/// The managed string is converted into a new Java string, and that local reference is
		/// returned to the Java caller.
		/// </summary>
		static IntPtr n_ADecodeGetAPIVersion (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetAPIVersion ());
		}
#pragma warning restore 0169

		IntPtr id_aDecodeGetAPIVersion;
		/// <summary>
		/// The signature "()Ljava/lang/String;" declares an object return. The marked unsafe is not
		/// needed by anything in this body.
		/// </summary>
		public unsafe string ADecodeGetAPIVersion ()
		{
			if (id_aDecodeGetAPIVersion == IntPtr.Zero)
				id_aDecodeGetAPIVersion = JNIEnv.GetMethodID (class_ref, "aDecodeGetAPIVersion", "()Ljava/lang/String;");
			// TransferLocalRef hands the returned local reference to GetString, which frees it
			// once the managed string has been built. If the Java method returns null, the result
			// here is null rather than an empty string.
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
		/// The same ownership rule applies here: the Java local reference is consumed while it is
		/// converted, so the caller receives only a managed string.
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
		public int ADecodeGetBidirectionalMode ()
		{
			if (id_aDecodeGetBidirectionalMode == IntPtr.Zero)
				id_aDecodeGetBidirectionalMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetBidirectionalMode", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetBidirectionalMode);
		}

		/// <summary>
		/// The rest of the interface uses the same pair of fields per method: a static delegate
		/// cache for callbacks from Java and a per-instance method ID for calls into Java. The
		/// suffixes, such as _I, _II or _Ljava_lang_String_, encode the JNI parameter types. This
		/// keeps the names of overloads with the same Java name distinct.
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
		/// The arrayB suffix marks a byte-array parameter. Calls through it need array marshalling
		/// in addition to the plain int conversion used by the scalar setters.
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
		/// The IC suffix means an int parameter followed by a Java char, which is UTF-16. A C# char
		/// maps onto it directly.
		/// </summary>
		static Delegate cb_aDecodeSymSetSymId_IC;
		IntPtr id_aDecodeSymSetSymId_IC;
		/// <summary>
		/// Registering and unregistering take a callback interface object, so the callback has to
		/// stay a live Java peer for as long as it is registered.
		/// </summary>
		static Delegate cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		IntPtr id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		static Delegate cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		IntPtr id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		/// <summary>
		/// asBinder is part of the Java interface and is bound in the same way as the scanner
		/// methods.
		/// </summary>
		static Delegate cb_asBinder;
		IntPtr id_asBinder;
		}
}

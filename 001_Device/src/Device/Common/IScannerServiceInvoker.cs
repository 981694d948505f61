using Android.OS;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Device.Common
{
    internal partial class IScannerServiceInvoker : global::Java.Lang.Object, global::Device.Common.IScannerService {
        static Delegate GetADecodeGetCameraBusyHandler ()
        {
            // The delegate is cached in a static field so it is built once and stays reachable.
            // The native side keeps a function pointer to it, and if the delegate were
            // garbage-collected, later callbacks from Java would jump into freed code.
            if (cb_aDecodeGetCameraBusy == null)
                cb_aDecodeGetCameraBusy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeGetCameraBusy);
            return cb_aDecodeGetCameraBusy;
        }

        static bool n_ADecodeGetCameraBusy (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the Java caller owns native__this for the length of
            // the call; the binding must not delete it. The null-forgiving operator assumes the
            // handle always maps to a live managed peer, so a missing peer would surface as a
            // NullReferenceException on the next line.
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeGetCameraBusy ();
        }

        public unsafe bool ADecodeGetCameraBusy ()
        {
            // The method ID is looked up lazily on first use and then reused. Two threads racing
            // here would both store the same ID, so the unsynchronised check is harmless.
            if (id_aDecodeGetCameraBusy == IntPtr.Zero)
                id_aDecodeGetCameraBusy = JNIEnv.GetMethodID (class_ref, "aDecodeGetCameraBusy", "()Z");
            // Handle refers to the Java object behind this invoker, so calling this after the peer
            // is disposed passes an invalid handle.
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

        static IntPtr n_ADecodeGetDriverVersion (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // NewString creates a fresh Java string for the C# result and returns it to the Java
            // caller as a local reference, which that caller then owns. A null C# result passes
            // back a null reference instead of a string.
            return JNIEnv.NewString (__this.ADecodeGetDriverVersion ());
        }

        public unsafe string ADecodeGetDriverVersion ()
        {
            if (id_aDecodeGetDriverVersion == IntPtr.Zero)
                id_aDecodeGetDriverVersion = JNIEnv.GetMethodID (class_ref, "aDecodeGetDriverVersion", "()Ljava/lang/String;");
            // TransferLocalRef makes GetString release the local reference returned by
            // CallObjectMethod once the text is copied. Switching to DoNotTransfer would leave one
            // local reference behind per call, and a long loop could exhaust the JNI local
            // reference table.
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetDriverVersion), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler ()
        {
            if (cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ == null)
                cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_);
            return cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
        }

        static void n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The argument is looked up with DoNotTransfer for the same ownership reason as the
            // receiver. Unlike the receiver, it stays nullable, so a Java null reaches the
            // implementation as a C# null.
            global::Device.Common.EngineConfig? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.EngineConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeGetEngineConfig (p0);
        }

        /// <summary>
        /// The method returns nothing, so any result it produces can only reach the caller through
        /// the object passed in as p0.
        /// </summary>
        public unsafe void ADecodeGetEngineConfig (global::Device.Common.EngineConfig? p0)
        {
            if (id_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ == IntPtr.Zero)
                id_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ = JNIEnv.GetMethodID (class_ref, "aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V");
            // The array holds exactly one slot, matching the single object parameter in the JNI
            // signature. If a parameter is added to the signature, this size and the filled slots
            // must grow with it, or the call reads past the array.
            JValue* __args = stackalloc JValue [1];
            // A null p0 is sent to Java as a null reference (IntPtr.Zero) rather than being
            // rejected. The Java method therefore has to handle null itself.
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_, __args);
        }

        static Delegate GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler ()
        {
            if (cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ == null)
                cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_);
            return cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
        }

        static void n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // An ExposureSettings peer is looked up for the raw handle without taking ownership.
            // The Java caller keeps responsibility for that reference.
            global::Device.Common.ExposureSettings? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ExposureSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeGetExposureSettings (p0);
        }

        public unsafe void ADecodeGetExposureSettings (global::Device.Common.ExposureSettings? p0)
        {
            if (id_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ == IntPtr.Zero)
                id_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ = JNIEnv.GetMethodID (class_ref, "aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V");
            JValue* __args = stackalloc JValue [1];
            // As with the engine config, a null settings object is forwarded to Java as a null
            // reference.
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

        static IntPtr n_ADecodeGetModuleName (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Each callback allocates a new Java string, so repeated calls do not share one
            // instance.
            return JNIEnv.NewString (__this.ADecodeGetModuleName ());
        }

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

        public unsafe string ADecodeGetModuleVersion ()
        {
            if (id_aDecodeGetModuleVersion == IntPtr.Zero)
                id_aDecodeGetModuleVersion = JNIEnv.GetMethodID (class_ref, "aDecodeGetModuleVersion", "()Ljava/lang/String;");
            // The version is returned as text, not a number, so callers must not assume it parses
            // as an integer.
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

        static void n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // If no managed OCRProperty wrapper matches the handle, or the handle is null, p0 is
            // null and is passed on as such.
            global::Device.Common.OCRProperty? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.OCRProperty> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeGetOCRTemplates (p0);
        }

        public unsafe void ADecodeGetOCRTemplates (global::Device.Common.OCRProperty? p0)
        {
            if (id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ == IntPtr.Zero)
                id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ = JNIEnv.GetMethodID (class_ref, "aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V");
            JValue* __args = stackalloc JValue [1];
            // A null template holder is forwarded to Java as a null reference. The Java side
            // decides what to do with it.
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_, __args);
        }

        static Delegate GetADecodeGetPostfixHandler ()
        {
            if (cb_aDecodeGetPostfix == null)
                cb_aDecodeGetPostfix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetPostfix);
            return cb_aDecodeGetPostfix;
        }

        static IntPtr n_ADecodeGetPostfix (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The postfix text is copied into a new Java string. An empty C# string stays an empty
            // Java string, not null.
            return JNIEnv.NewString (__this.ADecodeGetPostfix ());
        }

        public unsafe string ADecodeGetPostfix ()
        {
            if (id_aDecodeGetPostfix == IntPtr.Zero)
                id_aDecodeGetPostfix = JNIEnv.GetMethodID (class_ref, "aDecodeGetPostfix", "()Ljava/lang/String;");
            // The returned local reference is released after the copy, just as for the other
            // string getters.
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
            // The call is forwarded unchanged to the managed implementation; any exception it
            // throws propagates back across the JNI boundary.
            return __this.ADecodeGetPowerSaveMode ();
        }
    }
}

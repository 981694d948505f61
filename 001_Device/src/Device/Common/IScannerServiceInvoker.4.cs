using System;
using System.Text;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace Device.Common
{
    internal partial class IScannerServiceInvoker : Java.Lang.Object, IScannerService
    {
        /// <summary>
        /// The delegate is created once and kept in a static field. Native code holds a pointer to
        /// it, so letting it be garbage collected would leave the Java side calling into freed
        /// memory. JNINativeWrapper wraps the target so a .NET exception raised during a callback
        /// is handed back instead of crossing the native boundary unhandled.
        /// </summary>
        private static Delegate GetADecodeSetImagerPower_IHandler()
        {
            // The marshal type name encodes the native shape: two pointers (JNIEnv and this), one
            // int argument, void return. It must stay in step with the n_ method's parameter list.
            if (cb_aDecodeSetImagerPower_I == null)
                cb_aDecodeSetImagerPower_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetImagerPower_I);
            return cb_aDecodeSetImagerPower_I;
        }

        /// <summary>
        /// Entry point for calls from Java into .NET. JNI passes the environment pointer, the Java
        /// object and the int argument. GetObject finds or creates the managed peer for that object
        /// and the call is forwarded to its interface method.
        /// </summary>
        private static void n_ADecodeSetImagerPower_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            // DoNotTransfer because the incoming handle is a JNI local reference owned by the
            // calling Java frame. The managed side must not delete it.
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetImagerPower(p0);
        }

        /// <summary>
        /// Each setter below follows the same three steps: resolve the Java method ID once, pack
        /// the arguments into a JValue array on the stack, then call the Java instance through its
        /// JNI handle. The name and signature string must match the Java declaration exactly, or
        /// GetMethodID fails on the first call and no value ever reaches the scanner.
        /// </summary>
        public unsafe void ADecodeSetImagerPower(int p0)
        {
            // The method ID is looked up lazily and cached in a static field, so only the first
            // call pays for the reflection-style lookup. If two threads race here, both resolve
            // the same method of the same class and store the same ID.
            if (id_aDecodeSetImagerPower_I == IntPtr.Zero)
                id_aDecodeSetImagerPower_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetImagerPower", "(I)V");
            // One slot, because the JNI signature "(I)V" declares exactly one int parameter. The
            // array lives on the stack and is gone when the method returns, so it must not be
            // stored or handed to anything that outlives the call.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // The cast to Java.Lang.Object is needed because the interface type does not expose
            // Handle. The handle refers to the Java object this invoker wraps, so the call runs on
            // the Java side, not on a .NET implementation.
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetImagerPower_I, __args);
        }

        private static Delegate GetADecodeSetIntercharacterGapSize_IHandler()
        {
            if (cb_aDecodeSetIntercharacterGapSize_I == null)
                cb_aDecodeSetIntercharacterGapSize_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetIntercharacterGapSize_I);
            return cb_aDecodeSetIntercharacterGapSize_I;
        }

        /// <summary>
        /// Int settings cross JNI as a plain 32-bit value with no range check on either side. Any
        /// meaning of particular values is decided by the Java scanner service, not here.
        /// </summary>
        private static void n_ADecodeSetIntercharacterGapSize_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetIntercharacterGapSize(p0);
        }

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

        /// <summary>
        /// Like the other int callbacks, the level is forwarded unchanged. Validation, if any,
        /// belongs to the implementing object.
        /// </summary>
        private static void n_ADecodeSetLinearSecurityLevel_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetLinearSecurityLevel(p0);
        }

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
        /// The confirm count is sent as-is. A zero or negative value reaches the Java side without
        /// being checked here.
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
        /// Both the receiver and the OCRProperty argument arrive as raw handles and are wrapped
        /// with DoNotTransfer, since both references belong to the Java caller for the length of
        /// the call.
        /// </summary>
        private static void n_ADecodeSetOCRTemplates_Ldevice_common_OCRProperty_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Device.Common.OCRProperty p0 = global::Java.Lang.Object.GetObject<Device.Common.OCRProperty>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetOCRTemplates(p0);
        }

        /// <summary>
        /// A null OCRProperty is passed on as a JNI null reference (IntPtr.Zero), so the Java
        /// method receives null rather than this wrapper throwing. Any other value must be a live
        /// Java-backed object, because its Handle is what gets passed.
        /// </summary>
        public unsafe void ADecodeSetOCRTemplates(global::Device.Common.OCRProperty p0)
        {
            if (id_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ == IntPtr.Zero)
                id_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V");
            JValue* __args = stackalloc JValue[1];
            // The JValue holds the existing handle of p0 without creating a new reference, so p0
            // must stay reachable until CallVoidMethod returns.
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
        /// The Java string is copied into a managed string before dispatch. The managed
        /// implementation therefore receives a .NET string and never touches the JNI reference.
        /// </summary>
        private static void n_ADecodeSetPostfix_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetPostfix(p0);
        }

        /// <summary>
        /// Managed strings have to be turned into Java strings before they can cross JNI. The
        /// suffix text goes to the scanner service exactly as given, with no trimming or length
        /// check on this side.
        /// </summary>
        public unsafe void ADecodeSetPostfix(string p0)
        {
            if (id_aDecodeSetPostfix_Ljava_lang_String_ == IntPtr.Zero)
                id_aDecodeSetPostfix_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetPostfix", "(Ljava/lang/String;)V");
            // NewString creates a new JNI local reference that this method owns, unlike the
            // DoNotTransfer handles in the callbacks.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetPostfix_Ljava_lang_String_, __args);
            // The local reference is released right after the call. Local references are limited
            // per native frame, so leaving one behind on every call could exhaust the table when
            // settings are applied in a loop on a long-lived thread.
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
        /// Enable flags are passed as int, not bool, because the Java signature is "(I)V". Keep the
        /// int type so the signature lookup still matches.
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
        /// The timeout crosses as a raw int with no unit conversion on this side. Whatever unit the
        /// Java method expects must be supplied by the caller.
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

        private static void n_ADecodeSetPrefix_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetPrefix(p0);
        }

        /// <summary>
        /// Same ownership rule as the suffix setter: the Java string is created here and released
        /// after the call, so this method must delete it exactly once.
        /// </summary>
        public unsafe void ADecodeSetPrefix(string p0)
        {
            if (id_aDecodeSetPrefix_Ljava_lang_String_ == IntPtr.Zero)
                id_aDecodeSetPrefix_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetPrefix", "(Ljava/lang/String;)V");
            // NewString gives this method its own local reference. It stays valid only on this
            // thread and until DeleteLocalRef below.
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
        /// Int flag, as with the suffix enable. The prefix text and this switch are separate calls
        /// and can be sent in either order.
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

        public unsafe void ADecodeSetResultType(int p0)
        {
            if (id_aDecodeSetResultType_I == IntPtr.Zero)
                id_aDecodeSetResultType_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetResultType", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetResultType_I, __args);
        }

        private static Delegate GetADecodeSetScanImageMode_IHandler()
        {
            // This is the only method in this set that returns a value, so it uses the _PPI_Z
            // marshal type (int in, boolean out) instead of _PPI_V. The delegate type and the
            // "(I)Z" signature must change together.
            if (cb_aDecodeSetScanImageMode_I == null)
                cb_aDecodeSetScanImageMode_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_Z)n_ADecodeSetScanImageMode_I);
            return cb_aDecodeSetScanImageMode_I;
        }

        /// <summary>
        /// The managed result is returned straight to the Java caller as a JNI boolean.
        /// </summary>
        private static bool n_ADecodeSetScanImageMode_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            return global::Java.Lang.Object.GetObject<Device.Common.IScannerService>((IntPtr)jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetScanImageMode(p0);
        }

        /// <summary>
        /// The boolean returned by the Java method is passed through unchanged. Callers can only
        /// learn whether the scan image mode was accepted by checking this value, since no
        /// exception is raised for a false result.
        /// </summary>
        public unsafe bool ADecodeSetScanImageMode(int p0)
        {
            if (id_aDecodeSetScanImageMode_I == IntPtr.Zero)
                id_aDecodeSetScanImageMode_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetScanImageMode", "(I)Z");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // CallBooleanMethod matches the Z return in the signature. Using CallVoidMethod here
            // would throw away the result.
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
        /// The interval is forwarded unchanged. No clamping or unit conversion happens in this
        /// wrapper.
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
        /// Mode values are opaque ints here. Adding a mode only needs the Java side to accept the
        /// new value, not a change to this method.
        /// </summary>
        public unsafe void ADecodeSetTriggerMode(int p0)
        {
            if (id_aDecodeSetTriggerMode_I == IntPtr.Zero)
                id_aDecodeSetTriggerMode_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetTriggerMode", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetTriggerMode_I, __args);
        }
    }
}

using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Android.OS;
using Android.Content;
using Android.Util;
using Android.Provider;
using Android.App;
using Android.Bluetooth;
#pragma warning disable SYSLIB0004, SYSLIB0011
namespace Device.Common
{
    [Register("device/common/IScannerService", DoNotGenerateAcw = true)]
    internal partial class IScannerServiceInvoker : Java.Lang.Object, IScannerService
    {
        /// <summary>
        /// The delegate is kept in a static field so the one handed to the runtime stays reachable.
        /// If it were collected, a Java call to the registered native method would go through a
        /// function pointer that no longer points at live code.
        /// </summary>
        static Delegate? cb_aDecodeSetTriggerOn_I;
        static Delegate GetADecodeSetTriggerOn_IHandler()
        {
            // The delegate is built on first request and then reused, so later registrations get
            // the same instance.
            if (cb_aDecodeSetTriggerOn_I == null)
                cb_aDecodeSetTriggerOn_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, Int32>)n_ADecodeSetTriggerOn_I);
            return cb_aDecodeSetTriggerOn_I;
        }

        /// <summary>
        /// This is static because Java enters it with no managed receiver. The managed instance is
        /// recovered from native__this, and the call is then forwarded to it.
        /// </summary>
        static void n_ADecodeSetTriggerOn_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            // DoNotTransfer is used because native__this is a reference that Java lends only for
            // this call. Taking ownership would delete it here and leave the calling Java frame
            // holding a freed reference.
            global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSetTriggerOn(p0);
        }

        public unsafe void ADecodeSetTriggerOn(int p0)
        {
            // The method ID is looked up once, by name and signature, and then reused. An ID stays
            // valid while the class is loaded, so caching it saves a string lookup on every call.
            // Threads that race here each look up the same method.
            if (id_aDecodeSetTriggerOn_I == IntPtr.Zero)
                id_aDecodeSetTriggerOn_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetTriggerOn", "(I)V");
            // The argument buffer lives on the stack for this call only and must not be kept. Its
            // length must equal the number of parameters in the signature, because JNI reads one
            // JValue per declared parameter.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // The cast selects the Handle of the Java.Lang.Object base, which is the JNI reference
            // to the Java service object this invoker wraps.
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetTriggerOn_I, __args);
        }

        static Delegate? cb_aDecodeSetTriggerTimeout_I;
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

        public unsafe void ADecodeSetTriggerTimeout(int p0)
        {
            if (id_aDecodeSetTriggerTimeout_I == IntPtr.Zero)
                id_aDecodeSetTriggerTimeout_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetTriggerTimeout", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetTriggerTimeout_I, __args);
        }

        static Delegate? cb_aDecodeSetVibratorEnable_I;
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

        public unsafe void ADecodeSetVibratorEnable(int p0)
        {
            if (id_aDecodeSetVibratorEnable_I == IntPtr.Zero)
                id_aDecodeSetVibratorEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetVibratorEnable", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetVibratorEnable_I, __args);
        }

        static Delegate? cb_aDecodeSetVibratorFailInterval_I;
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

        public unsafe void ADecodeSetVibratorFailInterval(int p0)
        {
            if (id_aDecodeSetVibratorFailInterval_I == IntPtr.Zero)
                id_aDecodeSetVibratorFailInterval_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetVibratorFailInterval", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetVibratorFailInterval_I, __args);
        }

        static Delegate? cb_aDecodeSetVibratorSuccessInterval_I;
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

        public unsafe void ADecodeSetVibratorSuccessInterval(int p0)
        {
            if (id_aDecodeSetVibratorSuccessInterval_I == IntPtr.Zero)
                id_aDecodeSetVibratorSuccessInterval_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetVibratorSuccessInterval", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetVibratorSuccessInterval_I, __args);
        }

        static Delegate? cb_aDecodeSwitchPower_I;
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

        public unsafe void ADecodeSwitchPower(int p0)
        {
            if (id_aDecodeSwitchPower_I == IntPtr.Zero)
                id_aDecodeSwitchPower_I = JNIEnv.GetMethodID(class_ref, "aDecodeSwitchPower", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSwitchPower_I, __args);
        }

        static Delegate? cb_aDecodeSymGetDefaultMax_I;
        static Delegate GetADecodeSymGetDefaultMax_IHandler()
        {
            if (cb_aDecodeSymGetDefaultMax_I == null)
                cb_aDecodeSymGetDefaultMax_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, Int32>)n_ADecodeSymGetDefaultMax_I);
            return cb_aDecodeSymGetDefaultMax_I;
        }

        static Int32 n_ADecodeSymGetDefaultMax_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            // The int result goes back to Java unchanged, so any sentinel values the Java side
            // relies on pass through this layer untouched.
            return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetDefaultMax(p0);
        }

        public unsafe int ADecodeSymGetDefaultMax(int p0)
        {
            if (id_aDecodeSymGetDefaultMax_I == IntPtr.Zero)
                id_aDecodeSymGetDefaultMax_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetDefaultMax", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // The Call*Method variant has to match the return kind in the signature. CallIntMethod
            // goes with the trailing I; using a variant for a different return kind is undefined
            // under JNI.
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetDefaultMax_I, __args);
            return __rm;
        }

        static Delegate? cb_aDecodeSymGetDefaultMin_I;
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

        public unsafe int ADecodeSymGetDefaultMin(int p0)
        {
            if (id_aDecodeSymGetDefaultMin_I == IntPtr.Zero)
                id_aDecodeSymGetDefaultMin_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetDefaultMin", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetDefaultMin_I, __args);
            return __rm;
        }

        static Delegate? cb_aDecodeSymGetEnable_I;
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

        public unsafe int ADecodeSymGetEnable(int p0)
        {
            if (id_aDecodeSymGetEnable_I == IntPtr.Zero)
                id_aDecodeSymGetEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetEnable", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetEnable_I, __args);
            return __rm;
        }

        static Delegate? cb_aDecodeSymGetLocalPropChain_II;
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

        public unsafe int ADecodeSymGetLocalPropChain(int p0, int p1)
        {
            if (id_aDecodeSymGetLocalPropChain_II == IntPtr.Zero)
                id_aDecodeSymGetLocalPropChain_II = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetLocalPropChain", "(II)I");
            // Two slots for the two declared ints. JNI passes index 0 as the first Java parameter
            // and index 1 as the second.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetLocalPropChain_II, __args);
            return __rm;
        }

        static Delegate? cb_aDecodeSymGetLocalPropCount_I;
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

        public unsafe int ADecodeSymGetLocalPropCount(int p0)
        {
            if (id_aDecodeSymGetLocalPropCount_I == IntPtr.Zero)
                id_aDecodeSymGetLocalPropCount_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetLocalPropCount", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetLocalPropCount_I, __args);
            return __rm;
        }

        static Delegate? cb_aDecodeSymGetLocalPropEnable_II;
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

        static Delegate? cb_aDecodeSymGetLocalPropName_II;
        static Delegate GetADecodeSymGetLocalPropName_IIHandler()
        {
            if (cb_aDecodeSymGetLocalPropName_II == null)
                cb_aDecodeSymGetLocalPropName_II = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, Int32, IntPtr>)n_ADecodeSymGetLocalPropName_II);
            return cb_aDecodeSymGetLocalPropName_II;
        }

        static IntPtr n_ADecodeSymGetLocalPropName_II(IntPtr jnienv, IntPtr native__this, Int32 p0, Int32 p1)
        {
            // NewString makes a new Java string as a local reference, and that reference becomes
            // the value returned to Java. The managed string is not tied to it, so after the
            // return Java holds the only reference.
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetLocalPropName(p0, p1));
        }

        public unsafe string ADecodeSymGetLocalPropName(int p0, int p1)
        {
            if (id_aDecodeSymGetLocalPropName_II == IntPtr.Zero)
                id_aDecodeSymGetLocalPropName_II = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            // The local reference that CallObjectMethod returns is passed to GetString with
            // TransferLocalRef, so it is released once the text has been copied. Without that,
            // each call would leave a JNI local reference behind until the thread returns to Java,
            // and a loop over many property names could fill the local reference table.
            var __rm = JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetLocalPropName_II, __args), JniHandleOwnership.TransferLocalRef);
            return __rm;
        }

        static Delegate? cb_aDecodeSymGetMax_I;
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

        public unsafe int ADecodeSymGetMax(int p0)
        {
            if (id_aDecodeSymGetMax_I == IntPtr.Zero)
                id_aDecodeSymGetMax_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetMax", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetMax_I, __args);
            return __rm;
        }

        static Delegate? cb_aDecodeSymGetMin_I;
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

        public unsafe int ADecodeSymGetMin(int p0)
        {
            if (id_aDecodeSymGetMin_I == IntPtr.Zero)
                id_aDecodeSymGetMin_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetMin", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetMin_I, __args);
            return __rm;
        }

        static Delegate? cb_aDecodeSymGetMinMaxEnable_I;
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

        public unsafe int ADecodeSymGetMinMaxEnable(int p0)
        {
            if (id_aDecodeSymGetMinMaxEnable_I == IntPtr.Zero)
                id_aDecodeSymGetMinMaxEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetMinMaxEnable", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetMinMaxEnable_I, __args);
            return __rm;
        }

        static Delegate? cb_aDecodeSymGetName_I;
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

        public unsafe string ADecodeSymGetName(int p0)
        {
            if (id_aDecodeSymGetName_I == IntPtr.Zero)
                id_aDecodeSymGetName_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetName", "(I)Ljava/lang/String;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // The returned Java string follows the same ownership rule: TransferLocalRef releases
            // the local reference once GetString has copied the text.
            var __rm = JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetName_I, __args), JniHandleOwnership.TransferLocalRef);
            return __rm;
        }

        static Delegate? cb_aDecodeSymGetRangeMax_I;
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

        public unsafe int ADecodeSymGetRangeMax(int p0)
        {
            if (id_aDecodeSymGetRangeMax_I == IntPtr.Zero)
                id_aDecodeSymGetRangeMax_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetRangeMax", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetRangeMax_I, __args);
            return __rm;
        }

        static Delegate? cb_aDecodeSymGetRangeMin_I;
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

        public unsafe int ADecodeSymGetRangeMin(int p0)
        {
            if (id_aDecodeSymGetRangeMin_I == IntPtr.Zero)
                id_aDecodeSymGetRangeMin_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetRangeMin", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetRangeMin_I, __args);
            return __rm;
        }

        static Delegate? cb_aDecodeSymGetRedundancy_I;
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

        public unsafe int ADecodeSymGetRedundancy(int p0)
        {
            if (id_aDecodeSymGetRedundancy_I == IntPtr.Zero)
                id_aDecodeSymGetRedundancy_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetRedundancy", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetRedundancy_I, __args);
            return __rm;
        }

        static Delegate? cb_aDecodeSymGetSymId_I;
        static Delegate GetADecodeSymGetSymId_IHandler()
        {
            if (cb_aDecodeSymGetSymId_I == null)
                cb_aDecodeSymGetSymId_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32, char>)n_ADecodeSymGetSymId_I);
            return cb_aDecodeSymGetSymId_I;
        }

        static char n_ADecodeSymGetSymId_I(IntPtr jnienv, IntPtr native__this, Int32 p0)
        {
            return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymGetSymId(p0);
        }

        public unsafe char ADecodeSymGetSymId(int p0)
        {
            if (id_aDecodeSymGetSymId_I == IntPtr.Zero)
                id_aDecodeSymGetSymId_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetSymId", "(I)C");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            var __rm = JNIEnv.CallCharMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymGetSymId_I, __args);
            return __rm;
        }

        static Delegate? cb_aDecodeSymSetEnable_II;
        static Delegate GetADecodeSymSetEnable_IIHandler()
        {
            // Same lazy caching as the single-int handlers. The Action with two Int32 parameters
            // mirrors the two ints in "(II)V".
            if (cb_aDecodeSymSetEnable_II == null)
                cb_aDecodeSymSetEnable_II = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, Int32, Int32>)n_ADecodeSymSetEnable_II);
            return cb_aDecodeSymSetEnable_II;
        }

        static void n_ADecodeSymSetEnable_II(IntPtr jnienv, IntPtr native__this, Int32 p0, Int32 p1)
        {
            global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymSetEnable(p0, p1);
        }

        public unsafe void ADecodeSymSetEnable(int p0, int p1)
        {
            if (id_aDecodeSymSetEnable_II == IntPtr.Zero)
                id_aDecodeSymSetEnable_II = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetEnable", "(II)V");
            // The Java method takes two ints, so the buffer has exactly two slots, filled in
            // declaration order.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymSetEnable_II, __args);
        }

        static Delegate? cb_aDecodeSymSetLocalPropEnable_III;
        static Delegate GetADecodeSymSetLocalPropEnable_IIIHandler()
        {
            // This Action shape, with three Int32 parameters and no result, must match the
            // three-int void signature the Java side declares.
            if (cb_aDecodeSymSetLocalPropEnable_III == null)
                cb_aDecodeSymSetLocalPropEnable_III = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, Int32, Int32, Int32>)n_ADecodeSymSetLocalPropEnable_III);
            return cb_aDecodeSymSetLocalPropEnable_III;
        }

        static void n_ADecodeSymSetLocalPropEnable_III(IntPtr jnienv, IntPtr native__this, Int32 p0, Int32 p1, Int32 p2)
        {
            global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeSymSetLocalPropEnable(p0, p1, p2);
        }

        public unsafe void ADecodeSymSetLocalPropEnable(int p0, int p1, int p2)
        {
            if (id_aDecodeSymSetLocalPropEnable_III == IntPtr.Zero)
                id_aDecodeSymSetLocalPropEnable_III = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetLocalPropEnable", "(III)V");
            // Three slots for "(III)V". p0, p1 and p2 map to the Java parameters from left to
            // right, so reordering them would silently send values to the wrong parameter.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSymSetLocalPropEnable_III, __args);
        }

        static Delegate? cb_aDecodeSymSetMax_II;
        static Delegate GetADecodeSymSetMax_IIHandler()
        {
            if (cb_aDecodeSymSetMax_II == null)
                cb_aDecodeSymSetMax_II = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, Int32, Int32>)n_ADecodeSymSetMax_II);
            return cb_aDecodeSymSetMax_II;
        }
    }
}

using System;
using System.Text;
using Android.Content; 
using Android.Runtime; 
using Android.Views; 
using Android.Widget; 
using Android.OS; 
using Device.Common;
using Java.Lang;

namespace Device.Common
{	
	internal partial class IScannerServiceInvoker : Java.Lang.Object, IScannerService {

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeImageStreamStart' and count(parameter)=0]"
		[Register("aDecodeImageStreamStart", "()Z", "GetADecodeImageStreamStartHandler")]
		public bool ADecodeImageStreamStart()
		{
			// The method ID is looked up on the first call and cached. The name and the "()Z"
			// signature must match the Java declaration exactly, otherwise the lookup fails at
			// that first call instead of when the class loads.
			if (id_aDecodeImageStreamStart == IntPtr.Zero)
				id_aDecodeImageStreamStart = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamStart", "()Z");
			// The Call method must match the return type in the signature: CallBooleanMethod for Z
			// here, CallVoidMethod for the V methods below.
			return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageStreamStart);
		}

#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given as the third argument of the Register
		/// attribute above, so renaming either one breaks only the Java-to-.NET direction. The
		/// delegate is built once and kept in a static field, which keeps it reachable for as long
		/// as native code may call through it.
		/// </summary>
		static Delegate GetADecodeImageStreamStartHandler()
		{
			if (cb_aDecodeImageStreamStart == null)
				cb_aDecodeImageStreamStart = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_ADecodeImageStreamStart);
			return cb_aDecodeImageStreamStart;
		}

		/// <summary>
		/// Entry point for calls made from Java. jnienv and native__this are raw JNI pointers and
		/// are valid only for the duration of this call.
		/// </summary>
		static bool n_ADecodeImageStreamStart(IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is needed because native__this belongs to the caller; taking ownership
			// would make the wrapper release a reference it never received. The call then goes
			// through the interface, so it reaches whichever managed class implements
			// IScannerService.
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageStreamStart();
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeImageStreamStop' and count(parameter)=0]"
		[Register("aDecodeImageStreamStop", "()Z", "GetADecodeImageStreamStopHandler")]
		public bool ADecodeImageStreamStop()
		{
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

		/// <summary>
		/// Whatever bool the managed implementation returns is handed straight back to the Java
		/// caller.
		/// </summary>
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
			// "()V" takes no arguments and returns nothing, so the caller gets no result back from
			// this call.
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

		/// <summary>
		/// Nothing is returned to Java, so the only effect of this callback is whatever the managed
		/// implementation does.
		/// </summary>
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
			if (id_aDecodeImageStreamRead_arrayB == IntPtr.Zero)
				id_aDecodeImageStreamRead_arrayB = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamRead", "([B)I");
			// NewArray builds a separate Java array holding a copy of p0, so the Java method never
			// touches the managed buffer directly; results reach p0 only through the copy back
			// below.
			IntPtr native_p0 = JNIEnv.NewArray(p0);
			// The argument block lives on the stack for this call only, and its length must equal
			// the number of parameters in the signature.
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(native_p0);
			// The int comes back from Java as is; this wrapper does not check it.
			int __ret = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageStreamRead_arrayB, __args);
			// Java may have written into its own copy of the array, so the contents are copied
			// back into p0 before the local reference is freed. Deleting the reference first would
			// leave nothing to copy from. A null p0 skips both steps.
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
		/// native_p0 is a reference to the Java array, not its bytes; the contents are read and
		/// written only through the GetArray and CopyArray copies.
		/// </summary>
		static int n_ADecodeImageStreamRead_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed implementation receives its own copy of the Java array, not a view of
			// it.
			byte[] p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
			int __ret = __this.ADecodeImageStreamRead(p0);
			// Without this copy back, anything the managed implementation wrote into p0 would
			// never reach the Java caller's array. A null array is skipped.
			if (p0 != null)
				JNIEnv.CopyArray(p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeImageTestMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register("aDecodeImageTestMode", "(Z)V", "GetADecodeImageTestMode_ZHandler")]
		public unsafe void ADecodeImageTestMode(bool p0)
		{
			if (id_aDecodeImageTestMode_Z == IntPtr.Zero)
				id_aDecodeImageTestMode_Z = JNIEnv.GetMethodID(class_ref, "aDecodeImageTestMode", "(Z)V");
			// The bool is packed as a JNI boolean, matching the Z in "(Z)V".
			JValue* __args = stackalloc JValue[1];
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
		/// The boolean arrives by value, so there is no reference to look up or release.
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
			if (id_aDecodeSetDecodeDelay_I == IntPtr.Zero)
				id_aDecodeSetDecodeDelay_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetDecodeDelay", "(I)V");
			// p0 reaches Java exactly as given; this wrapper performs no range or unit check. The
			// same holds for every int setter below.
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
			if (id_aDecodeSetDecodeEnableEx_II == IntPtr.Zero)
				id_aDecodeSetDecodeEnableEx_II = JNIEnv.GetMethodID(class_ref, "aDecodeSetDecodeEnableEx", "(II)V");
			JValue* __args = stackalloc JValue[2];
			__args[0] = new JValue(p0);
			__args[1] = new JValue(p1);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetDecodeEnableEx_II, __args);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetDecodeEnableEx_IIHandler()
		{
			if (cb_aDecodeSetDecodeEnableEx_II == null)
				cb_aDecodeSetDecodeEnableEx_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_V)n_ADecodeSetDecodeEnableEx_II);
			return cb_aDecodeSetDecodeEnableEx_II;
		}

		/// <summary>
		/// p0 and p1 arrive in the order the Java caller passed them and are forwarded in that
		/// order.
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
			// The parameter type appears in the signature by its full Java name, so renaming or
			// moving the Java class requires changing this string as well.
			if (id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ == IntPtr.Zero)
				id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V");
			JValue* __args = stackalloc JValue[1];
			// A null settings object is passed as a null Java reference. A non-null one passes its
			// existing handle, which this method does not own, so nothing is deleted afterward,
			// unlike in the string and array setters.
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

		static void n_ADecodeSetExposureSettings_Ldevice_common_ExposureSettings_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the incoming reference owned by the JNI caller; GetObject only
			// looks it up or wraps it.
			global::Device.Common.ExposureSettings p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ExposureSettings>(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetExposureSettings(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetClockMode24Mhz' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetClockMode24Mhz", "(I)V", "GetADecodeSetClockMode24Mhz_IHandler")]
		public unsafe void ADecodeSetClockMode24Mhz(int p0)
		{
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
			if (id_aDecodeSetBeepSuccessFile_Ljava_lang_String_ == IntPtr.Zero)
				id_aDecodeSetBeepSuccessFile_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V");
			// NewString copies p0 into a new Java string that exists only for this call.
			IntPtr native_p0 = JNIEnv.NewString(p0);
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(native_p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetBeepSuccessFile_Ljava_lang_String_, __args);
			// The Java string created for the call is a local reference owned by this method, so
			// it is released as soon as the call returns rather than held until the native frame
			// ends.
			JNIEnv.DeleteLocalRef(native_p0);
		}

#pragma warning disable 0169
		static Delegate GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler()
		{
			if (cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ == null)
				cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ADecodeSetBeepSuccessFile_Ljava_lang_String_);
			return cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
		}

		static void n_ADecodeSetBeepSuccessFile_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a .NET string; the reference itself stays with
			// the caller.
			string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBeepSuccessFile(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetBeepFailFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("aDecodeSetBeepFailFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepFailFile_Ljava_lang_String_Handler")]
		public unsafe void ADecodeSetBeepFailFile(string p0)
		{
			if (id_aDecodeSetBeepFailFile_Ljava_lang_String_ == IntPtr.Zero)
				id_aDecodeSetBeepFailFile_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetBeepFailFile", "(Ljava/lang/String;)V");
			// Same ownership as the success-file setter: the new Java string is released right
			// after the call.
			IntPtr native_p0 = JNIEnv.NewString(p0);
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(native_p0);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetBeepFailFile_Ljava_lang_String_, __args);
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
			// The managed implementation gets a .NET copy of the string, and the Java reference is
			// left to the caller.
			string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBeepFailFile(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetIllumOn' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetIllumOn", "(I)V", "GetADecodeSetIllumOn_IHandler")]
		public unsafe void ADecodeSetIllumOn(int p0)
		{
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
	}
}

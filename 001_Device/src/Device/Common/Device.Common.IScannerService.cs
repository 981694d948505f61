using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Device.Common
{
	internal partial class IScannerServiceInvoker : global::Java.Lang.Object, global::Device.Common.IScannerService
	{
		/// <summary>
		/// Peer members are keyed on the Java class name, so this string must match the Java
		/// interface's JNI name exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/IScannerService", typeof (IScannerServiceInvoker));

#pragma warning disable 0169
		static void n_ADecodeSymSetMax_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			// DoNotTransfer because the Java caller owns native__this; the wrapper must not delete
			// that reference.
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSymSetMax (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The delegate is created once and held in a static field. This keeps it reachable for as
		/// long as Java may call through it, and repeated lookups return the same instance.
		/// </summary>
		static Delegate GetADecodeSymSetMin_IIHandler ()
		{
			if (cb_aDecodeSymSetMin_II == null)
				cb_aDecodeSymSetMin_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetMin_II);
			return cb_aDecodeSymSetMin_II;
		}

		static void n_ADecodeSymSetMin_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSymSetMin (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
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
		static Delegate GetADecodeSymSetSymId_ICHandler ()
		{
			if (cb_aDecodeSymSetSymId_IC == null)
				cb_aDecodeSymSetSymId_IC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIC_V) n_ADecodeSymSetSymId_IC);
			return cb_aDecodeSymSetSymId_IC;
		}

		static void n_ADecodeSymSetSymId_IC (IntPtr jnienv, IntPtr native__this, int p0, char p1)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSymSetSymId (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler ()
		{
			if (cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == null)
				cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_);
			return cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		}

		/// <summary>
		/// The callback argument is wrapped without taking ownership, so the reference stays with
		/// the Java caller for the duration of the call.
		/// </summary>
		static bool n_ARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Device.Common.IDecodeStateCallback p0 = global::Java.Lang.Object.GetObject<global::Device.Common.IDecodeStateCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ARegisterDecodeStateCallback (p0);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler ()
		{
			if (cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == null)
				cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_);
			return cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		}

		static bool n_AUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Device.Common.IDecodeStateCallback p0 = global::Java.Lang.Object.GetObject<global::Device.Common.IDecodeStateCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AUnregisterDecodeStateCallback (p0);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// ToLocalJniHandle hands Java a new local reference. Java then owns it, not the managed
		/// IBinder wrapper.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AsBinder ());
			return __ret;
		}
#pragma warning restore 0169

		public unsafe void ADecodeSymSetMax (int p0, int p1)
		{
			// The method ID is resolved once and cached. "(II)V" must match the Java method (two
			// ints, void return), or GetMethodID finds nothing. Two threads racing here just
			// resolve the same ID twice.
			if (id_aDecodeSymSetMax_II == IntPtr.Zero)
				id_aDecodeSymSetMax_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetMax", "(II)V");
			// Argument order in __args must follow the signature. Slot 0 is p0 and slot 1 is p1.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetMax_II, __args);
		}

		public unsafe void ADecodeSymSetMin (int p0, int p1)
		{
			if (id_aDecodeSymSetMin_II == IntPtr.Zero)
				id_aDecodeSymSetMin_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetMin", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetMin_II, __args);
		}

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
		/// The char travels as a JNI jchar, a single UTF-16 unit, matching the "C" in "(IC)V".
		/// </summary>
		public unsafe void ADecodeSymSetSymId (int p0, char p1)
		{
			if (id_aDecodeSymSetSymId_IC == IntPtr.Zero)
				id_aDecodeSymSetSymId_IC = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetSymId", "(IC)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetSymId_IC, __args);
		}

		public unsafe bool ARegisterDecodeStateCallback (global::Device.Common.IDecodeStateCallback? p0)
		{
			if (id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == IntPtr.Zero)
				id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNIEnv.GetMethodID (class_ref, "aRegisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z");
			JValue* __args = stackalloc JValue [1];
			// A null callback is sent to Java as a null reference instead of throwing here. The
			// service's reply decides the returned bool.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = JNIEnv.CallBooleanMethod (Handle, id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_, __args);
			return __rm;
		}

		public unsafe bool AUnregisterDecodeStateCallback (global::Device.Common.IDecodeStateCallback? p0)
		{
			if (id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == IntPtr.Zero)
				id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNIEnv.GetMethodID (class_ref, "aUnregisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z");
			JValue* __args = stackalloc JValue [1];
			// Unregistering passes the handle of the same Java peer. Matching against an earlier
			// registration therefore happens on the Java side.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = JNIEnv.CallBooleanMethod (Handle, id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_, __args);
			return __rm;
		}

		public unsafe global::Android.OS.IBinder? AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// TransferLocalRef hands the returned local reference to the wrapper, which releases
			// it. A null result from Java comes back as null.
			var __rm = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}
	}
}

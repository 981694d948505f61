/*
 * Wraps a Java object that implements android/os/IPowerManager so that managed code can call it
 * through the IPowerManager interface, and provides static callbacks that let Java calls reach a
 * managed IPowerManager. The constructor checks the handle against the interface class and keeps a
 * global reference to the object's actual runtime class in class_ref. Each outgoing call looks up
 * its method ID from that class on first use and caches it per instance. It then marshals its
 * arguments into a stack-allocated JValue array and invokes through JNIEnv. Each n_ method does
 * the reverse: it turns raw JNI handles into managed peers, strings or arrays and forwards to the
 * managed implementation, and each Get...Handler method caches one delegate around an n_ method.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
	/// <summary>
	/// Binds this managed type to the Java interface name; DoNotGenerateAcw = true tells the
	/// Xamarin.Android build not to emit a Java callable wrapper for it, because it only wraps
	/// existing Java objects.
	/// </summary>
	[Register ("android/os/IPowerManager", DoNotGenerateAcw = true)]
	internal class IPowerManagerInvoker : global::Java.Lang.Object, IPowerManager
	{
		/// <summary>
		/// One static peer-members object is shared by every instance; it resolves the interface's
		/// JNI type from the name given here and supplies both java_class_ref and ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/os/IPowerManager", typeof (IPowerManagerInvoker));

		/// <summary>
		/// Handle of the interface class itself, not of any implementing class; Validate is the
		/// only place here that reads it, to test instances before wrapping them.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the per-instance runtime class held in class_ref rather than the static
			// interface class, so lookups through the base object use the concrete Java class of
			// the wrapped instance.
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, created in the
		/// constructor and released in Dispose; every GetMethodID call below resolves against it.
		/// IntPtr.Zero means not yet set or already released.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for an existing Java handle; transfer decides whether the
		/// returned wrapper takes over and frees the caller's reference or leaves it alone.
		/// </summary>
		public static IPowerManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPowerManager> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object does not
		/// implement the interface throws InvalidCastException before any wrapper is bound to it;
		/// the message includes the Java class name of the rejected instance.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'android.os.IPowerManager'.");
			return handle;
		}

		/// <summary>
		/// Releases class_ref before base disposal so the global reference is freed while the JNI
		/// environment is still usable.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check together with the reset on the next lines makes a second Dispose call
			// skip DeleteGlobalRef, so the same global reference is never deleted twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Construction order matters: Validate checks the raw handle first, the base constructor
		/// then adopts it according to transfer, and only after that is this.Handle valid for the
		/// class lookup in the body.
		/// </summary>
		public IPowerManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame. It is promoted to a global reference so class_ref stays usable across later
			// calls and threads. The local reference is then deleted at once so it does not occupy
			// a slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (this.Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		// isInteractive
		static Delegate cb_isInteractive;

		/// <summary>
		/// Creates the callback delegate on first request and returns the cached one afterwards;
		/// the delegate's parameter list matches n_IsInteractive: JNI environment, Java this, and a
		/// bool result.
		/// </summary>
		static Delegate GetIsInteractiveHandler ()
		{
			if (cb_isInteractive == null)
				cb_isInteractive = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_IsInteractive));
			return cb_isInteractive;
		}

		/// <summary>
		/// Entry point for a Java call into a managed implementation: native__this is looked up
		/// with DoNotTransfer, so the Java caller keeps its reference and the managed peer does not
		/// free it.
		/// </summary>
		static bool n_IsInteractive (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInteractive;
		}

		/// <summary>
		/// Per-instance cache of the JNI method ID; IDs come from this instance's class_ref, which
		/// can differ between wrapped objects, so they are not kept in static fields.
		/// </summary>
		IntPtr id_isInteractive;
		public bool IsInteractive {
			get {
				// The signature "()Z" means no parameters and a Java boolean result, which is why
				// the result is read with CallBooleanMethod; the lookup happens once per instance,
				// and later reads reuse the stored ID.
				if (id_isInteractive == IntPtr.Zero)
					id_isInteractive = JNIEnv.GetMethodID (class_ref, "isInteractive", "()Z");
				return JNIEnv.CallBooleanMethod (this.Handle, id_isInteractive);
			}
		}

		// isPowerSaveMode
		static Delegate cb_isPowerSaveMode;

		static Delegate GetIsPowerSaveModeHandler ()
		{
			if (cb_isPowerSaveMode == null)
				cb_isPowerSaveMode = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_IsPowerSaveMode));
			return cb_isPowerSaveMode;
		}

		/// <summary>
		/// Same pattern as n_IsInteractive: the Java this handle is borrowed, not owned, and the
		/// managed property value is returned as the JNI boolean.
		/// </summary>
		static bool n_IsPowerSaveMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPowerSaveMode;
		}

		IntPtr id_isPowerSaveMode;
		public bool IsPowerSaveMode {
			get {
				// "()Z" again: no arguments and a boolean return, so the call below needs no
				// argument array.
				if (id_isPowerSaveMode == IntPtr.Zero)
					id_isPowerSaveMode = JNIEnv.GetMethodID (class_ref, "isPowerSaveMode", "()Z");
				return JNIEnv.CallBooleanMethod (this.Handle, id_isPowerSaveMode);
			}
		}

		// acquireWakeLock
		static Delegate cb_acquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_;

		static Delegate GetAcquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_Handler ()
		{
			if (cb_acquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_ == null)
				cb_acquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLILLLL_V (n_AcquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_));
			return cb_acquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts each reference argument separately: the IBinder and WorkSource handles become
		/// managed peers, the three Java strings become managed strings, and the int p1 arrives
		/// unchanged. All conversions use DoNotTransfer because the references belong to the Java
		/// caller.
		/// </summary>
		static void n_AcquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<IBinder> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			var p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			var p4 = global::Java.Lang.Object.GetObject<WorkSource> (native_p4, JniHandleOwnership.DoNotTransfer);
			var p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			__this.AcquireWakeLock (p0, p1, p2, p3, p4, p5);
		}

		IntPtr id_acquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_;
		public unsafe void AcquireWakeLock (IBinder p0, int p1, string p2, string p3, WorkSource p4, string p5)
		{
			// The signature lists six parameters in order (IBinder, int, String, String,
			// WorkSource, String) with a void return; the JValue slots filled below must follow
			// that exact order.
			if (id_acquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_ == IntPtr.Zero)
				id_acquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "acquireWakeLock", "(Landroid/os/IBinder;ILjava/lang/String;Ljava/lang/String;Landroid/os/WorkSource;Ljava/lang/String;)V");
			// Each managed string is copied into a new Java string local reference; these three
			// references are owned here and are deleted after the call.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			// Six slots, one per parameter in the signature. stackalloc keeps the array on the
			// stack, so nothing needs to be freed for it.
			JValue* __args = stackalloc JValue [6];
			// A null IBinder is passed as a null Java reference (IntPtr.Zero); otherwise the
			// handle of its Java peer is passed without creating a new reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			__args [5] = new JValue (native_p5);
			JNIEnv.CallVoidMethod (this.Handle, id_acquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_, __args);
			// Frees the string local references created above; in long sequences of calls without
			// returning to Java, leaked local references would fill the local reference table.
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p5);
		}

		// acquireWakeLockWithUid
		static Delegate cb_acquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I;

		static Delegate GetAcquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_acquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I == null)
				cb_acquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLILLI_V (n_AcquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I));
			return cb_acquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Five values arrive from Java: two reference handles turned into a peer and strings, and
		/// two ints (p1, p4) passed through as they are.
		/// </summary>
		static void n_AcquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3, int p4)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<IBinder> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			var p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.AcquireWakeLockWithUid (p0, p1, p2, p3, p4);
		}

		IntPtr id_acquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I;
		public unsafe void AcquireWakeLockWithUid (IBinder p0, int p1, string p2, string p3, int p4)
		{
			// "(Landroid/os/IBinder;ILjava/lang/String;Ljava/lang/String;I)V": IBinder, int,
			// String, String, int, void return, which is why five JValue slots follow.
			if (id_acquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
				id_acquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "acquireWakeLockWithUid", "(Landroid/os/IBinder;ILjava/lang/String;Ljava/lang/String;I)V");
			// Only the two strings need new local references; the ints go straight into JValues
			// and the IBinder reuses its peer handle.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod (this.Handle, id_acquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		// crash
		static Delegate cb_crash_Ljava_lang_String_;

		static Delegate GetCrash_Ljava_lang_String_Handler ()
		{
			if (cb_crash_Ljava_lang_String_ == null)
				cb_crash_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_Crash_Ljava_lang_String_));
			return cb_crash_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the single Java string argument to a managed string before forwarding; the Java
		/// caller keeps ownership of native_p0.
		/// </summary>
		static void n_Crash_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Crash (p0);
		}

		IntPtr id_crash_Ljava_lang_String_;
		public unsafe void Crash (string p0)
		{
			if (id_crash_Ljava_lang_String_ == IntPtr.Zero)
				id_crash_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "crash", "(Ljava/lang/String;)V");
			// The local string reference lives only for the duration of the call below and is
			// deleted right after it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (this.Handle, id_crash_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		// goToSleep
		static Delegate cb_goToSleep_JII;

		static Delegate GetGoToSleep_JIIHandler ()
		{
			if (cb_goToSleep_JII == null)
				cb_goToSleep_JII = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPJII_V (n_GoToSleep_JII));
			return cb_goToSleep_JII;
		}

		/// <summary>
		/// Primitive arguments need no conversion: the Java long arrives as a C# long and the two
		/// Java ints as C# ints.
		/// </summary>
		static void n_GoToSleep_JII (IntPtr jnienv, IntPtr native__this, long p0, int p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GoToSleep (p0, p1, p2);
		}

		IntPtr id_goToSleep_JII;
		public unsafe void GoToSleep (long p0, int p1, int p2)
		{
			if (id_goToSleep_JII == IntPtr.Zero)
				id_goToSleep_JII = JNIEnv.GetMethodID (class_ref, "goToSleep", "(JII)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (this.Handle, id_goToSleep_JII, __args);
		}

		// isWakeLockLevelSupported
		static Delegate cb_isWakeLockLevelSupported_I;

		static Delegate GetIsWakeLockLevelSupported_IHandler ()
		{
			if (cb_isWakeLockLevelSupported_I == null)
				cb_isWakeLockLevelSupported_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_Z (n_IsWakeLockLevelSupported_I));
			return cb_isWakeLockLevelSupported_I;
		}

		/// <summary>
		/// Returns the managed result directly as the JNI boolean; p0 is an int and needs no
		/// conversion.
		/// </summary>
		static bool n_IsWakeLockLevelSupported_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsWakeLockLevelSupported (p0);
		}

		IntPtr id_isWakeLockLevelSupported_I;
		public unsafe bool IsWakeLockLevelSupported (int p0)
		{
			// "(I)Z": one int parameter and a boolean result, so the call uses CallBooleanMethod
			// with a one-slot argument array.
			if (id_isWakeLockLevelSupported_I == IntPtr.Zero)
				id_isWakeLockLevelSupported_I = JNIEnv.GetMethodID (class_ref, "isWakeLockLevelSupported", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (this.Handle, id_isWakeLockLevelSupported_I, __args);
		}

		// nap
		static Delegate cb_nap_J;

		static Delegate GetNap_JHandler ()
		{
			if (cb_nap_J == null)
				cb_nap_J = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPJ_V (n_Nap_J));
			return cb_nap_J;
		}

		/// <summary>
		/// A single Java long is forwarded unchanged; no references are created or released in this
		/// callback.
		/// </summary>
		static void n_Nap_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Nap (p0);
		}

		IntPtr id_nap_J;
		public unsafe void Nap (long p0)
		{
			// "(J)V": one long argument and no result.
			if (id_nap_J == IntPtr.Zero)
				id_nap_J = JNIEnv.GetMethodID (class_ref, "nap", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (this.Handle, id_nap_J, __args);
		}

		// powerHint
		static Delegate cb_powerHint_II;

		static Delegate GetPowerHint_IIHandler ()
		{
			if (cb_powerHint_II == null)
				cb_powerHint_II = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPII_V (n_PowerHint_II));
			return cb_powerHint_II;
		}

		/// <summary>
		/// Both ints are passed through as they are, in the same order as in the Java call.
		/// </summary>
		static void n_PowerHint_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PowerHint (p0, p1);
		}

		IntPtr id_powerHint_II;
		public unsafe void PowerHint (int p0, int p1)
		{
			// "(II)V": two int parameters; slot 0 carries p0 and slot 1 carries p1.
			if (id_powerHint_II == IntPtr.Zero)
				id_powerHint_II = JNIEnv.GetMethodID (class_ref, "powerHint", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (this.Handle, id_powerHint_II, __args);
		}

		// reboot
		static Delegate cb_reboot_ZLjava_lang_String_Z;

		static Delegate GetReboot_ZLjava_lang_String_ZHandler ()
		{
			if (cb_reboot_ZLjava_lang_String_Z == null)
				cb_reboot_ZLjava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPZLZ_V (n_Reboot_ZLjava_lang_String_Z));
			return cb_reboot_ZLjava_lang_String_Z;
		}

		/// <summary>
		/// The two Java booleans arrive as C# bools; only the middle argument, a Java string, has
		/// to be converted.
		/// </summary>
		static void n_Reboot_ZLjava_lang_String_Z (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, bool p2)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Reboot (p0, p1, p2);
		}

		IntPtr id_reboot_ZLjava_lang_String_Z;
		public unsafe void Reboot (bool p0, string p1, bool p2)
		{
			// "(ZLjava/lang/String;Z)V": boolean, String, boolean. The string sits in the middle
			// slot, so its local reference goes in __args [1].
			if (id_reboot_ZLjava_lang_String_Z == IntPtr.Zero)
				id_reboot_ZLjava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "reboot", "(ZLjava/lang/String;Z)V");
			// A null p1 is passed to JNIEnv.NewString unchanged; whatever reference results is
			// deleted after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (this.Handle, id_reboot_ZLjava_lang_String_Z, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		// releaseAllWakeLock
		static Delegate cb_releaseAllWakeLock_Z;

		static Delegate GetReleaseAllWakeLock_ZHandler ()
		{
			if (cb_releaseAllWakeLock_Z == null)
				cb_releaseAllWakeLock_Z = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPZ_V (n_ReleaseAllWakeLock_Z));
			return cb_releaseAllWakeLock_Z;
		}

		/// <summary>
		/// Forwards one boolean; no handles are converted in this callback.
		/// </summary>
		static void n_ReleaseAllWakeLock_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseAllWakeLock (p0);
		}

		IntPtr id_releaseAllWakeLock_Z;
		public unsafe void ReleaseAllWakeLock (bool p0)
		{
			// "(Z)V": one boolean argument and a void return.
			if (id_releaseAllWakeLock_Z == IntPtr.Zero)
				id_releaseAllWakeLock_Z = JNIEnv.GetMethodID (class_ref, "releaseAllWakeLock", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (this.Handle, id_releaseAllWakeLock_Z, __args);
		}

		// releaseWakeLock
		static Delegate cb_releaseWakeLock_Landroid_os_IBinder_I;

		static Delegate GetReleaseWakeLock_Landroid_os_IBinder_IHandler ()
		{
			if (cb_releaseWakeLock_Landroid_os_IBinder_I == null)
				cb_releaseWakeLock_Landroid_os_IBinder_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLI_V (n_ReleaseWakeLock_Landroid_os_IBinder_I));
			return cb_releaseWakeLock_Landroid_os_IBinder_I;
		}

		/// <summary>
		/// The IBinder handle is borrowed from the Java caller (DoNotTransfer); the int p1 is
		/// passed through.
		/// </summary>
		static void n_ReleaseWakeLock_Landroid_os_IBinder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<IBinder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseWakeLock (p0, p1);
		}

		IntPtr id_releaseWakeLock_Landroid_os_IBinder_I;
		public unsafe void ReleaseWakeLock (IBinder p0, int p1)
		{
			// "(Landroid/os/IBinder;I)V": an IBinder then an int, so the binder handle goes in
			// slot 0 and p1 in slot 1.
			if (id_releaseWakeLock_Landroid_os_IBinder_I == IntPtr.Zero)
				id_releaseWakeLock_Landroid_os_IBinder_I = JNIEnv.GetMethodID (class_ref, "releaseWakeLock", "(Landroid/os/IBinder;I)V");
			JValue* __args = stackalloc JValue [2];
			// No new reference is created for the binder; its existing peer handle is passed, or
			// zero for null, so nothing needs deleting after the call.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (this.Handle, id_releaseWakeLock_Landroid_os_IBinder_I, __args);
		}

		// setAttentionLight
		static Delegate cb_setAttentionLight_ZI;

		static Delegate GetSetAttentionLight_ZIHandler ()
		{
			if (cb_setAttentionLight_ZI == null)
				cb_setAttentionLight_ZI = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPZI_V (n_SetAttentionLight_ZI));
			return cb_setAttentionLight_ZI;
		}

		/// <summary>
		/// A boolean and an int arrive in that order and are forwarded as they are.
		/// </summary>
		static void n_SetAttentionLight_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAttentionLight (p0, p1);
		}

		IntPtr id_setAttentionLight_ZI;
		public unsafe void SetAttentionLight (bool p0, int p1)
		{
			// "(ZI)V": boolean then int; JValue has overloads for both types, so each slot keeps
			// its Java type.
			if (id_setAttentionLight_ZI == IntPtr.Zero)
				id_setAttentionLight_ZI = JNIEnv.GetMethodID (class_ref, "setAttentionLight", "(ZI)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (this.Handle, id_setAttentionLight_ZI, __args);
		}

		// setMaximumScreenOffTimeoutFromDeviceAdmin
		static Delegate cb_setMaximumScreenOffTimeoutFromDeviceAdmin_I;

		static Delegate GetSetMaximumScreenOffTimeoutFromDeviceAdmin_IHandler ()
		{
			if (cb_setMaximumScreenOffTimeoutFromDeviceAdmin_I == null)
				cb_setMaximumScreenOffTimeoutFromDeviceAdmin_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_SetMaximumScreenOffTimeoutFromDeviceAdmin_I));
			return cb_setMaximumScreenOffTimeoutFromDeviceAdmin_I;
		}

		/// <summary>
		/// One int passed through to the managed implementation.
		/// </summary>
		static void n_SetMaximumScreenOffTimeoutFromDeviceAdmin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMaximumScreenOffTimeoutFromDeviceAdmin (p0);
		}

		IntPtr id_setMaximumScreenOffTimeoutFromDeviceAdmin_I;
		public unsafe void SetMaximumScreenOffTimeoutFromDeviceAdmin (int p0)
		{
			// "(I)V": one int argument and no result.
			if (id_setMaximumScreenOffTimeoutFromDeviceAdmin_I == IntPtr.Zero)
				id_setMaximumScreenOffTimeoutFromDeviceAdmin_I = JNIEnv.GetMethodID (class_ref, "setMaximumScreenOffTimeoutFromDeviceAdmin", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (this.Handle, id_setMaximumScreenOffTimeoutFromDeviceAdmin_I, __args);
		}

		// setPowerSaveMode
		static Delegate cb_setPowerSaveMode_Z;

		static Delegate GetSetPowerSaveMode_ZHandler ()
		{
			if (cb_setPowerSaveMode_Z == null)
				cb_setPowerSaveMode_Z = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPZ_Z (n_SetPowerSaveMode_Z));
			return cb_setPowerSaveMode_Z;
		}

		/// <summary>
		/// Unlike the other setters, this callback returns a value: the managed bool result goes
		/// back to Java as the method's boolean result.
		/// </summary>
		static bool n_SetPowerSaveMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetPowerSaveMode (p0);
		}

		IntPtr id_setPowerSaveMode_Z;
		public unsafe bool SetPowerSaveMode (bool p0)
		{
			// "(Z)Z": one boolean in and one boolean out, so CallBooleanMethod is used even though
			// the method is a setter.
			if (id_setPowerSaveMode_Z == IntPtr.Zero)
				id_setPowerSaveMode_Z = JNIEnv.GetMethodID (class_ref, "setPowerSaveMode", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (this.Handle, id_setPowerSaveMode_Z, __args);
		}

		// setStayOnSetting
		static Delegate cb_setStayOnSetting_I;

		static Delegate GetSetStayOnSetting_IHandler ()
		{
			if (cb_setStayOnSetting_I == null)
				cb_setStayOnSetting_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_SetStayOnSetting_I));
			return cb_setStayOnSetting_I;
		}

		/// <summary>
		/// One int forwarded without conversion.
		/// </summary>
		static void n_SetStayOnSetting_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStayOnSetting (p0);
		}

		IntPtr id_setStayOnSetting_I;
		public unsafe void SetStayOnSetting (int p0)
		{
			// "(I)V": one int argument and a void return.
			if (id_setStayOnSetting_I == IntPtr.Zero)
				id_setStayOnSetting_I = JNIEnv.GetMethodID (class_ref, "setStayOnSetting", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (this.Handle, id_setStayOnSetting_I, __args);
		}

		// setTemporaryScreenAutoBrightnessAdjustmentSettingOverride
		static Delegate cb_setTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F;

		static Delegate GetSetTemporaryScreenAutoBrightnessAdjustmentSettingOverride_FHandler ()
		{
			if (cb_setTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F == null)
				cb_setTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPF_V (n_SetTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F));
			return cb_setTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F;
		}

		/// <summary>
		/// The Java float arrives as a C# float, both 32-bit, and is forwarded unchanged.
		/// </summary>
		static void n_SetTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTemporaryScreenAutoBrightnessAdjustmentSettingOverride (p0);
		}

		IntPtr id_setTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F;
		public unsafe void SetTemporaryScreenAutoBrightnessAdjustmentSettingOverride (float p0)
		{
			// "(F)V": F is a Java float, so p0 is stored through the float JValue overload.
			if (id_setTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F == IntPtr.Zero)
				id_setTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F = JNIEnv.GetMethodID (class_ref, "setTemporaryScreenAutoBrightnessAdjustmentSettingOverride", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (this.Handle, id_setTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F, __args);
		}

		// setTemporaryScreenBrightnessSettingOverride
		static Delegate cb_setTemporaryScreenBrightnessSettingOverride_I;

		static Delegate GetSetTemporaryScreenBrightnessSettingOverride_IHandler ()
		{
			if (cb_setTemporaryScreenBrightnessSettingOverride_I == null)
				cb_setTemporaryScreenBrightnessSettingOverride_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_SetTemporaryScreenBrightnessSettingOverride_I));
			return cb_setTemporaryScreenBrightnessSettingOverride_I;
		}

		/// <summary>
		/// One int passed through to the managed implementation.
		/// </summary>
		static void n_SetTemporaryScreenBrightnessSettingOverride_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTemporaryScreenBrightnessSettingOverride (p0);
		}

		IntPtr id_setTemporaryScreenBrightnessSettingOverride_I;
		public unsafe void SetTemporaryScreenBrightnessSettingOverride (int p0)
		{
			// "(I)V": one int argument and a void return.
			if (id_setTemporaryScreenBrightnessSettingOverride_I == IntPtr.Zero)
				id_setTemporaryScreenBrightnessSettingOverride_I = JNIEnv.GetMethodID (class_ref, "setTemporaryScreenBrightnessSettingOverride", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (this.Handle, id_setTemporaryScreenBrightnessSettingOverride_I, __args);
		}

		// shutdown
		static Delegate cb_shutdown_ZZ;

		static Delegate GetShutdown_ZZHandler ()
		{
			if (cb_shutdown_ZZ == null)
				cb_shutdown_ZZ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPZZ_V (n_Shutdown_ZZ));
			return cb_shutdown_ZZ;
		}

		/// <summary>
		/// Two booleans forwarded in the same order as the Java call.
		/// </summary>
		static void n_Shutdown_ZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Shutdown (p0, p1);
		}

		IntPtr id_shutdown_ZZ;
		public unsafe void Shutdown (bool p0, bool p1)
		{
			// "(ZZ)V": two boolean parameters and no result.
			if (id_shutdown_ZZ == IntPtr.Zero)
				id_shutdown_ZZ = JNIEnv.GetMethodID (class_ref, "shutdown", "(ZZ)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (this.Handle, id_shutdown_ZZ, __args);
		}

		// updateBlockedUids
		static Delegate cb_updateBlockedUids_IZ;

		static Delegate GetUpdateBlockedUids_IZHandler ()
		{
			if (cb_updateBlockedUids_IZ == null)
				cb_updateBlockedUids_IZ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPIZ_V (n_UpdateBlockedUids_IZ));
			return cb_updateBlockedUids_IZ;
		}

		/// <summary>
		/// An int and a boolean forwarded in the order they arrive.
		/// </summary>
		static void n_UpdateBlockedUids_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateBlockedUids (p0, p1);
		}

		IntPtr id_updateBlockedUids_IZ;
		public unsafe void UpdateBlockedUids (int p0, bool p1)
		{
			// "(IZ)V": int then boolean; the slot order below must match.
			if (id_updateBlockedUids_IZ == IntPtr.Zero)
				id_updateBlockedUids_IZ = JNIEnv.GetMethodID (class_ref, "updateBlockedUids", "(IZ)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (this.Handle, id_updateBlockedUids_IZ, __args);
		}

		// updateWakeLockUids
		static Delegate cb_updateWakeLockUids_Landroid_os_IBinder_arrayI;

		static Delegate GetUpdateWakeLockUids_Landroid_os_IBinder_arrayIHandler ()
		{
			if (cb_updateWakeLockUids_Landroid_os_IBinder_arrayI == null)
				cb_updateWakeLockUids_Landroid_os_IBinder_arrayI = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLL_V (n_UpdateWakeLockUids_Landroid_os_IBinder_arrayI));
			return cb_updateWakeLockUids_Landroid_os_IBinder_arrayI;
		}

		/// <summary>
		/// The int array arrives as a Java array reference and is copied into a new managed int[].
		/// After the managed call, the contents are copied back into the Java array, so changes the
		/// implementation makes to the elements reach the Java caller. For example, if the Java
		/// array holds {10, 20} and the managed code sets p1[0] = 30, the Java array holds {30, 20}
		/// afterwards.
		/// </summary>
		static void n_UpdateWakeLockUids_Landroid_os_IBinder_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<IBinder> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = (int[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.UpdateWakeLockUids (p0, p1);
			// A null Java array gives a null p1, and then there is nothing to copy back.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		IntPtr id_updateWakeLockUids_Landroid_os_IBinder_arrayI;
		public unsafe void UpdateWakeLockUids (IBinder p0, int[] p1)
		{
			if (id_updateWakeLockUids_Landroid_os_IBinder_arrayI == IntPtr.Zero)
				id_updateWakeLockUids_Landroid_os_IBinder_arrayI = JNIEnv.GetMethodID (class_ref, "updateWakeLockUids", "(Landroid/os/IBinder;[I)V");
			// NewArray copies the managed array into a new Java int array local reference; a null
			// p1 is handed to NewArray unchanged.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (this.Handle, id_updateWakeLockUids_Landroid_os_IBinder_arrayI, __args);
			// After the call, Java-side changes to the array elements are copied back into p1, so
			// the managed array matches what Java left. The local reference is deleted only in
			// this non-null branch.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// updateWakeLockWorkSource
		static Delegate cb_updateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_;

		static Delegate GetUpdateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_Handler ()
		{
			if (cb_updateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_ == null)
				cb_updateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLLL_V (n_UpdateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_));
			return cb_updateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_;
		}

		/// <summary>
		/// Two reference handles become an IBinder peer and a WorkSource peer, and the third
		/// becomes a managed string; all three stay owned by the Java caller.
		/// </summary>
		static void n_UpdateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<IBinder> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<WorkSource> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.UpdateWakeLockWorkSource (p0, p1, p2);
		}

		IntPtr id_updateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_;
		public unsafe void UpdateWakeLockWorkSource (IBinder p0, WorkSource p1, string p2)
		{
			// "(Landroid/os/IBinder;Landroid/os/WorkSource;Ljava/lang/String;)V": binder, work
			// source, string, void return.
			if (id_updateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_ == IntPtr.Zero)
				id_updateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "updateWakeLockWorkSource", "(Landroid/os/IBinder;Landroid/os/WorkSource;Ljava/lang/String;)V");
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// A null WorkSource is passed as a null Java reference, the same way a null IBinder is
			// handled in slot 0.
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (this.Handle, id_updateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_, __args);
			// Only the string needed a new local reference; the two peer handles were borrowed and
			// are not deleted.
			JNIEnv.DeleteLocalRef (native_p2);
		}

		// userActivity
		static Delegate cb_userActivity_JII;

		static Delegate GetUserActivity_JIIHandler ()
		{
			if (cb_userActivity_JII == null)
				cb_userActivity_JII = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPJII_V (n_UserActivity_JII));
			return cb_userActivity_JII;
		}

		/// <summary>
		/// Same argument shape as GoToSleep: one long and two ints forwarded unchanged.
		/// </summary>
		static void n_UserActivity_JII (IntPtr jnienv, IntPtr native__this, long p0, int p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UserActivity (p0, p1, p2);
		}

		IntPtr id_userActivity_JII;
		public unsafe void UserActivity (long p0, int p1, int p2)
		{
			// "(JII)V": long, int, int; p0 must go in as a 64-bit value to match the first
			// parameter.
			if (id_userActivity_JII == IntPtr.Zero)
				id_userActivity_JII = JNIEnv.GetMethodID (class_ref, "userActivity", "(JII)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (this.Handle, id_userActivity_JII, __args);
		}

		// wakeUp
		static Delegate cb_wakeUp_J;

		static Delegate GetWakeUp_JHandler ()
		{
			if (cb_wakeUp_J == null)
				cb_wakeUp_J = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPJ_V (n_WakeUp_J));
			return cb_wakeUp_J;
		}

		/// <summary>
		/// A single long forwarded without conversion.
		/// </summary>
		static void n_WakeUp_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WakeUp (p0);
		}

		IntPtr id_wakeUp_J;
		public unsafe void WakeUp (long p0)
		{
			// "(J)V": one long argument and no result.
			if (id_wakeUp_J == IntPtr.Zero)
				id_wakeUp_J = JNIEnv.GetMethodID (class_ref, "wakeUp", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (this.Handle, id_wakeUp_J, __args);
		}

		// asBinder
		static Delegate cb_asBinder;

		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_AsBinder));
			return cb_asBinder;
		}

		/// <summary>
		/// Java expects a raw reference as the result, so the managed IBinder returned by AsBinder
		/// is turned into a new local JNI handle that Java receives as the method's result. The
		/// cast to IInterface selects that interface's AsBinder.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IPowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (((IInterface) __this).AsBinder ());
		}

		IntPtr id_asBinder;
		public IBinder AsBinder ()
		{
			// "()Landroid/os/IBinder;": no arguments and an object result, so CallObjectMethod is
			// used.
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// CallObjectMethod returns a local reference owned by this method; TransferLocalRef
			// hands it to GetObject, which takes ownership of it when building the IBinder
			// wrapper.
			return global::Java.Lang.Object.GetObject<IBinder> (JNIEnv.CallObjectMethod (this.Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}
	}
}

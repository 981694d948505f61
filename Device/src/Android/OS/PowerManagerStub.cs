/*
 * Exposes the Java class android/os/IPowerManager$Stub to .NET as an abstract Binder subclass that
 * implements IPowerManager, and carries calls across JNI in both directions. Managed-to-Java calls
 * (the default constructor, AsBinder, AsInterface and the default OnTransact) build a
 * "name.signature" key and invoke the Java method through the shared static _members table.
 * Java-to-managed calls arrive at the static n_* methods, which wrap the raw JNI handles as
 * managed objects or strings and then call the member a subclass supplies. Each Register attribute
 * names a Get*Handler method, which builds the matching n_* delegate once and keeps it in a static
 * cb_* field. The class declares no instance fields, so each object's state is the Java handle it
 * inherits.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.OS {
	/// <java-name>android/os/IPowerManager$Stub</java-name>
	[global::Android.Runtime.Register ("android/os/IPowerManager$Stub", DoNotGenerateAcw=true)]
	public abstract class PowerManagerStub : global::Android.OS.Binder, global::Android.OS.IPowerManager {
#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java calls to asBinder. It stays null until GetAsBinderHandler first
		/// runs and is reused after that; every cb_* field below follows the same pattern and is
		/// written only by its own Get*Handler method.
		/// </summary>
		static Delegate cb_asBinder;
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java calls to onTransact, the entry point for raw Binder
		/// transactions.
		/// </summary>
		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for acquireWakeLock; its suffix repeats the full JNI parameter list, so
		/// a Java method name that had two overloads would still get two distinct fields.
		/// </summary>
		static Delegate cb_acquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_acquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_crash_Ljava_lang_String_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_goToSleep_JII;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_isWakeLockLevelSupported_I;
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for nap, which takes one long (JNI "J") argument.
		/// </summary>
		static Delegate cb_nap_J;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_powerHint_II;
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for reboot, whose handler converts the string argument and passes the
		/// two booleans through.
		/// </summary>
		static Delegate cb_reboot_ZLjava_lang_String_Z;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_releaseAllWakeLock_Z;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_releaseWakeLock_Landroid_os_IBinder_I;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_setAttentionLight_ZI;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_setMaximumScreenOffTimeoutFromDeviceAdmin_I;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_setPowerSaveMode_Z;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_setStayOnSetting_I;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_setTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_setTemporaryScreenBrightnessSettingOverride_I;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_shutdown_ZZ;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_updateBlockedUids_IZ;
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for updateWakeLockUids, whose handler also copies the int array back to
		/// the Java caller after the managed call.
		/// </summary>
		static Delegate cb_updateWakeLockUids_Landroid_os_IBinder_arrayI;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_updateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_userActivity_JII;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_wakeUp_J;
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// cb_isInteractive and cb_isPowerSaveMode back the getters of the IsInteractive and
		/// IsPowerSaveMode properties; their handler methods sit at the end of the class, after the
		/// abstract members.
		/// </summary>
		static Delegate cb_isInteractive;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_isPowerSaveMode;
#pragma warning restore 0169

		/// <summary>
		/// Raw JNI class reference for android/os/IPowerManager$Stub, read from _members; the new
		/// modifier hides the inherited class_ref, so code that names this type gets the Stub class
		/// and not android/os/Binder.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// Not cached separately: each read goes through _members, so it stays consistent
				// with JniPeerMembers and ThresholdClass.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's member table, so method lookups made through the base
		/// resolve against IPowerManager$Stub and not Binder.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the same Java class handle as class_ref, keeping the runtime's dispatch checks
		/// inherited from Java.Lang.Object pointed at this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; both come from _members, so the Java class and
		/// the .NET type always describe the same peer.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example when GetObject meets a Java Stub
		/// instance; transfer decides whether this wrapper takes over the JNI reference or only
		/// borrows it.
		/// </summary>
		protected PowerManagerStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object for a managed instance. The base is given a zero handle, so no
		/// Java peer exists until the steps below run.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PowerManagerStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the Java side started the construction and has already
			// bound this managed object, so creating a second Java object would be wrong.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing the runtime type, not typeof(PowerManagerStub), lets a managed subclass be
			// created with the Java class registered for that subclass.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is bound before FinishCreateInstance, so the Java constructor runs on an
			// object that is already tied to this managed instance; TransferLocalRef means this
			// object now owns the returned local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java "()V" constructor on the object allocated by StartCreateInstance; the
			// same __id must be used for both steps.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Handler the runtime looks up by the name given in AsBinder's Register attribute; it
		/// wraps n_AsBinder with JNINativeWrapper.CreateDelegate on the first request and returns
		/// the cached delegate afterwards.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Called from Java. It finds the managed peer of native__this without taking over its
		/// reference (DoNotTransfer, since the Java caller still owns it), calls the virtual
		/// AsBinder, and returns the result as a new local JNI reference for Java to use.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AsBinder ());
		}

		/// <summary>
		/// Default implementation calls the Java asBinder on this object; a managed override
		/// replaces it, and Java callers then reach the override through n_AsBinder.
		/// </summary>
		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			const string __id = "asBinder.()Landroid/os/IBinder;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes the returned wrapper the owner of the local reference
				// produced by the call, so it is released along with that wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Static call to Java asInterface, which turns a Binder into an IPowerManager. A null obj
		/// is sent as a zero handle; the Java result comes back as a managed IPowerManager wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Landroid/os/IPowerManager;", "")]
		public static unsafe global::Android.OS.IPowerManager AsInterface (global::Android.OS.IBinder? obj)
		{
			const string __id = "asInterface.(Landroid/os/IBinder;)Landroid/os/IPowerManager;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IPowerManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps obj reachable until the Java call has returned, so its handle cannot be
				// released while the call is still using it.
				global::System.GC.KeepAlive (obj);
			}
		}

		/// <summary>
		/// Supplies the delegate for Java calls to onTransact; once a managed subclass overrides
		/// OnTransact, Binder transactions delivered on the Java side reach that override.
		/// </summary>
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLI_Z) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Wraps the data and reply Parcels without taking ownership, since the caller keeps them,
		/// passes code and flags unchanged, and returns the managed result to Java as the JNI
		/// boolean.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int code, IntPtr native_data, IntPtr native_reply, int flags)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel? data = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_data, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel? reply = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_reply, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTransact (code, data, reply, flags);
			return __ret;
		}

		/// <summary>
		/// Default implementation forwards to Java onTransact, which in an AIDL Stub reads the
		/// arguments for the given transaction code from data, calls the matching IPowerManager
		/// method and writes the result into reply.
		/// </summary>
		[global::Android.Runtime.Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int code, global::Android.OS.Parcel? data, global::Android.OS.Parcel? reply, int flags)
		{
			const string __id = "onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";
			try {
				// One slot per JNI parameter in the order of the signature
				// "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z": code, data, reply, flags; a null
				// Parcel is sent as a zero handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (code);
				__args [1] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				__args [2] = new JniArgumentValue ((reply == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reply).Handle);
				__args [3] = new JniArgumentValue (flags);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Both Parcels are kept alive until the Java call ends, so their handles remain
				// valid during the transaction.
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (reply);
			}
		}

		/// <summary>
		/// Handler named in AcquireWakeLock's Register attribute; it builds the delegate for
		/// n_AcquireWakeLock_... on first use.
		/// </summary>
		static Delegate GetAcquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_Handler ()
		{
			if (cb_acquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_ == null)
				cb_acquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILLLL_V) n_AcquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_);
			return cb_acquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java with six arguments in signature order. The IBinder and WorkSource
		/// become managed wrappers, the three strings become .NET strings, and the int is passed
		/// unchanged; the arguments reach AcquireWakeLock in the same positions p0 to p5.
		/// </summary>
		static void n_AcquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.WorkSource? p4 = global::Java.Lang.Object.GetObject<global::Android.OS.WorkSource> (native_p4, JniHandleOwnership.DoNotTransfer);
			string? p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			__this.AcquireWakeLock (p0, p1, p2, p3, p4, p5);
		}

		static Delegate GetAcquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_acquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I == null)
				cb_acquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILLI_V) n_AcquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I);
			return cb_acquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Same conversion as n_AcquireWakeLock, but with an int in the last slot instead of a
		/// WorkSource and a string; both ints (p1 and p4) pass through unconverted.
		/// </summary>
		static void n_AcquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3, int p4)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.AcquireWakeLockWithUid (p0, p1, p2, p3, p4);
		}

		/// <summary>
		/// Supplies the delegate for Java calls to crash.
		/// </summary>
		static Delegate GetCrash_Ljava_lang_String_Handler ()
		{
			if (cb_crash_Ljava_lang_String_ == null)
				cb_crash_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Crash_Ljava_lang_String_);
			return cb_crash_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the single Java string to a .NET string before calling the abstract Crash.
		/// </summary>
		static void n_Crash_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Crash (p0);
		}

		/// <summary>
		/// Supplies the delegate for goToSleep, whose JNI signature "(JII)V" takes a long and two
		/// ints.
		/// </summary>
		static Delegate GetGoToSleep_JIIHandler ()
		{
			if (cb_goToSleep_JII == null)
				cb_goToSleep_JII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJII_V) n_GoToSleep_JII);
			return cb_goToSleep_JII;
		}

		/// <summary>
		/// Primitive arguments need no wrapping: the JNI long and ints arrive as long and int and
		/// are passed through in order.
		/// </summary>
		static void n_GoToSleep_JII (IntPtr jnienv, IntPtr native__this, long p0, int p1, int p2)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GoToSleep (p0, p1, p2);
		}

		/// <summary>
		/// Supplies the delegate for isWakeLockLevelSupported, the first handler here that returns
		/// a value.
		/// </summary>
		static Delegate GetIsWakeLockLevelSupported_IHandler ()
		{
			if (cb_isWakeLockLevelSupported_I == null)
				cb_isWakeLockLevelSupported_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsWakeLockLevelSupported_I);
			return cb_isWakeLockLevelSupported_I;
		}

		/// <summary>
		/// The int argument goes straight through, and the managed bool result goes back to Java as
		/// the JNI boolean return value.
		/// </summary>
		static bool n_IsWakeLockLevelSupported_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsWakeLockLevelSupported (p0);
			return __ret;
		}

		/// <summary>
		/// Supplies the delegate for nap.
		/// </summary>
		static Delegate GetNap_JHandler ()
		{
			if (cb_nap_J == null)
				cb_nap_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Nap_J);
			return cb_nap_J;
		}

		/// <summary>
		/// Forwards the single long argument of nap unchanged.
		/// </summary>
		static void n_Nap_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Nap (p0);
		}

		/// <summary>
		/// Supplies the delegate for powerHint.
		/// </summary>
		static Delegate GetPowerHint_IIHandler ()
		{
			if (cb_powerHint_II == null)
				cb_powerHint_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_PowerHint_II);
			return cb_powerHint_II;
		}

		/// <summary>
		/// Passes both int arguments through in order.
		/// </summary>
		static void n_PowerHint_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PowerHint (p0, p1);
		}

		/// <summary>
		/// Supplies the delegate for reboot, signature "(ZLjava/lang/String;Z)V".
		/// </summary>
		static Delegate GetReboot_ZLjava_lang_String_ZHandler ()
		{
			if (cb_reboot_ZLjava_lang_String_Z == null)
				cb_reboot_ZLjava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLZ_V) n_Reboot_ZLjava_lang_String_Z);
			return cb_reboot_ZLjava_lang_String_Z;
		}

		/// <summary>
		/// Only the middle argument needs converting; the two booleans keep their positions on
		/// either side of the string.
		/// </summary>
		static void n_Reboot_ZLjava_lang_String_Z (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, bool p2)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Reboot (p0, p1, p2);
		}

		/// <summary>
		/// Supplies the delegate for releaseAllWakeLock.
		/// </summary>
		static Delegate GetReleaseAllWakeLock_ZHandler ()
		{
			if (cb_releaseAllWakeLock_Z == null)
				cb_releaseAllWakeLock_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_ReleaseAllWakeLock_Z);
			return cb_releaseAllWakeLock_Z;
		}

		/// <summary>
		/// Passes the single boolean argument through.
		/// </summary>
		static void n_ReleaseAllWakeLock_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseAllWakeLock (p0);
		}

		/// <summary>
		/// Supplies the delegate for releaseWakeLock.
		/// </summary>
		static Delegate GetReleaseWakeLock_Landroid_os_IBinder_IHandler ()
		{
			if (cb_releaseWakeLock_Landroid_os_IBinder_I == null)
				cb_releaseWakeLock_Landroid_os_IBinder_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_ReleaseWakeLock_Landroid_os_IBinder_I);
			return cb_releaseWakeLock_Landroid_os_IBinder_I;
		}

		/// <summary>
		/// Wraps the IBinder without taking over the caller's reference and passes the int flag
		/// through unchanged.
		/// </summary>
		static void n_ReleaseWakeLock_Landroid_os_IBinder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseWakeLock (p0, p1);
		}

		/// <summary>
		/// Supplies the delegate for setAttentionLight.
		/// </summary>
		static Delegate GetSetAttentionLight_ZIHandler ()
		{
			if (cb_setAttentionLight_ZI == null)
				cb_setAttentionLight_ZI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZI_V) n_SetAttentionLight_ZI);
			return cb_setAttentionLight_ZI;
		}

		/// <summary>
		/// Forwards a boolean and an int in signature order.
		/// </summary>
		static void n_SetAttentionLight_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAttentionLight (p0, p1);
		}

		/// <summary>
		/// Supplies the delegate for setMaximumScreenOffTimeoutFromDeviceAdmin.
		/// </summary>
		static Delegate GetSetMaximumScreenOffTimeoutFromDeviceAdmin_IHandler ()
		{
			if (cb_setMaximumScreenOffTimeoutFromDeviceAdmin_I == null)
				cb_setMaximumScreenOffTimeoutFromDeviceAdmin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaximumScreenOffTimeoutFromDeviceAdmin_I);
			return cb_setMaximumScreenOffTimeoutFromDeviceAdmin_I;
		}

		/// <summary>
		/// Passes the int argument straight to the abstract method.
		/// </summary>
		static void n_SetMaximumScreenOffTimeoutFromDeviceAdmin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMaximumScreenOffTimeoutFromDeviceAdmin (p0);
		}

		/// <summary>
		/// Supplies the delegate for setPowerSaveMode, which takes and returns a boolean ("(Z)Z").
		/// </summary>
		static Delegate GetSetPowerSaveMode_ZHandler ()
		{
			if (cb_setPowerSaveMode_Z == null)
				cb_setPowerSaveMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_SetPowerSaveMode_Z);
			return cb_setPowerSaveMode_Z;
		}

		/// <summary>
		/// The bool returned by the subclass becomes the Java method's return value.
		/// </summary>
		static bool n_SetPowerSaveMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetPowerSaveMode (p0);
			return __ret;
		}

		/// <summary>
		/// Supplies the delegate for setStayOnSetting.
		/// </summary>
		static Delegate GetSetStayOnSetting_IHandler ()
		{
			if (cb_setStayOnSetting_I == null)
				cb_setStayOnSetting_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStayOnSetting_I);
			return cb_setStayOnSetting_I;
		}

		/// <summary>
		/// Passes the int argument through.
		/// </summary>
		static void n_SetStayOnSetting_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStayOnSetting (p0);
		}

		/// <summary>
		/// Supplies the delegate for the override method taking a float ("(F)V").
		/// </summary>
		static Delegate GetSetTemporaryScreenAutoBrightnessAdjustmentSettingOverride_FHandler ()
		{
			if (cb_setTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F == null)
				cb_setTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F);
			return cb_setTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F;
		}

		/// <summary>
		/// The JNI float arrives as a .NET float and is forwarded unchanged.
		/// </summary>
		static void n_SetTemporaryScreenAutoBrightnessAdjustmentSettingOverride_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTemporaryScreenAutoBrightnessAdjustmentSettingOverride (p0);
		}

		/// <summary>
		/// Supplies the delegate for setTemporaryScreenBrightnessSettingOverride.
		/// </summary>
		static Delegate GetSetTemporaryScreenBrightnessSettingOverride_IHandler ()
		{
			if (cb_setTemporaryScreenBrightnessSettingOverride_I == null)
				cb_setTemporaryScreenBrightnessSettingOverride_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTemporaryScreenBrightnessSettingOverride_I);
			return cb_setTemporaryScreenBrightnessSettingOverride_I;
		}

		/// <summary>
		/// Passes the int argument through.
		/// </summary>
		static void n_SetTemporaryScreenBrightnessSettingOverride_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTemporaryScreenBrightnessSettingOverride (p0);
		}

		/// <summary>
		/// Supplies the delegate for shutdown.
		/// </summary>
		static Delegate GetShutdown_ZZHandler ()
		{
			if (cb_shutdown_ZZ == null)
				cb_shutdown_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZZ_V) n_Shutdown_ZZ);
			return cb_shutdown_ZZ;
		}

		/// <summary>
		/// Forwards both booleans in signature order.
		/// </summary>
		static void n_Shutdown_ZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Shutdown (p0, p1);
		}

		/// <summary>
		/// Supplies the delegate for updateBlockedUids.
		/// </summary>
		static Delegate GetUpdateBlockedUids_IZHandler ()
		{
			if (cb_updateBlockedUids_IZ == null)
				cb_updateBlockedUids_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZ_V) n_UpdateBlockedUids_IZ);
			return cb_updateBlockedUids_IZ;
		}

		/// <summary>
		/// Forwards an int followed by a boolean, matching "(IZ)V".
		/// </summary>
		static void n_UpdateBlockedUids_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateBlockedUids (p0, p1);
		}

		/// <summary>
		/// Supplies the delegate for updateWakeLockUids, signature "(Landroid/os/IBinder;[I)V".
		/// </summary>
		static Delegate GetUpdateWakeLockUids_Landroid_os_IBinder_arrayIHandler ()
		{
			if (cb_updateWakeLockUids_Landroid_os_IBinder_arrayI == null)
				cb_updateWakeLockUids_Landroid_os_IBinder_arrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UpdateWakeLockUids_Landroid_os_IBinder_arrayI);
			return cb_updateWakeLockUids_Landroid_os_IBinder_arrayI;
		}

		/// <summary>
		/// The Java int array is copied into a new managed int[] before the call, so the subclass
		/// works on a copy and not on the Java array itself.
		/// </summary>
		static void n_UpdateWakeLockUids_Landroid_os_IBinder_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (native_p0, JniHandleOwnership.DoNotTransfer);
			int[]? p1 = (int[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.UpdateWakeLockUids (p0, p1);
			// Writes the managed array back into the Java array, so changes the implementation
			// made reach the Java caller; for example, if Java passes {1000, 1001} and the
			// implementation sets p1[0] = 0, the Java array becomes {0, 1001}. When the array came
			// back null there is nothing to copy.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		/// <summary>
		/// Supplies the delegate for updateWakeLockWorkSource.
		/// </summary>
		static Delegate GetUpdateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_Handler ()
		{
			if (cb_updateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_ == null)
				cb_updateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_UpdateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_);
			return cb_updateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_;
		}

		/// <summary>
		/// Wraps the IBinder and WorkSource and converts the string; none of the three Java
		/// references are taken over.
		/// </summary>
		static void n_UpdateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.WorkSource? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.WorkSource> (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.UpdateWakeLockWorkSource (p0, p1, p2);
		}

		/// <summary>
		/// Supplies the delegate for userActivity, which has the same "(JII)V" shape as goToSleep.
		/// </summary>
		static Delegate GetUserActivity_JIIHandler ()
		{
			if (cb_userActivity_JII == null)
				cb_userActivity_JII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJII_V) n_UserActivity_JII);
			return cb_userActivity_JII;
		}

		/// <summary>
		/// Forwards the long and two ints in order.
		/// </summary>
		static void n_UserActivity_JII (IntPtr jnienv, IntPtr native__this, long p0, int p1, int p2)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UserActivity (p0, p1, p2);
		}

		/// <summary>
		/// Supplies the delegate for wakeUp.
		/// </summary>
		static Delegate GetWakeUp_JHandler ()
		{
			if (cb_wakeUp_J == null)
				cb_wakeUp_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_WakeUp_J);
			return cb_wakeUp_J;
		}

		/// <summary>
		/// Forwards the single long argument.
		/// </summary>
		static void n_WakeUp_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WakeUp (p0);
		}

		/// <summary>
		/// Every abstract member from here on must be implemented by a subclass; its Register
		/// attribute pairs the Java name and signature with the handler that routes Java calls to
		/// it.
		/// </summary>
		[global::Android.Runtime.Register ("acquireWakeLock", "(Landroid/os/IBinder;ILjava/lang/String;Ljava/lang/String;Landroid/os/WorkSource;Ljava/lang/String;)V", "GetAcquireWakeLock_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_Landroid_os_WorkSource_Ljava_lang_String_Handler")]
		public abstract void AcquireWakeLock (global::Android.OS.IBinder? p0, int p1, string? p2, string? p3, global::Android.OS.WorkSource? p4, string? p5);

		[global::Android.Runtime.Register ("acquireWakeLockWithUid", "(Landroid/os/IBinder;ILjava/lang/String;Ljava/lang/String;I)V", "GetAcquireWakeLockWithUid_Landroid_os_IBinder_ILjava_lang_String_Ljava_lang_String_IHandler")]
		public abstract void AcquireWakeLockWithUid (global::Android.OS.IBinder? p0, int p1, string? p2, string? p3, int p4);

		[global::Android.Runtime.Register ("crash", "(Ljava/lang/String;)V", "GetCrash_Ljava_lang_String_Handler")]
		public abstract void Crash (string? p0);

		[global::Android.Runtime.Register ("goToSleep", "(JII)V", "GetGoToSleep_JIIHandler")]
		public abstract void GoToSleep (long p0, int p1, int p2);


		/// <summary>
		/// Java's parameterless isInteractive()Z appears as a read-only property, so the Register
		/// attribute sits on the getter, and GetIsInteractiveHandler supplies its delegate.
		/// </summary>
		public abstract bool IsInteractive {
			[global::Android.Runtime.Register ("isInteractive", "()Z", "GetIsInteractiveHandler")]
			get;
		}

		/// <summary>
		/// Same pattern as IsInteractive, for isPowerSaveMode()Z.
		/// </summary>
		public abstract bool IsPowerSaveMode {
			[global::Android.Runtime.Register ("isPowerSaveMode", "()Z", "GetIsPowerSaveModeHandler")]
			get;
		}


		[global::Android.Runtime.Register ("isWakeLockLevelSupported", "(I)Z", "GetIsWakeLockLevelSupported_IHandler")]
		public abstract bool IsWakeLockLevelSupported (int p0);

		[global::Android.Runtime.Register ("nap", "(J)V", "GetNap_JHandler")]
		public abstract void Nap (long p0);

		[global::Android.Runtime.Register ("powerHint", "(II)V", "GetPowerHint_IIHandler")]
		public abstract void PowerHint (int p0, int p1);

		[global::Android.Runtime.Register ("reboot", "(ZLjava/lang/String;Z)V", "GetReboot_ZLjava_lang_String_ZHandler")]
		public abstract void Reboot (bool p0, string? p1, bool p2);

		[global::Android.Runtime.Register ("releaseAllWakeLock", "(Z)V", "GetReleaseAllWakeLock_ZHandler")]
		public abstract void ReleaseAllWakeLock (bool p0);

		[global::Android.Runtime.Register ("releaseWakeLock", "(Landroid/os/IBinder;I)V", "GetReleaseWakeLock_Landroid_os_IBinder_IHandler")]
		public abstract void ReleaseWakeLock (global::Android.OS.IBinder? p0, int p1);

		[global::Android.Runtime.Register ("setAttentionLight", "(ZI)V", "GetSetAttentionLight_ZIHandler")]
		public abstract void SetAttentionLight (bool p0, int p1);

		[global::Android.Runtime.Register ("setMaximumScreenOffTimeoutFromDeviceAdmin", "(I)V", "GetSetMaximumScreenOffTimeoutFromDeviceAdmin_IHandler")]
		public abstract void SetMaximumScreenOffTimeoutFromDeviceAdmin (int p0);

		/// <summary>
		/// Unlike the other setters, this returns a bool, which n_SetPowerSaveMode_Z hands back to
		/// Java.
		/// </summary>
		[global::Android.Runtime.Register ("setPowerSaveMode", "(Z)Z", "GetSetPowerSaveMode_ZHandler")]
		public abstract bool SetPowerSaveMode (bool p0);

		[global::Android.Runtime.Register ("setStayOnSetting", "(I)V", "GetSetStayOnSetting_IHandler")]
		public abstract void SetStayOnSetting (int p0);

		[global::Android.Runtime.Register ("setTemporaryScreenAutoBrightnessAdjustmentSettingOverride", "(F)V", "GetSetTemporaryScreenAutoBrightnessAdjustmentSettingOverride_FHandler")]
		public abstract void SetTemporaryScreenAutoBrightnessAdjustmentSettingOverride (float p0);

		[global::Android.Runtime.Register ("setTemporaryScreenBrightnessSettingOverride", "(I)V", "GetSetTemporaryScreenBrightnessSettingOverride_IHandler")]
		public abstract void SetTemporaryScreenBrightnessSettingOverride (int p0);

		[global::Android.Runtime.Register ("shutdown", "(ZZ)V", "GetShutdown_ZZHandler")]
		public abstract void Shutdown (bool p0, bool p1);

		[global::Android.Runtime.Register ("updateBlockedUids", "(IZ)V", "GetUpdateBlockedUids_IZHandler")]
		public abstract void UpdateBlockedUids (int p0, bool p1);

		/// <summary>
		/// Implementations may change elements of p1; n_UpdateWakeLockUids copies them back into
		/// the caller's Java array after this returns.
		/// </summary>
		[global::Android.Runtime.Register ("updateWakeLockUids", "(Landroid/os/IBinder;[I)V", "GetUpdateWakeLockUids_Landroid_os_IBinder_arrayIHandler")]
		public abstract void UpdateWakeLockUids (global::Android.OS.IBinder? p0, int[]? p1);

		[global::Android.Runtime.Register ("updateWakeLockWorkSource", "(Landroid/os/IBinder;Landroid/os/WorkSource;Ljava/lang/String;)V", "GetUpdateWakeLockWorkSource_Landroid_os_IBinder_Landroid_os_WorkSource_Ljava_lang_String_Handler")]
		public abstract void UpdateWakeLockWorkSource (global::Android.OS.IBinder? p0, global::Android.OS.WorkSource? p1, string? p2);

		[global::Android.Runtime.Register ("userActivity", "(JII)V", "GetUserActivity_JIIHandler")]
		public abstract void UserActivity (long p0, int p1, int p2);

		[global::Android.Runtime.Register ("wakeUp", "(J)V", "GetWakeUp_JHandler")]
		public abstract void WakeUp (long p0);

		/// <summary>
		/// Handler named on the IsInteractive getter; it builds the delegate for n_IsInteractive
		/// once and reuses it.
		/// </summary>
		static Delegate GetIsInteractiveHandler ()
		{
			if (cb_isInteractive == null)
				cb_isInteractive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInteractive);
			return cb_isInteractive;
		}

		/// <summary>
		/// Reads the abstract property on the managed peer and returns it to Java as a boolean;
		/// there are no arguments to convert.
		/// </summary>
		static bool n_IsInteractive (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsInteractive;
			return __ret;
		}

		/// <summary>
		/// Handler named on the IsPowerSaveMode getter, built on the same lazy pattern.
		/// </summary>
		static Delegate GetIsPowerSaveModeHandler ()
		{
			if (cb_isPowerSaveMode == null)
				cb_isPowerSaveMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPowerSaveMode);
			return cb_isPowerSaveMode;
		}

		/// <summary>
		/// Returns the subclass's IsPowerSaveMode value to the Java caller.
		/// </summary>
		static bool n_IsPowerSaveMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.OS.PowerManagerStub __this = global::Java.Lang.Object.GetObject<global::Android.OS.PowerManagerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsPowerSaveMode;
			return __ret;
		}

		/// <summary>
		/// Member table shared by every instance, keyed by the JNI class name and this managed
		/// type. All "name.signature" lookups, as well as class_ref, JniPeerMembers, ThresholdClass
		/// and ThresholdType, go through it; it is created the first time the class is used.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("android/os/IPowerManager$Stub", typeof (PowerManagerStub));
	}
}

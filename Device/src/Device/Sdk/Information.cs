/*
 * Exposes a Java device-information object to .NET: each property or method forwards a call with
 * no arguments or one int argument to the Java instance through JNI, and converts the result to a
 * .NET string or int. Every member shares the static _members table. That table is keyed by the
 * JNI class name and caches method IDs under "name.signature" strings, so each __id must match its
 * Java method exactly. The reverse path applies when a managed subclass overrides a member. The
 * runtime finds the connector named in the Register attribute, takes the cached delegate to the
 * matching static n_ callback, and Java calls then land there, locate the managed peer and read
 * the virtual member. An instance is usable only once it holds a Java handle, either by wrapping
 * an existing reference through the protected constructor or by creating a new Java object in the
 * default constructor.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Device.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='device.sdk']/class[@name='Information']"
	[global::Android.Runtime.Register ("device/sdk/Information", DoNotGenerateAcw=true)]
	public class Information : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every member below. It binds the JNI class name "device/sdk/Information" to
		/// this managed type and resolves the constructor and method IDs. It caches each ID under
		/// the __id string the caller passes, so each lookup is done once per key rather than once
		/// per call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/sdk/Information", typeof (Information));

		/// <summary>
		/// Raw JNI handle of the Java class, read through _members on each access rather than
		/// stored in a field of its own.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning _members here makes the base Java.Lang.Object resolve its own JNI operations
		/// against this Java class rather than against java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this class as the boundary for dispatch. When an
		/// instance's runtime type differs, as with a managed subclass, calls go non-virtually to
		/// this Java class's implementation, so an override that calls base does not loop back into
		/// itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed side of the same boundary as ThresholdClass. Both must describe this class, or
		/// the subclass check compares against the wrong type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer argument
		/// decides whether this peer takes over the given reference or keeps its own, and no Java
		/// constructor runs on this path.
		/// </summary>
		protected Information (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Maps to the Java no-argument constructor. The base call starts with no handle, so the
		/// check below can tell whether a handle was attached during base construction.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe Information () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero handle means a Java object was already bound to this peer during base
			// construction. Returning keeps that object, so a second Java instance is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Starts creating the Java object with the "()V" constructor. Passing GetType()
				// lets a managed subclass be created as its own Java class instead of as this one.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// Takes ownership of the local reference returned by StartCreateInstance and keeps
				// it as the peer's handle. This must happen before FinishCreateInstance, which
				// works on this peer's handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the two-step creation with the same signature used to start it. The
				// two calls must stay paired and use one matching __id.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

			/// <summary>
			/// Cached delegate for the Java-to-managed path. It stays null until the runtime first
			/// asks for the handler, and is then reused for every later request.
			/// </summary>
			static Delegate cb_getAndroidImageVersion;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third Register argument on AndroidImageVersion. No C# code calls it; the
		/// runtime looks it up by name and gets back n_GetAndroidImageVersion wrapped in a delegate
		/// it can register as a native method.
		/// </summary>
		static Delegate GetGetAndroidImageVersionHandler ()
		{
			if (cb_getAndroidImageVersion == null)
				cb_getAndroidImageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAndroidImageVersion);
			return cb_getAndroidImageVersion;
		}

		/// <summary>
		/// Entry point when Java calls getAndroidImageVersion on an object whose managed class
		/// overrides AndroidImageVersion. It finds the managed peer for the Java this without
		/// taking ownership of that borrowed reference, reads the virtual property so the override
		/// runs, and returns a new Java string reference to the caller.
		/// </summary>
		static IntPtr n_GetAndroidImageVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AndroidImageVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getAndroidImageVersion' and count(parameter)=0]"
		public virtual unsafe string AndroidImageVersion {
			// The Java name and JNI signature here must match the __id below and the Java method.
			// The connector name must match the handler method above, or an override of this
			// property in a subclass will never reach Java callers.
			[Register ("getAndroidImageVersion", "()Ljava/lang/String;", "GetGetAndroidImageVersionHandler")]
			get {
				// Cache key for the method ID: the Java name, a dot, then the JNI signature.
				// "()Ljava/lang/String;" means no arguments and a String result.
				const string __id = "getAndroidImageVersion.()Ljava/lang/String;";
				try {
					// Dispatches virtually on the Java side, so a Java subclass's override of
					// getAndroidImageVersion is what answers. The result arrives as a local
					// reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the Java string into a .NET string and releases the local reference,
					// so the handle must not be used after this line. A null Java result comes
					// back as null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the wrapped delegate for n_GetAndroidVersion once created. It is static and shared
		/// by all instances, because native methods are registered per Java class, not per object.
		/// </summary>
		static Delegate cb_getAndroidVersion;
#pragma warning disable 0169
		static Delegate GetGetAndroidVersionHandler ()
		{
			if (cb_getAndroidVersion == null)
				cb_getAndroidVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAndroidVersion);
			return cb_getAndroidVersion;
		}

		/// <summary>
		/// Receives the JNI environment and the Java this. GetObject with DoNotTransfer leaves that
		/// reference owned by the caller, while NewString gives Java a new string that Java then
		/// owns.
		/// </summary>
		static IntPtr n_GetAndroidVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AndroidVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getAndroidVersion' and count(parameter)=0]"
		public virtual unsafe string AndroidVersion {
			// Getter only. Register ties it to getAndroidVersion and names the handler above,
			// which is used when a subclass overrides the property.
			[Register ("getAndroidVersion", "()Ljava/lang/String;", "GetGetAndroidVersionHandler")]
			get {
				const string __id = "getAndroidVersion.()Ljava/lang/String;";
				try {
					// Each read crosses into Java again and nothing is cached in this class, so
					// two reads can return different values if the Java side changes between them.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBackupBatteryStatus;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate lazily and caches it. Two threads racing here can each create one,
		/// and either result works because both wrap the same static method.
		/// </summary>
		static Delegate GetGetBackupBatteryStatusHandler ()
		{
			if (cb_getBackupBatteryStatus == null)
				cb_getBackupBatteryStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBackupBatteryStatus);
			return cb_getBackupBatteryStatus;
		}

		static IntPtr n_GetBackupBatteryStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed BackupBatteryStatus, which may be an override, is converted to a Java
			// string for the Java caller.
			return JNIEnv.NewString (__this.BackupBatteryStatus);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBackupBatteryStatus' and count(parameter)=0]"
		public virtual unsafe string BackupBatteryStatus {
			// Returns a string rather than a number or enum, so how the status is read is left to
			// the caller.
			[Register ("getBackupBatteryStatus", "()Ljava/lang/String;", "GetGetBackupBatteryStatusHandler")]
			get {
				const string __id = "getBackupBatteryStatus.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef makes GetString free the reference returned on the previous
					// line. No other code may release or reuse that handle afterwards.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBatterySerialNumber;
#pragma warning disable 0169
		static Delegate GetGetBatterySerialNumberHandler ()
		{
			if (cb_getBatterySerialNumber == null)
				cb_getBatterySerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBatterySerialNumber);
			return cb_getBatterySerialNumber;
		}

		/// <summary>
		/// Reads BatterySerialNumber through the virtual property, so a managed subclass's value,
		/// not the Java one, goes back to the Java caller.
		/// </summary>
		static IntPtr n_GetBatterySerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BatterySerialNumber);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBatterySerialNumber' and count(parameter)=0]"
		public virtual unsafe string BatterySerialNumber {
			[Register ("getBatterySerialNumber", "()Ljava/lang/String;", "GetGetBatterySerialNumberHandler")]
			get {
				// The signature "()Ljava/lang/String;" must match getBatterySerialNumber exactly.
				// With a mismatch, method lookup fails on the first read.
				const string __id = "getBatterySerialNumber.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBluetoothDriverVersion;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on BluetoothDriverVersion. Renaming it without
		/// updating that attribute breaks the override path, though plain reads from C# keep
		/// working.
		/// </summary>
		static Delegate GetGetBluetoothDriverVersionHandler ()
		{
			if (cb_getBluetoothDriverVersion == null)
				cb_getBluetoothDriverVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBluetoothDriverVersion);
			return cb_getBluetoothDriverVersion;
		}

		static IntPtr n_GetBluetoothDriverVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BluetoothDriverVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBluetoothDriverVersion' and count(parameter)=0]"
		public virtual unsafe string BluetoothDriverVersion {
			[Register ("getBluetoothDriverVersion", "()Ljava/lang/String;", "GetGetBluetoothDriverVersionHandler")]
			get {
				const string __id = "getBluetoothDriverVersion.()Ljava/lang/String;";
				try {
					// A Java exception thrown by getBluetoothDriverVersion surfaces here as a
					// managed exception, and no value is returned.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBluetoothMacAddress;
#pragma warning disable 0169
		static Delegate GetGetBluetoothMacAddressHandler ()
		{
			if (cb_getBluetoothMacAddress == null)
				cb_getBluetoothMacAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBluetoothMacAddress);
			return cb_getBluetoothMacAddress;
		}

		/// <summary>
		/// Carries Java calls of getBluetoothMacAddress into a managed override. The address string
		/// passes back unchanged, with no formatting or validation.
		/// </summary>
		static IntPtr n_GetBluetoothMacAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BluetoothMacAddress);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBluetoothMacAddress' and count(parameter)=0]"
		public virtual unsafe string BluetoothMacAddress {
			[Register ("getBluetoothMacAddress", "()Ljava/lang/String;", "GetGetBluetoothMacAddressHandler")]
			get {
				const string __id = "getBluetoothMacAddress.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The address arrives exactly as Java formats it and is not parsed into bytes
					// here.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBluetoothStatus;
#pragma warning disable 0169
		/// <summary>
		/// Uses the int-returning delegate shape, which matches n_GetBluetoothStatus's int result.
		/// Pairing it with a reference-returning shape would not fit the native method's signature.
		/// </summary>
		static Delegate GetGetBluetoothStatusHandler ()
		{
			if (cb_getBluetoothStatus == null)
				cb_getBluetoothStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBluetoothStatus);
			return cb_getBluetoothStatus;
		}

		/// <summary>
		/// Int callbacks need no reference handling: the managed property's value goes back to Java
		/// as a plain 32-bit int.
		/// </summary>
		static int n_GetBluetoothStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BluetoothStatus;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBluetoothStatus' and count(parameter)=0]"
		public virtual unsafe int BluetoothStatus {
			// Signature "()I" means no arguments and an int result. The getter must use the Int32
			// invoke variant to match it.
			[Register ("getBluetoothStatus", "()I", "GetGetBluetoothStatusHandler")]
			get {
				const string __id = "getBluetoothStatus.()I";
				try {
					// The result is a primitive, so nothing is released. The code is passed
					// through as Java returns it, with no range check or mapping to named values
					// here.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getBluetoothType;
#pragma warning disable 0169
		static Delegate GetGetBluetoothTypeHandler ()
		{
			if (cb_getBluetoothType == null)
				cb_getBluetoothType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBluetoothType);
			return cb_getBluetoothType;
		}

		/// <summary>
		/// Returns the managed BluetoothType straight to Java. No conversion and no new reference
		/// are needed.
		/// </summary>
		static int n_GetBluetoothType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BluetoothType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBluetoothType' and count(parameter)=0]"
		public virtual unsafe int BluetoothType {
			[Register ("getBluetoothType", "()I", "GetGetBluetoothTypeHandler")]
			get {
				const string __id = "getBluetoothType.()I";
				try {
					// A raw integer from Java. This class defines no names or ranges for its
					// values.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getBootloaderImageVersion;
#pragma warning disable 0169
		/// <summary>
		/// Called by the runtime, not by C# code, when a managed subclass that overrides
		/// BootloaderImageVersion is registered with Java.
		/// </summary>
		static Delegate GetGetBootloaderImageVersionHandler ()
		{
			if (cb_getBootloaderImageVersion == null)
				cb_getBootloaderImageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBootloaderImageVersion);
			return cb_getBootloaderImageVersion;
		}

		static IntPtr n_GetBootloaderImageVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BootloaderImageVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBootloaderImageVersion' and count(parameter)=0]"
		public virtual unsafe string BootloaderImageVersion {
			[Register ("getBootloaderImageVersion", "()Ljava/lang/String;", "GetGetBootloaderImageVersionHandler")]
			get {
				// _members resolves the method ID once for this key and reuses it on every later
				// read of the property.
				const string __id = "getBootloaderImageVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBuildNumber;
#pragma warning disable 0169
		static Delegate GetGetBuildNumberHandler ()
		{
			if (cb_getBuildNumber == null)
				cb_getBuildNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBuildNumber);
			return cb_getBuildNumber;
		}

		/// <summary>
		/// Despite the name, BuildNumber travels as a Java String in both directions, so a
		/// non-numeric value passes through untouched.
		/// </summary>
		static IntPtr n_GetBuildNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BuildNumber);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBuildNumber' and count(parameter)=0]"
		public virtual unsafe string BuildNumber {
			[Register ("getBuildNumber", "()Ljava/lang/String;", "GetGetBuildNumberHandler")]
			get {
				const string __id = "getBuildNumber.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The string is copied before the reference is released, so the returned .NET
					// string stays valid without the Java object.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getCameraSecondType;
#pragma warning disable 0169
		static Delegate GetGetCameraSecondTypeHandler ()
		{
			if (cb_getCameraSecondType == null)
				cb_getCameraSecondType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCameraSecondType);
			return cb_getCameraSecondType;
		}

		/// <summary>
		/// Int callback for getCameraSecondType. It fetches the peer for the Java this and returns
		/// CameraSecondType, so an override answers Java callers.
		/// </summary>
		static int n_GetCameraSecondType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CameraSecondType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getCameraSecondType' and count(parameter)=0]"
		public virtual unsafe int CameraSecondType {
			[Register ("getCameraSecondType", "()I", "GetGetCameraSecondTypeHandler")]
			get {
				const string __id = "getCameraSecondType.()I";
				try {
					// The argument pointer is null because getCameraSecondType takes no
					// parameters.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getCameraType;
#pragma warning disable 0169
		static Delegate GetGetCameraTypeHandler ()
		{
			if (cb_getCameraType == null)
				cb_getCameraType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCameraType);
			return cb_getCameraType;
		}

		/// <summary>
		/// Same shape as n_GetCameraSecondType, but it serves getCameraType, a separate Java method
		/// with its own cached ID.
		/// </summary>
		static int n_GetCameraType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CameraType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getCameraType' and count(parameter)=0]"
		public virtual unsafe int CameraType {
			[Register ("getCameraType", "()I", "GetGetCameraTypeHandler")]
			get {
				const string __id = "getCameraType.()I";
				try {
					// Independent of CameraSecondType: the two properties use different __id keys,
					// so each makes its own Java call.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getChargingBackupBatteryFromMainBatteryFlag callback. It is
		/// filled on the first handler request and kept for the life of the process.
		/// </summary>
		static Delegate cb_getChargingBackupBatteryFromMainBatteryFlag;
#pragma warning disable 0169
		static Delegate GetGetChargingBackupBatteryFromMainBatteryFlagHandler ()
		{
			if (cb_getChargingBackupBatteryFromMainBatteryFlag == null)
				cb_getChargingBackupBatteryFromMainBatteryFlag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChargingBackupBatteryFromMainBatteryFlag);
			return cb_getChargingBackupBatteryFromMainBatteryFlag;
		}

		static IntPtr n_GetChargingBackupBatteryFromMainBatteryFlag (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The flag is exchanged as a string, not a boolean, in both directions between Java
			// and the managed override.
			return JNIEnv.NewString (__this.ChargingBackupBatteryFromMainBatteryFlag);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getChargingBackupBatteryFromMainBatteryFlag' and count(parameter)=0]"
		public virtual unsafe string ChargingBackupBatteryFromMainBatteryFlag {
			[Register ("getChargingBackupBatteryFromMainBatteryFlag", "()Ljava/lang/String;", "GetGetChargingBackupBatteryFromMainBatteryFlagHandler")]
			get {
				const string __id = "getChargingBackupBatteryFromMainBatteryFlag.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Callers receive text to interpret. No conversion to bool happens here, so
					// checks must compare against the exact string Java returns.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getChargingMainBatteryFromUsbFlag;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ChargingMainBatteryFromUsbFlag. Its name must equal the third Register
		/// argument on that property's getter.
		/// </summary>
		static Delegate GetGetChargingMainBatteryFromUsbFlagHandler ()
		{
			if (cb_getChargingMainBatteryFromUsbFlag == null)
				cb_getChargingMainBatteryFromUsbFlag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChargingMainBatteryFromUsbFlag);
			return cb_getChargingMainBatteryFromUsbFlag;
		}

		static IntPtr n_GetChargingMainBatteryFromUsbFlag (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed flag string to Java as a new Java String.
			return JNIEnv.NewString (__this.ChargingMainBatteryFromUsbFlag);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getChargingMainBatteryFromUsbFlag' and count(parameter)=0]"
		public virtual unsafe string ChargingMainBatteryFromUsbFlag {
			[Register ("getChargingMainBatteryFromUsbFlag", "()Ljava/lang/String;", "GetGetChargingMainBatteryFromUsbFlagHandler")]
			get {
				const string __id = "getChargingMainBatteryFromUsbFlag.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Like the backup-battery flag above, this value stays a string; it is read
					// with its own Java call and may not match that other flag at the same
					// instant.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getCriticalBatteryWarningLevel;
#pragma warning disable 0169
		static Delegate GetGetCriticalBatteryWarningLevelHandler ()
		{
			if (cb_getCriticalBatteryWarningLevel == null)
				cb_getCriticalBatteryWarningLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCriticalBatteryWarningLevel);
			return cb_getCriticalBatteryWarningLevel;
		}

		/// <summary>
		/// Callback for getCriticalBatteryWarningLevel. The level goes back to Java as text, not as
		/// a number.
		/// </summary>
		static IntPtr n_GetCriticalBatteryWarningLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CriticalBatteryWarningLevel);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getCriticalBatteryWarningLevel' and count(parameter)=0]"
		public virtual unsafe string CriticalBatteryWarningLevel {
			[Register ("getCriticalBatteryWarningLevel", "()Ljava/lang/String;", "GetGetCriticalBatteryWarningLevelHandler")]
			get {
				const string __id = "getCriticalBatteryWarningLevel.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The warning level is a string here, so numeric comparisons need parsing by
					// the caller first.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getDeviceName;
#pragma warning disable 0169
		/// <summary>
		/// Handler for DeviceName's override path. The cached delegate is created on the first
		/// request only.
		/// </summary>
		static Delegate GetGetDeviceNameHandler ()
		{
			if (cb_getDeviceName == null)
				cb_getDeviceName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceName);
			return cb_getDeviceName;
		}

		static IntPtr n_GetDeviceName (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed DeviceName, or a subclass's value for it, to Java as a new
			// string reference.
			return JNIEnv.NewString (__this.DeviceName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getDeviceName' and count(parameter)=0]"
		public virtual unsafe string DeviceName {
			[Register ("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler")]
			get {
				const string __id = "getDeviceName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Reads the name from Java on every access, with nothing stored in this object
					// between reads.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getDisplayType;
#pragma warning disable 0169
		static Delegate GetGetDisplayTypeHandler ()
		{
			// Int-shaped delegate, matching n_GetDisplayType, which returns an int to Java.
			if (cb_getDisplayType == null)
				cb_getDisplayType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDisplayType);
			return cb_getDisplayType;
		}

		static int n_GetDisplayType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands DisplayType's int back to Java unchanged.
			return __this.DisplayType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getDisplayType' and count(parameter)=0]"
		public virtual unsafe int DisplayType {
			[Register ("getDisplayType", "()I", "GetGetDisplayTypeHandler")]
			get {
				const string __id = "getDisplayType.()I";
				try {
					// An int code from Java with no mapping in this class. The "()I" in __id fixes
					// the expected return type.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getGpsStatus;
#pragma warning disable 0169
		static Delegate GetGetGpsStatusHandler ()
		{
			if (cb_getGpsStatus == null)
				cb_getGpsStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetGpsStatus);
			return cb_getGpsStatus;
		}

		static int n_GetGpsStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed GpsStatus to a Java caller when a subclass overrides it.
			return __this.GpsStatus;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getGpsStatus' and count(parameter)=0]"
		public virtual unsafe int GpsStatus {
			[Register ("getGpsStatus", "()I", "GetGetGpsStatusHandler")]
			get {
				const string __id = "getGpsStatus.()I";
				try {
					// The status is an int, while some other status members of this class, such as
					// MainBatteryStatus, are strings; callers must use the type each property
					// declares.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getGpsType;
#pragma warning disable 0169
		static Delegate GetGetGpsTypeHandler ()
		{
			if (cb_getGpsType == null)
				cb_getGpsType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetGpsType);
			return cb_getGpsType;
		}

		static int n_GetGpsType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Int passthrough from the managed GpsType to Java.
			return __this.GpsType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getGpsType' and count(parameter)=0]"
		public virtual unsafe int GpsType {
			[Register ("getGpsType", "()I", "GetGetGpsTypeHandler")]
			get {
				const string __id = "getGpsType.()I";
				try {
					// Separate Java method from getGpsStatus, with its own cached ID and its own
					// call.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getHardwareRevision;
#pragma warning disable 0169
		static Delegate GetGetHardwareRevisionHandler ()
		{
			// Connector for HardwareRevision, found by the runtime through the name in the
			// property's Register attribute.
			if (cb_getHardwareRevision == null)
				cb_getHardwareRevision = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHardwareRevision);
			return cb_getHardwareRevision;
		}

		static IntPtr n_GetHardwareRevision (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The revision goes back to Java as a string; no version comparison is done here.
			return JNIEnv.NewString (__this.HardwareRevision);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getHardwareRevision' and count(parameter)=0]"
		public virtual unsafe string HardwareRevision {
			[Register ("getHardwareRevision", "()Ljava/lang/String;", "GetGetHardwareRevisionHandler")]
			get {
				const string __id = "getHardwareRevision.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The revision arrives as free text, and this code does not split or parse it.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getKernelImageVersion;
#pragma warning disable 0169
		static Delegate GetGetKernelImageVersionHandler ()
		{
			// Delegate cache for KernelImageVersion's callback. Kept separate from
			// KernelVersion's, since each Java method is registered on its own.
			if (cb_getKernelImageVersion == null)
				cb_getKernelImageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKernelImageVersion);
			return cb_getKernelImageVersion;
		}

		static IntPtr n_GetKernelImageVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed KernelImageVersion to Java as a new string.
			return JNIEnv.NewString (__this.KernelImageVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getKernelImageVersion' and count(parameter)=0]"
		public virtual unsafe string KernelImageVersion {
			[Register ("getKernelImageVersion", "()Ljava/lang/String;", "GetGetKernelImageVersionHandler")]
			get {
				const string __id = "getKernelImageVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Reads getKernelImageVersion, which is a different Java method from
					// getKernelVersion below.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getKernelVersion;
#pragma warning disable 0169
		static Delegate GetGetKernelVersionHandler ()
		{
			if (cb_getKernelVersion == null)
				cb_getKernelVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKernelVersion);
			return cb_getKernelVersion;
		}

		static IntPtr n_GetKernelVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Callback for getKernelVersion: the peer's virtual KernelVersion is converted to a
			// Java string.
			return JNIEnv.NewString (__this.KernelVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getKernelVersion' and count(parameter)=0]"
		public virtual unsafe string KernelVersion {
			[Register ("getKernelVersion", "()Ljava/lang/String;", "GetGetKernelVersionHandler")]
			get {
				const string __id = "getKernelVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// String result, released after conversion through TransferLocalRef like every
					// other string getter here.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getKeyboardType;
#pragma warning disable 0169
		static Delegate GetGetKeyboardTypeHandler ()
		{
			// Handler for KeyboardType, using the int-returning delegate shape.
			if (cb_getKeyboardType == null)
				cb_getKeyboardType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKeyboardType);
			return cb_getKeyboardType;
		}

		static int n_GetKeyboardType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed KeyboardType goes straight back to Java as an int.
			return __this.KeyboardType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getKeyboardType' and count(parameter)=0]"
		public virtual unsafe int KeyboardType {
			[Register ("getKeyboardType", "()I", "GetGetKeyboardTypeHandler")]
			get {
				const string __id = "getKeyboardType.()I";
				try {
					// A raw int code from Java, not translated into named values.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getLowBatteryWarningLevel;
#pragma warning disable 0169
		static Delegate GetGetLowBatteryWarningLevelHandler ()
		{
			if (cb_getLowBatteryWarningLevel == null)
				cb_getLowBatteryWarningLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLowBatteryWarningLevel);
			return cb_getLowBatteryWarningLevel;
		}

		static IntPtr n_GetLowBatteryWarningLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the low-battery level string from the managed property to Java.
			return JNIEnv.NewString (__this.LowBatteryWarningLevel);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getLowBatteryWarningLevel' and count(parameter)=0]"
		public virtual unsafe string LowBatteryWarningLevel {
			[Register ("getLowBatteryWarningLevel", "()Ljava/lang/String;", "GetGetLowBatteryWarningLevelHandler")]
			get {
				const string __id = "getLowBatteryWarningLevel.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Pairs with CriticalBatteryWarningLevel. Both are strings, and reading both
					// makes two separate Java calls with no guarantee that they describe one
					// moment.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMainBatteryStatus;
#pragma warning disable 0169
		static Delegate GetGetMainBatteryStatusHandler ()
		{
			// Connector for MainBatteryStatus; the runtime requests it only when a managed
			// subclass is registered.
			if (cb_getMainBatteryStatus == null)
				cb_getMainBatteryStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMainBatteryStatus);
			return cb_getMainBatteryStatus;
		}

		static IntPtr n_GetMainBatteryStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed MainBatteryStatus to a Java string for the Java caller.
			return JNIEnv.NewString (__this.MainBatteryStatus);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getMainBatteryStatus' and count(parameter)=0]"
		public virtual unsafe string MainBatteryStatus {
			[Register ("getMainBatteryStatus", "()Ljava/lang/String;", "GetGetMainBatteryStatusHandler")]
			get {
				const string __id = "getMainBatteryStatus.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The status is text, unlike the int-valued status members such as WifiStatus
					// and GpsStatus.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMajorNumber;
#pragma warning disable 0169
		static Delegate GetGetMajorNumberHandler ()
		{
			if (cb_getMajorNumber == null)
				cb_getMajorNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMajorNumber);
			return cb_getMajorNumber;
		}

		static int n_GetMajorNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the managed MajorNumber to Java as a 32-bit int.
			return __this.MajorNumber;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getMajorNumber' and count(parameter)=0]"
		public virtual unsafe int MajorNumber {
			[Register ("getMajorNumber", "()I", "GetGetMajorNumberHandler")]
			get {
				const string __id = "getMajorNumber.()I";
				try {
					// An int result, unlike BuildNumber and ModelNumber, which this class returns
					// as strings.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getManufactureDate;
#pragma warning disable 0169
		static Delegate GetGetManufactureDateHandler ()
		{
			// Delegate cache for ManufactureDate's callback, created lazily.
			if (cb_getManufactureDate == null)
				cb_getManufactureDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetManufactureDate);
			return cb_getManufactureDate;
		}

		static IntPtr n_GetManufactureDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The date goes back to Java as a string; no date type is involved.
			return JNIEnv.NewString (__this.ManufactureDate);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getManufactureDate' and count(parameter)=0]"
		public virtual unsafe string ManufactureDate {
			[Register ("getManufactureDate", "()Ljava/lang/String;", "GetGetManufactureDateHandler")]
			get {
				const string __id = "getManufactureDate.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The date stays a string in whatever format Java returns. Nothing here parses
					// it into a DateTime.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getManufacturer;
#pragma warning disable 0169
		static Delegate GetGetManufacturerHandler ()
		{
			if (cb_getManufacturer == null)
				cb_getManufacturer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetManufacturer);
			return cb_getManufacturer;
		}

		static IntPtr n_GetManufacturer (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Manufacturer string to Java through a new reference.
			return JNIEnv.NewString (__this.Manufacturer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getManufacturer' and count(parameter)=0]"
		public virtual unsafe string Manufacturer {
			[Register ("getManufacturer", "()Ljava/lang/String;", "GetGetManufacturerHandler")]
			get {
				const string __id = "getManufacturer.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Reads getManufacturer from Java each time the property is accessed.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getModelName;
#pragma warning disable 0169
		static Delegate GetGetModelNameHandler ()
		{
			// Connector for ModelName's override path.
			if (cb_getModelName == null)
				cb_getModelName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModelName);
			return cb_getModelName;
		}

		static IntPtr n_GetModelName (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed ModelName is passed back to Java as a new string.
			return JNIEnv.NewString (__this.ModelName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getModelName' and count(parameter)=0]"
		public virtual unsafe string ModelName {
			[Register ("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler")]
			get {
				const string __id = "getModelName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The name is read with its own Java call, separate from the ModelNumber read
					// below.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getModelNumber;
#pragma warning disable 0169
		static Delegate GetGetModelNumberHandler ()
		{
			if (cb_getModelNumber == null)
				cb_getModelNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModelNumber);
			return cb_getModelNumber;
		}

		static IntPtr n_GetModelNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Although named a number, the value crosses as a Java String, so leading zeros or
			// letters survive.
			return JNIEnv.NewString (__this.ModelNumber);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getModelNumber' and count(parameter)=0]"
		public virtual unsafe string ModelNumber {
			[Register ("getModelNumber", "()Ljava/lang/String;", "GetGetModelNumberHandler")]
			get {
				const string __id = "getModelNumber.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// String result: ModelNumber is not converted to an int here.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMsrType;
#pragma warning disable 0169
		static Delegate GetGetMsrTypeHandler ()
		{
			// Int-shaped handler for MsrType.
			if (cb_getMsrType == null)
				cb_getMsrType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsrType);
			return cb_getMsrType;
		}

		static int n_GetMsrType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed MsrType int to Java.
			return __this.MsrType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getMsrType' and count(parameter)=0]"
		public virtual unsafe int MsrType {
			[Register ("getMsrType", "()I", "GetGetMsrTypeHandler")]
			get {
				const string __id = "getMsrType.()I";
				try {
					// An unmapped int code from Java.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getNandType;
#pragma warning disable 0169
		static Delegate GetGetNandTypeHandler ()
		{
			// Handler for NandType, which returns an int.
			if (cb_getNandType == null)
				cb_getNandType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNandType);
			return cb_getNandType;
		}

		static int n_GetNandType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed NandType int goes back to Java unchanged.
			return __this.NandType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getNandType' and count(parameter)=0]"
		public virtual unsafe int NandType {
			[Register ("getNandType", "()I", "GetGetNandTypeHandler")]
			get {
				const string __id = "getNandType.()I";
				try {
					// Read fresh from Java on every access.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getPartNumber;
#pragma warning disable 0169
		static Delegate GetGetPartNumberHandler ()
		{
			// Connector for PartNumber, looked up by the name given in its Register attribute.
			if (cb_getPartNumber == null)
				cb_getPartNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPartNumber);
			return cb_getPartNumber;
		}

		static IntPtr n_GetPartNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// PartNumber crosses as a string, so any formatting is kept as-is.
			return JNIEnv.NewString (__this.PartNumber);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getPartNumber' and count(parameter)=0]"
		public virtual unsafe string PartNumber {
			[Register ("getPartNumber", "()Ljava/lang/String;", "GetGetPartNumberHandler")]
			get {
				const string __id = "getPartNumber.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Text result, converted and then released through TransferLocalRef.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getPhoneStatus;
#pragma warning disable 0169
		static Delegate GetGetPhoneStatusHandler ()
		{
			// Int-shaped handler for PhoneStatus.
			if (cb_getPhoneStatus == null)
				cb_getPhoneStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPhoneStatus);
			return cb_getPhoneStatus;
		}

		static int n_GetPhoneStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed PhoneStatus to Java as an int.
			return __this.PhoneStatus;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getPhoneStatus' and count(parameter)=0]"
		public virtual unsafe int PhoneStatus {
			[Register ("getPhoneStatus", "()I", "GetGetPhoneStatusHandler")]
			get {
				const string __id = "getPhoneStatus.()I";
				try {
					// An int status, read separately from PhoneType below.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getPhoneType;
#pragma warning disable 0169
		static Delegate GetGetPhoneTypeHandler ()
		{
			if (cb_getPhoneType == null)
				cb_getPhoneType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPhoneType);
			return cb_getPhoneType;
		}

		static int n_GetPhoneType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed PhoneType int goes back to Java.
			return __this.PhoneType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getPhoneType' and count(parameter)=0]"
		public virtual unsafe int PhoneType {
			[Register ("getPhoneType", "()I", "GetGetPhoneTypeHandler")]
			get {
				const string __id = "getPhoneType.()I";
				try {
					// The "()I" signature must match getPhoneType, or method lookup fails on the
					// first read.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getProcessorInfo;
#pragma warning disable 0169
		static Delegate GetGetProcessorInfoHandler ()
		{
			// Delegate cache for ProcessorInfo's callback.
			if (cb_getProcessorInfo == null)
				cb_getProcessorInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProcessorInfo);
			return cb_getProcessorInfo;
		}

		static IntPtr n_GetProcessorInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The processor description goes back to Java as a single string.
			return JNIEnv.NewString (__this.ProcessorInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getProcessorInfo' and count(parameter)=0]"
		public virtual unsafe string ProcessorInfo {
			[Register ("getProcessorInfo", "()Ljava/lang/String;", "GetGetProcessorInfoHandler")]
			get {
				const string __id = "getProcessorInfo.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Returned as one string; this class does not split it into fields.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getRecoveryImageVersion;
#pragma warning disable 0169
		static Delegate GetGetRecoveryImageVersionHandler ()
		{
			// Connector for RecoveryImageVersion.
			if (cb_getRecoveryImageVersion == null)
				cb_getRecoveryImageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRecoveryImageVersion);
			return cb_getRecoveryImageVersion;
		}

		static IntPtr n_GetRecoveryImageVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed RecoveryImageVersion to a Java string.
			return JNIEnv.NewString (__this.RecoveryImageVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getRecoveryImageVersion' and count(parameter)=0]"
		public virtual unsafe string RecoveryImageVersion {
			[Register ("getRecoveryImageVersion", "()Ljava/lang/String;", "GetGetRecoveryImageVersionHandler")]
			get {
				const string __id = "getRecoveryImageVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// One of several image-version strings (Android, bootloader, kernel, recovery,
					// xloader), each read through its own Java method.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getRfidFirmwareVersion;
#pragma warning disable 0169
		static Delegate GetGetRfidFirmwareVersionHandler ()
		{
			// Handler for RfidFirmwareVersion, which returns a string.
			if (cb_getRfidFirmwareVersion == null)
				cb_getRfidFirmwareVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRfidFirmwareVersion);
			return cb_getRfidFirmwareVersion;
		}

		static IntPtr n_GetRfidFirmwareVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed RFID firmware version to Java.
			return JNIEnv.NewString (__this.RfidFirmwareVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getRfidFirmwareVersion' and count(parameter)=0]"
		public virtual unsafe string RfidFirmwareVersion {
			[Register ("getRfidFirmwareVersion", "()Ljava/lang/String;", "GetGetRfidFirmwareVersionHandler")]
			get {
				const string __id = "getRfidFirmwareVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// String result, independent of RfidSerialNumber and RfidType.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getRfidSerialNumber;
#pragma warning disable 0169
		static Delegate GetGetRfidSerialNumberHandler ()
		{
			// Delegate cache for RfidSerialNumber's callback.
			if (cb_getRfidSerialNumber == null)
				cb_getRfidSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRfidSerialNumber);
			return cb_getRfidSerialNumber;
		}

		static IntPtr n_GetRfidSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The serial number goes back to Java as a new string reference.
			return JNIEnv.NewString (__this.RfidSerialNumber);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getRfidSerialNumber' and count(parameter)=0]"
		public virtual unsafe string RfidSerialNumber {
			[Register ("getRfidSerialNumber", "()Ljava/lang/String;", "GetGetRfidSerialNumberHandler")]
			get {
				const string __id = "getRfidSerialNumber.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The serial number stays text, so no numeric limits apply to it here.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getRfidType;
#pragma warning disable 0169
		static Delegate GetGetRfidTypeHandler ()
		{
			// Int-shaped handler for RfidType.
			if (cb_getRfidType == null)
				cb_getRfidType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRfidType);
			return cb_getRfidType;
		}

		static int n_GetRfidType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed RfidType int to Java.
			return __this.RfidType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getRfidType' and count(parameter)=0]"
		public virtual unsafe int RfidType {
			[Register ("getRfidType", "()I", "GetGetRfidTypeHandler")]
			get {
				const string __id = "getRfidType.()I";
				try {
					// An int code, unlike the RFID firmware version and serial number, which are
					// strings.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getScannerType;
#pragma warning disable 0169
		static Delegate GetGetScannerTypeHandler ()
		{
			// Handler for ScannerType, used only on the override path.
			if (cb_getScannerType == null)
				cb_getScannerType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScannerType);
			return cb_getScannerType;
		}

		static int n_GetScannerType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the managed ScannerType back to Java as an int.
			return __this.ScannerType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getScannerType' and count(parameter)=0]"
		public virtual unsafe int ScannerType {
			[Register ("getScannerType", "()I", "GetGetScannerTypeHandler")]
			get {
				const string __id = "getScannerType.()I";
				try {
					// Takes no index, unlike GetScannerClass, GetScannerClassName and
					// GetScannerName below, which each take a scanner number.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getSensorAccelerometerType;
#pragma warning disable 0169
		static Delegate GetGetSensorAccelerometerTypeHandler ()
		{
			// Int-shaped handler for SensorAccelerometerType.
			if (cb_getSensorAccelerometerType == null)
				cb_getSensorAccelerometerType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorAccelerometerType);
			return cb_getSensorAccelerometerType;
		}

		static int n_GetSensorAccelerometerType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed accelerometer type code to Java.
			return __this.SensorAccelerometerType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSensorAccelerometerType' and count(parameter)=0]"
		public virtual unsafe int SensorAccelerometerType {
			[Register ("getSensorAccelerometerType", "()I", "GetGetSensorAccelerometerTypeHandler")]
			get {
				const string __id = "getSensorAccelerometerType.()I";
				try {
					// Each Sensor*Type property makes its own Java call with its own cached ID;
					// none of them shares a result with another.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getSensorCpuTemperatureType;
#pragma warning disable 0169
		static Delegate GetGetSensorCpuTemperatureTypeHandler ()
		{
			// Handler for SensorCpuTemperatureType.
			if (cb_getSensorCpuTemperatureType == null)
				cb_getSensorCpuTemperatureType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorCpuTemperatureType);
			return cb_getSensorCpuTemperatureType;
		}

		static int n_GetSensorCpuTemperatureType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed int goes back to Java unchanged.
			return __this.SensorCpuTemperatureType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSensorCpuTemperatureType' and count(parameter)=0]"
		public virtual unsafe int SensorCpuTemperatureType {
			[Register ("getSensorCpuTemperatureType", "()I", "GetGetSensorCpuTemperatureTypeHandler")]
			get {
				const string __id = "getSensorCpuTemperatureType.()I";
				try {
					// An int code with no mapping in this class.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getSensorGyroscopeType;
#pragma warning disable 0169
		static Delegate GetGetSensorGyroscopeTypeHandler ()
		{
			// Int-shaped handler for SensorGyroscopeType.
			if (cb_getSensorGyroscopeType == null)
				cb_getSensorGyroscopeType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorGyroscopeType);
			return cb_getSensorGyroscopeType;
		}

		static int n_GetSensorGyroscopeType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed gyroscope type to Java.
			return __this.SensorGyroscopeType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSensorGyroscopeType' and count(parameter)=0]"
		public virtual unsafe int SensorGyroscopeType {
			[Register ("getSensorGyroscopeType", "()I", "GetGetSensorGyroscopeTypeHandler")]
			get {
				const string __id = "getSensorGyroscopeType.()I";
				try {
					// Read from Java on each access through the cached
					// "getSensorGyroscopeType.()I" ID.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getSensorLightType;
#pragma warning disable 0169
		static Delegate GetGetSensorLightTypeHandler ()
		{
			// Handler for SensorLightType.
			if (cb_getSensorLightType == null)
				cb_getSensorLightType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorLightType);
			return cb_getSensorLightType;
		}

		static int n_GetSensorLightType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the managed SensorLightType int to Java.
			return __this.SensorLightType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSensorLightType' and count(parameter)=0]"
		public virtual unsafe int SensorLightType {
			[Register ("getSensorLightType", "()I", "GetGetSensorLightTypeHandler")]
			get {
				const string __id = "getSensorLightType.()I";
				try {
					// An unmapped int code from getSensorLightType.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getSensorMagneticFieldType;
#pragma warning disable 0169
		static Delegate GetGetSensorMagneticFieldTypeHandler ()
		{
			// Int-shaped handler for SensorMagneticFieldType.
			if (cb_getSensorMagneticFieldType == null)
				cb_getSensorMagneticFieldType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorMagneticFieldType);
			return cb_getSensorMagneticFieldType;
		}

		static int n_GetSensorMagneticFieldType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed magnetic-field type to Java.
			return __this.SensorMagneticFieldType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSensorMagneticFieldType' and count(parameter)=0]"
		public virtual unsafe int SensorMagneticFieldType {
			[Register ("getSensorMagneticFieldType", "()I", "GetGetSensorMagneticFieldTypeHandler")]
			get {
				const string __id = "getSensorMagneticFieldType.()I";
				try {
					// Read fresh from Java on every access.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getSensorPressureType;
#pragma warning disable 0169
		static Delegate GetGetSensorPressureTypeHandler ()
		{
			// Handler for SensorPressureType.
			if (cb_getSensorPressureType == null)
				cb_getSensorPressureType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorPressureType);
			return cb_getSensorPressureType;
		}

		static int n_GetSensorPressureType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed SensorPressureType int goes back to Java.
			return __this.SensorPressureType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSensorPressureType' and count(parameter)=0]"
		public virtual unsafe int SensorPressureType {
			[Register ("getSensorPressureType", "()I", "GetGetSensorPressureTypeHandler")]
			get {
				const string __id = "getSensorPressureType.()I";
				try {
					// An int code; the "()I" in __id must match the Java method.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getSensorProximityType;
#pragma warning disable 0169
		static Delegate GetGetSensorProximityTypeHandler ()
		{
			// Int-shaped handler for SensorProximityType, the last of the sensor type members.
			if (cb_getSensorProximityType == null)
				cb_getSensorProximityType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorProximityType);
			return cb_getSensorProximityType;
		}

		static int n_GetSensorProximityType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed proximity type to Java.
			return __this.SensorProximityType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSensorProximityType' and count(parameter)=0]"
		public virtual unsafe int SensorProximityType {
			[Register ("getSensorProximityType", "()I", "GetGetSensorProximityTypeHandler")]
			get {
				const string __id = "getSensorProximityType.()I";
				try {
					// An unmapped int, read with its own Java call.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getSerialNumber;
#pragma warning disable 0169
		static Delegate GetGetSerialNumberHandler ()
		{
			// Connector for SerialNumber. It is separate from the battery and RFID serial-number
			// members, each of which has its own Java method.
			if (cb_getSerialNumber == null)
				cb_getSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSerialNumber);
			return cb_getSerialNumber;
		}

		static IntPtr n_GetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed SerialNumber to a Java string for the Java caller.
			return JNIEnv.NewString (__this.SerialNumber);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSerialNumber' and count(parameter)=0]"
		public virtual unsafe string SerialNumber {
			[Register ("getSerialNumber", "()Ljava/lang/String;", "GetGetSerialNumberHandler")]
			get {
				const string __id = "getSerialNumber.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// String result, copied into .NET before the local reference is freed.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getTouchFirmwareVersion;
#pragma warning disable 0169
		static Delegate GetGetTouchFirmwareVersionHandler ()
		{
			// Handler for TouchFirmwareVersion, which returns a string.
			if (cb_getTouchFirmwareVersion == null)
				cb_getTouchFirmwareVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTouchFirmwareVersion);
			return cb_getTouchFirmwareVersion;
		}

		static IntPtr n_GetTouchFirmwareVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed touch firmware version to Java.
			return JNIEnv.NewString (__this.TouchFirmwareVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getTouchFirmwareVersion' and count(parameter)=0]"
		public virtual unsafe string TouchFirmwareVersion {
			[Register ("getTouchFirmwareVersion", "()Ljava/lang/String;", "GetGetTouchFirmwareVersionHandler")]
			get {
				const string __id = "getTouchFirmwareVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Text result, independent of the int returned by TouchType.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getTouchType;
#pragma warning disable 0169
		static Delegate GetGetTouchTypeHandler ()
		{
			// Int-shaped handler for TouchType.
			if (cb_getTouchType == null)
				cb_getTouchType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTouchType);
			return cb_getTouchType;
		}

		static int n_GetTouchType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the managed TouchType int back to Java.
			return __this.TouchType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getTouchType' and count(parameter)=0]"
		public virtual unsafe int TouchType {
			[Register ("getTouchType", "()I", "GetGetTouchTypeHandler")]
			get {
				const string __id = "getTouchType.()I";
				try {
					// An unmapped int code from getTouchType.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getWifiConfigurationDataVersion;
#pragma warning disable 0169
		static Delegate GetGetWifiConfigurationDataVersionHandler ()
		{
			// Delegate cache for WifiConfigurationDataVersion's callback.
			if (cb_getWifiConfigurationDataVersion == null)
				cb_getWifiConfigurationDataVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWifiConfigurationDataVersion);
			return cb_getWifiConfigurationDataVersion;
		}

		static IntPtr n_GetWifiConfigurationDataVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The configuration-data version goes back to Java as a string.
			return JNIEnv.NewString (__this.WifiConfigurationDataVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getWifiConfigurationDataVersion' and count(parameter)=0]"
		public virtual unsafe string WifiConfigurationDataVersion {
			[Register ("getWifiConfigurationDataVersion", "()Ljava/lang/String;", "GetGetWifiConfigurationDataVersionHandler")]
			get {
				const string __id = "getWifiConfigurationDataVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// One of three Wi-Fi version strings (configuration data, driver, firmware),
					// each read through its own Java method.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getWifiDriverVersion;
#pragma warning disable 0169
		static Delegate GetGetWifiDriverVersionHandler ()
		{
			// Handler for WifiDriverVersion.
			if (cb_getWifiDriverVersion == null)
				cb_getWifiDriverVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWifiDriverVersion);
			return cb_getWifiDriverVersion;
		}

		static IntPtr n_GetWifiDriverVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed WifiDriverVersion to a Java string.
			return JNIEnv.NewString (__this.WifiDriverVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getWifiDriverVersion' and count(parameter)=0]"
		public virtual unsafe string WifiDriverVersion {
			[Register ("getWifiDriverVersion", "()Ljava/lang/String;", "GetGetWifiDriverVersionHandler")]
			get {
				const string __id = "getWifiDriverVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// String result, released after conversion like the other getters.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getWifiFirmwareVersion;
#pragma warning disable 0169
		static Delegate GetGetWifiFirmwareVersionHandler ()
		{
			// Handler for WifiFirmwareVersion.
			if (cb_getWifiFirmwareVersion == null)
				cb_getWifiFirmwareVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWifiFirmwareVersion);
			return cb_getWifiFirmwareVersion;
		}

		static IntPtr n_GetWifiFirmwareVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Wi-Fi firmware version to Java.
			return JNIEnv.NewString (__this.WifiFirmwareVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getWifiFirmwareVersion' and count(parameter)=0]"
		public virtual unsafe string WifiFirmwareVersion {
			[Register ("getWifiFirmwareVersion", "()Ljava/lang/String;", "GetGetWifiFirmwareVersionHandler")]
			get {
				const string __id = "getWifiFirmwareVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Read fresh from Java on every access.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getWifiIpAddress;
#pragma warning disable 0169
		static Delegate GetGetWifiIpAddressHandler ()
		{
			// Connector for WifiIpAddress.
			if (cb_getWifiIpAddress == null)
				cb_getWifiIpAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWifiIpAddress);
			return cb_getWifiIpAddress;
		}

		static IntPtr n_GetWifiIpAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The address goes back to Java as text; no IP parsing happens here.
			return JNIEnv.NewString (__this.WifiIpAddress);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getWifiIpAddress' and count(parameter)=0]"
		public virtual unsafe string WifiIpAddress {
			[Register ("getWifiIpAddress", "()Ljava/lang/String;", "GetGetWifiIpAddressHandler")]
			get {
				const string __id = "getWifiIpAddress.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The address stays a string exactly as Java gives it. Each read is a new Java
					// call, so the value can change between reads.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getWifiMacAddress;
#pragma warning disable 0169
		static Delegate GetGetWifiMacAddressHandler ()
		{
			// Handler for WifiMacAddress.
			if (cb_getWifiMacAddress == null)
				cb_getWifiMacAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWifiMacAddress);
			return cb_getWifiMacAddress;
		}

		static IntPtr n_GetWifiMacAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Wi-Fi MAC address string to Java.
			return JNIEnv.NewString (__this.WifiMacAddress);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getWifiMacAddress' and count(parameter)=0]"
		public virtual unsafe string WifiMacAddress {
			[Register ("getWifiMacAddress", "()Ljava/lang/String;", "GetGetWifiMacAddressHandler")]
			get {
				const string __id = "getWifiMacAddress.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Text result in Java's format, read separately from BluetoothMacAddress.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getWifiStatus;
#pragma warning disable 0169
		static Delegate GetGetWifiStatusHandler ()
		{
			// Int-shaped handler for WifiStatus.
			if (cb_getWifiStatus == null)
				cb_getWifiStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWifiStatus);
			return cb_getWifiStatus;
		}

		static int n_GetWifiStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the managed WifiStatus int to Java.
			return __this.WifiStatus;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getWifiStatus' and count(parameter)=0]"
		public virtual unsafe int WifiStatus {
			[Register ("getWifiStatus", "()I", "GetGetWifiStatusHandler")]
			get {
				const string __id = "getWifiStatus.()I";
				try {
					// An int status, unlike the battery status members, which are strings.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getWifiType;
#pragma warning disable 0169
		static Delegate GetGetWifiTypeHandler ()
		{
			// Int-shaped handler for WifiType.
			if (cb_getWifiType == null)
				cb_getWifiType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWifiType);
			return cb_getWifiType;
		}

		static int n_GetWifiType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed WifiType int to Java.
			return __this.WifiType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getWifiType' and count(parameter)=0]"
		public virtual unsafe int WifiType {
			[Register ("getWifiType", "()I", "GetGetWifiTypeHandler")]
			get {
				const string __id = "getWifiType.()I";
				try {
					// An unmapped int code with its own cached method ID.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getXloaderImageVersion;
#pragma warning disable 0169
		static Delegate GetGetXloaderImageVersionHandler ()
		{
			// Handler for XloaderImageVersion, the last member that takes no arguments.
			if (cb_getXloaderImageVersion == null)
				cb_getXloaderImageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetXloaderImageVersion);
			return cb_getXloaderImageVersion;
		}

		static IntPtr n_GetXloaderImageVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed XloaderImageVersion to a Java string.
			return JNIEnv.NewString (__this.XloaderImageVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getXloaderImageVersion' and count(parameter)=0]"
		public virtual unsafe string XloaderImageVersion {
			[Register ("getXloaderImageVersion", "()Ljava/lang/String;", "GetGetXloaderImageVersionHandler")]
			get {
				const string __id = "getXloaderImageVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// String result, read from Java on each access.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getModuleName_I;
#pragma warning disable 0169
		/// <summary>
		/// Uses the delegate shape with one extra int parameter, which matches n_GetModuleName_I's
		/// signature.
		/// </summary>
		static Delegate GetGetModuleName_IHandler ()
		{
			if (cb_getModuleName_I == null)
				cb_getModuleName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetModuleName_I);
			return cb_getModuleName_I;
		}

		/// <summary>
		/// Same reverse path, with one extra int: the index Java passes goes straight to the
		/// managed virtual GetModuleName.
		/// </summary>
		static IntPtr n_GetModuleName_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetModuleName (index));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getModuleName' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getModuleName", "(I)Ljava/lang/String;", "GetGetModuleName_IHandler")]
		public virtual unsafe string GetModuleName (int index)
		{
			// "(I)Ljava/lang/String;" means one int argument and a String result. The argument
			// buffer below must agree with it.
			const string __id = "getModuleName.(I)Ljava/lang/String;";
			try {
				// A one-slot argument buffer on the stack, valid only for this call. Its count and
				// int type must match the "(I)" in __id.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				// The index is not range-checked here. Whatever Java does with an out-of-range
				// index, such as throwing, reaches the caller as the outcome of this call.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_getRfidSamInfo_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler for GetRfidSamInfo, with the same int-in, reference-out shape as
		/// GetModuleName's.
		/// </summary>
		static Delegate GetGetRfidSamInfo_IHandler ()
		{
			if (cb_getRfidSamInfo_I == null)
				cb_getRfidSamInfo_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetRfidSamInfo_I);
			return cb_getRfidSamInfo_I;
		}

		static IntPtr n_GetRfidSamInfo_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes Java's index to the managed GetRfidSamInfo and returns the string result to
			// Java.
			return JNIEnv.NewString (__this.GetRfidSamInfo (index));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getRfidSamInfo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getRfidSamInfo", "(I)Ljava/lang/String;", "GetGetRfidSamInfo_IHandler")]
		public virtual unsafe string GetRfidSamInfo (int index)
		{
			const string __id = "getRfidSamInfo.(I)Ljava/lang/String;";
			try {
				// Holds the single int argument. It is stack memory, so it needs no cleanup after
				// the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the result and frees the local reference; a null Java result gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_getScannerClass_I;
#pragma warning disable 0169
		/// <summary>
		/// The delegate shape takes one int and returns an int, which matches n_GetScannerClass_I.
		/// </summary>
		static Delegate GetGetScannerClass_IHandler ()
		{
			if (cb_getScannerClass_I == null)
				cb_getScannerClass_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetScannerClass_I);
			return cb_getScannerClass_I;
		}

		static int n_GetScannerClass_I (IntPtr jnienv, IntPtr native__this, int scanner)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's scanner number to the managed GetScannerClass and returns its int
			// unchanged.
			return __this.GetScannerClass (scanner);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getScannerClass' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getScannerClass", "(I)I", "GetGetScannerClass_IHandler")]
		public virtual unsafe int GetScannerClass (int scanner)
		{
			const string __id = "getScannerClass.(I)I";
			try {
				// One argument slot for the scanner number, matching "(I)I".
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (scanner);
				// Both the argument and the result are primitives, so no references are created or
				// released.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_getScannerClassName_I;
#pragma warning disable 0169
		static Delegate GetGetScannerClassName_IHandler ()
		{
			// Handler for GetScannerClassName, which takes an int and returns a reference.
			if (cb_getScannerClassName_I == null)
				cb_getScannerClassName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetScannerClassName_I);
			return cb_getScannerClassName_I;
		}

		static IntPtr n_GetScannerClassName_I (IntPtr jnienv, IntPtr native__this, int scanner)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed class name for the given scanner number to Java as a new string.
			return JNIEnv.NewString (__this.GetScannerClassName (scanner));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getScannerClassName' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getScannerClassName", "(I)Ljava/lang/String;", "GetGetScannerClassName_IHandler")]
		public virtual unsafe string GetScannerClassName (int scanner)
		{
			const string __id = "getScannerClassName.(I)Ljava/lang/String;";
			try {
				// The scanner number is packed the same way as in GetScannerClass; both methods
				// take the same kind of index.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (scanner);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// String result for one scanner number, converted and then released.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_getScannerName_I;
#pragma warning disable 0169
		static Delegate GetGetScannerName_IHandler ()
		{
			// Handler for GetScannerName, the last connector in this class.
			if (cb_getScannerName_I == null)
				cb_getScannerName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetScannerName_I);
			return cb_getScannerName_I;
		}

		static IntPtr n_GetScannerName_I (IntPtr jnienv, IntPtr native__this, int scanner)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's scanner number to the managed GetScannerName and returns the result
			// as a Java string.
			return JNIEnv.NewString (__this.GetScannerName (scanner));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getScannerName' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getScannerName", "(I)Ljava/lang/String;", "GetGetScannerName_IHandler")]
		public virtual unsafe string GetScannerName (int scanner)
		{
			const string __id = "getScannerName.(I)Ljava/lang/String;";
			try {
				// The single int argument must match the "(I)" in __id. Adding an argument would
				// need a larger buffer and a new signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (scanner);
				// No range check on the scanner number; Java decides what an invalid number
				// yields.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}

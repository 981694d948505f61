// Bindings of the SDK's Java classes that Device and TeltaNor.Droid use (in the aar, not bound before): generated style.
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common {

	[global::Android.Runtime.Register ("device/common/DecodeResult", DoNotGenerateAcw=true)]
	public partial class DecodeResult : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance of this class. It is keyed by the JNI class name and the
		/// managed type, and all constructor and method calls below look up and cache their Java
		/// members through it. If the name differs from the Java class in the library, every call
		/// made through it fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/DecodeResult", typeof (DecodeResult));

		/// <summary>
		/// Returning this class's own members makes the Java.Lang.Object machinery resolve against
		/// this Java class rather than a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime which Java class handle and managed
		/// type this binding stands for. That is how it separates this type from managed subclasses
		/// of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Activation constructor: the runtime calls it to wrap a Java object that arrives in
		/// managed code, for example the result of Recycle. The transfer value says whether the
		/// wrapper takes over the given reference.
		/// </summary>
		protected DecodeResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe DecodeResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			// A Java object is already attached when the instance was created from the Java side.
			// Going on would create a second Java object for the same managed peer.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			// Passing the runtime type lets a managed subclass get its own Java peer type instead
			// of this class. The result is a local reference.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle has to be set before FinishCreateInstance, so that anything the Java
			// constructor calls back into can already find this managed peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		[Register ("recycle", "()Ldevice/common/DecodeResult;", "")]
		public unsafe global::Device.Common.DecodeResult Recycle ()
		{
			// The id is the method name, a dot, then the JNI signature. Both must match the Java
			// method exactly, or the lookup fails at the first call.
			const string __id = "recycle.()Ldevice/common/DecodeResult;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned local reference and releases it. A null Java result gives null,
			// and a Java object that already has a managed peer returns that peer.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DecodeResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	[global::Android.Runtime.Register ("device/common/EngineConfig", DoNotGenerateAcw=true)]
	public partial class EngineConfig : global::Java.Lang.Object {
		/// <summary>
		/// EngineConfig and the classes after it follow the same peer pattern as DecodeResult. In
		/// this file they declare no public constructor and no bound method, so each one here only
		/// wraps objects that Java hands over.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/EngineConfig", typeof (EngineConfig));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected EngineConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("device/common/ExposureSettings", DoNotGenerateAcw=true)]
	public partial class ExposureSettings : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/ExposureSettings", typeof (ExposureSettings));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ExposureSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("device/common/OCRProperty", DoNotGenerateAcw=true)]
	public partial class OCRProperty : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/OCRProperty", typeof (OCRProperty));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected OCRProperty (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("device/common/MsrResult", DoNotGenerateAcw=true)]
	public partial class MsrResult : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/MsrResult", typeof (MsrResult));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MsrResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("device/common/HiJackData", DoNotGenerateAcw=true)]
	public partial class HiJackData : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/HiJackData", typeof (HiJackData));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected HiJackData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("device/common/HijackingKeys", DoNotGenerateAcw=true)]
	public partial class HijackingKeys : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/HijackingKeys", typeof (HijackingKeys));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected HijackingKeys (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("device/common/DecodeStateCallback", DoNotGenerateAcw=true)]
	public partial class DecodeStateCallback : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/DecodeStateCallback", typeof (DecodeStateCallback));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// DecodeStateCallback is bound as a class that extends Java.Lang.Object, not as an
		/// interface, so code can only receive it through the activation constructor shown.
		/// </summary>
		protected DecodeStateCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

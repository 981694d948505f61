using System;
using System.Text;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Device.Common;


namespace Device.Sdk
{
    /// <summary>
    /// Scan Manager class. Our .NET wrapper for device.sdk.ScanManager.
    /// </summary>
    [Register("device/sdk/ScanManager", DoNotGenerateAcw = true)]
    public class ScanManager : Java.Lang.Object
    {
        /// <summary>
        /// Shared JNI metadata for device/sdk/ScanManager. Every method ID below is looked up
        /// against this peer type, so the Java class name here must match the Register attribute on
        /// the class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("device/sdk/ScanManager", typeof(ScanManager));

        /// <summary>
        /// Raw JNI class handle used by each wrapper for its GetMethodID lookup. It reads the same
        /// peer type as ThresholdClass, so both always refer to the one Java class.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The runtime uses this to resolve members for this binding. It returns the static peer
        /// table, so subclasses share it unless they override the property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The class handle the runtime compares against to decide whether a call targets this
        /// binding or a managed subclass.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed type paired with ThresholdClass. Both must describe the same peer or the
        /// runtime's dispatch checks go wrong.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object. The transfer value decides whether
        /// this wrapper takes over the JNI reference or only borrows it.
        /// </summary>
        protected ScanManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java ScanManager through its no-argument constructor and binds it to this
        /// managed object.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe ScanManager() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // When Java constructs an instance of a managed subclass, the handle is already set
            // before this body runs. Returning here avoids creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;
            // Passing GetType() lets a managed subclass get its matching Java subclass instead of
            // a plain ScanManager.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The new object arrives as a local reference. TransferLocalRef hands it to this
            // wrapper, which turns it into its own reference and frees the local one.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            // Finishes the constructor call only after the handle is set, so the Java constructor
            // can already find this managed peer.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed callback. Holding it in a static field keeps it
        /// from being collected while native code keeps the function pointer.
        /// </summary>
        static Delegate cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
        /// <summary>
        /// Built lazily on first registration. Two threads racing here at worst build two
        /// equivalent delegates, and the last one stored wins.
        /// </summary>
        static Delegate GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler()
        {
            return cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ ?? (cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_)));
        }

        /// <summary>
        /// Entry point Java uses when the method is overridden in a managed subclass. Both
        /// arguments are borrowed references owned by the JNI frame, hence DoNotTransfer.
        /// </summary>
        static void n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_(IntPtr jnienv, IntPtr native__this, IntPtr native_enginConfig)
        {
            ScanManager scanManager = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            EngineConfig enginConfig = GetObject<EngineConfig>(native_enginConfig, JniHandleOwnership.DoNotTransfer);
            // Goes through the virtual member, so a managed override runs instead of calling back
            // into Java.
            scanManager.ADecodeGetEngineConfig(enginConfig);
        }

        /// <summary>
        /// aDecodeGetEngineConfig
        /// Gets the engine configuration. The underlying Java wrapper 
        /// <code>public abstract void aDecodeGetEngineConfig(EngineConfig enginConfig);</code> will be called to get the values.
        /// </summary>
        /// <param name="enginConfig">The engine configuration, which holds the value of successVibratorInterval, failVibratorInterval,
        /// ledOn, beepOn, beepSuccess, beepFail, successVibratorOn, failVibratorOn, vibratorOn, bootAutoCtrl, kbdAppend,imagerPower,
        /// triggerMode, triggerState, triggerTimeOut, triggerInterval, decodeMode, symStandardEnable, keyboardEnable, tapOn, ctrlOn,
        /// aimOn and ocrMopdOn. This class is defined in the aar. The definition is not available.</param>
        [Register("aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V", "GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler")]
        public virtual void ADecodeGetEngineConfig(EngineConfig enginConfig)
        {
            // The method ID is looked up again on every call. It comes from class_ref, so the name
            // and signature must match the Java declaration exactly, or the lookup fails.
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V");
            try
            {
                JValue[] jParams = new JValue[1];
                // Passes the Java peer of the managed object. The Java side fills it in place, so
                // the caller reads the values from the same object afterwards.
                jParams[0] = new JValue(enginConfig);
                JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
            }
            finally
            {
                // Keeps the managed wrapper, and with it its Java reference, alive until the JNI
                // call has returned. Without this the GC could collect it mid-call once only the
                // raw handle is in use.
                GC.KeepAlive(enginConfig);
            }
        }

        static Delegate cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
        static Delegate GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler()
        {
            return cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ ?? (cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_)));
        }

        static void n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_(IntPtr jnienv, IntPtr native__this, IntPtr native_exposureSetting)
        {
            ScanManager scanManager = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ExposureSettings exposureSetting = GetObject<ExposureSettings>(native_exposureSetting, JniHandleOwnership.DoNotTransfer);
            scanManager.ADecodeGetExposureSettings(exposureSetting);
        }

        /// <summary>
        /// aDecodeGetExposureSettings
        /// Gets the exposure settings. The underlying Java wrapper method <code>public abstract void aDecodeGetExposureSettings(ExposureSettings exposureSetting);</code> is called.
        /// </summary>
        /// <param name="exposureSetting">The ExposureSettings that receives the exposure mode and exposure duration.</param>
        [Register("aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
        public virtual void ADecodeGetExposureSettings(ExposureSettings exposureSetting)
        {
            // Same lookup rule as the other wrappers: a signature mismatch with the Java method
            // fails at lookup time, not at compile time.
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V");
            try
            {
                JValue[] jParams = new JValue[1];
                // The Java side writes the exposure mode and duration into this object, so pass an
                // instance the caller keeps reading from.
                jParams[0] = new JValue(exposureSetting);
                JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
            }
            finally
            {
                // Keeps the argument's wrapper reachable across the JNI call. See
                // ADecodeGetEngineConfig.
                GC.KeepAlive(exposureSetting);
            }
        }

        static Delegate cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
        static Delegate GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler()
        {
            return cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ ?? (cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_)));
        }

        static void n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_(IntPtr jnienv, IntPtr native__this, IntPtr native_OCRTemplates)
        {
            ScanManager scanManager = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The local is named after the parameter as it stands. The object is borrowed from the
            // Java caller and not owned here.
            OCRProperty OCRTemplates = GetObject<OCRProperty>(native_OCRTemplates, JniHandleOwnership.DoNotTransfer);
            scanManager.ADecodeGetOCRTemplates(OCRTemplates);
        }

        /// <summary>
        /// aDecodeGetOCRTemplates
        /// Gets the OCR templates. The underlying Java wrapper
        /// <code>public abstract void aDecodeGetOCRTemplates(OCRProperty OCRTemplates);</code> will be called to get the values.
        /// </summary>
        /// <param name="OCRTemplates">The OCR Templates, which holds the value of addcheck and serial number. This class is defined in the aar. 
        /// The definition is not available</param>
        [Register("aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
        public virtual void ADecodeGetOCRTemplates(OCRProperty OCRTemplates)
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V");
            try
            {
                JValue[] jParams = new JValue[1];
                // The templates object is filled on the Java side and read back by the caller.
                jParams[0] = new JValue(OCRTemplates);
                JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
            }
            finally
            {
                // Keeps the argument alive for the duration of the Java call.
                GC.KeepAlive(OCRTemplates);
            }
        }

        static Delegate cb_aDecodeGetResult_Ldevice_common_DecodeResult_;
        static Delegate GetADecodeGetResult_Ldevice_common_DecodeResult_Handler()
        {
            return cb_aDecodeGetResult_Ldevice_common_DecodeResult_ ?? (cb_aDecodeGetResult_Ldevice_common_DecodeResult_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_ADecodeGetResult_Ldevice_common_DecodeResult_)));
        }

        static void n_ADecodeGetResult_Ldevice_common_DecodeResult_(IntPtr jnienv, IntPtr native__this, IntPtr native_decodeResult)
        {
            ScanManager scanManager = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Borrowed reference. The wrapper does not own the Java DecodeResult.
            DecodeResult decodeResult = GetObject<DecodeResult>(native_decodeResult, JniHandleOwnership.DoNotTransfer);
            scanManager.ADecodeGetResult(decodeResult);
        }

        /// <summary>
        /// aDecodeGetResult
        /// Gets the result. The underlying Java wrapper <code>public abstract void aDecodeGetResult(DecodeResult decodeResult);</code> will
        /// be called. 
        /// </summary>
        /// <param name="decodeResult">The decode Results, which hold codeId, symId, timeStart, timeStop and length attributes. 
        /// This class is defined in the aar. The definition is not available</param>
        [Register("aDecodeGetResult", "(Ldevice/common/DecodeResult;)V", "GetADecodeGetResult_Ldevice_common_DecodeResult_Handler")]
        public virtual void ADecodeGetResult(DecodeResult decodeResult)
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetResult", "(Ldevice/common/DecodeResult;)V");
            try
            {
                JValue[] jParams = new JValue[1];
                // The result fields are written into this object by Java. A new wrapper per call
                // avoids mixing values from earlier decodes.
                jParams[0] = new JValue(decodeResult);
                JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
            }
            finally
            {
                // Keeps the result wrapper alive until Java has finished writing into it.
                GC.KeepAlive(decodeResult);
            }
        }

        static Delegate cb_aDecodeImageCapture_arrayB;
        static Delegate GetADecodeImageCapture_arrayBHandler()
        {
            return cb_aDecodeImageCapture_arrayB ?? (cb_aDecodeImageCapture_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_I(n_ADecodeImageCapture_arrayB)));
        }

        /// <summary>
        /// Java-to-managed entry for a subclass override. The Java byte[] is copied into a managed
        /// array, so the override cannot write into Java memory directly.
        /// </summary>
        static int n_ADecodeImageCapture_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_buffer)
        {
            ScanManager scanManager = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray makes a managed copy. A null Java array gives a null buffer, which the
            // override must tolerate.
            byte[] buffer = (byte[])JNIEnv.GetArray(native_buffer, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int length = scanManager.ADecodeImageCapture(buffer);
            // Copies the override's writes back into the Java array. Without this the Java caller
            // would see its original bytes.
            if (buffer != null)
                JNIEnv.CopyArray(buffer, native_buffer);
            // The override's return value goes back unchanged. By the documented contract, greater
            // than 0 is the byte count written.
            return length;
        }

        /// <summary>
        /// aDecodeImageCapture
        /// Gets the snapshot of the last decoded image. The underlying Java wrapper method
        /// <code>public abstract int aDecodeImageCapture(byte[] buffer);</code> is called.
        /// </summary>
        /// <param name="buffer">The byte array.</param>
        /// <returns>Returns the length of the captured image. If the function succeeds, it is greater than 0.</returns>
        [Register("aDecodeImageCapture", "([B)I", "GetADecodeImageCapture_arrayBHandler")]
        public virtual int ADecodeImageCapture(byte[] buffer) 
        {
            // Managed-to-Java call. The managed buffer cannot be shared with Java, so a Java
            // byte[] copy is made, filled by Java, and copied back.
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeImageCapture", "([B)I");
            // NewArray copies the whole buffer, so its length sets how many bytes Java can write.
            // Size it from the capture width and height before calling. For example, 640 by 480 at
            // one byte per pixel needs 307200 bytes.
            IntPtr jParamCharArrayOrg = JNIEnv.NewArray(buffer);
            try
            {
                JValue[] jParams = new JValue[1];
                jParams[0] = new JValue(jParamCharArrayOrg);
                // The return value is computed before the finally block runs, so the copy-back
                // below happens after Java has written.
                return JNIEnv.CallIntMethod(Handle, jMethodID, jParams);
            }
            finally
            {
                // The copy-back and reference release run only for a non-null buffer. For a null
                // buffer there is no Java array to copy from.
                if (buffer != null)
                {
                    // Copies Java's writes into the caller's array. Bytes past the returned length
                    // keep whatever Java left there.
                    JNIEnv.CopyArray(jParamCharArrayOrg, buffer);
                    // Frees the local reference to the temporary array so repeated captures do not
                    // fill the JNI local reference table.
                    JNIEnv.DeleteLocalRef(jParamCharArrayOrg);
                }
                // Keeps the managed buffer reachable until the copy-back has finished.
                GC.KeepAlive(buffer);
            }
        }

        static Delegate cb_aDecodeImageCaptureGetHeight;
        static Delegate GetADecodeImageCaptureGetHeightHandler()
        {
            return cb_aDecodeImageCaptureGetHeight ?? (cb_aDecodeImageCaptureGetHeight = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeImageCaptureGetHeight)));
        }

        static int n_ADecodeImageCaptureGetHeight(IntPtr jnienv, IntPtr native__this)
        {
            // Java-to-managed entry. It dispatches to the virtual getter so a subclass override
            // answers Java.
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeImageCaptureGetHeight();
        }

        /// <summary>
        /// aDecodeImageCaptureGetHeight
        /// Gets the height of the last captured image. The underlying Java wrapper method 
        /// <code> public abstract int aDecodeImageCaptureGetHeight();</code> is called.
        /// </summary>
        /// <returns>Returns the height. A value less than 0 indicates that an error occurred.</returns>
        [Register("aDecodeImageCaptureGetHeight", "()I", "GetADecodeImageCaptureGetHeightHandler")]
        public virtual int ADecodeImageCaptureGetHeight() 
        {
            // Call this after a capture. Width times height gives the buffer size
            // ADecodeImageCapture needs.
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeImageCaptureGetHeight", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeImageCaptureGetWidth;
        static Delegate GetADecodeImageCaptureGetWidthHandler()
        {
            return cb_aDecodeImageCaptureGetWidth ?? (cb_aDecodeImageCaptureGetWidth = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeImageCaptureGetWidth)));
        }

        static int n_ADecodeImageCaptureGetWidth(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeImageCaptureGetWidth();
        }

        /// <summary>
        /// aDecodeImageCaptureGetWidth
        /// Gets the width of the last captured image. The underlying Java wrapper method 
        /// <code> public abstract int aDecodeImageCaptureGetWidth();</code> is called.
        /// </summary>
        /// <returns>Returns the width. A value less than 0 indicates that an error occurred.</returns>
        [Register("aDecodeImageCaptureGetWidth", "()I", "GetADecodeImageCaptureGetWidthHandler")]
        public virtual int ADecodeImageCaptureGetWidth() 
        {
            // A negative result means failure, so check it before using it to size a buffer.
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeImageCaptureGetWidth", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeImageGetLightMode;
        static Delegate GetADecodeImageGetLightModeHandler()
        {
            return cb_aDecodeImageGetLightMode ?? (cb_aDecodeImageGetLightMode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeImageGetLightMode)));
        }

        static int n_ADecodeImageGetLightMode(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeImageGetLightMode();
        }

        /// <summary>
        /// aDecodeImageGetLightMode
        /// Gets the image light mode. The underlying Java wrapper method <code>public abstract int aDecodeImageGetLightMode();</code>
        /// is called.
        ///</summary>
        ///<returns>
        /// Returns Off (0), Aiming only (1), Illle Only (2) or Aming&amp;Illce (3).</returns>
        [Register("aDecodeImageGetLightMode", "()I", "GetADecodeImageGetLightModeHandler")]
        public virtual int ADecodeImageGetLightMode() 
        {
            // Returns 0 to 3 as listed in the documentation. Callers should not assume other
            // values are absent.
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeImageGetLightMode", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeImageSetLightMode_I;
        static Delegate GetADecodeImageSetLightMode_IHandler()
        {
            return cb_aDecodeImageSetLightMode_I ?? (cb_aDecodeImageSetLightMode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeImageSetLightMode_I)));
        }

        static void n_ADecodeImageSetLightMode_I(IntPtr jnienv, IntPtr native__this, int lightMode)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeImageSetLightMode(lightMode);
        }

        /// <summary>
        /// aDecodeImageSetLightMode 
        /// Sets the image light mode. The underlying Java wrapper method 
        /// <code> public abstract void aDecodeImageSetLightMode(int lightMode);</code> is called.</summary>
        /// <param name ="lightMode">The image light mode. 
        /// 0: Off
        /// 1: Aiming only
        /// 2: Illle Only
        /// 3 Aiming&amp;Illce = 3</param>
        [Register("aDecodeImageSetLightMode", "(I)V", "GetADecodeImageSetLightMode_IHandler")]
        public virtual void ADecodeImageSetLightMode(int lightMode) 
        {
            // The mode is passed through unchecked. Range checks, if any, happen on the Java side.
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeImageSetLightMode", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(lightMode);
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeImageStreamGetHeight;
        static Delegate GetADecodeImageStreamGetHeightHandler()
        {
            return cb_aDecodeImageStreamGetHeight ?? (cb_aDecodeImageStreamGetHeight = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeImageStreamGetHeight)));
        }

        static int n_ADecodeImageStreamGetHeight(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeImageStreamGetHeight();
        }

        /// <summary>
        /// aDecodeImageStreamGetHeight
        /// Returns the height of the last captured image for streaming. This must be called between the calls to 
        /// aDecodeImageStreamStart and aDecodeImageStreamStop.The underlying Java wrapper method 
        /// <code>public abstract int aDecodeImageStreamGetHeight();</code> is called to get the height.
        /// </summary>
        /// <returns>Returns the height. A value less than 0 indicates that an error occurred.</returns>
        [Register("aDecodeImageStreamGetHeight", "()I", "GetADecodeImageStreamGetHeightHandler")]
        public virtual int ADecodeImageStreamGetHeight() 
        {
            // Valid only between ADecodeImageStreamStart and ADecodeImageStreamStop, as
            // documented. Outside that window expect a negative value.
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamGetHeight", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeImageStreamGetWidth;
        static Delegate GetADecodeImageStreamGetWidthHandler()
        {
            return cb_aDecodeImageStreamGetWidth ?? (cb_aDecodeImageStreamGetWidth = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeImageStreamGetWidth)));
        }

        static int n_ADecodeImageStreamGetWidth(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeImageStreamGetWidth();
        }

        /// <summary>
        /// aDecodeImageStreamGetWidth
        /// Returns the width of the last captured image for streaming. This must be called between the calls to 
        /// aDecodeImageStreamStart and aDecodeImageStreamStop.The underlying Java wrapper method 
        /// <code>public abstract int aDecodeImageStreamGetWidth();</code> is called to get the width.
        ///</summary>
        /// <returns>Returns the width. A value less than 0 indicates that an error occurred.</returns>
        [Register("aDecodeImageStreamGetWidth", "()I", "GetADecodeImageStreamGetWidthHandler")]
        public virtual int ADecodeImageStreamGetWidth() 
        {
            // Same window as the stream height. Width times height sizes the buffer for
            // ADecodeImageStreamRead.
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamGetWidth", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeImageStreamInit;
        static Delegate GetADecodeImageStreamInitHandler()
        {
            return cb_aDecodeImageStreamInit ?? (cb_aDecodeImageStreamInit = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_ADecodeImageStreamInit)));
        }

        static bool n_ADecodeImageStreamInit(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeImageStreamInit();
        }

        /// <summary>
        /// aDecodeImageStreamInit
        /// Initializes image streaming. The underlying Java wrapper 
        /// <code>public abstract boolean aDecodeImageStreamInit(); </code> is called.
        /// </summary>
        /// <returns>Returns the operation result. True indicates that the initialization is successful.</returns>
        [Register("aDecodeImageStreamInit", "()Z", "GetADecodeImageStreamInitHandler")]
        public virtual bool ADecodeImageStreamInit() 
        {
            // The documented streaming order is Init, Start, read sizes and frames, Stop. Init
            // returning false means the later calls should not be made.
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamInit", "()Z");
            return JNIEnv.CallBooleanMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeImageStreamRead_arrayB;
        static Delegate GetADecodeImageStreamRead_arrayBHandler()
        {
            return cb_aDecodeImageStreamRead_arrayB ?? (cb_aDecodeImageStreamRead_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_I(n_ADecodeImageStreamRead_arrayB)));
        }

        /// <summary>
        /// Java-to-managed entry for a subclass override. It works on a managed copy and copies the
        /// result back, as in the capture entry point.
        /// </summary>
        static int n_ADecodeImageStreamRead_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_buffer)
        {
            ScanManager scanManager = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] buffer = (byte[])JNIEnv.GetArray(native_buffer, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int count = scanManager.ADecodeImageStreamRead(buffer);
            if (buffer != null)
                JNIEnv.CopyArray(buffer, native_buffer);
            return count;
        }

        /// <summary>
        /// aDecodeImageStreamRead
        /// Reads the image to a buffer for streaming. The underlying Java wrapper method 
        /// <code>public abstract int aDecodeImageStreamRead(byte[] buffer); </code> is called to read the image.
        /// </summary>
        /// <param name="buffer">The buffer that holds the data</param>
        /// <returns>The number of the data read. If the function succeeds, it is greater than 0. A return value of
        /// -1 indicates that an error occurred.</returns>
        [Register("aDecodeImageStreamRead", "([B)I", "GetADecodeImageStreamRead_arrayBHandler")]
        public virtual int ADecodeImageStreamRead(byte[] buffer) 
        {
            // Like ADecodeImageCapture: a temporary Java array is created, filled, copied back and
            // released.
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamRead", "([B)I");
            // The Java array has the managed buffer's length. If the buffer is smaller than one
            // frame, the Java side decides whether to truncate or fail.
            IntPtr jParamCharArrayOrg = JNIEnv.NewArray(buffer);
            try
            {
                JValue[] jParams = new JValue[1];
                jParams[0] = new JValue(jParamCharArrayOrg);
                // Per the documentation, -1 means an error. The buffer contents are then only what
                // Java chose to write.
                return JNIEnv.CallIntMethod(Handle, jMethodID, jParams);
            }
            finally
            {
                if (buffer != null)
                {
                    // Copies the frame bytes back before the temporary array is released.
                    JNIEnv.CopyArray(jParamCharArrayOrg, buffer);
                    // Releasing the local reference on every read matters because streaming reads
                    // run in a loop.
                    JNIEnv.DeleteLocalRef(jParamCharArrayOrg);
                }
                GC.KeepAlive(buffer);
            }
        }

        static Delegate cb_aDecodeImageStreamStart;
        static Delegate GetADecodeImageStreamStartHandler()
        {
            return cb_aDecodeImageStreamStart ?? (cb_aDecodeImageStreamStart = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_ADecodeImageStreamStart)));
        }

        static bool n_ADecodeImageStreamStart(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeImageStreamStart();
        }

        /// <summary>
        /// aDecodeImageStreamStart
        /// Starts capturing images for streaming. This must be called before calling aDecodeImageStreamGetWidth and 
        /// aDecodeImageStreamGetHeight.The underlying Java wrapper 
        /// <code>public abstract boolean aDecodeImageStreamStart(); </code> is called.
        /// </summary>
        /// <returns>Returns the operation result. True indicates that the stream is started successfully.</returns>
        [Register("aDecodeImageStreamStart", "()Z", "GetADecodeImageStreamStartHandler")]
        public virtual bool ADecodeImageStreamStart() 
        {
            // Must succeed before the stream width and height getters are meaningful.
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamStart", "()Z");
            return JNIEnv.CallBooleanMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeImageStreamStop;
        static Delegate GetADecodeImageStreamStopHandler()
        {
            return cb_aDecodeImageStreamStop ?? (cb_aDecodeImageStreamStop = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_ADecodeImageStreamStop)));
        }

        static bool n_ADecodeImageStreamStop(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeImageStreamStop();
        }

        /// <summary>
        /// aDecodeImageStreamStop 
        /// Stops streaming.The underlying Java wrapper 
        /// <code>public abstract boolean aDecodeImageStreamStop(); </code> is called.
        /// </summary>
        /// <returns>Returns the operation result. True indicates that the stream is stopped successfully.</returns>
        [Register("aDecodeImageStreamStop", "()Z", "GetADecodeImageStreamStopHandler")]
        public virtual bool ADecodeImageStreamStop() 
        {
            // After Stop, the stream width and height getters are no longer documented as valid.
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamStop", "()Z");
            return JNIEnv.CallBooleanMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeImageTestMode_Z;
        static Delegate GetADecodeImageTestMode_ZHandler()
        {
            return cb_aDecodeImageTestMode_Z ?? (cb_aDecodeImageTestMode_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_ADecodeImageTestMode_Z)));
        }

        static void n_ADecodeImageTestMode_Z(IntPtr jnienv, IntPtr native__this, bool enabled)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeImageTestMode(enabled);
        }

        /// <summary>
        /// aDecodeImageTestMode 
        /// Sets the image test mode. The underlying Java wrapper method
        /// <code>public abstract void aDecodeImageTestMode(boolean enabled); </code> is called.</summary>
        /// <param name="enabled">True to enable image test mode; false to disable.</param>
        [Register("aDecodeImageTestMode", "(Z)V", "GetADecodeImageTestMode_ZHandler")]
        public virtual void ADecodeImageTestMode(bool enabled) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeImageTestMode", "(Z)V");
            JValue[] jParams = new JValue[1];
            // A bool becomes a Java boolean here, unlike most switches in this class, which take
            // int 0/1.
            jParams[0] = new JValue(enabled);
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeOemInit;
        static Delegate GetADecodeOemInitHandler()
        {
            return cb_aDecodeOemInit ?? (cb_aDecodeOemInit = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ADecodeOemInit)));
        }

        static void n_ADecodeOemInit(IntPtr jnienv, IntPtr native__this)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeOemInit();
        }

        /// <summary>
        /// aDecodeOemInit
        /// Intializes ADecodeOem.The underlying Java wrapper method 
        /// <code>public abstract void aDecodeOemInit(); </code> is called.
        /// </summary>
        [Register("aDecodeOemInit", "()V", "GetADecodeOemInitHandler")]
        public virtual void ADecodeOemInit() 
        {

          IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeOemInit", "()V");
          // Takes no arguments and returns nothing, so errors can only be seen through
          // ADecodeGetLastError.
          JNIEnv.CallVoidMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeSet1DQuietZoneLevel_I;
        static Delegate GetADecodeSet1DQuietZoneLevel_IHandler()
        {
            return cb_aDecodeSet1DQuietZoneLevel_I ?? (cb_aDecodeSet1DQuietZoneLevel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSet1DQuietZoneLevel_I)));
        }

        static void n_ADecodeSet1DQuietZoneLevel_I(IntPtr jnienv, IntPtr native__this, int level)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSet1DQuietZoneLevel(level);
        }

        /// <summary>
        /// aDecodeSet1DQuietZoneLevel 
        /// Sets 1D Quiet Zone Level. The underlying Java wrapper method
        /// <code>public abstract void aDecodeSet1DQuietZoneLevel(int level);</code> is called.
        /// </summary>
        /// <param name="level">Set the 1D quiet zone leve.
        /// Off (0)
        /// Standard (1)
        /// Superior (2)
        /// High (3) default
        /// </param>
        [Register("aDecodeSet1DQuietZoneLevel", "(I)V", "GetADecodeSet1DQuietZoneLevel_IHandler")]
        public virtual void ADecodeSet1DQuietZoneLevel(int level) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSet1DQuietZoneLevel", "(I)V");
            JValue[] jParams = new JValue[1];
            // The level is sent unchecked. The documented values are 0 to 3, with 3 the default.
            jParams[0] = new JValue(level);
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetAimOn_I;
        static Delegate GetADecodeSetAimOn_IHandler()
        {
            return cb_aDecodeSetAimOn_I ?? (cb_aDecodeSetAimOn_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetAimOn_I)));
        }

        static void n_ADecodeSetAimOn_I(IntPtr jnienv, IntPtr native__this, int aimOn)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetAimOn(aimOn);
        }

        /// <summary>
        /// aDecodeSetAimOn
        /// Sets aim lamp on. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetAimOn(int aimOn);</code> is called.
        /// </summary>
        /// <param name="aimOn">True to stay on; false to shut down after a period.
        /// Off (0)
        /// On (1)
        /// Auto (2) default
        /// </param>
        [Register("aDecodeSetAimOn", "(I)V", "GetADecodeSetAimOn_IHandler")]
        public virtual void ADecodeSetAimOn(int aimOn) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetAimOn", "(I)V");
            JValue[] jParams = new JValue[1];
            // Documented as 0 off, 1 on, 2 auto. Although the documentation speaks of true and
            // false, this is an int, not a bool.
            jParams[0] = new JValue(aimOn);
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetBeepEnable_I;
        static Delegate GetADecodeSetBeepEnable_IHandler()
        {
            return cb_aDecodeSetBeepEnable_I ?? (cb_aDecodeSetBeepEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetBeepEnable_I)));
        }

        static void n_ADecodeSetBeepEnable_I(IntPtr jnienv, IntPtr native__this, int enable)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetBeepEnable(enable);
        }

        /// <summary>
        /// aDecodeSetBeepEnable
        /// Sets the beep on. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetBeepEnable(int enable);</code> is called.
        /// </summary>
        /// <param name="enable">True to enable; false to disable.</param>
        [Register("aDecodeSetBeepEnable", "(I)V", "GetADecodeSetBeepEnable_IHandler")]
        public virtual void ADecodeSetBeepEnable(int enable) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetBeepEnable", "(I)V");
            JValue[] jParams = new JValue[1];
            // The enable switches in this class are Java ints. By the documentation, 0 disables
            // and 1 enables.
            jParams[0] = new JValue(enable);
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetBeepFailFile_Ljava_lang_String_;
        static Delegate GetADecodeSetBeepFailFile_Ljava_lang_String_Handler()
        {
            return cb_aDecodeSetBeepFailFile_Ljava_lang_String_ ?? (cb_aDecodeSetBeepFailFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_ADecodeSetBeepFailFile_Ljava_lang_String_)));
        }

        static void n_ADecodeSetBeepFailFile_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_beepFailFile)
        {
            ScanManager scanManager = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null Java string arrives as a null managed string and is passed on to the override
            // as is.
            string beepFailFile = JNIEnv.GetString(native_beepFailFile, JniHandleOwnership.DoNotTransfer);
            scanManager.ADecodeSetBeepFailFile(beepFailFile);
        }

        /// <summary>
        /// aDecodeSetBeepFailFile
        /// Sets the audio fail file name and path. The beepFailFile file must be in /system/media/audio/{notifications/ringtones}/ directory.
        /// The underlying Java wrapper method <code>public abstract void aDecodeSetBeepFailFile(String beepFailFile); </code>
        /// is called.
        /// </summary>
        /// <param name="beepFailFile">The audio fail file name and path string.</param>
        [Register("aDecodeSetBeepFailFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepFailFile_Ljava_lang_String_Handler")]
        public virtual void ADecodeSetBeepFailFile(string beepFailFile) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetBeepFailFile", "(Ljava/lang/String;)V");
            // Creates a Java string local reference. The documentation expects a path under the
            // system audio folders.
            IntPtr jLangString = JNIEnv.NewString(beepFailFile);
            try
            {
                JValue[] jParams = new JValue[1];
                jParams[0] = new JValue(jLangString);
                JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
            }
            finally
            {
                // Frees the temporary string reference even when the Java call throws.
                JNIEnv.DeleteLocalRef(jLangString);
            }
        }

        static Delegate cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
        static Delegate GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler()
        {
            return cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ ?? (cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_ADecodeSetBeepSuccessFile_Ljava_lang_String_)));
        }

        static void n_ADecodeSetBeepSuccessFile_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_beepSuccessFile)
        {
            ScanManager scanManager = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string beepSuccessFile = JNIEnv.GetString(native_beepSuccessFile, JniHandleOwnership.DoNotTransfer);
            scanManager.ADecodeSetBeepSuccessFile(beepSuccessFile);
        }

        /// <summary>
        /// aDecodeSetBeepSuccessFile
        /// Sets the audio success file name and path. The beepSuccessFile file must be in /system/media/audio/{notifications/ringtones}/ directory.
        /// The underlying Java wrapper method <code>public abstract void aDecodeSetBeepSuccessFile(String beepSuccessFile);</code> is called.
        /// </summary>
        /// <param name="beepSuccessFile">The audio success file name and path.</param>
        [Register("aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler")]
        public virtual void ADecodeSetBeepSuccessFile(string beepSuccessFile) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V");
            // Same rule as the fail sound: the file must lie under the documented system audio
            // folders.
            IntPtr jLangString = JNIEnv.NewString(beepSuccessFile);
            try
            {
                JValue[] jParams = new JValue[1];
                jParams[0] = new JValue(jLangString);
                JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
            }
            finally
            {
                // Releasing in finally keeps local references from leaking when calls fail.
                JNIEnv.DeleteLocalRef(jLangString);
            }
        }

        static Delegate cb_aDecodeSetBidirectionalMode_I;
        static Delegate GetADecodeSetBidirectionalMode_IHandler()
        {
            return cb_aDecodeSetBidirectionalMode_I ?? (cb_aDecodeSetBidirectionalMode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetBidirectionalMode_I)));
        }

        static void n_ADecodeSetBidirectionalMode_I(IntPtr jnienv, IntPtr native__this, int bidirectionalMode)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetBidirectionalMode(bidirectionalMode);
        }

        /// <summary>
        /// aDecodeSetBidirectionalMode
        /// Sets the bidirectional mode. The ADecode or ADecodeEx must be called again after call this method with mode 2.
        /// The underlying Java wrapper method <code>public abstract void aDecodeSetBidirectionalMode(int bidirectionalMode);</code> is called.
        /// </summary>
        /// <param name="bidirectionalMode">Set the bidirectional mode: 0 = OFF, 1 = Enabled, 2 = Auto. Default value is 0.
        /// </param>
        [Register("aDecodeSetBidirectionalMode", "(I)V", "GetADecodeSetBidirectionalMode_IHandler")]
        public virtual void ADecodeSetBidirectionalMode(int bidirectionalMode) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetBidirectionalMode", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(bidirectionalMode);
            // Mode 2 requires a new ADecode or ADecodeEx call afterwards, as documented. Setting
            // it alone does not take effect.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetCenterWindowEnable_I;
        static Delegate GetADecodeSetCenterWindowEnable_IHandler()
        {
            return cb_aDecodeSetCenterWindowEnable_I ?? (cb_aDecodeSetCenterWindowEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetCenterWindowEnable_I)));
        }

        static void n_ADecodeSetCenterWindowEnable_I(IntPtr jnienv, IntPtr native__this, int enable)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetCenterWindowEnable(enable);
        }

        /// <summary>
        /// aDecodeSetCenterWindowEnable
        /// Enables/Disables center window. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetCenterWindowEnable(int enable);</code> is called.
        /// </summary>
        /// <param name="enable">True to enable; false to disable.</param>
        [Register("aDecodeSetCenterWindowEnable", "(I)V", "GetADecodeSetCenterWindowEnable_IHandler")]
        public virtual void ADecodeSetCenterWindowEnable(int enable)
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetCenterWindowEnable", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(enable);
            // 0 disables and 1 enables.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetClockMode24Mhz_I;
        static Delegate GetADecodeSetClockMode24Mhz_IHandler()
        {
            return cb_aDecodeSetClockMode24Mhz_I ?? (cb_aDecodeSetClockMode24Mhz_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetClockMode24Mhz_I)));
        }

        static void n_ADecodeSetClockMode24Mhz_I(IntPtr jnienv, IntPtr native__this, int enable)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetClockMode24Mhz(enable);
        }

        /// <summary>
        /// aDecodeSetClockMode24Mhz
        /// Enables/Disables 24Mhz clock mode. The ADecodeAPIDeinit and ADecodeInit must be called again after changing clock mode. 
        /// The underlying Java wrapper method <code>public abstract void aDecodeSetClockMode24Mhz(int enable);</code> is called.
        /// </summary>
        /// <param name="enable">True to enable; false to disable.</param>
        [Register("aDecodeSetClockMode24Mhz", "(I)V", "GetADecodeSetClockMode24Mhz_IHandler")]
        public virtual void ADecodeSetClockMode24Mhz(int enable) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetClockMode24Mhz", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(enable);
            // Per the documentation, ADecodeAPIDeinit and ADecodeAPIInit must run again after this
            // call before the new clock mode applies.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetDecodeDelay_I;
        static Delegate GetADecodeSetDecodeDelay_IHandler()
        {
            return cb_aDecodeSetDecodeDelay_I ?? (cb_aDecodeSetDecodeDelay_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetDecodeDelay_I)));
        }

        static void n_ADecodeSetDecodeDelay_I(IntPtr jnienv, IntPtr native__this, int delayMillisecond)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetDecodeDelay(delayMillisecond);
        }

        /// <summary>
        /// ADecodeSetDecodeDelay
        /// Sets the decode delay time. The underlying Java wrapper method <code>public abstract void aDecodeSetDecodeDelay(int delayMillisecond);</code> is called.
        /// </summary>
        /// <param name="delayMillisecond">Sets the decode delay time in ms. by default it's 100</param>
        [Register("aDecodeSetDecodeDelay", "(I)V", "GetADecodeSetDecodeDelay_IHandler")]
        public virtual void ADecodeSetDecodeDelay(int delayMillisecond) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetDecodeDelay", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(delayMillisecond);
            // The delay is in milliseconds. The documented default is 100.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetDecodeEnable_I;
        static Delegate GetADecodeSetDecodeEnable_IHandler()
        {
            return cb_aDecodeSetDecodeEnable_I ?? (cb_aDecodeSetDecodeEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetDecodeEnable_I)));
        }

        static void n_ADecodeSetDecodeEnable_I(IntPtr jnienv, IntPtr native__this, int enable)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetDecodeEnable(enable);
        }

        /// <summary>
        /// aDecodeSetDecodeEnable
        /// Enables/disables the decoder. The underlying Java wrapper method <code>public abstract void aDecodeSetDecodeEnable(int enable);</code> is called.
        /// </summary>
        /// <param name="enable">True to enable the decoder; false to disable the decoder.</param>
        [Register("aDecodeSetDecodeEnable", "(I)V", "GetADecodeSetDecodeEnable_IHandler")]
        public virtual void ADecodeSetDecodeEnable(int enable) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetDecodeEnable", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(enable);
            // Enables or disables the whole decoder, separate from the per-symbology switches.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetDecodeEnableEx_II;
        static Delegate GetADecodeSetDecodeEnableEx_IIHandler()
        {
            return cb_aDecodeSetDecodeEnableEx_II ?? (cb_aDecodeSetDecodeEnableEx_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_V(n_ADecodeSetDecodeEnableEx_II)));
        }

        static void n_ADecodeSetDecodeEnableEx_II(IntPtr jnienv, IntPtr native__this, int enable, int caller)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetDecodeEnableEx(enable, caller);
        }

        /// <summary>
        /// aDecodeSetDecodeEnableEx
        /// Enables/disables the decoder with the caller. 
        /// The underlying Java wrapper method <code>public abstract void aDecodeSetDecodeEnableEx(int enable, int caller);</code> is called.
        /// </summary>
        /// <param name="enable">True to enable the decoder; false to disbale the decoder.</param>
        /// <param name="caller">The caller. For now. it's always be 0.</param>
        [Register("aDecodeSetDecodeEnableEx", "(II)V", "GetADecodeSetDecodeEnableEx_IIHandler")]
        public virtual void ADecodeSetDecodeEnableEx(int enable, int caller) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetDecodeEnableEx", "(II)V");
            // Two arguments in declaration order: enable, then caller. The order must match the
            // (II)V signature.
            JValue[] jParams = new JValue[2];
            jParams[0] = new JValue(enable);
            // The documentation says caller is always 0 for now.
            jParams[1] = new JValue(caller);
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetDecodeMode_I;
        static Delegate GetADecodeSetDecodeMode_IHandler()
        {
            return cb_aDecodeSetDecodeMode_I ?? (cb_aDecodeSetDecodeMode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetDecodeMode_I)));
        }

        static void n_ADecodeSetDecodeMode_I(IntPtr jnienv, IntPtr native__this, int decodeMode)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetDecodeMode(decodeMode);
        }

        /// <summary>
        /// aDecodeSetDecodeMode
        /// Sets the decode mode. The underlying Java wrapper method <code>public abstract void aDecodeSetDecodeMode(int decodeMode);</code> is called.
        /// </summary>
        /// <param name="decodeMode">Sets the decode mode: 1(≥ 3 scan per trigger), 2(&lt; 3 scan per trigger).
        ///</param>
        [Register("aDecodeSetDecodeMode", "(I)V", "GetADecodeSetDecodeMode_IHandler")]
        public virtual void ADecodeSetDecodeMode(int decodeMode) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetDecodeMode", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(decodeMode);
            // 1 means three or more scans per trigger and 2 means fewer than three.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetDefaultAll;
        static Delegate GetADecodeSetDefaultAllHandler()
        {
            return cb_aDecodeSetDefaultAll ?? (cb_aDecodeSetDefaultAll = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ADecodeSetDefaultAll)));
        }

        static void n_ADecodeSetDefaultAll(IntPtr jnienv, IntPtr native__this)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetDefaultAll();
        }

        /// <summary>
        /// aDecodeSetDefaultAll
        /// Sets defaults to all. The underlying Java wrapper method <code>public abstract void aDecodeSetDefaultAll();</code> is called.
        /// </summary>
        [Register("aDecodeSetDefaultAll", "()V", "GetADecodeSetDefaultAllHandler")]
        public virtual void ADecodeSetDefaultAll() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetDefaultAll", "()V");
            // Resets all settings on the Java side. Values read before this call should be treated
            // as out of date.
            JNIEnv.CallVoidMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeSetDefaultEnable_I;
        static Delegate GetADecodeSetDefaultEnable_IHandler()
        {
            return cb_aDecodeSetDefaultEnable_I ?? (cb_aDecodeSetDefaultEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetDefaultEnable_I)));
        }

        static void n_ADecodeSetDefaultEnable_I(IntPtr jnienv, IntPtr native__this, int defaultEnable)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetDefaultEnable(defaultEnable);
        }

        /// <summary>
        /// aDecodeSetDefaultEnable
        /// Enable/Disable defaults. The underlying Java wrapper method <code>public abstract void aDecodeSetDefaultEnable(int defaultEnable);</code> is called.
        /// </summary>
        /// <param name="defaultEnable">0=disabled (memory settings differ from defaults); 1=enabled (memory settings same as defaults). 
        /// Set to 1 when updating symbology parameters so the beginning ranges are read.</param>
        [Register("aDecodeSetDefaultEnable", "(I)V", "GetADecodeSetDefaultEnable_IHandler")]
        public virtual void ADecodeSetDefaultEnable(int defaultEnable) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetDefaultEnable", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(defaultEnable);
            // Per the documentation, set to 1 while updating symbology parameters so the default
            // ranges are read.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
        static Delegate GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler()
        {
            return cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ ?? (cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_ADecodeSetExposureSettings_Ldevice_common_ExposureSettings_)));
        }

        static void n_ADecodeSetExposureSettings_Ldevice_common_ExposureSettings_(IntPtr jnienv, IntPtr native__this, IntPtr native_exposureSetting)
        {
            ScanManager scanManager = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ExposureSettings exposureSetting = GetObject<ExposureSettings>(native_exposureSetting, JniHandleOwnership.DoNotTransfer);
            scanManager.ADecodeSetExposureSettings(exposureSetting);
        }

        /// <summary>
        /// aDecodeSetExposureSettings
        /// Sets the exposure settings. The underlying Java wrapper method <code>public abstract void ADecodeSetExposureSettings(ExposureSettings exposureSetting);</code> is called. 
        /// </summary>
        /// <param name="exposureSetting">The ExposureSetting from the aar.The definition is not available. This class holds exposure mode and exposure duration.</param>
        [Register("aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
        public virtual void ADecodeSetExposureSettings(ExposureSettings exposureSetting)
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V");
            try
            {
                JValue[] jParams = new JValue[1];
                jParams[0] = new JValue(exposureSetting);
                // Java reads the mode and duration from this object, so fill it before calling.
                JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
            }
            finally
            {
                // Keeps the settings wrapper alive until Java has read it.
                GC.KeepAlive(exposureSetting);
            }
        }

        static Delegate cb_aDecodeSetGroupSeparator_I;
        static Delegate GetADecodeSetGroupSeparator_IHandler()
        {
            return cb_aDecodeSetGroupSeparator_I ?? (cb_aDecodeSetGroupSeparator_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetGroupSeparator_I)));
        }

        static void n_ADecodeSetGroupSeparator_I(IntPtr jnienv, IntPtr native__this, int separator)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetGroupSeparator(separator);
        }

        /// <summary>
        /// aDecodeSetGroupSeparator 
        /// Sets the group separator. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetGroupSeparator(int separator);</code> is called.
        /// </summary>
        /// <param name="separator">The group separator (default value是0x1D): 0x1D,0x0D,0x00,0x20.</param>
        [Register("aDecodeSetGroupSeparator", "(I)V", "GetADecodeSetGroupSeparator_IHandler")]
        public virtual void ADecodeSetGroupSeparator(int separator)
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetGroupSeparator", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(separator);
            // The separator is a character code. The documented options are 0x1D (default), 0x0D,
            // 0x00 and 0x20.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetIllumLevel_I;
        static Delegate GetADecodeSetIllumLevel_IHandler()
        {
            return cb_aDecodeSetIllumLevel_I ?? (cb_aDecodeSetIllumLevel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetIllumLevel_I)));
        }

        static void n_ADecodeSetIllumLevel_I(IntPtr jnienv, IntPtr native__this, int level)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetIllumLevel(level);
        }

        /// <summary>
        /// aDecodeSetIllumLevel 
        /// Sets the illumination level. The underlying Java wrapper method 
        /// <code> public abstract void aDecodeSetIllumLevel(int level);</code> is called.</summary>
        /// <param name="level">The illumination level: 
        /// Off (0)
        /// Standard (1)
        /// Bright (2)
        /// Intense (3) default
        ///</param>
        [Register("aDecodeSetIllumLevel", "(I)V", "GetADecodeSetIllumLevel_IHandler")]
        public virtual void ADecodeSetIllumLevel(int level) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetIllumLevel", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(level);
            // The documented levels are 0 to 3, with 3 (Intense) the default.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetIllumOn_I;
        static Delegate GetADecodeSetIllumOn_IHandler()
        {
            return cb_aDecodeSetIllumOn_I ?? (cb_aDecodeSetIllumOn_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetIllumOn_I)));
        }

        static void n_ADecodeSetIllumOn_I(IntPtr jnienv, IntPtr native__this, int illumOn)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetIllumOn(illumOn);
        }

        /// <summary>
        /// aDecodeSetIllumOn 
        /// Sets illumination lamp on. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetIllumOn(int illumOn); </code> is called.
        /// </summary>
        /// <param name="illumOn">True to stay on; false to shut down after a period.
        /// Off (0)
        /// On (1)
        /// Auto (2) default</param>
        [Register("aDecodeSetIllumOn", "(I)V", "GetADecodeSetIllumOn_IHandler")]
        public virtual void ADecodeSetIllumOn(int illumOn) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetIllumOn", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(illumOn);
            // 0 off, 1 on, 2 auto, which is the default.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetImagerPower_I;
        static Delegate GetADecodeSetImagerPower_IHandler()
        {
            return cb_aDecodeSetImagerPower_I ?? (cb_aDecodeSetImagerPower_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetImagerPower_I)));
        }

        static void n_ADecodeSetImagerPower_I(IntPtr jnienv, IntPtr native__this, int enable)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetImagerPower(enable);
        }

        /// <summary>
        /// aDecodeSetImagerPower
        /// Power on/off to the imager. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetImagerPower(int enable);</code> is called.
        /// </summary>
        /// <param name="enable">True to power on; false to power off.</param>
        [Register("aDecodeSetImagerPower", "(I)V", "GetADecodeSetImagerPower_IHandler")]
        public virtual void ADecodeSetImagerPower(int enable) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetImagerPower", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(enable);
            // 1 powers the imager on and 0 powers it off.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetIntercharacterGapSize_I;
        static Delegate GetADecodeSetIntercharacterGapSize_IHandler()
        {
            return cb_aDecodeSetIntercharacterGapSize_I ?? (cb_aDecodeSetIntercharacterGapSize_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetIntercharacterGapSize_I)));
        }

        static void n_ADecodeSetIntercharacterGapSize_I(IntPtr jnienv, IntPtr native__this, int size)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetIntercharacterGapSize(size);
        }

        /// <summary>
        /// aDecodeSetIntercharacterGapSize
        /// Sets the intercharacter gap size. The underlying Java wrapper method
        /// <code>public abstract void aDecodeSetIntercharacterGapSize(int size);</code> is called.
        /// </summary>
        /// <param name="size">The size of intercharacter gap: 
        /// <list type="bullet">
        /// <item>0 (Normal)</item>
        /// <item>1 (Large)</item>
        /// </list>
        /// </param>
        [Register("aDecodeSetIntercharacterGapSize", "(I)V", "GetADecodeSetIntercharacterGapSize_IHandler")]
        public virtual void ADecodeSetIntercharacterGapSize(int size) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetIntercharacterGapSize", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(size);
            // 0 is normal and 1 is large.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetInverse1DMode_I;
        static Delegate GetADecodeSetInverse1DMode_IHandler()
        {
            return cb_aDecodeSetInverse1DMode_I ?? (cb_aDecodeSetInverse1DMode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetInverse1DMode_I)));
        }

        static void n_ADecodeSetInverse1DMode_I(IntPtr jnienv, IntPtr native__this, int mode)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetInverse1DMode(mode);
        }

        /// <summary>
        /// aDecodeSetInverse1DMode 
        /// Sets 1D Inverse mode. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetInverse1DMode(int mode);</code> is called.
        /// </summary>
        /// <param name="mode">The Inverse mode: 
        /// <list type="bullet">
        /// <item>0 (Regular only inverse cancel)</item>
        /// <item>1 (Inverse only)</item>
        /// <item>2 (Auto inverse detection) default</item>
        /// </list>
        /// </param>
        [Register("aDecodeSetInverse1DMode", "(I)V", "GetADecodeSetInverse1DMode_IHandler")]
        public virtual void ADecodeSetInverse1DMode(int mode) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetInverse1DMode", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(mode);
            // 0 regular only, 1 inverse only, 2 auto detection, which is the default.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetLedEnable_I;
        static Delegate GetADecodeSetLedEnable_IHandler()
        {
            return cb_aDecodeSetLedEnable_I ?? (cb_aDecodeSetLedEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetLedEnable_I)));
        }

        static void n_ADecodeSetLedEnable_I(IntPtr jnienv, IntPtr native__this, int enable)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetLedEnable(enable);
        }

        /// <summary>
        /// aDecodeSetLedEnable 
        /// Enables/Disables the scanner LED.The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetLedEnable(int enable); </code> is called.
        /// </summary>
        /// <param name="enable">True to enable the LED; false to disable the LED.</param>
        [Register("aDecodeSetLedEnable", "(I)V", "GetADecodeSetLedEnable_IHandler")]
        public virtual void ADecodeSetLedEnable(int enable) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetLedEnable", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(enable);
            // Controls the scanner LED only. The aim and illumination lamps have their own
            // setters.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetLinearSecurityLevel_I;
        static Delegate GetADecodeSetLinearSecurityLevel_IHandler()
        {
            return cb_aDecodeSetLinearSecurityLevel_I ?? (cb_aDecodeSetLinearSecurityLevel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetLinearSecurityLevel_I)));
        }

        static void n_ADecodeSetLinearSecurityLevel_I(IntPtr jnienv, IntPtr native__this, int linearSecurityLevel)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetLinearSecurityLevel(linearSecurityLevel);
        }

        /// <summary>
        /// aDecodeSetLinearSecurityLevel 
        /// Sets linear bar code security level. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetLinearSecurityLevel(int linearSecurityLevel);</code> is called.
        /// </summary>
        /// <param name="linearSecurityLevel">Security level for barcodes: 
        /// MIN 0 (security level 0, highest scan speed) 
        /// MAX 3 (security level 3, highest security level)</param>
        [Register("aDecodeSetLinearSecurityLevel", "(I)V", "GetADecodeSetLinearSecurityLevel_IHandler")]
        public virtual void ADecodeSetLinearSecurityLevel(int linearSecurityLevel) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetLinearSecurityLevel", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(linearSecurityLevel);
            // 0 is fastest and 3 is the strictest.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetMultipleConfirm_I;
        static Delegate GetADecodeSetMultipleConfirm_IHandler()
        {
            return cb_aDecodeSetMultipleConfirm_I ?? (cb_aDecodeSetMultipleConfirm_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetMultipleConfirm_I)));
        }

        static void n_ADecodeSetMultipleConfirm_I(IntPtr jnienv, IntPtr native__this, int multiConfirm)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetMultipleConfirm(multiConfirm);
        }

        /// <summary>
        /// aDecodeSetMultipleConfirm 
        /// Sets the multiple confirm. The underlying Java wrapper method
        /// <code> public abstract void aDecodeSetMultipleConfirm(int multiConfirm); </code> is called.
        /// </summary>
        /// <param name="multiConfirm">
        /// The multiple confirms:
        /// Off (0)
        /// On (1)
        /// Auto (2) default
        ///</param>
        [Register("aDecodeSetMultipleConfirm", "(I)V", "GetADecodeSetMultipleConfirm_IHandler")]
        public virtual void ADecodeSetMultipleConfirm(int multiConfirm) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetMultipleConfirm", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(multiConfirm);
            // 0 off, 1 on, 2 auto, which is the default.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_;
        static Delegate GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler()
        {
            return cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ ?? (cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_ADecodeSetOCRTemplates_Ldevice_common_OCRProperty_)));
        }

        static void n_ADecodeSetOCRTemplates_Ldevice_common_OCRProperty_(IntPtr jnienv, IntPtr native__this, IntPtr native_OCRTemplates)
        {
            ScanManager scanManager = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            OCRProperty OCRTemplates = GetObject<OCRProperty>(native_OCRTemplates, JniHandleOwnership.DoNotTransfer);
            scanManager.ADecodeSetOCRTemplates(OCRTemplates);
        }

        /// <summary> 
        /// aDecodeSetOCRTemplates
        /// Sets the OCR templates. The underlying Java wrapper method <code>public abstract void aDecodeSetOCRTemplates(OCRProperty OCRTemplates);</code> is called. 
        /// </summary>
        /// <param name="OCRTemplates">The OCR Templates, which holds addcheck and serial number attributes. The class OCRTemplates is defined in the aar library.
        /// It's not available. The addcheck is a combination flag of crc verifier properties, and serial number(the OCR template save position in the scanner's NVM).
        /// Templates are defined as:
        /// serno = 0, no verification
        /// serno = 1:   british\gas second edition   
        /// serno = 2:   registration number
        /// serno = 3:   chassis number second   
        /// serno = 4:   4488 2003-07-23 02:55:44    
        /// serno = 5:   young open cingular 
        /// serno = 17:  jj345678 yy020700         
        /// serno = 18:  123456789 yy020700            
        /// serno = 19:  119998344536789008 yy020700 
        /// serno > 19: reserved for future OCR templates
        /// 
        ///	addcheck denotes the rule of crc verifier (for templates below):
        ///	addcheck = 0:  after verification,shows result and no sn info (bootrom cannot use)
        ///	addcheck = 1:  0x20~0x2f invisible char
        ///	addcheck = 2:  0x32~0x39                ascII
        ///	addcheck = 4:  0x41~0x5a                ascII
        ///	addcheck = 8:  not include add char ascII (use ignoTable[1024])
        ///	addcheck = 16: 0x30~0x31                ascII
        ///	addcheck = 32: 0x30~0x39		            ascII
        ///	addcheck = 64: 0x41~0x4a		            ascII
        /// </param>
        [Register("aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
        public virtual void ADecodeSetOCRTemplates(OCRProperty OCRTemplates)
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V");
            try
            {
                JValue[] jParams = new JValue[1];
                // addcheck is a set of flags that can be combined. For example, 2 | 4 = 6 selects
                // both of those character ranges.
                jParams[0] = new JValue(OCRTemplates);
                JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
            }
            finally
            {
                // Keeps the templates wrapper alive until Java has read it.
                GC.KeepAlive(OCRTemplates);
            }
        }

        static Delegate cb_aDecodeSetPostfix_Ljava_lang_String_;
        static Delegate GetADecodeSetPostfix_Ljava_lang_String_Handler()
        {
            return cb_aDecodeSetPostfix_Ljava_lang_String_ ?? (cb_aDecodeSetPostfix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_ADecodeSetPostfix_Ljava_lang_String_)));
        }

        static void n_ADecodeSetPostfix_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_postfix)
        {
            ScanManager scanManager = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string postfix = JNIEnv.GetString(native_postfix, JniHandleOwnership.DoNotTransfer);
            scanManager.ADecodeSetPostfix(postfix);
        }

        /// <summary>
        /// aDecodeSetPostfix
        /// Sets the postfix of the decode output. The underlying Java wrapper method <code>public abstract void aDecodeSetPostfix(string postfix);</code> is called.
        /// </summary>
        /// <param name="postfix">A postfix string.</param>
        [Register("aDecodeSetPostfix", "(Ljava/lang/String;)V", "GetADecodeSetPostfix_Ljava_lang_String_Handler")]
        public virtual void ADecodeSetPostfix(string postfix) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetPostfix", "(Ljava/lang/String;)V");
            // The postfix is added to output only while ADecodeSetPostfixEnable is on.
            IntPtr jLangString = JNIEnv.NewString(postfix);
            try
            {
                JValue[] jParams = new JValue[1];
                jParams[0] = new JValue(jLangString);
                JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
            }
            finally
            {
                // Frees the temporary string reference on every path.
                JNIEnv.DeleteLocalRef(jLangString);
            }
        }

        static Delegate cb_aDecodeSetPostfixEnable_I;
        static Delegate GetADecodeSetPostfixEnable_IHandler()
        {
            return cb_aDecodeSetPostfixEnable_I ?? (cb_aDecodeSetPostfixEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetPostfixEnable_I)));
        }

        static void n_ADecodeSetPostfixEnable_I(IntPtr jnienv, IntPtr native__this, int enable)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetPostfixEnable(enable);
        }

        /// <summary>
        /// aDecodeSetPostfixEnable
        /// Enables/disables postfix. The underlying Java wrapper method <code> public abstract void aDecodeSetPostfixEnable(int enable); </code> is called.
        /// </summary>
        /// <param name="enable">True to enable the postfix; false to disable.</param>
        [Register("aDecodeSetPostfixEnable", "(I)V", "GetADecodeSetPostfixEnable_IHandler")]
        public virtual void ADecodeSetPostfixEnable(int enable) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetPostfixEnable", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(enable);
            // Applies to the string set by ADecodeSetPostfix.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetPowerSaveMode_I;
        static Delegate GetADecodeSetPowerSaveMode_IHandler()
        {
            return cb_aDecodeSetPowerSaveMode_I ?? (cb_aDecodeSetPowerSaveMode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetPowerSaveMode_I)));
        }

        static void n_ADecodeSetPowerSaveMode_I(IntPtr jnienv, IntPtr native__this, int powerSaveMode)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetPowerSaveMode(powerSaveMode);
        }

        /// <summary>
        /// aDecodeSetPowerSaveMode
        /// Sets power save mode. The underlying Java wrapper method <code>public abstract void aDecodeSetPowerSaveMode(int powerSaveMode);</code> is called.
        /// </summary>
        /// <param name="powerSaveMode">Sets power save mode; 0=off(default); 1=on. This function allows to power up/down the engine each time a capture image is released, the 
        /// power saving mode powers up the engine in ADecodeInit or ADecodeEx call, and power it down in ADecodeReleaseImage and ADecodeAPIDeinit calls.</param>	
        [Register("aDecodeSetPowerSaveMode", "(I)V", "GetADecodeSetPowerSaveMode_IHandler")]
        public virtual void ADecodeSetPowerSaveMode(int powerSaveMode) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetPowerSaveMode", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(powerSaveMode);
            // When on, the engine powers up in ADecodeInit or ADecodeEx and down in
            // ADecodeReleaseImage and ADecodeAPIDeinit, as documented.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetPowerSaveTimeOut_I;
        static Delegate GetADecodeSetPowerSaveTimeOut_IHandler()
        {
            return cb_aDecodeSetPowerSaveTimeOut_I ?? (cb_aDecodeSetPowerSaveTimeOut_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetPowerSaveTimeOut_I)));
        }

        static void n_ADecodeSetPowerSaveTimeOut_I(IntPtr jnienv, IntPtr native__this, int powerSaveTimeOut)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetPowerSaveTimeOut(powerSaveTimeOut);
        }

        /// <summary>
        /// aDecodeSetPowerSaveTimeOut
        /// Sets power saving mode timeout. The underlying Java wrapper method <code>public abstract void aDecodeSetPowerSaveTimeOut(int powerSaveTimeOut);</code> is called.
        /// </summary>
        /// <param name="powerSaveTimeOut">Sets the power saving mode timeout. default 600 seconds.</param>
        [Register("aDecodeSetPowerSaveTimeOut", "(I)V", "GetADecodeSetPowerSaveTimeOut_IHandler")]
        public virtual void ADecodeSetPowerSaveTimeOut(int powerSaveTimeOut) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetPowerSaveTimeOut", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(powerSaveTimeOut);
            // The documented default is 600 seconds.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetPrefix_Ljava_lang_String_;
        static Delegate GetADecodeSetPrefix_Ljava_lang_String_Handler()
        {
            return cb_aDecodeSetPrefix_Ljava_lang_String_ ?? (cb_aDecodeSetPrefix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_ADecodeSetPrefix_Ljava_lang_String_)));
        }

        static void n_ADecodeSetPrefix_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_prefix)
        {
            ScanManager scanManager = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string prefix = JNIEnv.GetString(native_prefix, JniHandleOwnership.DoNotTransfer);
            scanManager.ADecodeSetPrefix(prefix);
        }

        /// <summary>
        /// aDecodeSetPrefix 
        /// Sets the prefix. The underlying Java wrapper method <code>public abstract void aDecodeSetPrefix(string prefix);</code> is called.
        /// </summary>
        /// <param name="prefix">A prefix string.</param>
        [Register("aDecodeSetPrefix", "(Ljava/lang/String;)V", "GetADecodeSetPrefix_Ljava_lang_String_Handler")]
        public virtual void ADecodeSetPrefix(string prefix) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetPrefix", "(Ljava/lang/String;)V");
            // Takes effect only while prefix output is enabled.
            IntPtr jLangString = JNIEnv.NewString(prefix);
            try
            {
                JValue[] jParams = new JValue[1];
                jParams[0] = new JValue(jLangString);
                JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
            }
            finally
            {
                // Frees the temporary string reference on every path.
                JNIEnv.DeleteLocalRef(jLangString);
            }
        }

        static Delegate cb_aDecodeSetPrefixEnable_I;
        static Delegate GetADecodeSetPrefixEnable_IHandler()
        {
            return cb_aDecodeSetPrefixEnable_I ?? (cb_aDecodeSetPrefixEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetPrefixEnable_I)));
        }

        static void n_ADecodeSetPrefixEnable_I(IntPtr jnienv, IntPtr native__this, int enable)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetPrefixEnable(enable);
        }

        /// <summary>
        /// ADecodeSetPrefixEnable
        /// Enables/disables prefix. The underlying Java wrapper method <code>public abstract void aDecodeSetPrefixEnable(int enable);</code> is called.
        /// </summary>
        /// <param name="enable">True to enable prefix; false to disable.</param>
        [Register("aDecodeSetPrefixEnable", "(I)V", "GetADecodeSetPrefixEnable_IHandler")]
        public virtual void ADecodeSetPrefixEnable(int enable) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetPrefixEnable", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(enable);
            // Applies to the string set by ADecodePrefix.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetRedundancyLevel_I;
        static Delegate GetADecodeSetRedundancyLevel_IHandler()
        {
            return cb_aDecodeSetRedundancyLevel_I ?? (cb_aDecodeSetRedundancyLevel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetRedundancyLevel_I)));
        }

        static void n_ADecodeSetRedundancyLevel_I(IntPtr jnienv, IntPtr native__this, int level)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetRedundancyLevel(level);
        }

        /// <summary>
        /// aDecodeSetRedundancyLevel
        /// Sets linear barcode redundanty level. The underlying Java wrapper method 
        /// <code>public abstract void  aDecodeSetRedundancyLevel(int level); </code> is called.
        /// </summary>
        /// <param name="level">Redundancy level read for Linear barcodes: 
        /// <list type="bullet">
        /// <item>0 (minimum readings, considered 1D) , with minimum security level, fastest</item>
        /// <item>1 (minimum readings, considered 2D)</item>
        /// <item>2 (medium readings, considered 1D)</item>
        /// <item>3 (medium readings), default, considered 2D</item>
        /// <item>4 (maximum readings, considered 1D) with greatest security level, slower</item>
        /// </list>
        ///</param>
        [Register("aDecodeSetRedundancyLevel", "(I)V", "GetADecodeSetRedundancyLevel_IHandler")]
        public virtual void ADecodeSetRedundancyLevel(int level) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetRedundancyLevel", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(level);
            // 0 is fastest with the fewest readings, 4 is slowest with the most. The default is 3.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetResultAimIdEnable_I;
        static Delegate GetADecodeSetResultAimIdEnable_IHandler()
        {
            return cb_aDecodeSetResultAimIdEnable_I ?? (cb_aDecodeSetResultAimIdEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetResultAimIdEnable_I)));
        }

        static void n_ADecodeSetResultAimIdEnable_I(IntPtr jnienv, IntPtr native__this, int enable)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetResultAimIdEnable(enable);
        }

        /// <summary>
        /// aDecodeSetResultAimIdEnable
        /// Enables/Disables Aim ID prefix. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetResultAimIdEnable(int enable);</code> is called.
        /// </summary>
        /// <param name="enable">True to enable result aim id prefix; false to disable.</param>
        [Register("aDecodeSetResultAimIdEnable", "(I)V", "GetADecodeSetResultAimIdEnable_IHandler")]
        public virtual void ADecodeSetResultAimIdEnable(int enable)
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetResultAimIdEnable", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(enable);
            // 0 disables and 1 enables the AIM ID prefix on results.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetResultSymIdEnable_I;
        static Delegate GetADecodeSetResultSymIdEnable_IHandler()
        {
            return cb_aDecodeSetResultSymIdEnable_I ?? (cb_aDecodeSetResultSymIdEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetResultSymIdEnable_I)));
        }

        static void n_ADecodeSetResultSymIdEnable_I(IntPtr jnienv, IntPtr native__this, int enable)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetResultSymIdEnable(enable);
        }

        /// <summary>
        /// aDecodeSetResultSymIdEnable 
        /// Enables/Disables Symbol ID prefix. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetResultSymIdEnable(int enable);</code> is called.
        /// </summary>
        /// <param name="enable">True to enable prefix; false to disable.</param>
        [Register("aDecodeSetResultSymIdEnable", "(I)V", "GetADecodeSetResultSymIdEnable_IHandler")]
        public virtual void ADecodeSetResultSymIdEnable(int enable) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetResultSymIdEnable", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(enable);
            // 0 disables and 1 enables the symbology ID prefix.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetResultType_I;
        static Delegate GetADecodeSetResultType_IHandler()
        {
            return cb_aDecodeSetResultType_I ?? (cb_aDecodeSetResultType_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetResultType_I)));
        }

        static void n_ADecodeSetResultType_I(IntPtr jnienv, IntPtr native__this, int resultType)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetResultType(resultType);
        }

        /// <summary>
        /// aDecodeSetResultType 
        /// Sets the result type. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetResultType(int resultType); </code> is called.
        /// </summary>
        /// <param name="resultType">Result type:  
        /// <list type="">
        /// <item>0 (result, symbol and codeId enabled)</item>
        /// <item>1 (result+symbol enabled, codeId disabled)</item>
        /// <item>2 (result disabled, symbol+codeId enabled)</item>
        /// <item>3 (result+codeId enabled, symbol disabled)</item>
        /// <item>4 (result+symbol+codeId disabled)</item>
        /// </list>
        /// </param>
        [Register("aDecodeSetResultType", "(I)V", "GetADecodeSetResultType_IHandler")]
        public virtual void ADecodeSetResultType(int resultType) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetResultType", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(resultType);
            // Each value 0 to 4 selects which parts of the result (data, symbol, code ID) are
            // kept, as listed above.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetScanImageMode_I;
        static Delegate GetADecodeSetScanImageMode_IHandler()
        {
            return cb_aDecodeSetScanImageMode_I ?? (cb_aDecodeSetScanImageMode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_Z(n_ADecodeSetScanImageMode_I)));
        }

        static bool n_ADecodeSetScanImageMode_I(IntPtr jnienv, IntPtr native__this, int imageMode)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetScanImageMode(imageMode);
        }

        /// <summary>
        /// aDecodeSetScanImageMode
        /// Sets the scan image mode. The ADecode or ADecodeEx must be called after cal this method. The underlying Java wrapper method 
        /// <code>public abstract boolean aDecodeSetScanImageMode(int imageMode);</code> is called.
        /// </summary>
        /// <param name="imageMode">The image mode: 
        /// <list type="bullet">
        /// <item>0 (Stream)</item>
        /// <item>1 (Still)</item>
        /// </list></param>
        [Register("aDecodeSetScanImageMode", "(I)Z", "GetADecodeSetScanImageMode_IHandler")]
        public virtual bool ADecodeSetScanImageMode(int imageMode)
        {
            // Only this setter returns a result. Per the documentation, ADecode or ADecodeEx must
            // be called again afterwards.
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetScanImageMode", "(I)Z");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(imageMode);
            return JNIEnv.CallBooleanMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetSecurityLevel_I;
        static Delegate GetADecodeSetSecurityLevel_IHandler()
        {
            return cb_aDecodeSetSecurityLevel_I ?? (cb_aDecodeSetSecurityLevel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetSecurityLevel_I)));
        }

        static void n_ADecodeSetSecurityLevel_I(IntPtr jnienv, IntPtr native__this, int level)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetSecurityLevel(level);
        }

        /// <summary>
        /// aDecodeSetSecurityLevel 
        /// Sets security level. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetSecurityLevel(int level);</code> is called.
        /// </summary>
        /// <param name="level">Security level for barcodes: 
        /// <list type="bullet">
        /// <item>-1 (security, default)</item>
        /// <item>0 (security level 0)</item>
        /// <item>1 (security level 1)</item>
        /// <item>2 (security level 2)</item>
        /// <item>3 (security level 3)</item>
        /// </list>
        /// </param>
        [Register("aDecodeSetSecurityLevel", "(I)V", "GetADecodeSetSecurityLevel_IHandler")]
        public virtual void ADecodeSetSecurityLevel(int level) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetSecurityLevel", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(level);
            // -1 is the default. 0 to 3 select fixed levels.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetTerminator_I;
        static Delegate GetADecodeSetTerminator_IHandler()
        {
            return cb_aDecodeSetTerminator_I ?? (cb_aDecodeSetTerminator_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetTerminator_I)));
        }

        static void n_ADecodeSetTerminator_I(IntPtr jnienv, IntPtr native__this, int terminator)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetTerminator(terminator);
        }

        /// <summary>
        /// aDecodeSetTerminator 
        /// Sets the terminator. The underlying Java wrapper method <code> public abstract void aDecodeSetTerminator(int terminator);</code> is called.
        /// </summary>
        /// <param name="terminator">
        /// The terminator:
        /// None(0)
        /// &lt;CR&gt;(13)
        /// &lt;LF&gt;(10)
        /// &#0009;(9)
        /// &lt;SP&gt;(32) default
        /// </param>
        [Register("aDecodeSetTerminator", "(I)V", "GetADecodeSetTerminator_IHandler")]
        public virtual void ADecodeSetTerminator(int terminator) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetTerminator", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(terminator);
            // The value is a character code. For example, 13 is CR, 10 is LF and 32 (space) is the
            // default.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetTriggerEnable_I;
        static Delegate GetADecodeSetTriggerEnable_IHandler()
        {
            return cb_aDecodeSetTriggerEnable_I ?? (cb_aDecodeSetTriggerEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetTriggerEnable_I)));
        }

        static void n_ADecodeSetTriggerEnable_I(IntPtr jnienv, IntPtr native__this, int enable)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetTriggerEnable(enable);
        }

        /// <summary>
        /// aDecodeSetTriggerEnable
        /// Sets trigger enable. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetTriggerEnable(int enable);</code> is called. 
        /// </summary>
        /// <param name="enable">True to enable trigger; false to disable.</param>
        [Register("aDecodeSetTriggerEnable", "(I)V", "GetADecodeSetTriggerEnable_IHandler")]
        public virtual void ADecodeSetTriggerEnable(int enable) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetTriggerEnable", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(enable);
            // 0 disables and 1 enables the trigger.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetTriggerInterval_I;
        static Delegate GetADecodeSetTriggerInterval_IHandler()
        {
            return cb_aDecodeSetTriggerInterval_I ?? (cb_aDecodeSetTriggerInterval_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetTriggerInterval_I)));
        }

        static void n_ADecodeSetTriggerInterval_I(IntPtr jnienv, IntPtr native__this, int triggerInterval)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetTriggerInterval(triggerInterval);
        }

        /// <summary>
        /// aDecodeSetTriggerInterval
        /// Sets trigger interval. The underlying Java wrapper method
        /// <code>public abstract void aDecodeSetTriggerInterval(int triggerInterval);</code> is called. 
        /// </summary>
        /// <param name="triggerInterval">The trigger interval in ms. The default value is 100ms.</param>
        [Register("aDecodeSetTriggerInterval", "(I)V", "GetADecodeSetTriggerInterval_IHandler")]
        public virtual void ADecodeSetTriggerInterval(int triggerInterval) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetTriggerInterval", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(triggerInterval);
            // In milliseconds. The documented default is 100.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetTriggerMode_I;
        static Delegate GetADecodeSetTriggerMode_IHandler()
        {
            return cb_aDecodeSetTriggerMode_I ?? (cb_aDecodeSetTriggerMode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetTriggerMode_I)));
        }

        static void n_ADecodeSetTriggerMode_I(IntPtr jnienv, IntPtr native__this, int triggerMode)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetTriggerMode(triggerMode);
        }

        /// <summary>
        /// aDecodeSetTriggerMode
        /// Sets trigger mode. The underlying Java wrapper method <code>public abstract void aDecodeSetTriggerMode(int triggerMode);</code> is called.
        /// </summary>
        /// <param name="triggerMode">The trigger mode: 
        /// <list type="bullet">
        /// <item>0 (Off. If triggerMode is 0, the trigger is disabled,so triggerState will set to 0 automatically.)</item>
        /// <item>1 (One shot)</item>
        /// <item>2 (Blink)</item>
        /// <item>3 (Aim)</item>
        /// </list>
        /// </param>
        [Register("aDecodeSetTriggerMode", "(I)V", "GetADecodeSetTriggerMode_IHandler")]
        public virtual void ADecodeSetTriggerMode(int triggerMode) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetTriggerMode", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(triggerMode);
            // Per the documentation, mode 0 also forces the trigger state to 0.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetTriggerOn_I;
        static Delegate GetADecodeSetTriggerOn_IHandler()
        {
            return cb_aDecodeSetTriggerOn_I ?? (cb_aDecodeSetTriggerOn_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetTriggerOn_I)));
        }

        static void n_ADecodeSetTriggerOn_I(IntPtr jnienv, IntPtr native__this, int triggerOn)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetTriggerOn(triggerOn);
        }

        /// <summary>
        /// aDecodeSetTriggerOn
        /// Turns trigger on/off. The underlying Java wrapper method <code>public abstract void aDecodeSetTriggerOn(int triggerOn);</code> is called.
        /// </summary>
        /// <param name="triggerOn">True to turn on; false to turn off.</param>
        [Register("aDecodeSetTriggerOn", "(I)V", "GetADecodeSetTriggerOn_IHandler")]
        public virtual void ADecodeSetTriggerOn(int triggerOn) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetTriggerOn", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(triggerOn);
            // Starts or stops a scan from software, the same as pressing or releasing the trigger.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetTriggerTimeout_I;
        static Delegate GetADecodeSetTriggerTimeout_IHandler()
        {
            return cb_aDecodeSetTriggerTimeout_I ?? (cb_aDecodeSetTriggerTimeout_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetTriggerTimeout_I)));
        }

        static void n_ADecodeSetTriggerTimeout_I(IntPtr jnienv, IntPtr native__this, int triggerTimeout)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetTriggerTimeout(triggerTimeout);
        }

        /// <summary>
        /// aDecodeSetTriggerTimeout
        /// Sets trigger timeout. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetTriggerTimeout(int triggerTimeout); </code> is called.
        /// </summary>
        /// <param name="triggerTimeout">The trigger timeout in ms. The default value is 200ms.</param>
        [Register("aDecodeSetTriggerTimeout", "(I)V", "GetADecodeSetTriggerTimeout_IHandler")]
        public virtual void ADecodeSetTriggerTimeout(int triggerTimeout) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetTriggerTimeout", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(triggerTimeout);
            // In milliseconds. The documented default is 200.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetVibratorEnable_I;
        static Delegate GetADecodeSetVibratorEnable_IHandler()
        {
            return cb_aDecodeSetVibratorEnable_I ?? (cb_aDecodeSetVibratorEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetVibratorEnable_I)));
        }

        static void n_ADecodeSetVibratorEnable_I(IntPtr jnienv, IntPtr native__this, int enable)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetVibratorEnable(enable);
        }

        /// <summary>
        /// aDecodeSetVibratorEnable
        /// Sets vibration on. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetVibratorEnable(int enable);</code> is called.
        /// </summary>
        /// <param name="enable">True to enable; false to disable.</param>
        [Register("aDecodeSetVibratorEnable", "(I)V", "GetADecodeSetVibratorEnable_IHandler")]
        public virtual void ADecodeSetVibratorEnable(int enable) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetVibratorEnable", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(enable);
            // 0 disables and 1 enables vibration.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetVibratorFailInterval_I;
        static Delegate GetADecodeSetVibratorFailInterval_IHandler()
        {
            return cb_aDecodeSetVibratorFailInterval_I ?? (cb_aDecodeSetVibratorFailInterval_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetVibratorFailInterval_I)));
        }

        static void n_ADecodeSetVibratorFailInterval_I(IntPtr jnienv, IntPtr native__this, int vibratorFailInterval)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetVibratorFailInterval(vibratorFailInterval);
        }

        /// <summary>
        /// aDecodeSetVibratorFailInterval
        /// Sets vibration fail interval. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetVibratorFailInterval(int vibratorFailInterval); </code> is called.
        /// </summary>
        /// <param name="vibratorFailInterval">The vibration fail interval in ms. The default value in ms. is 100ms.
        /// </param>
        [Register("aDecodeSetVibratorFailInterval", "(I)V", "GetADecodeSetVibratorFailInterval_IHandler")]
        public virtual void ADecodeSetVibratorFailInterval(int vibratorFailInterval) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetVibratorFailInterval", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(vibratorFailInterval);
            // In milliseconds. The documented default is 100.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSetVibratorSuccessInterval_I;
        static Delegate GetADecodeSetVibratorSuccessInterval_IHandler()
        {
            return cb_aDecodeSetVibratorSuccessInterval_I ?? (cb_aDecodeSetVibratorSuccessInterval_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetVibratorSuccessInterval_I)));
        }

        static void n_ADecodeSetVibratorSuccessInterval_I(IntPtr jnienv, IntPtr native__this, int vibratorSuccessInterval)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetVibratorSuccessInterval(vibratorSuccessInterval);
        }

        /// <summary>
        /// aDecodeSetVibratorSuccessInterval
        /// Sets vibration success interval. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSetVibratorSuccessInterval(int vibratorSuccessInterval); </code> is called.
        /// </summary>
        /// <param name="vibratorSuccessInterval">The vibration success interval in ms. The default value in ms. is 100ms. 
        /// The default value is 100ms.</param>
        [Register("aDecodeSetVibratorSuccessInterval", "(I)V", "GetADecodeSetVibratorSuccessInterval_IHandler")]
        public virtual void ADecodeSetVibratorSuccessInterval(int vibratorSuccessInterval) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSetVibratorSuccessInterval", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(vibratorSuccessInterval);
            // In milliseconds. The documented default is 100.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSwitchPower_I;
        static Delegate GetADecodeSwitchPower_IHandler()
        {
            return cb_aDecodeSwitchPower_I ?? (cb_aDecodeSwitchPower_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSwitchPower_I)));
        }

        static void n_ADecodeSwitchPower_I(IntPtr jnienv, IntPtr native__this, int isSuspend)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSwitchPower(isSuspend);
        }

        /// <summary>
        /// aDecodeSwitchPower
        /// Turns scanner engine power on or  off. The underlying Java wrapper method <code>public abstract void aDecodeSwitchPower(int isSuspend); </code> is called.
        /// </summary>
        /// <param name="isSuspend">Turns scanner engine on (0) or off(1).</param>
        [Register("aDecodeSwitchPower", "(I)V", "GetADecodeSwitchPower_IHandler")]
        public virtual void ADecodeSwitchPower(int isSuspend) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSwitchPower", "(I)V");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(isSuspend);
            // The meaning is inverted, as the name says: 0 turns the engine on and 1 suspends it.
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymGetDefaultMax_I;
        static Delegate GetADecodeSymGetDefaultMax_IHandler()
        {
            return cb_aDecodeSymGetDefaultMax_I ?? (cb_aDecodeSymGetDefaultMax_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_I(n_ADecodeSymGetDefaultMax_I)));
        }

        static int n_ADecodeSymGetDefaultMax_I(IntPtr jnienv, IntPtr native__this, int symIndex)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetDefaultMax(symIndex);
        }

        /// <summary>
        /// aDecodeSymGetDefaultMax
        /// Gets symbology default max. The underlying Java wrapper method 
        /// <code>public abstract int aDecodeSymGetDefaultMax(int symIndex); </code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        [Register("aDecodeSymGetDefaultMax", "(I)I", "GetADecodeSymGetDefaultMax_IHandler")]
        public virtual int ADecodeSymGetDefaultMax(int symIndex) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetDefaultMax", "(I)I");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(symIndex);
            // symIndex picks the symbology. Every Sym getter and setter takes the same index.
            return JNIEnv.CallIntMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymGetDefaultMin_I;
        static Delegate GetADecodeSymGetDefaultMin_IHandler()
        {
            return cb_aDecodeSymGetDefaultMin_I ?? (cb_aDecodeSymGetDefaultMin_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_I(n_ADecodeSymGetDefaultMin_I)));
        }

        static int n_ADecodeSymGetDefaultMin_I(IntPtr jnienv, IntPtr native__this, int symIndex)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetDefaultMin(symIndex);
        }

        /// <summary>
        /// aDecodeSymGetDefaultMin
        /// Gets symbology default min. The underlying Java wrapper method <code>public abstract int aDecodeSymGetDefaultMin(int symIndex);</code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        [Register("aDecodeSymGetDefaultMin", "(I)I", "GetADecodeSymGetDefaultMin_IHandler")]
        public virtual int ADecodeSymGetDefaultMin(int symIndex) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetDefaultMin", "(I)I");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(symIndex);
            return JNIEnv.CallIntMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymGetEnable_I;
        static Delegate GetADecodeSymGetEnable_IHandler()
        {
            return cb_aDecodeSymGetEnable_I ?? (cb_aDecodeSymGetEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_I(n_ADecodeSymGetEnable_I)));
        }

        static int n_ADecodeSymGetEnable_I(IntPtr jnienv, IntPtr native__this, int symIndex)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetEnable(symIndex);
        }

        /// <summary>
        /// aDecodeSymGetEnable
        /// Gets symbology enable. The underlying Java wrapper method <code>public abstract int aDecodeSymGetEnable(int symIndex);</code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        [Register("aDecodeSymGetEnable", "(I)I", "GetADecodeSymGetEnable_IHandler")]
        public virtual int ADecodeSymGetEnable(int symIndex) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetEnable", "(I)I");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(symIndex);
            return JNIEnv.CallIntMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymGetLocalPropChain_II;
        static Delegate GetADecodeSymGetLocalPropChain_IIHandler()
        {
            return cb_aDecodeSymGetLocalPropChain_II ?? (cb_aDecodeSymGetLocalPropChain_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_I(n_ADecodeSymGetLocalPropChain_II)));
        }

        static int n_ADecodeSymGetLocalPropChain_II(IntPtr jnienv, IntPtr native__this, int symIndex, int localPropIndex)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetLocalPropChain(symIndex, localPropIndex);
        }

        /// <summary>
        /// aDecodeSymGetLocalPropChain 
        /// Gets the symbology local property chain. The underlying Java wrapper method 
        /// <code> public abstract int aDecodeSymGetLocalPropChain(int symIndex, int localPropIndex); </code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        /// <param name="localPropIndex">local propeties index.</param>
        [Register("aDecodeSymGetLocalPropChain", "(II)I", "GetADecodeSymGetLocalPropChain_IIHandler")]
        public virtual int ADecodeSymGetLocalPropChain(int symIndex, int localPropIndex) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetLocalPropChain", "(II)I");
            JValue[] jParams = new JValue[2];
            jParams[0] = new JValue(symIndex);
            jParams[1] = new JValue(localPropIndex);
            // The argument order must be symIndex then localPropIndex, matching (II)I.
            return JNIEnv.CallIntMethod(Handle, jMethodID, jParams);            
        }

        static Delegate cb_aDecodeSymGetLocalPropCount_I;
        static Delegate GetADecodeSymGetLocalPropCount_IHandler()
        {
            return cb_aDecodeSymGetLocalPropCount_I ?? (cb_aDecodeSymGetLocalPropCount_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_I(n_ADecodeSymGetLocalPropCount_I)));
        }

        static int n_ADecodeSymGetLocalPropCount_I(IntPtr jnienv, IntPtr native__this, int symIndex)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetLocalPropCount(symIndex);
        }

        /// <summary>
        /// aDecodeSymGetLocalPropCount 
        /// Gets the symbology local property count. The underlying Java wrapper method 
        /// <code>public abstract int aDecodeSymGetLocalPropCount(int symIndex);</code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        [Register("aDecodeSymGetLocalPropCount", "(I)I", "GetADecodeSymGetLocalPropCount_IHandler")]
        public virtual int ADecodeSymGetLocalPropCount(int symIndex) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetLocalPropCount", "(I)I");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(symIndex);
            // Valid localPropIndex values run from 0 to this count minus 1.
            return JNIEnv.CallIntMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymGetLocalPropEnable_II;
        static Delegate GetADecodeSymGetLocalPropEnable_IIHandler()
        {
            return cb_aDecodeSymGetLocalPropEnable_II ?? (cb_aDecodeSymGetLocalPropEnable_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_I(n_ADecodeSymGetLocalPropEnable_II)));
        }

        static int n_ADecodeSymGetLocalPropEnable_II(IntPtr jnienv, IntPtr native__this, int symIndex, int localPropIndex)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetLocalPropEnable(symIndex, localPropIndex);
        }

        /// <summary>
        /// aDecodeSymGetLocalPropEnable 
        /// Gets the symbology local property enable. The underlying Java wrapper method
        /// <code>public abstract int aDecodeSymGetLocalPropEnable(int symIndex, int localPropIndex);</code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        /// <param name="localPropIndex">local propeties index.</param>
        [Register("aDecodeSymGetLocalPropEnable", "(II)I", "GetADecodeSymGetLocalPropEnable_IIHandler")]
        public virtual int ADecodeSymGetLocalPropEnable(int symIndex, int localPropIndex) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetLocalPropEnable", "(II)I");
            JValue[] jParams = new JValue[2];
            jParams[0] = new JValue(symIndex);
            jParams[1] = new JValue(localPropIndex);
            return JNIEnv.CallIntMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymGetLocalPropName_II;
        static Delegate GetADecodeSymGetLocalPropName_IIHandler()
        {
            return cb_aDecodeSymGetLocalPropName_II ?? (cb_aDecodeSymGetLocalPropName_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_L(n_ADecodeSymGetLocalPropName_II)));
        }

        static IntPtr n_ADecodeSymGetLocalPropName_II(IntPtr jnienv, IntPtr native__this, int symIndex, int localPropIndex)
        {
            // Hands a new Java string local reference to the Java caller. A null managed result
            // becomes a Java null.
            return JNIEnv.NewString(GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetLocalPropName(symIndex, localPropIndex));
        }

        /// <summary>
        /// aDecodeSymGetLocalPropName 
        /// Gets the symbology local property name. The underlying Java wrapper method 
        /// <code>public abstract String aDecodeSymGetLocalPropName(int symIndex, int localPropIndex);</code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        /// <param name="localPropIndex">local propeties index.</param>
        [Register("aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;", "GetADecodeSymGetLocalPropName_IIHandler")]
        public virtual string ADecodeSymGetLocalPropName(int symIndex, int localPropIndex) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;");
            JValue[] jParams = new JValue[2];
            jParams[0] = new JValue(symIndex);
            jParams[1] = new JValue(localPropIndex);
            // TransferLocalRef frees the returned reference after the managed string has been
            // copied out. A Java null gives a null string.
            var returnValue = JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, jMethodID, jParams), JniHandleOwnership.TransferLocalRef);    
            return returnValue;
        }

        static Delegate cb_aDecodeSymGetMax_I;
        static Delegate GetADecodeSymGetMax_IHandler()
        {
            return cb_aDecodeSymGetMax_I ?? (cb_aDecodeSymGetMax_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_I(n_ADecodeSymGetMax_I)));
        }

        static int n_ADecodeSymGetMax_I(IntPtr jnienv, IntPtr native__this, int symIndex)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetMax(symIndex);
        }

        /// <summary>
        /// aDecodeSymGetMax
        /// Gets symbology max length value. The underlying Java wrapper method 
        /// <code>public abstract int aDecodeSymGetMax(int symIndex); </code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        [Register("aDecodeSymGetMax", "(I)I", "GetADecodeSymGetMax_IHandler")]
        public virtual int ADecodeSymGetMax(int symIndex) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetMax", "(I)I");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(symIndex);
            return JNIEnv.CallIntMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymGetMin_I;
        static Delegate GetADecodeSymGetMin_IHandler()
        {
            return cb_aDecodeSymGetMin_I ?? (cb_aDecodeSymGetMin_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_I(n_ADecodeSymGetMin_I)));
        }

        static int n_ADecodeSymGetMin_I(IntPtr jnienv, IntPtr native__this, int symIndex)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetMin(symIndex);
        }

        /// <summary>
        /// aDecodeSymGetMin
        /// Get symbology min length value. The underlying Java wrapper method <code> public abstract int aDecodeSymGetMin(int symIndex); </code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        [Register("aDecodeSymGetMin", "(I)I", "GetADecodeSymGetMin_IHandler")]
        public virtual int ADecodeSymGetMin(int symIndex) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetMin", "(I)I");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(symIndex);
            return JNIEnv.CallIntMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymGetMinMaxEnable_I;
        static Delegate GetADecodeSymGetMinMaxEnable_IHandler()
        {
            return cb_aDecodeSymGetMinMaxEnable_I ?? (cb_aDecodeSymGetMinMaxEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_I(n_ADecodeSymGetMinMaxEnable_I)));
        }

        static int n_ADecodeSymGetMinMaxEnable_I(IntPtr jnienv, IntPtr native__this, int symIndex)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetMinMaxEnable(symIndex);
        }

        /// <summary>
        /// Gets symbology min and max length enable. The underlying Java wrapper method 
        /// <code> public abstract int aDecodeSymGetMinMaxEnable(int symIndex);</code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        [Register("aDecodeSymGetMinMaxEnable", "(I)I", "GetADecodeSymGetMinMaxEnable_IHandler")]
        public virtual int ADecodeSymGetMinMaxEnable(int symIndex) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetMinMaxEnable", "(I)I");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(symIndex);
            return JNIEnv.CallIntMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymGetName_I;
        static Delegate GetADecodeSymGetName_IHandler()
        {
            return cb_aDecodeSymGetName_I ?? (cb_aDecodeSymGetName_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_ADecodeSymGetName_I)));
        }

        static IntPtr n_ADecodeSymGetName_I(IntPtr jnienv, IntPtr native__this, int symIndex)
        {
            return JNIEnv.NewString(GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetName(symIndex));
        }

        /// <summary>
        /// aDecodeSymGetName 
        /// Gets the symbology name. The underlying Java wrapper method <code>public abstract String aDecodeSymGetName(int symIndex)</code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        [Register("aDecodeSymGetName", "(I)Ljava/lang/String;", "GetADecodeSymGetName_IHandler")]
        public virtual string ADecodeSymGetName(int symIndex) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetName", "(I)Ljava/lang/String;");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(symIndex);
            // Frees the returned reference once it has been read, as in
            // ADecodeSymGetLocalPropName.
            var returnValue = JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, jMethodID, jParams), JniHandleOwnership.TransferLocalRef);
            return returnValue;
        }

        static Delegate cb_aDecodeSymGetRangeMax_I;
        static Delegate GetADecodeSymGetRangeMax_IHandler()
        {
            return cb_aDecodeSymGetRangeMax_I ?? (cb_aDecodeSymGetRangeMax_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_I(n_ADecodeSymGetRangeMax_I)));
        }

        static int n_ADecodeSymGetRangeMax_I(IntPtr jnienv, IntPtr native__this, int symIndex)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetRangeMax(symIndex);
        }

        /// <summary>
        /// aDecodeSymGetRangeMax 
        /// Gets symbology max range. The underlying Java wrapper method <code>public abstract int aDecodeSymGetRangeMax(int symIndex)</code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        [Register("aDecodeSymGetRangeMax", "(I)I", "GetADecodeSymGetRangeMax_IHandler")]
        public virtual int ADecodeSymGetRangeMax(int symIndex) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetRangeMax", "(I)I");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(symIndex);
            return JNIEnv.CallIntMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymGetRangeMin_I;
        static Delegate GetADecodeSymGetRangeMin_IHandler()
        {
            return cb_aDecodeSymGetRangeMin_I ?? (cb_aDecodeSymGetRangeMin_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_I(n_ADecodeSymGetRangeMin_I)));
        }

        static int n_ADecodeSymGetRangeMin_I(IntPtr jnienv, IntPtr native__this, int symIndex)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetRangeMin(symIndex);
        }

        /// <summary>
        /// aDecodeSymGetRangeMin
        /// Gets symbology min range. The underlying Java wrapper method <code>public abstract int aDecodeSymGetRangeMin(int symIndex)</code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        [Register("aDecodeSymGetRangeMin", "(I)I", "GetADecodeSymGetRangeMin_IHandler")]
        public virtual int ADecodeSymGetRangeMin(int symIndex) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetRangeMin", "(I)I");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(symIndex);
            return JNIEnv.CallIntMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymGetRedundancy_I;
        static Delegate GetADecodeSymGetRedundancy_IHandler()
        {
            return cb_aDecodeSymGetRedundancy_I ?? (cb_aDecodeSymGetRedundancy_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_I(n_ADecodeSymGetRedundancy_I)));
        }

        static int n_ADecodeSymGetRedundancy_I(IntPtr jnienv, IntPtr native__this, int symIndex)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetRedundancy(symIndex);
        }

        /// <summary>
        /// aDecodeSymGetRedundancy
        /// Gets symbology redundancy. The underlying Java wrapper method 
        /// <code>public abstract int aDecodeSymGetRedundancy(int symIndex);</code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        [Register("aDecodeSymGetRedundancy", "(I)I", "GetADecodeSymGetRedundancy_IHandler")]
        public virtual int ADecodeSymGetRedundancy(int symIndex) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetRedundancy", "(I)I");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(symIndex);
            return JNIEnv.CallIntMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymGetSymId_I;
        static Delegate GetADecodeSymGetSymId_IHandler()
        {
            // Java char maps to a UTF-16 managed char, so the symbology IDs listed in
            // ADecodeSymSetSymId arrive unchanged.
            return cb_aDecodeSymGetSymId_I ?? (cb_aDecodeSymGetSymId_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_C(n_ADecodeSymGetSymId_I)));
        }

        static char n_ADecodeSymGetSymId_I(IntPtr jnienv, IntPtr native__this, int symIndex)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetSymId(symIndex);
        }

        /// <summary>
        /// aDecodeSymGetSymId 
        /// Gets the symbology Id. The underlying Java wrapper method <code>public abstract char aDecodeSymGetSymId(int symIndex);</code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        [Register("aDecodeSymGetSymId", "(I)C", "GetADecodeSymGetSymId_IHandler")]
        public virtual char ADecodeSymGetSymId(int symIndex)  
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetSymId", "(I)C");
            JValue[] jParams = new JValue[1];
            jParams[0] = new JValue(symIndex);
            // The ID comes back as a single UTF-16 code unit.
            return JNIEnv.CallCharMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymSetEnable_II;
        static Delegate GetADecodeSymSetEnable_IIHandler()
        {
            return cb_aDecodeSymSetEnable_II ?? (cb_aDecodeSymSetEnable_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_V(n_ADecodeSymSetEnable_II)));
        }

        static void n_ADecodeSymSetEnable_II(IntPtr jnienv, IntPtr native__this, int symIndex, int enable)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetEnable(symIndex, enable);
        }

        /// <summary>
        /// aDecodeSymSetEnable 
        /// Sets symbology decode enable. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSymSetEnable(int symIndex, int enable)</code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        /// <param name="enable">True to enable; false to disable.</param>
        [Register("aDecodeSymSetEnable", "(II)V", "GetADecodeSymSetEnable_IIHandler")]
        public virtual void ADecodeSymSetEnable(int symIndex, int enable) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetEnable", "(II)V");
            JValue[] jParams = new JValue[2];
            jParams[0] = new JValue(symIndex);
            // Setting argument order: symIndex, then enable (0 or 1).
            jParams[1] = new JValue(enable);            
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymSetLocalPropEnable_III;
        static Delegate GetADecodeSymSetLocalPropEnable_IIIHandler()
        {
            return cb_aDecodeSymSetLocalPropEnable_III ?? (cb_aDecodeSymSetLocalPropEnable_III = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIII_V(n_ADecodeSymSetLocalPropEnable_III)));
        }

        static void n_ADecodeSymSetLocalPropEnable_III(IntPtr jnienv, IntPtr native__this, int symIndex, int localPropIndex, int enable)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetLocalPropEnable(symIndex, localPropIndex, enable);
        }

        /// <summary>
        /// aDecodeSymSetLocalPropEnable 
        /// Sets symbology local property enable. The underlying Java wrapper method
        /// <code>public abstract void aDecodeSymSetLocalPropEnable(int symIndex, int localPropIndex, int enable);</code> 
        /// is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        /// <param name="localPropIndex">local propeties index.</param>
        /// <param name="enable">True to enable; false to disable.</param>
        [Register("aDecodeSymSetLocalPropEnable", "(III)V", "GetADecodeSymSetLocalPropEnable_IIIHandler")]
        public virtual void ADecodeSymSetLocalPropEnable(int symIndex, int localPropIndex, int enable) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetLocalPropEnable", "(III)V");
            JValue[] jParams = new JValue[3];
            jParams[0] = new JValue(symIndex);
            jParams[1] = new JValue(localPropIndex);
            // Three int arguments in the order given by the (III)V signature.
            jParams[2] = new JValue(enable);
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymSetMax_II;
        static Delegate GetADecodeSymSetMax_IIHandler()
        {
            return cb_aDecodeSymSetMax_II ?? (cb_aDecodeSymSetMax_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_V(n_ADecodeSymSetMax_II)));
        }

        static void n_ADecodeSymSetMax_II(IntPtr jnienv, IntPtr native__this, int symIndex, int max)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetMax(symIndex, max);
        }

        /// <summary>
        /// aDecodeSymSetMax 
        /// Sets symbology max length value. The underlying Java wrapper method 
        /// <code>public abstract void  aDecodeSymSetMax(int symIndex, int max);</code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeSymGetSymId function.</param>
        /// <param name="max">Max value.</param>
        [Register("aDecodeSymSetMax", "(II)V", "GetADecodeSymSetMax_IIHandler")]
        public virtual void ADecodeSymSetMax(int symIndex, int max)  
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetMax", "(II)V");
            JValue[] jParams = new JValue[2];
            jParams[0] = new JValue(symIndex);
            // The max length is not checked against ADecodeSymGetRangeMax here.
            jParams[1] = new JValue(max);
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymSetMin_II;
        static Delegate GetADecodeSymSetMin_IIHandler()
        {
            return cb_aDecodeSymSetMin_II ?? (cb_aDecodeSymSetMin_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_V(n_ADecodeSymSetMin_II)));
        }

        static void n_ADecodeSymSetMin_II(IntPtr jnienv, IntPtr native__this, int symIndex, int min)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetMin(symIndex, min);
        }

        /// <summary>
        /// aDecodeSymSetMin 
        /// Sets symbology min length value. The underlying Java wrapper method 
        /// <code>public abstract void aDecodeSymSetMin(int symIndex, int min);</code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeSymGetSymId function.</param>
        /// <param name="min">Min value.</param>
        [Register("aDecodeSymSetMin", "(II)V", "GetADecodeSymSetMin_IIHandler")]
        public virtual void ADecodeSymSetMin(int symIndex, int min) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetMin", "(II)V");
            JValue[] jParams = new JValue[2];
            jParams[0] = new JValue(symIndex);
            // The min length is not checked against ADecodeSymGetRangeMin here.
            jParams[1] = new JValue(min);
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymSetRedundancy_II;
        static Delegate GetADecodeSymSetRedundancy_IIHandler()
        {
            return cb_aDecodeSymSetRedundancy_II ?? (cb_aDecodeSymSetRedundancy_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_V(n_ADecodeSymSetRedundancy_II)));
        }

        static void n_ADecodeSymSetRedundancy_II(IntPtr jnienv, IntPtr native__this, int symIndex, int redundancy)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetRedundancy(symIndex, redundancy);
        }

        /// <summary>
        /// aDecodeSymSetRedundancy
        /// Sets symbology redundancy. The underlying Java wrapper method <code>public abstract void aDecodeSymSetRedundancy(int symIndex, int redundancy);</code>
        /// is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        /// <param name="redundancy">The redundancy value: 0 (minimum readings considered 1D), 1 (minimum readings, considered 2D), 2 (medium readings, considered 1D),
        /// 3 (medium readings, considered 2D), or 4 (maximum readings, considered 1D).
        /// </param>
        [Register("aDecodeSymSetRedundancy", "(II)V", "GetADecodeSymSetRedundancy_IIHandler")]
        public virtual void ADecodeSymSetRedundancy(int symIndex, int redundancy) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetRedundancy", "(II)V");
            JValue[] jParams = new JValue[2];
            jParams[0] = new JValue(symIndex);
            // The documented values are 0 to 4.
            jParams[1] = new JValue(redundancy);
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aDecodeSymSetSymId_IC;
        static Delegate GetADecodeSymSetSymId_ICHandler()
        {
            return cb_aDecodeSymSetSymId_IC ?? (cb_aDecodeSymSetSymId_IC = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIC_V(n_ADecodeSymSetSymId_IC)));
        }

        static void n_ADecodeSymSetSymId_IC(IntPtr jnienv, IntPtr native__this, int symIndex, char symId)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetSymId(symIndex, symId);
        }

        /// <summary>
        /// aDecodeSymSetSymId
        /// Sets the symbology Id. Options are AUSTRALIA_POST(0x41),ShortCharP(0x42),Code128(0x43),CodeI25(0x46),MSIPlessey(0x49),Code39(0x4D),ARG_POST(0x4E),UCC128(0x71),UPC_A(0x75),UPC_E(0x76),UPC_E_SUP(0x7D),UPC_A_SUP(0x7E),EAN_JAN_13(0xFC),EAN_JAN_8(0xFD),EAN_JAN_13_SUP(0xFE),EAN_JAN_8_SUP(0xFF).
        /// The underlying Java wrapper method <code>aDecodeSymSetSymId(int symIndex, char symId);</code> is called.
        /// </summary>
        /// <param name="symIndex">symIndex b value from ADecodeGetSymId function.</param>
        /// <param name="symId">Symbology Id.</param>
        [Register("aDecodeSymSetSymId", "(IC)V", "GetADecodeSymSetSymId_ICHandler")]
        public virtual void ADecodeSymSetSymId(int symIndex, char symId) 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetSymId", "(IC)V");
            JValue[] jParams = new JValue[2];
            jParams[0] = new JValue(symIndex);
            // The ID goes to Java as a char. Values up to 0xFF, as listed, fit without loss.
            jParams[1] = new JValue(symId);
            JNIEnv.CallVoidMethod(Handle, jMethodID, jParams);
        }

        static Delegate cb_aRegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_;
        static Delegate GetARegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_Handler()
        {
            return cb_aRegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_ ?? (cb_aRegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_ARegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_)));
        }

        static bool n_ARegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
        {
            ScanManager scanManager = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Borrowed reference to the callback object Java passed in.
            DecodeStateCallback callback = GetObject<DecodeStateCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            return scanManager.ARegisterDecodeStateCallback(callback);
        }

        /// <summary>
        /// aRegisterDecodeStateCallback
        /// Registers the decode callback. The underlying Java wrapper method<code>public abstract boolean aRegisterDecodeStateCallback(DecodeStateCallback callback);</code> is called.
        /// </summary>
        /// <param name="callback">Decoder callback interface created and implemented by user</param>
        /// <returns>Returns a boolean indicating that the call succeeded or failed.</returns>
        [Register("aRegisterDecodeStateCallback", "(Ldevice/common/DecodeStateCallback;)Z", "GetARegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_Handler")]
        public virtual bool ARegisterDecodeStateCallback(DecodeStateCallback callback)
        { 
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aRegisterDecodeStateCallback", "(Ldevice/common/DecodeStateCallback;)Z");
            try
            {
                JValue[] jParams = new JValue[1];
                // Java keeps the callback, so the caller must also keep the managed callback
                // object referenced for as long as it is registered.
                jParams[0] = new JValue(callback);
                return JNIEnv.CallBooleanMethod(Handle, jMethodID, jParams);
            }
            finally
            {
                // Guards only this call. Keeping the callback alive afterwards is up to the
                // caller.
                GC.KeepAlive(callback);
            }
        }

        static Delegate cb_aUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_;
        static Delegate GetAUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_Handler()
        {
            return cb_aUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_ ?? (cb_aUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_AUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_)));
        }

        static bool n_AUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
        {
            ScanManager scanManager = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            DecodeStateCallback callback = GetObject<DecodeStateCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            return scanManager.AUnregisterDecodeStateCallback(callback);
        }

        /// <summary>
        /// aUnregisterDecodeStateCallback
        /// Unregisters the decode callback. The underlying Java wrapper method <code>public abstract boolean aUnregisterDecodeStateCallback(DecodeStateCallback callback)</code>
        /// is called.
        /// </summary>
        /// <param name="callback">Decoder callback interface created and implemented by user</param>
        /// <returns>Returns a boolean indicating that the call succeeded or failed.</returns>
        [Register("aUnregisterDecodeStateCallback", "(Ldevice/common/DecodeStateCallback;)Z", "GetAUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_Handler")]
        public virtual bool AUnregisterDecodeStateCallback(DecodeStateCallback callback)
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aUnregisterDecodeStateCallback", "(Ldevice/common/DecodeStateCallback;)Z");
            try
            {
                JValue[] jParams = new JValue[1];
                jParams[0] = new JValue(callback);
                // Pass the same instance that was registered so Java can match it.
                return JNIEnv.CallBooleanMethod(Handle, jMethodID, jParams);
            }
            finally
            {
                GC.KeepAlive(callback);
            }
        }

        static Delegate cb_aDecodeAPIDeinit;
        static Delegate GetADecodeAPIDeinitHandler()
        {
            return cb_aDecodeAPIDeinit ?? (cb_aDecodeAPIDeinit = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ADecodeAPIDeinit)));
        }

        static void n_ADecodeAPIDeinit(IntPtr jnienv, IntPtr native__this)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeAPIDeinit();
        }

        /// <summary>
        /// ADecodeAPIDeinit
        /// Releases acquired resources. The underlying Java wrapper method <code>public abstract void aDecodeAPIDeinit()</code>
        /// is called.
        /// </summary>
        [Register("aDecodeAPIDeinit", "()V", "GetADecodeAPIDeinitHandler")]
        public virtual void ADecodeAPIDeinit()
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeAPIDeinit", "()V");
            // Releases engine resources. Per the documentation, ADecodeAPIInit must run again
            // before further use, for example after a clock mode change.
            JNIEnv.CallVoidMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeAPIGetVersion;
        static Delegate GetADecodeAPIGetVersionHandler()
        {
            return cb_aDecodeAPIGetVersion ?? (cb_aDecodeAPIGetVersion = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeAPIGetVersion)));
        }

        static int n_ADecodeAPIGetVersion(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeAPIGetVersion();
        }

        /// <summary>
        /// ADecodeAPIGetVersion
        /// Gets the ADecodeAPI integer version. The underlying Java wrapper method <code>public abstract void aDecodeAPIGetVersion()</code>
        /// is called.
        /// </summary>
        /// <returns>Returns the version of the ADecodeAPI.</returns>
        [Register("aDecodeAPIGetVersion", "()I", "GetADecodeAPIGetVersionHandler")]
        public virtual int ADecodeAPIGetVersion()
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeAPIGetVersion", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeAPIInit;
        static Delegate GetADecodeAPIInitHandler()
        {
            return cb_aDecodeAPIInit ?? (cb_aDecodeAPIInit = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ADecodeAPIInit)));
        }

        static void n_ADecodeAPIInit(IntPtr jnienv, IntPtr native__this)
        {
            GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeAPIInit();
        }

        /// <summary>
        /// ADecodeAPIInit
        /// Initializes ADecodeAPI. The underlying Java wrapper method <code>public abstract void aDecodeAPIInit()</code> is called.
        /// </summary>
        [Register("aDecodeAPIInit", "()V", "GetADecodeAPIInitHandler")]
        public virtual void ADecodeAPIInit()
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeAPIInit", "()V");
            // Call before the other engine methods. ADecodeAPIDeinit undoes it.
            JNIEnv.CallVoidMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGet1DQuietZoneLevel;
        static Delegate GetADecodeGet1DQuietZoneLevelHandler()
        {
            return cb_aDecodeGet1DQuietZoneLevel ?? (cb_aDecodeGet1DQuietZoneLevel = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGet1DQuietZoneLevel)));
        }

        static int n_ADecodeGet1DQuietZoneLevel(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGet1DQuietZoneLevel();
        }

        /// <summary>
        /// ADecodeGet1DQuietZoneLevel
        /// Gets 1D quiet zone level. The underlying Java wrapper method <code>public abstract void ADecodeGet1DQuietZoneLevel();</code> is called.
        /// </summary>
        /// <returns>Returns the level.The 1D quiet zone leve:
        /// <list type="bullet">
        /// <item>Off (0)</item>
        /// <item>Standard (1)</item>
        /// <item>Superior (2)</item>
        /// <item>High (3) default</item>
        /// </list>
        /// </returns>
        [Register("aDecodeGet1DQuietZoneLevel", "()I", "GetADecodeGet1DQuietZoneLevelHandler")]
        public virtual int ADecodeGet1DQuietZoneLevel() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGet1DQuietZoneLevel", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetAPIVersion;
        static Delegate GetADecodeGetAPIVersionHandler()
        {
            return cb_aDecodeGetAPIVersion ?? (cb_aDecodeGetAPIVersion = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ADecodeGetAPIVersion)));
        }

        static IntPtr n_ADecodeGetAPIVersion(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetAPIVersion());
        }

        /// <summary>
        /// ADecodeGetAPIVersion
        ///  Gets the ADecodeAPI string version. The underlying Java wrapper method <code>public abstract void aDecodeGetAPIVersion();</code> is called.
        /// </summary>
        /// <returns>Returns the version of the ADecodeAPI.</returns>
        [Register("aDecodeGetAPIVersion", "()Ljava/lang/String;", "GetADecodeGetAPIVersionHandler")]
        public virtual string ADecodeGetAPIVersion() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetAPIVersion", "()Ljava/lang/String;");
            // Frees the returned string reference after reading it.
            return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, jMethodID), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_aDecodeGetAimOn;
        static Delegate GetADecodeGetAimOnHandler()
        {
            return cb_aDecodeGetAimOn ?? (cb_aDecodeGetAimOn = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetAimOn)));
        }

        static int n_ADecodeGetAimOn(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetAimOn();
        }

        /// <summary>
        /// ADecodeGetAimOn 
        /// Gets the aim light on/off. The underlying Java wrapper method <code>public abstract void aDecodeGetAimOn();</code> is called.
        /// </summary>
        /// <returns>A Boolean to hold True (stay on) or False (shut down after a period).</returns>
        [Register("aDecodeGetAimOn", "()I", "GetADecodeGetAimOnHandler")]
        public virtual int ADecodeGetAimOn() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetAimOn", "()I");
            // Returns an int mode (0, 1 or 2), not a bool, despite the documentation wording.
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetBeepEnable;
        static Delegate GetADecodeGetBeepEnableHandler()
        {
            return cb_aDecodeGetBeepEnable ?? (cb_aDecodeGetBeepEnable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetBeepEnable)));
        }

        static int n_ADecodeGetBeepEnable(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetBeepEnable();
        }

        /// <summary>
        /// ADecodeGetBeepEnable 
        /// Checks if beep on is enabled. The underlying Java wrapper method <code>public abstract void aDecodeGetBeepEnable();</code> is called. 
        /// </summary>
        /// <returns> True (enable) or False (disable) a beep.</returns>
        [Register("aDecodeGetBeepEnable", "()I", "GetADecodeGetBeepEnableHandler")]
        public virtual int ADecodeGetBeepEnable() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetBeepEnable", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetBeepFailFile;
        static Delegate GetADecodeGetBeepFailFileHandler()
        {
            return cb_aDecodeGetBeepFailFile ?? (cb_aDecodeGetBeepFailFile = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ADecodeGetBeepFailFile)));
        }

        static IntPtr n_ADecodeGetBeepFailFile(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetBeepFailFile());
        }

        /// <summary>
        /// ADecodeGetBeepFailFile
        /// Gets the audio fail file name and path. The underlying Java wrapper method <code>public abstract void aDecodeGetBeepFailFile()</code> is called.
        /// </summary>
        /// <returns>Returns the string contains the audio fail file name and path.</returns>
        [Register("aDecodeGetBeepFailFile", "()Ljava/lang/String;", "GetADecodeGetBeepFailFileHandler")]
        public virtual string ADecodeGetBeepFailFile() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetBeepFailFile", "()Ljava/lang/String;");
            return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, jMethodID), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_aDecodeGetBeepSuccessFile;
        static Delegate GetADecodeGetBeepSuccessFileHandler()
        {
            return cb_aDecodeGetBeepSuccessFile ?? (cb_aDecodeGetBeepSuccessFile = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ADecodeGetBeepSuccessFile)));
        }

        static IntPtr n_ADecodeGetBeepSuccessFile(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetBeepSuccessFile());
        }

        /// <summary>
        /// ADecodeGetBeepSuccessFile 
        /// Gets audio success file name and path. The underlying Java wrapper method <code>public abstract void aDecodeGetBeepSuccessFile()</code> is called.
        /// </summary>
        /// <returns>Returns the string contains the audio success file name and path.</returns>
        [Register("aDecodeGetBeepSuccessFile", "()Ljava/lang/String;", "GetADecodeGetBeepSuccessFileHandler")]
        public virtual string ADecodeGetBeepSuccessFile() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetBeepSuccessFile", "()Ljava/lang/String;");
            return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, jMethodID), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_aDecodeGetBidirectionalMode;
        static Delegate GetADecodeGetBidirectionalModeHandler()
        {
            return cb_aDecodeGetBidirectionalMode ?? (cb_aDecodeGetBidirectionalMode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetBidirectionalMode)));
        }

        static int n_ADecodeGetBidirectionalMode(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetBidirectionalMode();
        }

        /// <summary>
        /// ADecodeGetBidirectionalMode
        /// Checks the bidirectional mode. The underlying Java wrapper method <code>public abstract void aDecodeGetBidirectionalMode()</code> is called.
        /// </summary>
        /// <returns>Returns the bidirectional mode: 0 = OFF, 1 = Enable, 2 = Auto. Default value is 0.
        /// </returns>
        [Register("aDecodeGetBidirectionalMode", "()I", "GetADecodeGetBidirectionalModeHandler")]
        public virtual int ADecodeGetBidirectionalMode() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetBidirectionalMode", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetCameraBusy;
        static Delegate GetADecodeGetCameraBusyHandler()
        {
            return cb_aDecodeGetCameraBusy ?? (cb_aDecodeGetCameraBusy = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_ADecodeGetCameraBusy)));
        }

        static bool n_ADecodeGetCameraBusy(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetCameraBusy();
        }

        /// <summary>
        /// ADecodeGetCameraBusy 
        /// Gets camera busy. The underlying Java wrapper method <code>public abstract void aDecodeGetCameraBusy()</code> is called.
        /// </summary>
        /// <returns>Returns a Boolean (True or False) whether camera busy or not.</returns>
        [Register("aDecodeGetCameraBusy", "()Z", "GetADecodeGetCameraBusyHandler")]
        public virtual bool ADecodeGetCameraBusy() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetCameraBusy", "()Z");
            // This getter returns a Java boolean, unlike most getters here, which return int 0/1.
            return JNIEnv.CallBooleanMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetCenterWindowEnable;
        static Delegate GetADecodeGetCenterWindowEnableHandler()
        {
            return cb_aDecodeGetCenterWindowEnable ?? (cb_aDecodeGetCenterWindowEnable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetCenterWindowEnable)));
        }

        static int n_ADecodeGetCenterWindowEnable(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetCenterWindowEnable();
        }

        /// <summary>
        /// ADecodeGetCenterWindowEnable
        /// Checks if center window is enabled. The underlying Java wrapper method <code>public abstract void aDecodeGetCenterWindowEnable()</code> is called.
        /// </summary>
        /// <returns>Returns True (enabled) or False (disabled) center window.</returns>
        [Register("aDecodeGetCenterWindowEnable", "()I", "GetADecodeGetCenterWindowEnableHandler")]
        public virtual int ADecodeGetCenterWindowEnable() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetCenterWindowEnable", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetClockMode24Mhz;
        static Delegate GetADecodeGetClockMode24MhzHandler()
        {
            return cb_aDecodeGetClockMode24Mhz ?? (cb_aDecodeGetClockMode24Mhz = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetClockMode24Mhz)));
        }

        static int n_ADecodeGetClockMode24Mhz(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetClockMode24Mhz();
        }

        /// <summary>
        /// ADecodeGetClockMode24Mhz 
        /// Checks if 24Mhz clock mode is enabled. The underlying Java wrapper method <code>public abstract void aDecodeGetClockMode24Mhz()</code> is called.
        /// </summary>
        /// <returns>Returns True (enabled) or False (disabled) 24Mhz clock mode.</returns>
        [Register("aDecodeGetClockMode24Mhz", "()I", "GetADecodeGetClockMode24MhzHandler")]
        public virtual int ADecodeGetClockMode24Mhz() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetClockMode24Mhz", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetDecodeDelay;
        static Delegate GetADecodeGetDecodeDelayHandler()
        {
            return cb_aDecodeGetDecodeDelay ?? (cb_aDecodeGetDecodeDelay = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetDecodeDelay)));
        }

        static int n_ADecodeGetDecodeDelay(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetDecodeDelay();
        }

        /// <summary>
        /// ADecodeGetDecodeDelay 
        /// Gets the decode delay time. The underlying Java wrapper method <code>public abstract void aDecodeGetDecodeDelay()</code> is called.
        /// </summary>
        /// <returns>Returns the decode delay time in ms. by default it's 100</returns>
        [Register("aDecodeGetDecodeDelay", "()I", "GetADecodeGetDecodeDelayHandler")]
        public virtual int ADecodeGetDecodeDelay() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetDecodeDelay", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetDecodeEnable;
        static Delegate GetADecodeGetDecodeEnableHandler()
        {
            return cb_aDecodeGetDecodeEnable ?? (cb_aDecodeGetDecodeEnable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetDecodeEnable)));
        }

        static int n_ADecodeGetDecodeEnable(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetDecodeEnable();
        }

        /// <summary>
        /// ADecodeGetDecodeEnable 
        /// Checks if the decoder is enabled. The underlying Java wrapper method <code>public abstract void aDecodeGetDecodeEnable()</code> is called.
        /// </summary>
        /// <returns>Returns True (enabled) or False (disabled) the decoder.</returns>
        [Register("aDecodeGetDecodeEnable", "()I", "GetADecodeGetDecodeEnableHandler")]
        public virtual int ADecodeGetDecodeEnable() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetDecodeEnable", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetDecodeMode;
        static Delegate GetADecodeGetDecodeModeHandler()
        {
            return cb_aDecodeGetDecodeMode ?? (cb_aDecodeGetDecodeMode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetDecodeMode)));
        }

        static int n_ADecodeGetDecodeMode(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetDecodeMode();
        }

        /// <summary>
        /// aDecodeGetDecodeMode 
        /// Gets the decode mode. The underlying Java wrapper method <code>public abstract void aDecodeGetDecodeMode()</code> is called.
        /// </summary> 
        /// <returns>Returns the decode mode: 1(≥ 3 scan per trigger), 2(&lt; 3 scan per trigger).
        ///</returns>
        [Register("aDecodeGetDecodeMode", "()I", "GetADecodeGetDecodeModeHandler")]
        public virtual int ADecodeGetDecodeMode() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetDecodeMode", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetDefaultEnable;
        static Delegate GetADecodeGetDefaultEnableHandler()
        {
            return cb_aDecodeGetDefaultEnable ?? (cb_aDecodeGetDefaultEnable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetDefaultEnable)));
        }

        static int n_ADecodeGetDefaultEnable(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetDefaultEnable();
        }

        /// <summary>
        /// ADecodeGetDefaultEnable 
        /// Gets default enable. The underlying Java wrapper method <code>public abstract void aDecodeGetDefaultEnable ()</code> is called.
        /// </summary>
        /// <returns>Returns the default enable: 0 (factory defaults) or 1 (dynamic defaults).</returns>
        [Register("aDecodeGetDefaultEnable", "()I", "GetADecodeGetDefaultEnableHandler")]
        public virtual int ADecodeGetDefaultEnable() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetDefaultEnable", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetDriverVersion;
        static Delegate GetADecodeGetDriverVersionHandler()
        {
            return cb_aDecodeGetDriverVersion ?? (cb_aDecodeGetDriverVersion = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ADecodeGetDriverVersion)));
        }

        static IntPtr n_ADecodeGetDriverVersion(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetDriverVersion());
        }

        /// <summary>
        /// ADecodeGetDriverVersion 
        /// Gets the Decode API version. The underlying Java wrapper method <code>public abstract void aDecodeGetDriverVersion ()</code> is called.
        /// </summary>
        /// <returns>Returns the decode API version.</returns>
        [Register("aDecodeGetDriverVersion", "()Ljava/lang/String;", "GetADecodeGetDriverVersionHandler")]
        public virtual string ADecodeGetDriverVersion()
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetDriverVersion", "()Ljava/lang/String;");
            return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, jMethodID), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_aDecodeGetGroupSeparator;
        static Delegate GetADecodeGetGroupSeparatorHandler()
        {
            return cb_aDecodeGetGroupSeparator ?? (cb_aDecodeGetGroupSeparator = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetGroupSeparator)));
        }

        static int n_ADecodeGetGroupSeparator(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetGroupSeparator();
        }

        /// <summary>
        /// ADecodeGetGroupSeparator 
        /// Gets the group separator. The underlying Java wrapper method <code>public abstract void aDecodeGetGroupSeparator ()</code> is called.
        /// </summary>
        /// <returns>Returns the separator.</returns>
        [Register("aDecodeGetGroupSeparator", "()I", "GetADecodeGetGroupSeparatorHandler")]
        public virtual int ADecodeGetGroupSeparator() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetGroupSeparator", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetIllumLevel;
        static Delegate GetADecodeGetIllumLevelHandler()
        {
            return cb_aDecodeGetIllumLevel ?? (cb_aDecodeGetIllumLevel = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetIllumLevel)));
        }

        static int n_ADecodeGetIllumLevel(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetIllumLevel();
        }

        /// <summary>
        /// ADecodeGetIllumLevel 
        /// Gets the illumination level. The underlying Java wrapper method <code>public abstract void aDecodeGetIllumLevel ()</code> is called.
        /// </summary>
        /// <returns>Returns the illumination level:
        /// Off (0)
        /// Standard (1)
        /// Bright (2)
        /// Intense (3) default
        /// </returns>
        [Register("aDecodeGetIllumLevel", "()I", "GetADecodeGetIllumLevelHandler")]
        public virtual int ADecodeGetIllumLevel() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetIllumLevel", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetIllumOn;
        static Delegate GetADecodeGetIllumOnHandler()
        {
            return cb_aDecodeGetIllumOn ?? (cb_aDecodeGetIllumOn = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetIllumOn)));
        }

        static int n_ADecodeGetIllumOn(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetIllumOn();
        }

        /// <summary>
        /// ADecodeGetIllumOn 
        /// Gets the illumination on/off. The underlying Java wrapper method <code> public abstract void aDecodeGetIllumOn ()</code> is called.
        /// </summary>
        /// <returns>Return a Boolean (True (stay on) or False (shut down after a period))
        ///</returns>
        [Register("aDecodeGetIllumOn", "()I", "GetADecodeGetIllumOnHandler")]
        public virtual int ADecodeGetIllumOn() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetIllumOn", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetImagerPower;
        static Delegate GetADecodeGetImagerPowerHandler()
        {
            return cb_aDecodeGetImagerPower ?? (cb_aDecodeGetImagerPower = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetImagerPower)));
        }

        static int n_ADecodeGetImagerPower(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetImagerPower();
        }

        /// <summary>
        /// ADecodeGetImagerPower
        /// Gets the imager is on or off. The underlying Java wrapper method <code>public abstract void aDecodeGetImagerPower ()</code> is called.
        /// </summary>
        /// <returns>Return a Boolean (True (on) or False (off))</returns>
        [Register("aDecodeGetImagerPower", "()I", "GetADecodeGetImagerPowerHandler")]
        public virtual int ADecodeGetImagerPower() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetImagerPower", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetIntercharacterGapSize;
        static Delegate GetADecodeGetIntercharacterGapSizeHandler()
        {
            return cb_aDecodeGetIntercharacterGapSize ?? (cb_aDecodeGetIntercharacterGapSize = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetIntercharacterGapSize)));
        }

        static int n_ADecodeGetIntercharacterGapSize(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetIntercharacterGapSize();
        }

        /// <summary>
        /// ADecodeGetIntercharacterGapSize 
        /// Gets the size of intercharacter gap. The underlying Java wrapper method 
        /// <code> public abstract void aDecodeGetIntercharacterGapSize ()</code> is called.
        /// </summary>
        /// <returns>Returns the size of intercharacter gap: 0 (Normal) or 1 (Large).
        ///</returns>
        [Register("aDecodeGetIntercharacterGapSize", "()I", "GetADecodeGetIntercharacterGapSizeHandler")]
        public virtual int ADecodeGetIntercharacterGapSize() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetIntercharacterGapSize", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetInverse1DMode;
        static Delegate GetADecodeGetInverse1DModeHandler()
        {
            return cb_aDecodeGetInverse1DMode ?? (cb_aDecodeGetInverse1DMode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetInverse1DMode)));
        }

        static int n_ADecodeGetInverse1DMode(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetInverse1DMode();
        }

        /// <summary>
        /// ADecodeGetInverse1DMode 
        /// Gets 1D inverse mode. The underlying Java wrapper method 
        /// <code> public abstract void aDecodeGetInverse1DMode ()</code> is called.
        /// </summary>
        /// <returns>Returns the inverse mode:
        /// <list type="bullet">
        /// <item>0 (Regular only inverse cancel)</item>
        /// <item>1 (Inverse only)</item>
        /// <item>2 (Auto inverse detection) default</item>
        /// </list>
        /// </returns>
        [Register("aDecodeGetInverse1DMode", "()I", "GetADecodeGetInverse1DModeHandler")]
        public virtual int ADecodeGetInverse1DMode() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetInverse1DMode", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetLastError;
        static Delegate GetADecodeGetLastErrorHandler()
        {
            return cb_aDecodeGetLastError ?? (cb_aDecodeGetLastError = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetLastError)));
        }

        static int n_ADecodeGetLastError(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetLastError();
        }

        /// <summary>
        /// ADecodeGetLastError 
        /// Gets the last error from JAVA. The underlying Java wrapper method 
        /// <code> public abstract void aDecodeGetLastError ()</code> is called.
        /// </summary>
        /// <returns>Returns the error code . Error code documentation. != 0(error); = 0(success).</returns>
        [Register("aDecodeGetLastError", "()I", "GetADecodeGetLastErrorHandler")]
        public virtual int ADecodeGetLastError()  
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetLastError", "()I");
            // Check after calls that return void. 0 means success.
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetLedEnable;
        static Delegate GetADecodeGetLedEnableHandler()
        {
            return cb_aDecodeGetLedEnable ?? (cb_aDecodeGetLedEnable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetLedEnable)));
        }

        static int n_ADecodeGetLedEnable(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetLedEnable();
        }

        /// <summary>
        /// ADecodeGetLedEnable 
        /// Gets the scanner led is enabled or disabled. The underlying Java wrapper method 
        /// <code> public abstract void aDecodeGetLedEnable ()</code> is called.
        /// </summary>
        /// <returns>Returns a Boolean (True (enabled) or False (disabled)) for the scanner led.</returns>
        [Register("aDecodeGetLedEnable", "()I", "GetADecodeGetLedEnableHandler")]
        public virtual int ADecodeGetLedEnable() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetLedEnable", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetLinearSecurityLevel;
        static Delegate GetADecodeGetLinearSecurityLevelHandler()
        {
            return cb_aDecodeGetLinearSecurityLevel ?? (cb_aDecodeGetLinearSecurityLevel = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetLinearSecurityLevel)));
        }

        static int n_ADecodeGetLinearSecurityLevel(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetLinearSecurityLevel();
        }

        /// <summary>
        /// ADecodeGetLinearSecurityLevel 
        /// Gets the linear bar code security level. The underlying Java wrapper method 
        /// <code> public abstract void aDecodeGetLinearSecurityLevel ()</code> is called.
        /// </summary>
        /// <returns>Returns the linear bar code security level for barcodes: 
        /// 0 (security level 0, highest scan speed) to 3 (security level 3, highest security level)</returns>
        [Register("aDecodeGetLinearSecurityLevel", "()I", "GetADecodeGetLinearSecurityLevelHandler")]
        public virtual int ADecodeGetLinearSecurityLevel() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetLinearSecurityLevel", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);           
        }

        static Delegate cb_aDecodeGetModuleName;
        static Delegate GetADecodeGetModuleNameHandler()
        {
            return cb_aDecodeGetModuleName ?? (cb_aDecodeGetModuleName = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ADecodeGetModuleName)));
        }

        static IntPtr n_ADecodeGetModuleName(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetModuleName());
        }

        /// <summary>
        /// ADecodeGetModuleName 
        /// Gets the module name. The underlying Java wrapper method <code> public abstract void aDecodeGetModuleName ()</code> is called.
        /// </summary>
        /// <returns>Returns the module name.</returns>
        [Register("aDecodeGetModuleName", "()Ljava/lang/String;", "GetADecodeGetModuleNameHandler")]
        public virtual string ADecodeGetModuleName() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetModuleName", "()Ljava/lang/String;");
            return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, jMethodID), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_aDecodeGetModuleType;
        static Delegate GetADecodeGetModuleTypeHandler()
        {
            return cb_aDecodeGetModuleType ?? (cb_aDecodeGetModuleType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetModuleType)));
        }

        static int n_ADecodeGetModuleType(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetModuleType();
        }

        /// <summary>
        /// ADecodeGetModuleType
        /// Gets the module type. The underlying Java wrapper method <code> public abstract void aDecodeGetModuleType ()</code> is called. 
        /// </summary>
        /// <returns>Returns the module type.</returns> 
        [Register("aDecodeGetModuleType", "()I", "GetADecodeGetModuleTypeHandler")]
        public virtual int ADecodeGetModuleType() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetModuleType", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetModuleVersion;
        static Delegate GetADecodeGetModuleVersionHandler()
        {
            return cb_aDecodeGetModuleVersion ?? (cb_aDecodeGetModuleVersion = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ADecodeGetModuleVersion)));
        }

        static IntPtr n_ADecodeGetModuleVersion(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetModuleVersion());
        }

        /// <summary>
        /// ADecodeGetModuleVersion 
        /// Gets the module version. The underlying Java wrapper method <code> public abstract void aDecodeGetModuleVersion ()</code> is called.
        /// </summary> 
        /// <returns> Returns the module version.</returns>
        [Register("aDecodeGetModuleVersion", "()Ljava/lang/String;", "GetADecodeGetModuleVersionHandler")]
        public virtual string ADecodeGetModuleVersion()
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetModuleVersion", "()Ljava/lang/String;");
            return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, jMethodID), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_aDecodeGetMultipleConfirm;
        static Delegate GetADecodeGetMultipleConfirmHandler()
        {
            return cb_aDecodeGetMultipleConfirm ?? (cb_aDecodeGetMultipleConfirm = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetMultipleConfirm)));
        }

        static int n_ADecodeGetMultipleConfirm(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetMultipleConfirm();
        }

        /// <summary>
        /// ADecodeGetMultipleConfirm 
        /// Gets the multiple confirm. The underlying Java wrapper method <code>public abstract void aDecodeGetMultipleConfirm ()</code> is called.
        /// </summary>
        /// <returns>Returns the multiple confirm:
        /// <list type="bullet">
        /// <item>Off (0)</item>
        /// <item>On (1)</item>
        /// <item>Auto (2) default</item>
        /// </list>
        /// </returns>
        [Register("aDecodeGetMultipleConfirm", "()I", "GetADecodeGetMultipleConfirmHandler")]
        public virtual int ADecodeGetMultipleConfirm() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetMultipleConfirm", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetPostfix;
        static Delegate GetADecodeGetPostfixHandler()
        {
            return cb_aDecodeGetPostfix ?? (cb_aDecodeGetPostfix = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ADecodeGetPostfix)));
        }

        static IntPtr n_ADecodeGetPostfix(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetPostfix());
        }

        /// <summary>
        /// ADecodeGetPostfix
        /// Gets the postfix of the decode output. The underlying Java wrapper method <code>public abstract void aDecodeGetPostfix ()</code> is called.
        /// </summary>
        /// <returns>Returns the postfix of the decoder output. The willl be none unless ADecodeSetPostFix was called.</returns>
        [Register("aDecodeGetPostfix", "()Ljava/lang/String;", "GetADecodeGetPostfixHandler")]
        public virtual string ADecodeGetPostfix() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetPostfix", "()Ljava/lang/String;");
            // Returns null or empty if no postfix was set.
            return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, jMethodID), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_aDecodeGetPostfixEnable;
        static Delegate GetADecodeGetPostfixEnableHandler()
        {
            return cb_aDecodeGetPostfixEnable ?? (cb_aDecodeGetPostfixEnable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetPostfixEnable)));
        }

        static int n_ADecodeGetPostfixEnable(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetPostfixEnable();
        }

        /// <summary>
        /// ADecodeGetPostfixEnable 
        /// Gets the postfix enable/disable from output. The underlying Java wrapper method <code>public abstract void aDecodeGetPostfixEnable ()</code> is called.
        /// </summary>
        /// <returns>Returns a Boolean (True (enable) or False (disable)) postfix of the decode output.</returns>
        [Register("aDecodeGetPostfixEnable", "()I", "GetADecodeGetPostfixEnableHandler")]
        public virtual int ADecodeGetPostfixEnable() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetPostfixEnable", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetPowerSaveMode;
        static Delegate GetADecodeGetPowerSaveModeHandler()
        {
            return cb_aDecodeGetPowerSaveMode ?? (cb_aDecodeGetPowerSaveMode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetPowerSaveMode)));
        }

        static int n_ADecodeGetPowerSaveMode(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetPowerSaveMode();
        }

        /// <summary>
        /// ADecodeGetPowerSaveMode
        /// Gets power save mode. The underlying Java wrapper method <code>public abstract void aDecodeGetPowerSaveMode ()</code> is called.
        /// </summary>
        /// <returns>Returns the power save mode; 0=off(default); 1=on. This function allows to power up/down the engine each time a capture image is released, the 
        /// power saving mode powers up the engine in ADecodeInit or ADecodeEx call, and power it down in ADecodeReleaseImage and ADecodeAPIDeinit calls.
        /// </returns>
        [Register("aDecodeGetPowerSaveMode", "()I", "GetADecodeGetPowerSaveModeHandler")]
        public virtual int ADecodeGetPowerSaveMode() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetPowerSaveMode", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetPowerSaveTimeOut;
        static Delegate GetADecodeGetPowerSaveTimeOutHandler()
        {
            return cb_aDecodeGetPowerSaveTimeOut ?? (cb_aDecodeGetPowerSaveTimeOut = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetPowerSaveTimeOut)));
        }

        static int n_ADecodeGetPowerSaveTimeOut(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetPowerSaveTimeOut();
        }

        /// <summary>
        /// ADecodeGetPowerSaveTimeOut
        /// Gets power saving mode timeout. The underlying Java wrapper method<code>public abstract void aDecodeGetPowerSaveTimeOut ()</code> is called.
        /// </summary>
        /// <returns>Returns the power saving mode timeout. default 600 seconds.</returns>
        [Register("aDecodeGetPowerSaveTimeOut", "()I", "GetADecodeGetPowerSaveTimeOutHandler")]
        public virtual int ADecodeGetPowerSaveTimeOut() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetPowerSaveTimeOut", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetPrefix;
        static Delegate GetADecodeGetPrefixHandler()
        {
            return cb_aDecodeGetPrefix ?? (cb_aDecodeGetPrefix = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ADecodeGetPrefix)));
        }

        static IntPtr n_ADecodeGetPrefix(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetPrefix());
        }

        /// <summary>
        /// ADecodeGetPrefix 
        /// Gets the prefix. The underlying Java wrapper method <code>public abstract void aDecodeGetPrefix ()</code> is called.
        /// </summary>
        /// <returns>Returns the prefix.</returns>
        [Register("aDecodeGetPrefix", "()Ljava/lang/String;", "GetADecodeGetPrefixHandler")]
        public virtual string ADecodeGetPrefix() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetPrefix", "()Ljava/lang/String;");
            // Frees the returned string reference after reading it.
            return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, jMethodID), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_aDecodeGetPrefixEnable;
        static Delegate GetADecodeGetPrefixEnableHandler()
        {
            return cb_aDecodeGetPrefixEnable ?? (cb_aDecodeGetPrefixEnable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetPrefixEnable)));
        }

        static int n_ADecodeGetPrefixEnable(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetPrefixEnable();
        }

        /// <summary>
        /// ADecodeGetPrefixEnable 
        /// Gets whether prefix is enabled. The underlying Java wrapper method <code>public abstract void aDecodeGetPrefixEnable ()</code> is called.
        /// </summary>
        /// <returns>Returns a Boolean (True (enabled) or False (disabled)) prefix of the decode output</returns>
        [Register("aDecodeGetPrefixEnable", "()I", "GetADecodeGetPrefixEnableHandler")]
        public virtual int ADecodeGetPrefixEnable() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetPrefixEnable", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetRedundancyLevel;
        static Delegate GetADecodeGetRedundancyLevelHandler()
        {
            return cb_aDecodeGetRedundancyLevel ?? (cb_aDecodeGetRedundancyLevel = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetRedundancyLevel)));
        }

        static int n_ADecodeGetRedundancyLevel(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetRedundancyLevel();
        }

        /// <summary>
        /// ADecodeGetRedundancyLevel 
        /// Gets linear barcode redundanty level. The underlying Java wrapper method <code>public abstract void aDecodeGetRedundancyLevel ()</code> is called.
        /// </summary>
        /// <returns>Returns the redundanty level. 
        /// <list type="bullet">
        /// <item>0 (minimum readings, considered 1D) , with minimum security level, fastest</item>
        /// <item>1 (minimum readings, considered 2D)</item>
        /// <item>2 (medium readings, considered 1D)</item>
        /// <item>3 (medium readings), default, considered 2D</item>
        /// <item>4 (maximum readings, considered 1D) with greatest security level, slower</item>
        /// </list>
        ///</returns>
        [Register("aDecodeGetRedundancyLevel", "()I", "GetADecodeGetRedundancyLevelHandler")]
        public virtual int ADecodeGetRedundancyLevel() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetRedundancyLevel", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetResultAimIdEnable;
        static Delegate GetADecodeGetResultAimIdEnableHandler()
        {
            return cb_aDecodeGetResultAimIdEnable ?? (cb_aDecodeGetResultAimIdEnable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetResultAimIdEnable)));
        }

        static int n_ADecodeGetResultAimIdEnable(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetResultAimIdEnable();
        }

        /// <summary>
        /// ADecodeGetResultAimIdEnable 
        /// Gets the result aim ID prefix. The underlying Java wrapper method <code>public abstract void aDecodeGetResultAimIdEnable ()</code> is called.
        /// </summary>
        /// <returns>Returns True (enabled) or False (disabled) result aim id prefix.</returns>
        [Register("aDecodeGetResultAimIdEnable", "()I", "GetADecodeGetResultAimIdEnableHandler")]
        public virtual int ADecodeGetResultAimIdEnable() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetResultAimIdEnable", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetResultSymIdEnable;
        static Delegate GetADecodeGetResultSymIdEnableHandler()
        {
            return cb_aDecodeGetResultSymIdEnable ?? (cb_aDecodeGetResultSymIdEnable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetResultSymIdEnable)));
        }

        static int n_ADecodeGetResultSymIdEnable(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetResultSymIdEnable();
        }

        /// <summary>
        /// ADecodeGetResultSymIdEnable 
        /// Gets the symbol ID prefix. The underlying Java wrapper method<code> public abstract void aDecodeGetResultSymIdEnable ()</code> is called.
        /// </summary>
        /// <returns>Returns the Symbol ID prefix.</returns>
        [Register("aDecodeGetResultSymIdEnable", "()I", "GetADecodeGetResultSymIdEnableHandler")]
        public virtual int ADecodeGetResultSymIdEnable() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetResultSymIdEnable", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetResultType;
        static Delegate GetADecodeGetResultTypeHandler()
        {
            return cb_aDecodeGetResultType ?? (cb_aDecodeGetResultType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetResultType)));
        }

        static int n_ADecodeGetResultType(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetResultType();
        }

        /// <summary>
        /// ADecodeGetResultType 
        /// Gets the result type. The underlying Java wrapper method <code>public abstract void aDecodeGetResultType ()</code> is called.
        /// </summary>
        /// <returns>Returns the result type:  
        /// <list type="">
        /// <item>0 (result, symbol and codeId enabled)</item>
        /// <item>1 (result+symbol enabled, codeId disabled)</item>
        /// <item>2 (result disabled, symbol+codeId enabled)</item>
        /// <item>3 (result+codeId enabled, symbol disabled)</item>
        /// <item>4 (result+symbol+codeId disabled)</item>
        /// </list>
        /// </returns>
        [Register("aDecodeGetResultType", "()I", "GetADecodeGetResultTypeHandler")]
        public virtual int ADecodeGetResultType() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetResultType", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetScanImageMode;
        static Delegate GetADecodeGetScanImageModeHandler()
        {
            return cb_aDecodeGetScanImageMode ?? (cb_aDecodeGetScanImageMode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetScanImageMode)));
        }

        static int n_ADecodeGetScanImageMode(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetScanImageMode();
        }

        /// <summary>
        /// ADecodeGetScanImageMode
        /// Gets the scan image mode: stream/still mode. The underlying Java wrapper method <code>public abstract void aDecodeGetScanImageMode ()</code>
        /// is called.
        /// </summary>
        /// <returns>Returns returns the imageMode: 0 (stream) or 1 (still).</returns>
        [Register("aDecodeGetScanImageMode", "()I", "GetADecodeGetScanImageModeHandler")]
        public virtual int ADecodeGetScanImageMode()
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetScanImageMode", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetSecurityLevel;
        static Delegate GetADecodeGetSecurityLevelHandler()
        {
            return cb_aDecodeGetSecurityLevel ?? (cb_aDecodeGetSecurityLevel = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetSecurityLevel)));
        }

        static int n_ADecodeGetSecurityLevel(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetSecurityLevel();
        }

        /// <summary>
        /// ADecodeGetSecurityLevel 
        /// Gets the security level. The underlying Java wrapper method <code>public abstract void aDecodeGetSecurityLevel ()</code> is called.
        /// </summary>
        /// <returns>Returns the security level: 
        /// <list type="bullet">
        /// <item>-1 (security, default)</item>
        /// <item>0 (security level 0)</item>
        /// <item>1 (security level 1)</item>
        /// <item>2 (security level 2)</item>
        /// <item>3 (security level 3)</item>
        /// </list>
        /// </returns>
        [Register("aDecodeGetSecurityLevel", "()I", "GetADecodeGetSecurityLevelHandler")]
        public virtual int ADecodeGetSecurityLevel() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetSecurityLevel", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetSupport2D;
        static Delegate GetADecodeGetSupport2DHandler()
        {
            return cb_aDecodeGetSupport2D ?? (cb_aDecodeGetSupport2D = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetSupport2D)));
        }

        static int n_ADecodeGetSupport2D(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetSupport2D();
        }

        /// <summary>
        /// ADecodeGetSupport2D
        /// Checks the decode module is supporting 2D decode or not. The underlying Java wrapper method <code>public abstract void aDecodeGetSupport2D();</code>
        /// is called.
        /// </summary>
        /// <returns>Returns support 2d. True (supporting 2D decode) or False (not supporting 2D decode) </returns>
        [Register("aDecodeGetSupport2D", "()I", "GetADecodeGetSupport2DHandler")]
        public virtual int ADecodeGetSupport2D() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetSupport2D", "()I");
            // Returns an int flag. Non-zero means 2D decoding is supported.
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetTerminator;
        static Delegate GetADecodeGetTerminatorHandler()
        {
            return cb_aDecodeGetTerminator ?? (cb_aDecodeGetTerminator = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetTerminator)));
        }

        static int n_ADecodeGetTerminator(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetTerminator();
        }

        /// <summary>
        /// ADecodeGetTerminator
        /// Gets the terminator. The underlying Java wrapper method <code>public abstract void aDecodeGetTerminator ()</code> is called.
        /// </summary>
        /// <returns>Returns the terminator.</returns>
        [Register("aDecodeGetTerminator", "()I", "GetADecodeGetTerminatorHandler")]
        public virtual int ADecodeGetTerminator() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetTerminator", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetTriggerEnable;
        static Delegate GetADecodeGetTriggerEnableHandler()
        {
            return cb_aDecodeGetTriggerEnable ?? (cb_aDecodeGetTriggerEnable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetTriggerEnable)));
        }

        static int n_ADecodeGetTriggerEnable(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetTriggerEnable();
        }

        /// <summary>
        /// ADecodeGetTriggerEnable 
        /// Gets the trigger enable. The underlying Java wrapper method <code>public abstract void aDecodeGetTriggerEnable ()</code>
        /// is called.
        /// </summary>
        /// <returns>Returns the trigger. True (enabled) or False (disabled).</returns>
        [Register("aDecodeGetTriggerEnable", "()I", "GetADecodeGetTriggerEnableHandler")]
        public virtual int ADecodeGetTriggerEnable() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetTriggerEnable", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetTriggerInterval;
        static Delegate GetADecodeGetTriggerIntervalHandler()
        {
            return cb_aDecodeGetTriggerInterval ?? (cb_aDecodeGetTriggerInterval = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetTriggerInterval)));
        }

        static int n_ADecodeGetTriggerInterval(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetTriggerInterval();
        }

        /// <summary> 
        /// ADecodeGetTriggerInterval 
        /// Gets the trigger interval. The underlying Java wrapper method <code> public abstract void aDecodeGetTriggerInterval() </code> is called.
        /// </summary>
        /// <returns>Returns the trigger interval in ms. by default it's 100.</returns>
        [Register("aDecodeGetTriggerInterval", "()I", "GetADecodeGetTriggerIntervalHandler")]
        public virtual int ADecodeGetTriggerInterval() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetTriggerInterval", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetTriggerMode;
        static Delegate GetADecodeGetTriggerModeHandler()
        {
            return cb_aDecodeGetTriggerMode ?? (cb_aDecodeGetTriggerMode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetTriggerMode)));
        }

        static int n_ADecodeGetTriggerMode(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetTriggerMode();
        }

        /// <summary>
        /// ADecodeGetTriggerMode 
        /// Gets the trigger mode. The underlying Java wrapper method <code>public abstract void aDecodeGetTriggerMode() </code> is called.
        /// </summary>
        /// <returns>Returns the trigger mode: 0 (Off. If triggerMode is 0, the trigger is disabled,so triggerState will set to 0 automatically.), 
        /// 1 (One shot), 2 (Blink) or 3 (Aim).
        /// </returns>
        [Register("aDecodeGetTriggerMode", "()I", "GetADecodeGetTriggerModeHandler")]
        public virtual int ADecodeGetTriggerMode() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetTriggerMode", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetTriggerTimeout;
        static Delegate GetADecodeGetTriggerTimeoutHandler()
        {
            return cb_aDecodeGetTriggerTimeout ?? (cb_aDecodeGetTriggerTimeout = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetTriggerTimeout)));
        }

        static int n_ADecodeGetTriggerTimeout(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetTriggerTimeout();
        }

        /// <summary>
        /// ADecodeGetTriggerTimeout
        /// Gets the trigger timeout. The underlying Java wrapper method <code> public abstract void aDecodeGetTriggerTimeout() </code> is called.
        /// </summary>
        /// <returns>Returns the trigger timeout in ms. by default it's 200.</returns>
        [Register("aDecodeGetTriggerTimeout", "()I", "GetADecodeGetTriggerTimeoutHandler")]
        public virtual int ADecodeGetTriggerTimeout() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetTriggerTimeout", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetVibratorEnable;
        static Delegate GetADecodeGetVibratorEnableHandler()
        {
            return cb_aDecodeGetVibratorEnable ?? (cb_aDecodeGetVibratorEnable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetVibratorEnable)));
        }

        static int n_ADecodeGetVibratorEnable(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetVibratorEnable();
        }

        /// <summary>
        /// ADecodeGetVibratorEnable 
        /// Gets the vibration enabled or disabled. The underlying Java wrapper method <code>public void abstract aDecodeGetVibratorEnable()</code>
        /// is called.
        /// </summary>
        /// <returns>Returns True (enabled) or False (disabled) the virbration.</returns>
        [Register("aDecodeGetVibratorEnable", "()I", "GetADecodeGetVibratorEnableHandler")]
        public virtual int ADecodeGetVibratorEnable() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetVibratorEnable", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetVibratorFailInterval;
        static Delegate GetADecodeGetVibratorFailIntervalHandler()
        {
            return cb_aDecodeGetVibratorFailInterval ?? (cb_aDecodeGetVibratorFailInterval = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetVibratorFailInterval)));
        }

        static int n_ADecodeGetVibratorFailInterval(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetVibratorFailInterval();
        }

        /// <summary>
        /// ADecodeGetVibratorFailInterval 
        /// Gets the vibrator fail interval. The underlying Java wrapper method 
        /// <code>public void abstract aDecodeGetVibratorFailInterval()</code> is called.
        /// </summary>
        /// <returns>Returns the vibrator fail interval. The default value is 100ms</returns>
        [Register("aDecodeGetVibratorFailInterval", "()I", "GetADecodeGetVibratorFailIntervalHandler")]
        public virtual int ADecodeGetVibratorFailInterval() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetVibratorFailInterval", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }

        static Delegate cb_aDecodeGetVibratorSuccessInterval;
        static Delegate GetADecodeGetVibratorSuccessIntervalHandler()
        {
            return cb_aDecodeGetVibratorSuccessInterval ?? (cb_aDecodeGetVibratorSuccessInterval = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_ADecodeGetVibratorSuccessInterval)));
        }

        static int n_ADecodeGetVibratorSuccessInterval(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetVibratorSuccessInterval();
        }

        /// <summary>
        /// ADecodeGetVibratorSuccessInterval 
        /// Gets the vibration success interval. The underlying Java wrapper method
        /// <code>public void abstract aDecodeGetVibratorSuccessInterval()</code> is called.
        /// </summary>
        /// <returns>Returns the vibration success interval. The default value is 100ms</returns>
        [Register("aDecodeGetVibratorSuccessInterval", "()I", "GetADecodeGetVibratorSuccessIntervalHandler")]
        public virtual int ADecodeGetVibratorSuccessInterval() 
        {
            IntPtr jMethodID = JNIEnv.GetMethodID(class_ref, "aDecodeGetVibratorSuccessInterval", "()I");
            return JNIEnv.CallIntMethod(Handle, jMethodID);
        }
    }
}

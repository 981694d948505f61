// Stand-in for Mono.Android's JNI layer (Android.Runtime.JNIEnv, JValue, Java.Interop.JniPeerMembers ...)
// that generated bindings call. There is no Java VM: a handle names a .NET object playing the Java side
// (a JavaInstance, a string or an array). A device's Java SDK is a JavaInstance subclass listed in
// JNIEnv.JavaClasses; it answers calls keyed "name.(sig)R"; other classes and methods answer defaults.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    /// <summary>An object of the Java side: its class answers methods by "name.(sig)R" key.</summary>
    public class JavaInstance
    {
        public JavaInstance(string strClass) { Class = strClass; }
        public string Class { get; }
        public virtual object Invoke(string strMethod, object[] arrArgs) => strMethod == "toString.()Ljava/lang/String;" ? Class.Replace('/', '.') + "@" + GetHashCode().ToString("x") : null;
    }

    /// <summary>
    /// Mono.Android's JValue is a single 8-byte union in which every primitive shares offset zero;
    /// this one keeps an integer field and a floating field apart. An int or long fills both
    /// fields, but a float or double leaves the integer field at zero, and a bool or char leaves
    /// the floating field at zero. So Invoke must read each argument from the field that matches
    /// its signature letter.
    /// </summary>
    public struct JValue
    {
        internal long m_lValue;
        internal double m_dValue;
        public JValue(int i) { m_lValue = i; m_dValue = i; }
        public JValue(long l) { m_lValue = l; m_dValue = l; }
        public JValue(bool b) { m_lValue = b ? 1 : 0; m_dValue = 0; }
        public JValue(char c) { m_lValue = c; m_dValue = 0; }
        public JValue(float f) { m_lValue = 0; m_dValue = f; }
        public JValue(double d) { m_lValue = 0; m_dValue = d; }
        public JValue(IntPtr p) { m_lValue = (long)p; m_dValue = 0; }
        public JValue(IJavaObject o) { m_lValue = o == null ? 0 : (long)o.Handle; m_dValue = 0; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged. Mono.Android's CreateDelegate wraps it in a new delegate
        /// that catches managed exceptions so they do not cross into Java. Here an exception thrown
        /// in a callback reaches the caller as it is.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class JNIEnv
    {
        /// <summary>The Java classes the stand-in plays (a device's SDK), by JNI name.</summary>
        public static readonly Dictionary<string, Func<JavaInstance>> JavaClasses = new Dictionary<string, Func<JavaInstance>>(ScannerDevice.JavaClasses);

        private static readonly Dictionary<IntPtr, object> s_dictObjects = new Dictionary<IntPtr, object>();
        private static readonly ConditionalWeakTable<object, object> s_oHandles = new ConditionalWeakTable<object, object>();
        private static readonly Dictionary<IntPtr, WeakReference> s_dictPeers = new Dictionary<IntPtr, WeakReference>();
        private static readonly List<string> s_lstMethods = new List<string>();
        private static long s_lNext = 0x1000;

        internal static IntPtr ToHandle(object o)
        {
            if (o == null) return IntPtr.Zero;
            lock (s_dictObjects)
            {
                if (s_oHandles.TryGetValue(o, out object oHandle)) return (IntPtr)oHandle;
                var h = (IntPtr)(s_lNext += 8);
                s_dictObjects[h] = o;
                s_oHandles.Add(o, h);
                return h;
            }
        }

        internal static object FromHandle(IntPtr h)
        {
            lock (s_dictObjects) return h != IntPtr.Zero && s_dictObjects.TryGetValue(h, out object o) ? o : null;
        }

        internal static IntPtr ClassRef(string strClass) => ToHandle(string.Intern("class " + strClass));

        internal static IntPtr NewInstance(string strClass) => ToHandle(JavaClasses.TryGetValue(strClass, out var fnNew) ? fnNew() : new JavaInstance(strClass));

        internal static void SetPeer(IntPtr h, Java.Lang.Object oPeer) { lock (s_dictPeers) if (!(s_dictPeers.TryGetValue(h, out var w) && w.IsAlive)) s_dictPeers[h] = new WeakReference(oPeer); }

        internal static object GetPeer(IntPtr h) { lock (s_dictPeers) return s_dictPeers.TryGetValue(h, out var w) ? w.Target : null; }

        /// <summary>Calls the Java side's method with the arguments read as its signature gives them.</summary>
        internal static unsafe object Invoke(IntPtr hThis, string strMethod, JValue* pArgs)
        {
            var lstArgs = new List<object>();
            string strSig = strMethod.Substring(strMethod.IndexOf('(') + 1);
            for (int i = 0; strSig[i] != ')'; i++)
            {
                int iStart = i;
                while (strSig[i] == '[') i++;
                if (strSig[i] == 'L') i = strSig.IndexOf(';', i);
                char c = i > iStart ? 'L' : strSig[i];
                JValue v = pArgs == null ? default(JValue) : pArgs[lstArgs.Count];
                lstArgs.Add(c == 'Z' ? (object)(v.m_lValue != 0) : c == 'J' ? (object)v.m_lValue : c == 'C' ? (object)(char)v.m_lValue : c == 'F' ? (object)(float)v.m_dValue
                    : c == 'D' ? (object)v.m_dValue : c == 'L' ? FromHandle((IntPtr)v.m_lValue) : (object)(int)v.m_lValue);
            }
            return (FromHandle(hThis) as JavaInstance)?.Invoke(strMethod, lstArgs.ToArray());
        }

        private static unsafe object Call(IntPtr hThis, IntPtr hMethod, JValue* pArgs)
        {
            string strMethod;
            lock (s_lstMethods) strMethod = s_lstMethods[(int)hMethod - 1];
            return Invoke(hThis, strMethod, pArgs);
        }

        /// <summary>
        /// hClass is ignored, and any name and signature get an id, which is their position in
        /// s_lstMethods plus one. A real JNI lookup fails for a method the class lacks; here the
        /// failure only shows later, when the call reaches a JavaInstance that answers the key with
        /// null.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr hClass, string strName, string strSig)
        {
            lock (s_lstMethods)
            {
                int i = s_lstMethods.IndexOf(strName + "." + strSig);
                if (i < 0) { s_lstMethods.Add(strName + "." + strSig); i = s_lstMethods.Count - 1; }
                return (IntPtr)(i + 1);
            }
        }

        public static unsafe void CallVoidMethod(IntPtr hThis, IntPtr hMethod, JValue* pArgs) => Call(hThis, hMethod, pArgs);
        public static unsafe void CallVoidMethod(IntPtr hThis, IntPtr hMethod, JValue[] arrArgs) { fixed (JValue* p = arrArgs) Call(hThis, hMethod, p); }
        public static unsafe void CallVoidMethod(IntPtr hThis, IntPtr hMethod) => Call(hThis, hMethod, null);
        public static unsafe int CallIntMethod(IntPtr hThis, IntPtr hMethod, JValue* pArgs) => Convert.ToInt32(Call(hThis, hMethod, pArgs) ?? 0);
        public static unsafe int CallIntMethod(IntPtr hThis, IntPtr hMethod, JValue[] arrArgs) { fixed (JValue* p = arrArgs) return CallIntMethod(hThis, hMethod, p); }
        public static unsafe int CallIntMethod(IntPtr hThis, IntPtr hMethod) => CallIntMethod(hThis, hMethod, (JValue*)null);
        public static unsafe bool CallBooleanMethod(IntPtr hThis, IntPtr hMethod, JValue* pArgs) => Call(hThis, hMethod, pArgs) as bool? ?? false;
        public static unsafe bool CallBooleanMethod(IntPtr hThis, IntPtr hMethod, JValue[] arrArgs) { fixed (JValue* p = arrArgs) return CallBooleanMethod(hThis, hMethod, p); }
        public static unsafe bool CallBooleanMethod(IntPtr hThis, IntPtr hMethod) => CallBooleanMethod(hThis, hMethod, (JValue*)null);
        public static unsafe char CallCharMethod(IntPtr hThis, IntPtr hMethod, JValue* pArgs) => Call(hThis, hMethod, pArgs) as char? ?? '\0';
        public static unsafe char CallCharMethod(IntPtr hThis, IntPtr hMethod, JValue[] arrArgs) { fixed (JValue* p = arrArgs) return CallCharMethod(hThis, hMethod, p); }
        public static unsafe IntPtr CallObjectMethod(IntPtr hThis, IntPtr hMethod, JValue* pArgs) => ToHandle(Call(hThis, hMethod, pArgs));
        public static unsafe IntPtr CallObjectMethod(IntPtr hThis, IntPtr hMethod, JValue[] arrArgs) { fixed (JValue* p = arrArgs) return CallObjectMethod(hThis, hMethod, p); }
        public static unsafe IntPtr CallObjectMethod(IntPtr hThis, IntPtr hMethod) => CallObjectMethod(hThis, hMethod, (JValue*)null);

        /// <summary>
        /// The ownership argument is ignored. With TransferLocalRef, Mono.Android also deletes the
        /// local reference after reading the string; here the handle and its entry in s_dictObjects
        /// stay.
        /// </summary>
        public static string GetString(IntPtr h, JniHandleOwnership eTransfer) => FromHandle(h) as string;
        public static IntPtr NewString(string str) => ToHandle(str);
        /// <summary>
        /// These three do no reference counting: deleting a reference is a no-op, and a new global
        /// reference is the same handle value. Mono.Android creates and releases real JNI
        /// references, and a new global reference there has its own handle value.
        /// </summary>
        public static void DeleteLocalRef(IntPtr h) { }
        public static IntPtr NewGlobalRef(IntPtr h) => h;
        public static void DeleteGlobalRef(IntPtr h) { }
        /// <summary>
        /// Gives back the object's own handle instead of creating a new local reference, as
        /// Mono.Android does.
        /// </summary>
        public static IntPtr ToLocalJniHandle(IJavaObject o) => o == null ? IntPtr.Zero : o.Handle;
        public static IntPtr GetObjectClass(IntPtr h) => ClassRef(GetClassNameFromInstance(h));
        public static string GetClassNameFromInstance(IntPtr h)
        {
            object o = FromHandle(h);
            return o is JavaInstance oJava ? oJava.Class : o is string ? "java/lang/String" : o is Array ? "[" : "java/lang/Object";
        }
        /// <summary>The stand-in holds no class hierarchy: an object of a class it plays is taken for what it is asked.</summary>
        public static bool IsInstanceOf(IntPtr h, IntPtr hClass) => FromHandle(h) != null;

        public static IntPtr NewArray(Array arr) => arr == null ? IntPtr.Zero : ToHandle(arr.Clone());
        public static Array GetArray(IntPtr h, JniHandleOwnership eTransfer, Type oElement) => (FromHandle(h) as Array)?.Clone() as Array;
        public static void CopyArray(Array arrSource, IntPtr hDest) { if (FromHandle(hDest) is Array arr) Array.Copy(arrSource, arr, Math.Min(arr.Length, arrSource.Length)); }
        public static void CopyArray(IntPtr hSource, Array arrDest) { if (FromHandle(hSource) is Array arr) Array.Copy(arr, arrDest, Math.Min(arr.Length, arrDest.Length)); }
    }
}

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr h) { Handle = h; }
        public IntPtr Handle { get; }
    }

    public struct JniArgumentValue
    {
        internal JValue m_oValue;
        public JniArgumentValue(int i) { m_oValue = new JValue(i); }
        public JniArgumentValue(long l) { m_oValue = new JValue(l); }
        public JniArgumentValue(bool b) { m_oValue = new JValue(b); }
        public JniArgumentValue(char c) { m_oValue = new JValue(c); }
        public JniArgumentValue(float f) { m_oValue = new JValue(f); }
        public JniArgumentValue(double d) { m_oValue = new JValue(d); }
        public JniArgumentValue(IntPtr p) { m_oValue = new JValue(p); }
        public JniArgumentValue(IJavaObject o) { m_oValue = new JValue(o); }
    }

    public sealed class JniType
    {
        internal JniType(string strName) { Name = strName; PeerReference = new JniObjectReference(JNIEnv.ClassRef(strName)); }
        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
        }

        public JniType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }

        internal static unsafe object Invoke(IntPtr hThis, string strMethod, JniArgumentValue* pArgs) => JNIEnv.Invoke(hThis, strMethod, (JValue*)pArgs);

        public sealed class JniInstanceMethods
        {
            private readonly JniPeerMembers m_oMembers;
            internal JniInstanceMethods(JniPeerMembers oMembers) { m_oMembers = oMembers; }

            public unsafe JniObjectReference StartCreateInstance(string strSig, Type oType, JniArgumentValue* pArgs) => new JniObjectReference(JNIEnv.NewInstance(m_oMembers.JniPeerType.Name));
            public unsafe void FinishCreateInstance(string strSig, IJavaPeerable oSelf, JniArgumentValue* pArgs) => Invoke(oSelf.PeerReference.Handle, "<init>." + strSig, pArgs);
            public unsafe void InvokeVirtualVoidMethod(string strMethod, IJavaPeerable oSelf, JniArgumentValue* pArgs) => Invoke(oSelf.PeerReference.Handle, strMethod, pArgs);
            public unsafe int InvokeVirtualInt32Method(string strMethod, IJavaPeerable oSelf, JniArgumentValue* pArgs) => Convert.ToInt32(Invoke(oSelf.PeerReference.Handle, strMethod, pArgs) ?? 0);
            public unsafe bool InvokeVirtualBooleanMethod(string strMethod, IJavaPeerable oSelf, JniArgumentValue* pArgs) => Invoke(oSelf.PeerReference.Handle, strMethod, pArgs) as bool? ?? false;
            public unsafe JniObjectReference InvokeVirtualObjectMethod(string strMethod, IJavaPeerable oSelf, JniArgumentValue* pArgs) => new JniObjectReference(JNIEnv.ToHandle(Invoke(oSelf.PeerReference.Handle, strMethod, pArgs)));
        }

        public sealed class JniStaticMethods
        {
            private readonly JniPeerMembers m_oMembers;
            internal JniStaticMethods(JniPeerMembers oMembers) { m_oMembers = oMembers; }

            public unsafe JniObjectReference InvokeObjectMethod(string strMethod, JniArgumentValue* pArgs) => new JniObjectReference(JNIEnv.ToHandle(Invoke(m_oMembers.JniPeerType.PeerReference.Handle, strMethod, pArgs)));
        }
    }
}

namespace Android.Runtime
{
    public class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }
}

namespace Android.OS
{
    public interface IBinder : IJavaObject { }
    public interface IInterface : IJavaObject
    {
        IBinder AsBinder();
    }

    public class Binder : Java.Lang.Object, IBinder
    {
        public Binder() { }
        protected Binder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public sealed class Parcel : Java.Lang.Object
    {
        internal Parcel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class WorkSource : Java.Lang.Object
    {
        protected WorkSource(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

// Stand-in for the Java side of Mono.Android: Java.Lang.Object, Java.IO readers, Java.Util.UUID,
// Javax.Crypto. Readers work over the .NET stream the socket gives.
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Java.Lang
{
    public class Object : IDisposable, Android.Runtime.IJavaObject, Java.Interop.IJavaPeerable
    {
        public Object() { }
        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { SetHandle(handle, transfer); }

        public IntPtr Handle { get; private set; }
        public Java.Interop.JniObjectReference PeerReference => new Java.Interop.JniObjectReference(Handle);
        public virtual Java.Interop.JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        /// <summary>
        /// The transfer argument is ignored, and the handle is stored as given. With
        /// TransferLocalRef, Mono.Android turns the local reference into a global one and deletes
        /// the local one.
        /// </summary>
        protected void SetHandle(IntPtr value, Android.Runtime.JniHandleOwnership transfer)
        {
            Handle = value;
            if (value != IntPtr.Zero) Android.Runtime.JNIEnv.SetPeer(value, this);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, Android.Runtime.JniHandleOwnership transfer) where T : class => GetObject<T>(handle, transfer);

        /// <summary>The managed peer of a Java object: the one made before, else a new one of T (or T's Invoker).</summary>
        public static T GetObject<T>(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) where T : class
        {
            if (handle == IntPtr.Zero) return null;
            if (Android.Runtime.JNIEnv.GetPeer(handle) is T oPeer) return oPeer;
            Type oType = typeof(T).IsInterface || typeof(T).IsAbstract ? typeof(T).Assembly.GetType(typeof(T).FullName + "Invoker") ?? typeof(T) : typeof(T);
            return (T)Activator.CreateInstance(oType, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }

        public virtual void Dispose() { Dispose(true); }
        /// <summary>
        /// This releases nothing and leaves Handle set, so a disposed peer can still be called.
        /// Mono.Android's Java.Lang.Object deletes its global reference on Dispose and resets
        /// Handle to zero.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }

        /// <summary>A Java peer answers with its Java toString().</summary>
        public override string ToString() => Handle == IntPtr.Zero ? base.ToString() : Android.Runtime.JNIEnv.GetString(Android.Runtime.JNIEnv.CallObjectMethod(Handle, Android.Runtime.JNIEnv.GetMethodID(IntPtr.Zero, "toString", "()Ljava/lang/String;")), Android.Runtime.JniHandleOwnership.TransferLocalRef);
    }

    public class Exception : System.Exception
    {
        public Exception() { }
        public Exception(string strMessage) : base(strMessage) { }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string strPath) { Path = strPath; }
        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
    }

    public class InputStreamReader : Java.Lang.Object
    {
        internal readonly Stream m_oStream;
        public InputStreamReader(Stream oStream) { m_oStream = oStream; }
    }

    /// <summary>Reads characters (one byte each, as the instruments send ASCII) from the stream.</summary>
    public class BufferedReader : Java.Lang.Object
    {
        private readonly Stream m_oStream;
        public BufferedReader(InputStreamReader oReader) { m_oStream = oReader.m_oStream; }

        public bool Ready()
        {
            var oNet = m_oStream as System.Net.Sockets.NetworkStream;
            return oNet != null ? oNet.DataAvailable : m_oStream.CanRead && m_oStream.Position < m_oStream.Length;
        }

        public int Read(char[] arrBuffer)
        {
            byte[] arrBytes = new byte[arrBuffer.Length];
            int iRead = m_oStream.Read(arrBytes, 0, arrBytes.Length);
            for (int i = 0; i < iRead; i++) arrBuffer[i] = (char)arrBytes[i];
            return iRead > 0 ? iRead : -1;
        }

        public Task<int> ReadAsync(char[] arrBuffer) => Task.Run(() => Read(arrBuffer));

        public string ReadLine()
        {
            var oLine = new StringBuilder();
            int iByte;
            while ((iByte = m_oStream.ReadByte()) >= 0)
            {
                if (iByte == '\n') return oLine.ToString();
                if (iByte != '\r') oLine.Append((char)iByte);
            }
            return oLine.Length > 0 ? oLine.ToString() : null;
        }

        public Task<string> ReadLineAsync() => Task.Run(() => ReadLine());
    }
}

namespace Java.Util
{
    public class UUID : Java.Lang.Object
    {
        private readonly Guid m_gValue;
        private UUID(Guid gValue) { m_gValue = gValue; }
        public static UUID FromString(string strUuid) => new UUID(Guid.Parse(strUuid));
        public override string ToString() => m_gValue.ToString();
    }
}

namespace Javax.Crypto
{
    public class AEADBadTagException : Java.Lang.Exception
    {
        public AEADBadTagException(string strMessage) : base(strMessage) { }
    }
}

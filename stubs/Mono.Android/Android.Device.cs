// Stand-in for Android's OS, NFC, Bluetooth, runtime and view APIs (Mono.Android) as 003 uses them.
// Bluetooth: a paired instrument's RFCOMM socket is a loopback TCP connection to the port the host
// profile gives for its address, so a program or a test plays the instrument byte for byte.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object { }
    public interface IParcelable { }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => (BuildVersionCodes)HostProfile.SdkInt;
        }
    }

    public enum BuildVersionCodes { M = 23, P = 28 }

    public static class Process
    {
        /// <summary>Ends the program; the host may take it over (a test keeps running).</summary>
        public static Action<int> Killed = iPid => Environment.Exit(0);
        public static int MyPid() => System.Diagnostics.Process.GetCurrentProcess().Id;
        /// <summary>
        /// Killed's default ignores the pid and ends this program with exit code 0, where Android
        /// kills the process with that pid.
        /// </summary>
        public static void KillProcess(int iPid) => Killed(iPid);
    }
}

namespace Android.Nfc
{
    public class NfcManager : Java.Lang.Object
    {
        public NfcAdapter DefaultAdapter => HostProfile.HasNfc ? NfcAdapter.Instance : null;
    }

    public class NfcAdapter : Java.Lang.Object
    {
        internal static readonly NfcAdapter Instance = new NfcAdapter();
        public const string ActionNdefDiscovered = "android.nfc.action.NDEF_DISCOVERED";
        public const string ActionTagDiscovered = "android.nfc.action.TAG_DISCOVERED";
        public const string ExtraNdefMessages = "android.nfc.extra.NDEF_MESSAGES";
        public const string ExtraTag = "android.nfc.extra.TAG";
        /// <summary>True while an activity has foreground dispatch on: tags go to it.</summary>
        public bool IsDispatching { get; private set; }
        public void EnableForegroundDispatch(App.Activity oActivity, App.PendingIntent oIntent, Content.IntentFilter[] arrFilters, string[][] arrTechLists) => IsDispatching = true;
        public void DisableForegroundDispatch(App.Activity oActivity) => IsDispatching = false;
    }

    public class Tag : Java.Lang.Object, OS.IParcelable
    {
        private readonly byte[] m_arrId;
        private readonly string[] m_arrTech;
        public Tag(byte[] arrId, params string[] arrTech) { m_arrId = arrId; m_arrTech = arrTech; }
        public byte[] GetId() => m_arrId;
        public string[] GetTechList() => m_arrTech;
    }

    public class NdefMessage : Java.Lang.Object, OS.IParcelable
    {
        private readonly NdefRecord[] m_arrRecords;
        public NdefMessage(params NdefRecord[] arrRecords) { m_arrRecords = arrRecords; }
        public NdefRecord[] GetRecords() => m_arrRecords;
    }

    public class NdefRecord : Java.Lang.Object
    {
        public const short TnfWellKnown = 1;
        public static IList<byte> RtdText { get; } = new byte[] { (byte)'T' };
        private readonly byte[] m_arrType, m_arrPayload;
        public NdefRecord(short sTnf, byte[] arrType, byte[] arrId, byte[] arrPayload) { Tnf = sTnf; m_arrType = arrType; m_arrPayload = arrPayload; }
        public short Tnf { get; }
        public byte[] GetTypeInfo() => m_arrType;
        public byte[] GetPayload() => m_arrPayload;
    }
}

namespace Android.Nfc.Tech
{
    public class Ndef : Java.Lang.Object
    {
        public static Ndef Get(Tag oTag) => oTag.GetTechList().Any(s => s.EndsWith("Ndef")) ? new Ndef() : null;
    }
}

namespace Android.Bluetooth
{
    public class BluetoothAdapter : Java.Lang.Object
    {
        public static BluetoothAdapter DefaultAdapter => HostProfile.HasBluetooth ? new BluetoothAdapter() : null;
        public bool IsEnabled => HostProfile.BluetoothEnabled;
        public ICollection<BluetoothDevice> BondedDevices => HostProfile.PairedDevices.Select(o => new BluetoothDevice(o.Key, o.Value)).ToList();
        public BluetoothDevice GetRemoteDevice(string strAddress) => new BluetoothDevice(strAddress, HostProfile.PairedDevices.TryGetValue(strAddress, out string s) ? s : null);
    }

    public class BluetoothDevice : Java.Lang.Object
    {
        internal BluetoothDevice(string strAddress, string strName) { Address = strAddress; Name = strName; }
        public string Address { get; }
        public string Name { get; }
        /// <summary>
        /// The UUID is ignored, and the secure and insecure calls give the same socket here, which
        /// reaches the instrument over loopback TCP rather than by an RFCOMM service lookup.
        /// </summary>
        public BluetoothSocket CreateRfcommSocketToServiceRecord(Java.Util.UUID oUuid) => new BluetoothSocket(Address);
        public BluetoothSocket CreateInsecureRfcommSocketToServiceRecord(Java.Util.UUID oUuid) => new BluetoothSocket(Address);
    }

    public class BluetoothSocket : Java.Lang.Object
    {
        private readonly string m_strAddress;
        private TcpClient m_oClient;
        internal BluetoothSocket(string strAddress) { m_strAddress = strAddress; }

        public bool IsConnected => m_oClient != null && m_oClient.Connected;
        public Stream InputStream => m_oClient?.GetStream();
        public Stream OutputStream => m_oClient?.GetStream();

        public void Connect()
        {
            if (!HostProfile.PairedDevices.ContainsKey(m_strAddress) || !HostProfile.DevicePorts.TryGetValue(m_strAddress, out int iPort))
                throw new Java.IO.IOException("read failed, socket might closed or timeout");
            var oClient = new TcpClient();
            try { oClient.Connect(System.Net.IPAddress.Loopback, iPort); }
            // An RFCOMM connect to a device that does not answer fails only after its page timeout.
            catch (SocketException ex) { oClient.Dispose(); System.Threading.Thread.Sleep(1000); throw new Java.IO.IOException(ex.Message); }
            m_oClient = oClient;
        }

        public Task ConnectAsync() => Task.Run(() => Connect());

        public void Close()
        {
            m_oClient?.Close();
            m_oClient = null;
        }
    }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException(string strMessage) : base(strMessage) { }
    }
}

namespace Android.Runtime
{
    public class RaiseThrowableEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
    }

    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;
        internal static void Raise(Exception ex) => UnhandledExceptionRaiser?.Invoke(null, new RaiseThrowableEventArgs { Exception = ex });
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    /// <summary>Library resource ids need no renumbering here: the app's ids are final.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public object Background { get; set; }
        public bool Clickable { get; set; }
        public bool LongClickable { get; set; }
        public bool Focusable { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams();
        public object WindowToken { get; } = new object();
        public int[] Padding { get; } = new int[4];
        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public void SetPadding(int iLeft, int iTop, int iRight, int iBottom) { Padding[0] = iLeft; Padding[1] = iTop; Padding[2] = iRight; Padding[3] = iBottom; }
        /// <summary>
        /// Always gives true without moving focus or setting CurrentFocus, where Android gives true
        /// only when the view actually takes focus.
        /// </summary>
        public bool RequestFocus() => true;
        /// <summary>A touch from the host: a tap or a long press.</summary>
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
        public void PerformLongClick() => LongClick?.Invoke(this, new LongClickEventArgs());
        public bool HasClick => Click != null;
        public bool HasLongClick => LongClick != null;

        public class LongClickEventArgs : EventArgs
        {
            public bool Handled { get; set; } = true;
        }
    }

    public class ViewGroup : View
    {
        public class LayoutParams : Java.Lang.Object { }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(LayoutParams oSource) { }
            public int[] Margins { get; } = new int[4];
            public void SetMargins(int iLeft, int iTop, int iRight, int iBottom) { Margins[0] = iLeft; Margins[1] = iTop; Margins[2] = iRight; Margins[3] = iBottom; }
        }
    }
}

namespace Android.Views.InputMethods
{
    [Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1 }
    [Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }

    /// <summary>The console has no soft keyboard: requests are granted and nothing is drawn.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(object oWindowToken, HideSoftInputFlags eFlags) => true;
        public bool ShowSoftInput(View oView, ShowFlags eFlags) => true;
    }
}

namespace Android.Widget
{
    public class EditText : Views.View { }
    public class Button : Views.View { }
}

namespace Android.Graphics.Drawables { internal class Drawable { } }
namespace Android.Text { internal class TextUtils { } }

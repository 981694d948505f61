/*
 * Defines the result packets returned by service calls, the connection settings, and a client that
 * passes each call to the shared IMNTDataClient helper. A base packet carries a success flag, the
 * requested function name, a message and an error code. Subclasses add a bool, a string, or a byte
 * buffer with a status. Each client method checks the runtime platform. On UWP it awaits the
 * helper's async variant. On Android, iOS and any other platform it calls the synchronous variant
 * and returns that result as a completed task.
 */
using TeltaNor.BRALEFENDataClient;
using System;
using System.Threading.Tasks;

namespace TeltaNor.BRALEFENDataClient
{
    /// <summary>
    /// Packet 개체의 기본 구현
    /// </summary>
    public class Packet
    {
        /// <summary>
        /// Defaults to false, so a packet reports failure unless whoever fills it sets this
        /// explicitly.
        /// </summary>
        public bool Succeed { get; set; } = false;
        public string RequestedFunc { get; set; } = default(string);
        public string Message { get; set; } = default(string);
        public int ErrorCode { get; set; } = 0;
    }
    /// <summary>
    /// bool 형식의 데이터를 담는 Packet 개체
    /// </summary>
    public class BoolPacket : Packet
    {
        public bool Value { get; set; } = false;
    }
    /// <summary>
    /// string 형식의 데이터를 담는 Packet 개체
    /// </summary>
    public class StringPacket : Packet
    {
        public string Value { get; set; }
    }
    /// <summary>
    /// 바이트 배열을 담는 Packet 개체
    /// </summary>
    public class ByteArrayPacket : Packet
    {
        public byte[] Buffer { get; set; } = default(byte[]);
        /// <summary>
        /// Kept separately from ErrorCode in the base class; it defaults to 0 when not set.
        /// </summary>
        public int Status { get; set; } = 0;
    }


    /// <summary>
    /// BRALEFENData Service 초기화 설정
    /// </summary>
    public class BRALEFENDataServiceSettings
    {
        public bool UseDefaultUserCredentials { get; set; }

        public string BRALEFENDataServiceURL { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// The setter is private, so the password can only be filled through SetUserPswd.
        /// </summary>
        public System.Security.SecureString UserPswd { get; private set; }
        public string Domain { get; set; }

        /// <summary>
        /// Reuses the existing SecureString and clears it first, so calls replace rather than
        /// append: "ab" followed by "c" leaves "c". An empty string leaves an empty SecureString,
        /// and a null string throws when the loop enumerates it.
        /// </summary>
        public void SetUserPswd(string strPswd)
        {
            if (UserPswd == null)
                UserPswd = new System.Security.SecureString();
            else
                UserPswd.Clear();

            string strBuff = strPswd;
            foreach (char ch in strBuff)
                UserPswd.AppendChar(ch);
        }
    }

    /// <summary>
    /// BRALEFENData WCF Service 서버와 직접 통신하는 Client 사용 클래스
    /// </summary>
    public class BRALEFENDataClient
    {
        #region member variable
        /// <summary>
        /// The client is taken from App.BRALEFENDataClientHelper when this object is constructed, so a
        /// helper assigned later is not seen by existing instances.
        /// </summary>
        IMNTDataClient client = App.BRALEFENDataClientHelper;
        #endregion member variable

        #region ctor

        public BRALEFENDataClient()
        {
        }

        #endregion ctor

        #region methods

        #region public methods

        /// <summary>
        /// The non-UWP branch has no await, so the synchronous helper call runs fully on the
        /// caller's thread before this task is returned already completed.
        /// </summary>
        public async System.Threading.Tasks.Task<BoolPacket> Initialize(BRALEFENDataServiceSettings settings)
        {
            switch (Xamarin.Forms.Device.RuntimePlatform) 
            {
                case Xamarin.Forms.Device.UWP:
                    return await client.InitializeAsync(settings);
                case Xamarin.Forms.Device.Android:
                case Xamarin.Forms.Device.iOS:
                default:
                    return client.Initialize(settings);
            }
        }


        /// <summary>
        /// Same platform split as Initialize. On UWP the returned task completes only after the
        /// helper's async teardown finishes.
        /// </summary>
        public async System.Threading.Tasks.Task UnInitialize()
        {
            switch (Xamarin.Forms.Device.RuntimePlatform)
            {
                case Xamarin.Forms.Device.UWP:
                     await client.UnInitializeAsync();
                    break;
                case Xamarin.Forms.Device.Android:
                case Xamarin.Forms.Device.iOS:
                default:
                    client.UnInitialize();
                    break;
            }

        }

        /// <summary>
        /// The database name is passed through unchanged on both branches; the helper's packet is
        /// returned as is.
        /// </summary>
        public async System.Threading.Tasks.Task<BoolPacket> Login(string strDatabase)
        {
            switch (Xamarin.Forms.Device.RuntimePlatform)
            {
                case Xamarin.Forms.Device.UWP:
                    return await client.LoginAsync(strDatabase);
                case Xamarin.Forms.Device.Android:
                case Xamarin.Forms.Device.iOS:
                default:
                    return client.Login(strDatabase);
            }
        }

        public async System.Threading.Tasks.Task<StringPacket> GetDatabaseList()
        {
            switch (Xamarin.Forms.Device.RuntimePlatform)
            {
                case Xamarin.Forms.Device.UWP:
                    return await client.GetDatabaseListAsync();
                case Xamarin.Forms.Device.Android:
                case Xamarin.Forms.Device.iOS:
                default:
                    return client.GetDatabaseList();
            }
        }

        /// <summary>
        /// nTimeout is forwarded unchanged to the helper on both branches, and its unit is not
        /// interpreted here.
        /// </summary>
        public async System.Threading.Tasks.Task<StringPacket> GetMobileUserList(int nTimeout)
        {
            switch (Xamarin.Forms.Device.RuntimePlatform)
            {
                case Xamarin.Forms.Device.UWP:
                    return await client.GetMobileUserListAsync(nTimeout);
                case Xamarin.Forms.Device.Android:
                case Xamarin.Forms.Device.iOS:
                default:
                    return client.GetMobileUserList(nTimeout);
            }
        }

        #endregion public methods

        #endregion methods

    }
}

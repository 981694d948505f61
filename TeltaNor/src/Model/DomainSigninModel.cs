/*
 * Holds the sign-in settings for a remote data service and wraps the calls made once signed in.
 * LoadCredentials fills User, Password, Domain and Url from stored settings, and Connect hands
 * them to the data client's Initialize. Login and GetDatabaseList then act on that same client,
 * while the route list methods go through a separate data manager. Each remote call runs on a
 * worker thread, turns a JSON string packet into typed objects, and logs failures instead of
 * throwing, so callers see false or null.
 */
using TeltaNor.BRALEFENDataClient;
using RalreTec.BRALEFENWebServiceDataTypes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TeltaNor.Model
{
    public class DomainSigninModel
    {
        /// <summary>
        /// One client per model, shared by Connect, Login, GetDatabaseList and UnInitialize, so
        /// initialization done in Connect carries over to those later calls.
        /// </summary>
        private readonly BRALEFENDataClient.BRALEFENDataClient m_oDataClient = new BRALEFENDataClient.BRALEFENDataClient();
        /// <summary>
        /// Only the three route list methods use this manager; Connect never initializes it.
        /// </summary>
        private readonly WebClient.DataManager m_dataManager = new WebClient.DataManager();
        /// <summary>
        /// Cleared on the first LoadCredentials call so that later calls leave the current User,
        /// Password, Domain and Url as they are.
        /// </summary>
        private bool m_bLoadCredentials = true;

        public string User { get; set; } = string.Empty;
        public string Domain { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public string Url { get; set; } = string.Empty;

        /// <summary>
        /// Not stored in the model: reads and writes go straight to AppReg, and Connect checks
        /// AppReg.RememberLogin itself.
        /// </summary>
        public bool RememberCredentials
        {
            get
            {
                return AppReg.RememberLogin;
            }
            set
            {
                AppReg.RememberLogin = value;
            }
        }

        /// <summary>
        /// Connect reads AppReg.UseWindowsCredentials directly, so setting this before Connect
        /// decides whether default user credentials are sent.
        /// </summary>
        public bool UseWindowsCredentials
        {
            get
            {
                return AppReg.UseWindowsCredentials;
            }
            set
            {
                AppReg.UseWindowsCredentials = value;
            }
        }

        /// <summary>
        /// Only an empty string counts as blank: a single space has Length 1, so it gives false.
        /// </summary>
        public bool IsUserBlank
        {
            get
            {
                return User.Length == 0;
            }
        }

        /// <summary>
        /// Set true only by a Connect whose initialization succeeds, and set false only by
        /// UnInitialize; a failed Connect leaves the old value.
        /// </summary>
        public bool IsConnected { get; private set; }


        public async Task LoadCredentials()
        {
            if (m_bLoadCredentials)
            {
                // The flag is cleared before the first await, so a second call made while loading
                // is still in progress skips loading as well.
                m_bLoadCredentials = false;
                User = await SecureAppStgs.GetWebServiceLogin();
                Password = await SecureAppStgs.GetWebServicePassword();
                Domain = await SecureAppStgs.GetWebServiceDomain();
                // Url comes from plain app settings, while the other three values come from secure
                // storage.
                Url = AppReg.WebServiceUrl;
            }
        }

        public async Task<bool> Connect()
        {
            // The whole sequence runs on the thread pool, and the returned task completes with the
            // flag computed inside.
            return await Task.Run(async () =>
            {
                bool bInitialized = false;
                try
                {
                    var oSettings = new BRALEFENDataServiceSettings
                    {
                        BRALEFENDataServiceURL = Url,
                        UseDefaultUserCredentials = AppReg.UseWindowsCredentials,
                        UserName = User,
                        Domain = Domain
                    };
                    oSettings.SetUserPswd(Password);
                    BoolPacket oBoolPacket = await m_oDataClient.Initialize(oSettings);
                    bInitialized = oBoolPacket.Value;

                    // The URL is saved whether or not initialization succeeded, so a rejected
                    // attempt still becomes the stored address; it is skipped only if Initialize
                    // throws.
                    AppReg.WebServiceUrl = Url;

                    if (bInitialized)
                    {
                        // Credentials are written only when initialization succeeded and
                        // RememberLogin is on; otherwise any values stored earlier stay as they
                        // were.
                        if (AppReg.RememberLogin)
                        {
                            await SecureAppStgs.SetWebServiceLogin(User);
                            await SecureAppStgs.SetWebServicePassword(Password);
                            await SecureAppStgs.SetWebServiceDomain(Domain);
                            AppReg.WebService = Constant.WebService.TapToChange;
                        }
                        IsConnected = true;
                    }
                    else
                        App.Logger.Log(oBoolPacket.Message, true);

                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed, and the method returns whatever
                    // bInitialized held when it was thrown.
                    App.Logger.LogException(ex);
                }
                return bInitialized;
            });
        }

        public async Task<bool> Login(string strDatabase)
        {
            return await Task.Run(async () =>
            {
                bool bLoggedIn = false;
                try
                {
                    // Sends the database name to the client set up by Connect; the result is false
                    // if the call fails or throws.
                    BoolPacket oBoolPacket = await m_oDataClient.Login(strDatabase);
                    bLoggedIn = oBoolPacket.Value;
                    if (!bLoggedIn)
                        App.Logger.Log(oBoolPacket.Message, true);
                }
                catch (Exception ex)
                {
                    App.Logger.LogException(ex);
                }
                return bLoggedIn;
            });
        }

        public async Task<List<TblRouteGroup>> GetRouteGroupList(string strDatabase)
        {
            return await Task.Run(async () =>
            {
                List<TblRouteGroup> oList = null;
                try
                {
                    StringPacket oPacket = await m_dataManager.GetRouteGroupList(strDatabase);
                    if (oPacket.Succeed)
                    {
                        // If the JSON cannot be parsed, the exception lands in the catch below and
                        // the method returns null.
                        oList = JsonConvert.DeserializeObject<List<TblRouteGroup>>(oPacket.Value);
                    }
                    else
                        App.Logger.Log(oPacket.Message, true);
                }
                catch (Exception ex)
                {
                    App.Logger.LogException(ex);
                }
                return oList;
            });
        }

        public async Task<List<TblListRouteResponsibility>> GetRouteResponsibilityList(string strDatabase)
        {
            return await Task.Run(async () =>
            {
                List<TblListRouteResponsibility> oList = null;
                try
                {
                    StringPacket oPacket = await m_dataManager.GetRouteResponsibilityList(strDatabase);
                    if (oPacket.Succeed)
                    {
                        oList = JsonConvert.DeserializeObject<List<TblListRouteResponsibility>>(oPacket.Value);
                    }
                    else
                        App.Logger.Log(oPacket.Message, true);
                }
                catch (Exception ex)
                {
                    App.Logger.LogException(ex);
                }
                return oList;
            });
        }

        /// <summary>
        /// The route group and responsibility are passed on to the data manager unchanged, whatever
        /// their type.
        /// </summary>
        public async Task<List<PointRoute>> GetRouteList(string strDatabase, object oRouteGroup, object oRouteResponsibility)
        {
            return await Task.Run(async () =>
            {
                List<PointRoute> oList = null;
                try
                {
                    StringPacket oPacket = await m_dataManager.GetRouteList(strDatabase, oRouteGroup, oRouteResponsibility);
                    if (oPacket.Succeed)
                    {
                        oList = JsonConvert.DeserializeObject<List<PointRoute>>(oPacket.Value);
                    }
                    else
                        App.Logger.Log(oPacket.Message, true);
                }
                catch (Exception ex)
                {
                    App.Logger.LogException(ex);
                }
                return oList;
            });
        }

        public async Task<List<UserDatabase>> GetDatabaseList()
        {
            return await Task.Run(async () =>
            {
                List<UserDatabase> oDatabaseList = null;
                try
                {
                    StringPacket oPacket = await m_oDataClient.GetDatabaseList();
                    if (oPacket.Succeed)
                    {
                        // Callers get null, not an empty list, when the packet fails or an
                        // exception is caught.
                        oDatabaseList = JsonConvert.DeserializeObject<List<UserDatabase>>(oPacket.Value);
                    }
                    else
                        App.Logger.Log(oPacket.Message, true);
                }
                catch (Exception ex)
                {
                    App.Logger.LogException(ex);
                }
                return oDatabaseList;
            });
        }

        public async Task UnInitialize()
        {
            // Unlike the other methods there is no catch here, so if UnInitialize throws, the
            // exception reaches the caller and IsConnected stays true.
            await m_oDataClient.UnInitialize();
            IsConnected = false;
        }
    }
}

/*
 * Hosts the application object: it sets up licensing, the resource culture, logging, crash
 * handling and the root page, and keeps the state shared by pages. The constructor picks platform
 * ratios, and OnStart and OnResume turn them into on-screen sizes through GetDisplayRatioSize.
 * OnStart also resets saved search settings and records the install identity. Sign-in, route and
 * navigation events are handed to the single AppRootPage kept in AppMainPage. Log messages arrive
 * through MessagingCenter and go to a shared LoggerHelper; the subscription is added on start and
 * resume and removed on sleep. Route databases are opened through OpenRouteDB, which returns null
 * on failure unless asked to rethrow.
 */
using System;
using System.Globalization;

using Newtonsoft.Json;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Syncfusion.Licensing;

using TeltaNor.Logger;
using TeltaNor.Model;
using TeltaNor.BRALEFENDataClient;
using TeltaNor.Resources.RESX;
using TeltaNor.Service;
using TeltaNor.Utility;
using TeltaNor.ViewModel;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public string UserDisplayName { get; set; } = string.Empty;

        public IEmbeddedBarcodeScanner AppEmbeddedBarcodeScanner { get; private set; } = DependencyService.Get<IEmbeddedBarcodeScanner>();

        public bool ShowPointPageLoadProgress { get; set; } = true;      

        public string BRALEFENDataServiceUrl { get; private set; } = string.Empty;

        public App()
        {
            SyncfusionLicenseProvider.RegisterLicense("SYNCFUSION_LICENSE_KEY");

            InitializeComponent();

            // The crash handler is attached before Logger is created, so an early crash reaches a
            // handler whose logging call can fail; that failure is swallowed there.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(DomainUnhandledExceptionHandler);

            // An unknown or unreadable language setting gives the invariant culture, so the
            // resource lookups fall back to their default strings.
            TeltaNorRes.Culture = GetCurrentCulture();

            Logger = new Logger.Logger();

            BRALEFENDataServiceUrl = AppReg.WebServiceUrl;
            // Only UWP overrides the default ratios (12 and 32). Larger divisors give smaller
            // sizes on that platform. The ratios are not used here but later, in OnStart and
            // OnResume.
            switch( Device.RuntimePlatform)
            {
                case Device.UWP:
                    SkiaImageRatio = 30d;
                    RouteHierOffsetRatio = 64d;
                    break;

                case Device.iOS:
                    break;

                case Device.Android:
                    break;

                default:
                    break;
            }
            
            SetAppMainPage();
        }

        public static IMNTDataClient BRALEFENDataClientHelper { get; set; }

        public static Logger.Logger Logger { get; private set; }

        private static double SkiaImageRatio { get; set; } = 12d;

        private static double RouteHierOffsetRatio { get; set; } = 32d;

        public static double ScreenHeight { get; set; }
        public static double ScreenWidth { get; set; }

        public static double SkiaImageSize { get; set; }

        public static double RouteHierOffsetSize { get; set; }       

        public static short InvLangID { get; private set; } = 0;
        /// <summary>
        /// Static initializers run in text order, so InvLangID is already 0 when it is copied here
        /// and LangID starts at 0.
        /// </summary>
        public static short LangID { get; private set; } = InvLangID;

        public static bool BreakOnAssert { get; set; } = true;
        public static bool NeedStartupChecks { get; set; } = true;

        public PointPageViewModel PointPage { get; set; } 
        public MobileUserEx User { get; set; } 
        
        public bool HasNfcAdapter { get; set; } = false;
        public bool HasLaserSDK { get; set; } = false;        
        public MCNotifierInfoBarcodeReading BarcodeReadingEx { get; set; } 

        private AppRootPage AppMainPage { get; set; }

        /// <summary>
        /// Sizes are recomputed from the current display before the log subscription is made.
        /// OnResume repeats this because the display may have changed while the app was asleep.
        /// </summary>
        protected override void OnStart()
        {
            SkiaImageSize = GetSkiaImageSize();
            RouteHierOffsetSize = GetRouteHierOffsetSize();

            InitAppSettings();
            
            MessagingCenter.Subscribe<MCNotifierLog, MCNotifierInfoLog>(this, MCNotifierInfoLog.NotifierID.ToString(), OnMessagingCenterLog, null);
        }

        /// <summary>
        /// The dirty point page is saved with no toast. Because the unsubscribe follows the await,
        /// logging stays subscribed until the save has finished.
        /// </summary>
        protected override async void OnSleep()
        {
            if (null != PointPage && PointPage.IsDirty)
            {
                await PointPage.Save(bToast: false);
            }
            
            MessagingCenter.Unsubscribe<MCNotifierLog, MCNotifierInfoLog>(this, MCNotifierInfoLog.NotifierID.ToString());
        }

        protected override void OnResume()
        {
            SkiaImageSize = GetSkiaImageSize();
            RouteHierOffsetSize = GetRouteHierOffsetSize();

            MessagingCenter.Subscribe<MCNotifierLog, MCNotifierInfoLog>(this, MCNotifierInfoLog.NotifierID.ToString(), OnMessagingCenterLog);
        }

        /// <summary>
        /// On UWP the root page becomes MainPage directly. Every other platform wraps it in a
        /// NavigationPage, which GetAppMainNavPage casts back.
        /// </summary>
        private void SetAppMainPage()
        {
            string strRuntimePlatform = Device.RuntimePlatform;
            switch (strRuntimePlatform)
            {
                case Device.UWP:
                    {
                        AppMainPage = new AppRootPage();
                        MainPage = AppMainPage;
                        break;
                    }
                case Device.iOS:
                case Device.Android:
                default:
                    {
                        AppMainPage = new AppRootPage();
                        MainPage = new NavigationPage(AppMainPage);
                        break;
                    }
            }
        }

        /// <summary>
        /// Every platform returns the same stored root page; the switch changes nothing.
        /// </summary>
        public AppRootPage GetAppMainPage()
        {
            string strRuntimePlatform = Device.RuntimePlatform;
            switch (strRuntimePlatform)
            {
                case Device.UWP:
                    break;

                case Device.iOS:
                case Device.Android:
                default:
                    break;
            }
            
            return AppMainPage;
        }

        public NavigationPage GetAppMainNavPage()
        {
            string strRuntimePlatform = Device.RuntimePlatform;
            switch (strRuntimePlatform)
            {
                case Device.UWP:
                    break;

                case Device.iOS:
                case Device.Android:
                default:
                    break;
            }

            return (NavigationPage)MainPage;
        }

        public void OnSignIn()
        {
            AppRootPage oAppMainPage = GetAppMainPage();
            oAppMainPage.OnSignIn();
        }

        public void OnProductKeyUpdated()
        {
            AppRootPage oAppMainPage = GetAppMainPage();
            oAppMainPage.OnProductKeyUpdated();
        }

        public void SignInPrompt()
        {
            AppRootPage oAppMainPage = GetAppMainPage();
            oAppMainPage.SignInPrompt();
        }

        /// <summary>
        /// The route folder is stored before the root page is told, so the page reads the new
        /// folder when it reacts.
        /// </summary>
        public void OnRouteSelected(string strRouteFolder)
        {
            SetAppRouteFolder(strRouteFolder);

            AppRootPage oAppMainPage = GetAppMainPage();
            oAppMainPage.OnRouteSelected();
        }

        public void OnNavigateToRouteList()
        {
            AppRootPage oAppMainPage = GetAppMainPage();
            oAppMainPage.OnNavigateToRouteList();
        }

        /// <summary>
        /// The method returns null if the connection is not open after construction, or if
        /// construction throws. In the throwing case the exception is logged and rethrown only when
        /// bThrowException is true. Callers must therefore check for null.
        /// </summary>
        public static DBConnection OpenRouteDB(string strRouteFolder, bool bClearResource = true, bool bAdmin = false, bool bThrowException = false)
        {
            // Clearing shared DB resources first keeps cached items from a previously opened route
            // from being reused with the new connection; pass false, or open as admin for route-level
            // work such as a reset, to keep them.
            if ( bClearResource && !bAdmin)
            {
                DbResourceUtility.Clear();
            }

            DBConnection oDbConn;
            try
            {
                oDbConn = new DBConnection(strRouteFolder);
                if (!oDbConn.IsOpen())
                {
                    oDbConn = null;
                }
            }
            catch (Exception e)
            {
                oDbConn = null;
                Logger.LogException(e);
                if (bThrowException)
                {
                    throw;
                }
            }

            return oDbConn;
        }

        public static readonly object m_oLockDbConn = new object();

        private static readonly object m_oLockRouteFolder = new object();

        public static object LockDbConn { get; private set; } = new object();

        /// <summary>
        /// The lock makes storing the folder and tracing it happen as one step between concurrent
        /// setters. GetAppRouteFolder reads without taking it.
        /// </summary>
        public static void SetAppRouteFolder(string strRouteFolder)
        {
            lock (m_oLockRouteFolder)
            {
                AppReg.SetRouteFolder(strRouteFolder);
                Logger.Trace("AppRouteFolder [" + strRouteFolder + "]");
            }
        }
        public static string GetAppRouteFolder()
        {
            return AppReg.RouteFolder;
        }

        public bool IsSignedIn { get; set; } = false;

        /// <summary>
        /// The factory picks the notifier that matches the info object, and that notifier then
        /// handles it.
        /// </summary>
        public void OnMessagingCenterNotify(MCNotifierInfo oInfo)
        {
            var oNotifier = MCNotifierFactory.GetNotifier(oInfo);
            oNotifier.Notify(oInfo);
        }

        /// <summary>
        /// The page search, search target, filter and sort options are reset on every start, so
        /// they do not carry over between launches.
        /// </summary>
        protected void InitAppSettings()
        {
            VersionTracking.Track();

            AppReg.RouteHierPageSearch = string.Empty;
            AppReg.RouteHierPageSearchTarget = (int)RouteHierPageViewModel.SearchTargetEnum.FilterCommonName;
            AppReg.RouteHierPageFilterOption = RouteHierPageViewModel.FilterOptionAll;

            AppReg.RouteListPageSearch = string.Empty;
            AppReg.RouteListPageSortOption = (int)RouteListPageViewModel.PageSortOptionEnum.Id;

            Guid guidInstallationUUID = AppReg.InstallationUUID;
            // An empty installation ID means none has been stored yet. A new one is generated, and
            // all secure settings are removed together with it.
            if (guidInstallationUUID.Equals(Guid.Empty))
            {
                AppReg.InstallationUUID = Guid.NewGuid();
                SecureAppStgs.RemoveAll();
            }

            DateTime dtFirstLaunch = AppReg.FirstLaunch;
            // Default.FirstLaunch acts as the marker for "not yet recorded". Only the date part of
            // the current time is stored.
            if (dtFirstLaunch == Default.FirstLaunch)
            {
                AppReg.FirstLaunch = DateTime.Now.Date;
            }
        }
        
        /// <summary>
        /// The handler logs the exception if it can, and any failure while logging is swallowed.
        /// The finally block then always uninitializes the data client and ends the process with
        /// exit code -1. UWP awaits the async uninitialize, and other platforms call the
        /// synchronous one.
        /// </summary>
        private static async void DomainUnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            try
            {
                Exception oException = (Exception)args.ExceptionObject;
                Logger.LogException(oException);
            }
            catch (Exception)
            {
            }
            finally
            {                
                string strRuntimePlatform = Device.RuntimePlatform;
                switch (strRuntimePlatform)
                {
                    case Device.UWP:
                        await BRALEFENDataClientHelper.UnInitializeAsync();
                        break;

                    case Device.iOS:
                    case Device.Android:
                    default:
                        BRALEFENDataClientHelper.UnInitialize();
                        break;
                }
                
                Environment.Exit(-1);
            }           
        }

        public static double GetSkiaImageSize()
        {
            return GetDisplayRatioSize(SkiaImageRatio);
        }

        public static double GetRouteHierOffsetSize()
        {
            return GetDisplayRatioSize(RouteHierOffsetRatio);
        }

        /// <summary>
        /// The shorter display side in pixels is divided by density times ratio, giving a size in
        /// device-independent units. For example, a 1080 by 1920 display at density 3 with ratio 12
        /// gives 1080 / 36 = 30. A ratio of zero skips the display query and returns 0.
        /// </summary>
        public static double GetDisplayRatioSize(double dRatio)
        {
            double dSize = default;

            if (default != dRatio)
            {
                DisplayInfo oDisplayInfo = DeviceDisplay.MainDisplayInfo;
                dSize = (double)Math.Min(oDisplayInfo.Height, oDisplayInfo.Width) / (oDisplayInfo.Density * dRatio);
            }

            return dSize;
        }

        /// <summary>
        /// This single static helper is shared by the log handler and the test-only file methods
        /// below.
        /// </summary>
        public static readonly LoggerHelper m_logHelper = new LoggerHelper();
        
        /// <summary>
        /// IsFlushing selects whether buffered log text is flushed or the message is appended.
        /// ConfigureAwait(false) keeps the continuation off the captured context.
        /// </summary>
        private async void OnMessagingCenterLog(object oSender, MCNotifierInfoLog oInfo)
        {
            if (oInfo.IsFlushing)
            {
                await m_logHelper.Flush().ConfigureAwait(continueOnCapturedContext: false);
            }
            else
            {
                await m_logHelper.Append(oInfo.LogMessage).ConfigureAwait(continueOnCapturedContext: false);
            }
        }

        /// <summary>
        /// Each known language GUID maps to one fixed culture name. Any other GUID, or an exception
        /// while reading or building the culture, falls through to the invariant culture.
        /// </summary>
        private CultureInfo GetCurrentCulture()
        {
            try
            {
                Guid guidLang = AppReg.Language;
                if (guidLang == Constant.Lang.Chinese)
                {
                    return new CultureInfo("zh-CN");
                }
                else if (guidLang == Constant.Lang.French)
                {
                    return new CultureInfo("fr-CA");
                }
                else if (guidLang == Constant.Lang.Korean)
                {
                    return new CultureInfo("ko-KR");
                }
                else if (guidLang == Constant.Lang.Polish)
                {
                    return new CultureInfo("pl-PL");
                }
                else if (guidLang == Constant.Lang.Russian)
                {
                    return new CultureInfo("ru-RU");
                }
                else if (guidLang == Constant.Lang.Spanish)
                {
                    return new CultureInfo("es-ES");
                }
            }
            catch { }

            return CultureInfo.InvariantCulture;
        }

        // The below methods are specifically only for unit tests

        public string ForTestOnly_LoadAllText(string filename)
        {
            // These test helpers pass straight through to the shared LoggerHelper, so they use the
            // same file handling as the log output.
            return m_logHelper.ForTestOnly_LoadAllText(filename);
        }

        public byte[] ForTestOnly_LoadAllBytes(string filename)
        {
            return m_logHelper.ForTestOnly_LoadAllBytes(filename);
        }

        public void ForTestOnly_StoreAllText(string filename, string text)
        {
            m_logHelper.ForTestOnly_StoreAllText(filename, text);
        }        
    }
}

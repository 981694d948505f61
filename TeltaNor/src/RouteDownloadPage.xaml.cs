/*
 * Drives a page that connects to a web data service, lists the server's routes, lets the user tick
 * routes and downloads the ticked ones. Nearly every step is chained through the App's messaging:
 * the page subscribes a handler, posts a notification through the App, and the handler
 * unsubscribes itself before acting, so each subscription serves one message. After the page first
 * appears, credentials are checked, then either route criteria are requested or an Initialize
 * command runs Connect, which posts Login, which in turn posts PopulateRouteList. Each service
 * operation clears m_bUnInitializeWebService while it runs and sets it when it ends, and
 * OnDisappearing uninitializes the service only when it is set. Toolbar items and title-view
 * buttons share one priority enum that routes their clicks.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using TeltaNor.Model;
using TeltaNor.Resources.RESX;
using TeltaNor.ViewModel;
using Rg.Plugins.Popup.Services;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RouteDownloadPage : ExPage
    {
        /// <summary>
        /// The values serve as ToolbarItem.Priority and as title-view command IDs, so Register and
        /// Unregister methods can tell which handler a control gets; they must stay distinct from
        /// each other and from -1, which the title-view go-back button uses.
        /// </summary>
        private enum EnumToolbarItemPriority : int
        {
            Download = 0,
            Action = 1,
            RouteCriteria = 2,
        }

        /// <summary>
        /// Bound as the page's BindingContext; holds credentials, route criteria, the route list
        /// and the download logic.
        /// </summary>
        private RouteDownloadPageViewModel m_oViewModel;
        /// <summary>
        /// Stops a second Download click from starting a download while one is still running.
        /// </summary>
        private bool m_bDownloading;
        /// <summary>
        /// Recreated for each download; the cancel-operation message handler cancels it.
        /// </summary>
        private CancellationTokenSource m_oCancelTokenSrcDownLoad;
        /// <summary>
        /// Formats the download statistics that are shown in a popup after each download.
        /// </summary>
        private TransferStatisticsViewModel m_oTransferStatisticsViewModel;
        /// <summary>
        /// Stops PopulateRouteList from running twice at once.
        /// </summary>
        private bool m_bPopulatingRoutes;
        /// <summary>
        /// Set only between service operations; while it is false, OnDisappearing leaves the web
        /// service initialized, so a page pushed during an operation does not tear the connection
        /// down.
        /// </summary>
        private bool m_bUnInitializeWebService;
        /// <summary>
        /// Set when credentials are missing, so the alert handler closes this page after the user
        /// dismisses the alert.
        /// </summary>
        private bool m_bPop;
        /// <summary>
        /// True until PostAppearing first runs, so the post-appearing message is sent only on the
        /// page's first appearance and not on returns from the criteria page.
        /// </summary>
        private bool m_bLoad = true;

        /// <summary>
        /// Builds the view model in download mode, binds it, and subscribes for the post-appearing
        /// message that OnAppearing sends.
        /// </summary>
        public RouteDownloadPage()
        {
            // On UWP the page uses a custom title view, built by PopulateTitleViewItems_Default,
            // instead of toolbar items.
            if (Device.RuntimePlatform == "UWP")
            {
                UseTitleView = true;
            }
            InitializeComponent();
            m_oViewModel = new RouteDownloadPageViewModel(new TransferStatisticsModel(TransferStatisticsModel.TransferMode.Download));
            BindingContext = m_oViewModel;
            // The statistics view model wraps the download statistics model held by the page view
            // model, so figures gathered during Download appear in its summary.
            m_oTransferStatisticsViewModel = new TransferStatisticsViewModel(m_oViewModel.GetDownloadStatisticsModel);
            // Subscribed here rather than in OnAppearing so that the handler exists before the
            // first notification is posted.
            MessagingCenter.Subscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString(), OnMessagingCenterPostPageAppearing);
        }

        protected override void OnAppearing()
        {
            ResetNavigationBarItems();
            base.OnAppearing();
            // The setup work is posted as a message instead of being awaited here, so OnAppearing
            // returns and the page finishes appearing before any popup or alert is shown.
            if (m_bLoad)
            {
                ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPostPageAppearing());
            }
        }

        /// <summary>
        /// Async void, so the uninitialize runs after the base call returns; the flag is cleared
        /// only after UnInitialize completes.
        /// </summary>
        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            if (m_oViewModel.SigninPageViewModel.IsConnected && m_bUnInitializeWebService)
            {
                await m_oViewModel.UnInitialize();
                m_bUnInitializeWebService = false;
            }
        }

        private async void OnMessagingCenterPostPageAppearing(object oSender, MCNotifierInfoPostPageAppearing oInfo)
        {
            // Unsubscribing first makes this a one-shot handler, so PostAppearing runs once even
            // if the notifier fires again.
            MessagingCenter.Unsubscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString());
            await PostAppearing();
        }

        /// <summary>
        /// Decides the first step: missing credentials (unless Windows credentials are in use) give
        /// an alert and close the page; otherwise saved route criteria decide between connecting
        /// straight away and asking for criteria.
        /// </summary>
        private async Task PostAppearing()
        {
            m_bLoad = false;
            m_bPop = false;
            await m_oViewModel.LoadWebServiceCredentials();
            App oApp = (App)Application.Current;
            if (m_oViewModel.IsCredentialsBlank && !AppReg.UseWindowsCredentials)
            {
                // Set before the alert is posted, because the alert handler reads it after
                // DisplayAlert returns.
                m_bPop = true;
                MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);
                oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNorRes.IDS_PageTitle_RouteDownload, TeltaNorRes.IDS_WebServiceError_NoSetup, TeltaNorRes.IDS_OK));
            }
            else
            {
                // Must run before HasRouteCriteria is read, since that property reflects the
                // criteria just loaded.
                m_oViewModel.LoadRouteCriteria();
                MCNotifierInfoDataServiceCmd.Cmd eCmd = MCNotifierInfoDataServiceCmd.Cmd.None;
                if (m_oViewModel.HasRouteCriteria)
                {
                    eCmd = MCNotifierInfoDataServiceCmd.Cmd.Initialize;
                }
                else
                {
                    // Without criteria there is nothing to list yet, so the user is asked first;
                    // after that, OnMessagingCenterRouteCriteria goes straight to
                    // PopulateRouteList.
                    eCmd = MCNotifierInfoDataServiceCmd.Cmd.SelectDatabase;
                }
                MessagingCenter.Subscribe<MCNotifierDataServiceCmd, MCNotifierInfoDataServiceCmd>(this, MCNotifierInfoDataServiceCmd.NotifierID.ToString(), OnMessagingCenterDataServiceCmd);
                oApp.OnMessagingCenterNotify(new MCNotifierInfoDataServiceCmd(eCmd));
            }
        }

        /// <summary>
        /// Returns true at once if the sign-in view model already reports a connection; in that
        /// case no Login command is posted. Otherwise it shows a progress popup without cancel or
        /// progress bar, connects, closes the popup, and on success posts the Login command.
        /// </summary>
        private async Task<bool> Connect()
        {
            m_bUnInitializeWebService = false;
            bool bConnected = false;
            if (m_oViewModel.SigninPageViewModel.IsConnected)
            {
                bConnected = true;
            }
            else
            {
                ProgressPageViewModel oProgressViewModel = new ProgressPageViewModel() { IsCancelVisible = false, IsProgressBarVisible = false };
                await PopupNavigation.Instance.PushAsync(new ProgressPage(oProgressViewModel), false);
                App oApp = (App)Application.Current;
                oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0d, TeltaNorRes.IDS_WebServiceProgress_Initialize));
                bConnected = await m_oViewModel.Connect();
                oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());
                if (bConnected)
                {
                    // The handler is subscribed just before posting because the previous command
                    // handler unsubscribed itself on entry.
                    MessagingCenter.Subscribe<MCNotifierDataServiceCmd, MCNotifierInfoDataServiceCmd>(this, MCNotifierInfoDataServiceCmd.NotifierID.ToString(), OnMessagingCenterDataServiceCmd);
                    oApp.OnMessagingCenterNotify(new MCNotifierInfoDataServiceCmd(MCNotifierInfoDataServiceCmd.Cmd.Login));
                }
            }
            // Reached on both success and failure, so the service can be uninitialized on
            // disappearing either way.
            m_bUnInitializeWebService = true;
            return bConnected;
        }

        /// <summary>
        /// Same popup pattern as Connect; on success it chains to PopulateRouteList through a
        /// posted command, and on failure the caller shows the login-failed alert.
        /// </summary>
        private async Task<bool> Login()
        {
            m_bUnInitializeWebService = false;
            ProgressPageViewModel oProgressViewModel = new ProgressPageViewModel() { IsCancelVisible = false, IsProgressBarVisible = false };
            await PopupNavigation.Instance.PushAsync(new ProgressPage(oProgressViewModel), false);
            App oApp = (App)Application.Current;
            oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0d, TeltaNorRes.IDS_WebServiceProgress_Login));
            bool bLoggedIn = await m_oViewModel.Login();
            oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());
            if (bLoggedIn)
            {
                MessagingCenter.Subscribe<MCNotifierDataServiceCmd, MCNotifierInfoDataServiceCmd>(this, MCNotifierInfoDataServiceCmd.NotifierID.ToString(), OnMessagingCenterDataServiceCmd);
                oApp.OnMessagingCenterNotify(new MCNotifierInfoDataServiceCmd(MCNotifierInfoDataServiceCmd.Cmd.PopulateRouteList));
            }
            m_bUnInitializeWebService = true;
            return bLoggedIn;
        }

        /// <summary>
        /// Fetches the route map from the service, then builds the visible list from it. An empty
        /// result and a failed fetch each raise their own alert, and both flags are restored at the
        /// end on every path.
        /// </summary>
        private async Task PopulateRouteList()
        {
            // A call that arrives while another is in progress returns at once without doing
            // anything.
            if (!m_bPopulatingRoutes)
            {
                m_bPopulatingRoutes = true;
                m_bUnInitializeWebService = false;
                ProgressPageViewModel oProgressViewModel = new ProgressPageViewModel() { IsCancelVisible = false, IsProgressBarVisible = false };
                await PopupNavigation.Instance.PushAsync(new ProgressPage(oProgressViewModel), false);
                App oApp = (App)Application.Current;
                oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0d, TeltaNorRes.IDS_WebServiceProgress_RouteList));
                bool bPopulated = await m_oViewModel.PopulateRouteMap();
                oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());
                if (bPopulated)
                {
                    // Only runs after a successful PopulateRouteMap, since the list is built from
                    // that map.
                    m_oViewModel.PopulateRouteList();
                    if (m_oViewModel.NumberOfRoutes == 0)
                    {
                        MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);
                        oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNorRes.IDS_PageTitle_RouteDownload, TeltaNorRes.IDS_RouteDownload_NoRoutes, TeltaNorRes.IDS_OK));
                    }
                }
                else
                {
                    MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);
                    oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNorRes.IDS_PageTitle_RouteDownload, TeltaNorRes.IDS_DataServiceError_RouteList, TeltaNorRes.IDS_OK));
                }
                m_bUnInitializeWebService = true;
                m_bPopulatingRoutes = false;
            }
        }

        /// <summary>
        /// Runs only when at least one route is ticked and no download is in progress. It shows a
        /// progress popup, awaits the download, closes the popup, then posts the statistics message
        /// whose handler shows the summary.
        /// </summary>
        private async void OnClickedDownload(object sender, EventArgs e)
        {
            if (m_oViewModel.HasSelectedRoute() && !m_bDownloading)
            {
                m_bDownloading = true;
                m_bUnInitializeWebService = false;
                App oApp = (App)Application.Current;
                // A source left over from an earlier download is disposed before a new one is
                // made, so a cancel from the last run cannot affect this one.
                if (m_oCancelTokenSrcDownLoad != null)
                {
                    m_oCancelTokenSrcDownLoad.Dispose();
                    m_oCancelTokenSrcDownLoad = null;
                }
                m_oCancelTokenSrcDownLoad = new CancellationTokenSource();
                // Subscribed before the popup opens so that its Cancel button can reach
                // OnMessagingCenterCancelDownload.
                MessagingCenter.Subscribe<MCNotifierCancelOperation, MCNotifierInfoCancelOperation>(this, MCNotifierInfoCancelOperation.NotifierID.ToString(), OnMessagingCenterCancelDownload);
                int nSelectedRoutes = m_oViewModel.NumberOfSelectedRoutes();
                // Cancel and progress bar are shown only for several routes: 3 ticked routes give
                // true and a full popup, 1 gives false and a plain busy popup.
                bool bMultipleRoutes = nSelectedRoutes > 1;
                ProgressPageViewModel oProgressViewModel = new ProgressPageViewModel() { IsCancelVisible = bMultipleRoutes, IsProgressBarVisible = bMultipleRoutes };
                await PopupNavigation.Instance.PushAsync(new ProgressPage(oProgressViewModel), false);
                await m_oViewModel.Download(m_oCancelTokenSrcDownLoad.Token, nSelectedRoutes);
                oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());
                // Posted after the popup is closed, so the statistics popup does not open
                // underneath the progress popup.
                MessagingCenter.Subscribe<MCNotifierRouteTransferStatistics, MCNotifierInfoRouteTransferStatistics>(this, MCNotifierInfoRouteTransferStatistics.NotifierID.ToString(), OnMessagingCenterRouteTransferCompleted);
                oApp.OnMessagingCenterNotify(new MCNotifierInfoRouteTransferStatistics(MCNotifierInfoRouteTransferStatistics.TransferState.Downloaded));
                m_bUnInitializeWebService = true;
                m_bDownloading = false;
            }
        }

        /// <summary>
        /// Clears the list's own selection so that rows do not stay highlighted; whether a route is
        /// ticked is kept in IsSelected and drawn as a checkbox instead.
        /// </summary>
        private void OnListServerRouteItemSelected(object sender, SelectedItemChangedEventArgs oArgs)
        {
            // Setting SelectedItem to null raises this event again with a null item; the check
            // stops that second call from looping.
            if (oArgs.SelectedItem != null)
            {
                ListCtrlServerRoute.SelectedItem = null;
            }
        }

        /// <summary>
        /// Paints a row's checkbox: it clears the canvas, reads the route from the canvas's binding
        /// context, and draws the checked or unchecked SVG from this page's assembly resources.
        /// </summary>
        private void OnDrawIsSelectedView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo oInfo = args.Info;
            SKCanvas oCanvas = args.Surface.Canvas;
            oCanvas.Clear();
            SKCanvasView oCanvasView = sender as SKCanvasView;
            if (oCanvasView != null)
            {
                ServerRouteViewModel oRoute = oCanvasView.BindingContext as ServerRouteViewModel;
                if (oRoute != null)
                {
                    string sResourceID = string.Empty;
                    if (oRoute.IsSelected)
                    {
                        sResourceID = UtilitySkia.GetCheckBoxCheckedSvg();
                    }
                    else
                    {
                        sResourceID = UtilitySkia.GetCheckBoxUncheckedSvg();
                    }
                    // The stream is looked up in the assembly that defines this page; a resource
                    // that is not found yields null and leaves the canvas blank.
                    using (Stream oStream = GetType().Assembly.GetManifestResourceStream(sResourceID))
                    {
                        if (oStream != null)
                        {
                            UtilitySkia.DrawPictureSvg(oInfo, oCanvas, oStream);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When a cell is bound to another route, its checkbox canvas is told to repaint, because
        /// the paint handler reads IsSelected from the new binding context.
        /// </summary>
        private void OnListServerRouteCellBindingContextChanged(object sender, EventArgs e)
        {
            (sender as ViewCell).FindByName<SKCanvasView>("IsSelectedView").InvalidateSurface();
        }

        /// <summary>
        /// On an OK return it posts the Initialize command, which starts the Connect, Login and
        /// route-list chain; any other code ends the chain here.
        /// </summary>
        private void OnMessagingCenterDomainSigninPageUpdate(object oSender, MCNotifierInfoDomainSigninPageUpdate oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierDomainSigninPageUpdate, MCNotifierInfoDomainSigninPageUpdate>(this, MCNotifierInfoDomainSigninPageUpdate.NotifierID.ToString());
            if (oInfo.ReturnCode == MCNotifierInfoDomainSigninPageUpdate.EnumReturnCode.OK)
            {
                MessagingCenter.Subscribe<MCNotifierDataServiceCmd, MCNotifierInfoDataServiceCmd>(this, MCNotifierInfoDataServiceCmd.NotifierID.ToString(), OnMessagingCenterDataServiceCmd);
                ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoDataServiceCmd(MCNotifierInfoDataServiceCmd.Cmd.Initialize));
            }
        }

        /// <summary>
        /// Dispatches one posted command; connect and login failures each raise their own alert.
        /// The None command matches no case and does nothing.
        /// </summary>
        private async void OnMessagingCenterDataServiceCmd(object oSender, MCNotifierInfoDataServiceCmd oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierDataServiceCmd, MCNotifierInfoDataServiceCmd>(this, MCNotifierInfoDataServiceCmd.NotifierID.ToString());
            App oApp = (App)Application.Current;
            switch (oInfo.MyCmd)
            {
                case MCNotifierInfoDataServiceCmd.Cmd.Initialize:
                    if (!await Connect())
                    {
                        MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);
                        oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNorRes.IDS_PageTitle_RouteDownload, TeltaNorRes.IDS_DataServiceError_InitFailed, TeltaNorRes.IDS_OK));
                    }
                    break;
                case MCNotifierInfoDataServiceCmd.Cmd.Login:
                    if (!await Login())
                    {
                        MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);
                        oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNorRes.IDS_PageTitle_RouteDownload, TeltaNorRes.IDS_DataServiceError_LoginFailed, TeltaNorRes.IDS_OK));
                    }
                    break;
                case MCNotifierInfoDataServiceCmd.Cmd.PopulateRouteList:
                    await PopulateRouteList();
                    break;
                case MCNotifierInfoDataServiceCmd.Cmd.SelectDatabase:
                    await PromptForRouteCriteria();
                    break;
            }
        }

        /// <summary>
        /// Subscribes for the criteria result before pushing the modal criteria page, so the result
        /// message posted when that page finishes reaches OnMessagingCenterRouteCriteria.
        /// </summary>
        private async Task PromptForRouteCriteria()
        {
            MessagingCenter.Subscribe<MCNotifierRouteCriteria, MCNotifierInfoRouteCriteria>(this, MCNotifierInfoRouteCriteria.NotifierID.ToString(), OnMessagingCenterRouteCriteria);
            // Cleared before the modal push because this page disappears behind the modal, and
            // OnDisappearing must not uninitialize the service then.
            m_bUnInitializeWebService = false;
            await PushModalAsync(new RouteCriteriaPage(m_oViewModel.RouteCriteriaPageViewModel), true);
        }

        /// <summary>
        /// Shows the alert, and when m_bPop is set, closes this page once the alert has been
        /// dismissed.
        /// </summary>
        private async void OnMessagingCenterPageDisplayAlert(object oSender, MCNotifierInfoPageDisplayAlert oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString());
            await DisplayAlert(oInfo.Title, oInfo.Message, oInfo.Cancel);
            if (m_bPop)
            {
                // On UWP the page is closed from the modal stack, on other platforms from the
                // navigation stack.
                if (Device.RuntimePlatform == "UWP")
                {
                    await Navigation.PopModalAsync();
                }
                else
                {
                    await Navigation.PopAsync();
                }
            }
        }

        /// <summary>
        /// Cancels the current download's token; the Download call in OnClickedDownload receives
        /// that token.
        /// </summary>
        private void OnMessagingCenterCancelDownload(object oSender, MCNotifierInfoCancelOperation oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierCancelOperation, MCNotifierInfoCancelOperation>(this, MCNotifierInfoCancelOperation.NotifierID.ToString());
            if (m_oCancelTokenSrcDownLoad != null)
            {
                m_oCancelTokenSrcDownLoad.Cancel();
            }
        }

        /// <summary>
        /// Composes the statistics for the current database name and shows them in a popup, then
        /// announces the download to other listeners only if at least one route succeeded.
        /// </summary>
        private async void OnMessagingCenterRouteTransferCompleted(object sender, MCNotifierInfoRouteTransferStatistics oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierRouteTransferStatistics, MCNotifierInfoRouteTransferStatistics>(this, MCNotifierInfoRouteTransferStatistics.NotifierID.ToString());
            m_oTransferStatisticsViewModel.ComposeProperties(m_oViewModel.DatabaseName);
            await PopupNavigation.Instance.PushAsync(new TransferStatisticsPage(m_oTransferStatisticsViewModel), false);
            if (m_oViewModel.DidAnyDownloadSucceded())
            {
                ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoRouteTransferUpdate(MCNotifierInfoRouteTransferUpdate.TransferState.Downloaded));
            }
        }

        /// <summary>
        /// Only an OK result that leaves criteria in place moves on to listing routes; any other
        /// result leaves the page as it is.
        /// </summary>
        private void OnMessagingCenterRouteCriteria(object sender, MCNotifierInfoRouteCriteria oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierRouteCriteria, MCNotifierInfoRouteCriteria>(this, MCNotifierInfoRouteCriteria.NotifierID.ToString());
            if (oInfo.Code == MCNotifierInfoRouteCriteria.ResultCode.OK)
            {
                m_oViewModel.LoadRouteCriteria();
                if (m_oViewModel.HasRouteCriteria)
                {
                    MessagingCenter.Subscribe<MCNotifierDataServiceCmd, MCNotifierInfoDataServiceCmd>(this, MCNotifierInfoDataServiceCmd.NotifierID.ToString(), OnMessagingCenterDataServiceCmd);
                    ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoDataServiceCmd(MCNotifierInfoDataServiceCmd.Cmd.PopulateRouteList));
                }
            }
        }

        private async void OnClickedRouteCriteria(object sender, EventArgs e)
        {
            await OnActionRouteCriteria();
        }

        private async Task<bool> OnActionRouteCriteria()
        {
            await PromptForRouteCriteria();
            return true;
        }

        /// <summary>
        /// Shows an action sheet holding the route-criteria entry. Only an exact match with that
        /// label opens the criteria page; Cancel or a dismissed sheet returns true without doing
        /// anything.
        /// </summary>
        protected async Task<bool> OnActionMore()
        {
            bool bRet = true;
            string[] aActions = new string[] { m_oViewModel.ToolbarItemRouteCriteria };
            string sAction = await DisplayActionSheet("", TeltaNorRes.IDS_Cancel, null, aActions);
            if (sAction != null && m_oViewModel.ToolbarItemRouteCriteria == sAction)
            {
                bRet = await OnActionRouteCriteria();
            }
            return bRet;
        }

        /// <summary>
        /// On iOS the route-criteria command sits in the Action menu handled by OnActionMore, not
        /// in a secondary toolbar item.
        /// </summary>
        protected override void PopulateExToolbarItems_iOS()
        {
            AddExToolbarItem(ToolbarItemOrder.Primary, (int)EnumToolbarItemPriority.Download, null, "ToolbarItemDownload", null, null, null);
            AddExToolbarItemAction((int)EnumToolbarItemPriority.Action);
        }

        /// <summary>
        /// Here route criteria gets its own secondary toolbar item, wired to
        /// OnClickedRouteCriteria.
        /// </summary>
        protected override void PopulateExToolbarItems_Default()
        {
            AddExToolbarItem(ToolbarItemOrder.Primary, (int)EnumToolbarItemPriority.Download, null, "ToolbarItemDownload", null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.RouteCriteria, "ToolbarItemRouteCriteria", null, null, null, null);
        }

        /// <summary>
        /// Wires each toolbar item by its priority; UnregisterToolbarItem must detach the same
        /// handlers, or clicks would reach a page that is no longer in use.
        /// </summary>
        protected override void RegisterToolbarItem(ToolbarItem oItem)
        {
            switch (oItem.Priority)
            {
                case (int)EnumToolbarItemPriority.Download:
                    oItem.Clicked += OnClickedDownload;
                    break;
                case (int)EnumToolbarItemPriority.Action:
                    RegisterToolbarItemAction(oItem);
                    break;
                case (int)EnumToolbarItemPriority.RouteCriteria:
                    oItem.Clicked += OnClickedRouteCriteria;
                    break;
            }
        }

        protected override void UnregisterToolbarItem(ToolbarItem oItem)
        {
            switch (oItem.Priority)
            {
                case (int)EnumToolbarItemPriority.Download:
                    oItem.Clicked -= OnClickedDownload;
                    break;
                case (int)EnumToolbarItemPriority.Action:
                    UnregisterToolbarItemAction(oItem);
                    break;
                case (int)EnumToolbarItemPriority.RouteCriteria:
                    oItem.Clicked -= OnClickedRouteCriteria;
                    break;
            }
        }

        protected override async Task<bool> OnToolbarItemAction()
        {
            return await OnActionMore();
        }

        /// <summary>
        /// Builds the title row from left to right: go-back, the title bound to PageTitle, a filler
        /// column, then Download and the Action menu; each Set call returns the next free column.
        /// </summary>
        protected override void PopulateTitleViewItems_iOS(Grid oGrid)
        {
            int iColumn = 0;
            iColumn = SetTitleViewGoBackCmd(oGrid);
            iColumn = SetTitleViewPageTitle(oGrid, 0, iColumn, "PageTitle");
            // The star-width filler takes the spare width, pushing the command buttons to the
            // right edge.
            oGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Star });
            // Moves past the filler column, so the Download button goes in the column after it.
            iColumn++;
            iColumn = SetTitleViewCmd(oGrid, 0, iColumn, (int)EnumToolbarItemPriority.Download, "ToolbarItemDownload", 0.5, true, true, null, null, null);
            iColumn = SetTitleViewActionCmd(oGrid, 0, iColumn, (int)EnumToolbarItemPriority.Action);
        }

        protected override void PopulateTitleViewItems_Default(Grid oGrid)
        {
            int iColumn = 0;
            iColumn = SetTitleViewGoBackCmd(oGrid);
            iColumn = SetTitleViewPageTitle(oGrid, 0, iColumn, "PageTitle");
            oGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Star });
            iColumn++;
            iColumn = SetTitleViewCmd(oGrid, 0, iColumn, (int)EnumToolbarItemPriority.Download, "ToolbarItemDownload", 0.5, true, true, null, null, null);
        }

        /// <summary>
        /// The same switch as RegisterToolbarItem, applied to title-view buttons; -1 routes to the
        /// go-back handler.
        /// </summary>
        protected override void RegisterTitleviewCmd(int iPriority, Button oButton)
        {
            switch (iPriority)
            {
                case -1:
                    RegisterTitleviewCmdGoBack(oButton);
                    break;
                case (int)EnumToolbarItemPriority.Download:
                    oButton.Clicked += OnClickedDownload;
                    break;
                case (int)EnumToolbarItemPriority.Action:
                    RegisterTitleviewCmdAction(oButton);
                    break;
            }
        }

        protected override void UnregisterTitleviewCmd(int iPriority, Button oButton)
        {
            switch (iPriority)
            {
                case -1:
                    UnregisterTitleviewCmdGoBack(oButton);
                    break;
                case (int)EnumToolbarItemPriority.Download:
                    oButton.Clicked -= OnClickedDownload;
                    break;
                case (int)EnumToolbarItemPriority.Action:
                    UnregisterTitleviewCmdAction(oButton);
                    break;
            }
        }

        protected override async Task<bool> OnTitleviewCmdAction()
        {
            return await OnActionMore();
        }

        /// <summary>
        /// Binds the title to the view model's PageTitle property, so it updates when that property
        /// changes.
        /// </summary>
        protected override void SetPageTitle()
        {
            SetBinding(TitleProperty, new Binding("PageTitle"));
        }
    }
}

using TeltaNor.Constant;
using TeltaNor.Model;
using TeltaNor.Resources.RESX;
using TeltaNor.ViewModel;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    public partial class RouteHierPage : ExPage
    {
        async void OnMessageCenterBarcodeReading(object oSender, MCNotifierInfoBarcodeReading oInfo)
        {
            // The whole handler is skipped when the navigation UI lock test fails, so scans that
            // arrive during navigation are dropped and the scanner is not rearmed here.
            if (NavigationUIService.TestNavigationUILock())
            {
                try
                {
                    App.BreakOnAssert = true;

                    // Only a successful, non-empty scan that passes IsAcceptedScan is searched;
                    // anything else falls straight through to the finally block.
                    if (
                        (MCNotifierInfoBarcodeReading.EnumResultCode.Success == oInfo.ResultCode) &&
                        (!string.IsNullOrEmpty(oInfo.BarcodeID)) &&
                        (oInfo.IsAcceptedScan())
                        )
                    {
                        PointPageViewModel oPointPageViewModel = await m_oViewModel.SearchBarcode(oInfo.BarcodeID, null);
                        if (null != oPointPageViewModel)
                        {
                            // A camera scan on Android sets m_bPageRefresh so
                            // LaunchPointTabbedPage subscribes for the refresh message;
                            // LaunchPointTabbedPage clears the flag again after pushing.
                            if ((MCNotifierInfoBarcodeReading.ScanSource.Camera == oInfo.Source) && (Device.RuntimePlatform == Device.Android))
                            {
                                m_bPageRefresh = true;
                            }
                            await LaunchPointTabbedPage(oPointPageViewModel);
                        }
                        else
                        {
                            // No single point matched the barcode, so a route picker is offered; a
                            // null picker means nothing matched at all and the not-found alert is
                            // shown.
                            PickerPageViewModel oPickerPageViewModel = await m_oViewModel.GetSearchBarcodeRoutePickerPageViewModel(oInfo.BarcodeID, MCNotifierInfoBarcodeReading.NotifierID);
                            if (null != oPickerPageViewModel)
                            {
                                // Subscribe before pushing the picker so its result can reach
                                // OnMessagingCenterPickerPageUpdate.
                                MessagingCenter.Subscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString(), OnMessagingCenterPickerPageUpdate);
                                // Same camera-on-Android rule as the direct hit above; here it is
                                // set before the picker opens, for when a point is launched from
                                // that picker.
                                if ((MCNotifierInfoBarcodeReading.ScanSource.Camera == oInfo.Source) && (Device.RuntimePlatform == Device.Android))
                                {
                                    m_bPageRefresh = true;
                                }
                                await PopupNavigation.Instance.PushAsync(new PickerPage(oPickerPageViewModel), false);
                            }
                            else
                            {
                                // The alert goes out through the app's messaging center, not a
                                // direct DisplayAlert call, and this subscription is what routes
                                // it back to this page.
                                MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);
                                (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(
                                    TeltaNorRes.IDS_Barcode_BarcodeSearch,
                                    string.Format(TeltaNorRes.IDS_Barcode_BarcodeNotFound, oInfo.BarcodeID),
                                    TeltaNorRes.IDS_OK
                                    ));
                            }
                        }
                    }
                }
                catch (Exception oExcept)
                {
                    App.Logger.LogException(oExcept);
                }
                finally
                {
                    // Runs on every path, including failures and ignored scans, so that the device
                    // scan button is armed again after each reading.
                    if (AppReg.EnableDeviceScanButton)
                    {
                        App oApp = (App)Application.Current;
                        // RequestScan is called only when an embedded scanner exists and reports
                        // that it can take a request.
                        if (
                            (null != oApp.AppEmbeddedBarcodeScanner) &&
                            (oApp.AppEmbeddedBarcodeScanner.CanRequestScan)
                            )
                        {
                            oApp.AppEmbeddedBarcodeScanner.RequestScan();
                        }
                    }
                }
            }
        }

        async void OnMessagingCenterPageDisplayAlert(object oSender, MCNotifierInfoPageDisplayAlert oInfo)
        {
            // The alert subscription is made just before the notification is sent and removed here
            // on first delivery, so each not-found or NFC-unavailable message shows one alert.
            MessagingCenter.Unsubscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString());
            await DisplayAlert(oInfo.Title, oInfo.Message, oInfo.Cancel);
        }

        async void OnToolbarItemUploadClicked(object sender, EventArgs e)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                await OnActionUpload();
            }
        }

        void OnMessagingCenterRouteTransferUpdate(object oSender, MCNotifierInfoRouteTransferUpdate oInfo)
        {
            // Uploaded is the only transfer state this page accepts; any other value throws, and
            // because the handler is void the exception is not caught here.
            if (MCNotifierInfoRouteTransferUpdate.TransferState.Uploaded == oInfo.RouteTransferState)
            {
                // Passing null to UpdateObjects refreshes the route's objects after an upload.
                m_oViewModel.UpdateObjects(null);
            }
            else
            {
                throw new ArgumentException("Route transfer state is invalid.");
            }
        }

        async void OnMessagingCenteroRouteHierPageScrollTo(object oSender, MCNotifierInfoRouteHierPageScrollTo oInfo)
        {
            await ScrollToTarget();
        }

        private async Task<bool> ScrollToTarget()
        {
            // Returns false when FindScrollToTarget gives no target, so callers can report that
            // nothing was scrolled.
            bool bRet = false;
            RouteHierObjectViewModel oScrollToHierObjectViewModel = await m_oViewModel.FindScrollToTarget();
            if (null != oScrollToHierObjectViewModel)
            {
                ListRouteHierObjectScrollTo(oScrollToHierObjectViewModel);
                bRet = true;
            }
            return bRet;
        }

        async void OnMessagingCenteroRouteHierPageRefresh(object oSender, MCNotifierInfoRouteHierPageRefresh oInfo)
        {
            // always consume messages from this messaging center
            MessagingCenter.Unsubscribe<MCNotifierRouteHierPageRefresh, MCNotifierInfoRouteHierPageRefresh>(this, MCNotifierInfoRouteHierPageRefresh.NotifierID.ToString());

            App oApp = (App)Application.Current;
            // Gestures on the main page are turned back on before the reload.
            oApp.GetAppMainPage().IsGestureEnabled = true;
            // Scroll-to is requested only when Load reports success; the scroll itself is sent as
            // a separate message through the app.
            if (await m_oViewModel.Load(true))
            {
                oApp.OnMessagingCenterNotify(new MCNotifierInfoRouteHierPageScrollTo());
            }
        }

        async void OnToolbarItemScrollToLastPointClicked(object sender, EventArgs e)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                await OnActionScrollToLastPoint();
            }
        }

        async void OnToolbarItemRefreshClicked(object sender, EventArgs e)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                await OnActionRefresh();
            }
        }

        async void OnToolbarItemNewSessionClicked(object sender, EventArgs e)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                await OnActionNewSession();
            }
        }

        async void OnMessagingCenterEditNotePageUpdate(object oSender, MCNotifierInfoEditNotePageUpdate oInfo)
        {
            // The subscription is one-shot: it is removed before the reply is handled, so a later
            // editor result cannot reach this handler again unless it is subscribed anew.
            MessagingCenter.Unsubscribe<MCNotifierEditNotePageUpdate, MCNotifierInfoEditNotePageUpdate>(this, MCNotifierInfoEditNotePageUpdate.NotifierID.ToString());

            if (MCNotifierInfoEditNotePageUpdate.EnumReturnCode.OK == oInfo.ReturnCode)
            {
                if ((oInfo.CallerID is RouteHierPageViewModel.EnumActionItem) &&
                    (RouteHierPageViewModel.EnumActionItem.ContextSkipAllForTarget == (RouteHierPageViewModel.EnumActionItem)oInfo.CallerID))
                {
                    if (oInfo.Data is RouteHierObjectViewModel oHierObjectViewModel)
                    {
                        // Wait(0) does not block: if another command already holds the semaphore,
                        // this skip is dropped rather than queued, and the entered note is not
                        // applied.
                        if (m_oViewModel.SemaphoreCommandIU.Wait(0))
                        {
                            try
                            {
                                await m_oViewModel.SkipAllForTarget(oHierObjectViewModel, oInfo.Note);
                                // Setting m_bRefresh marks the list for reload once the skip has
                                // been applied; it stays unset when SkipAllForTarget throws.
                                m_bRefresh = true;
                            }
                            catch (Exception oExcept)
                            {
                                App.Logger.LogException(oExcept);
                            }
                            finally
                            {
                                // SemaphoreCommandIU was taken with Wait(0) above, so this page
                                // holds one slot; releasing only while the count is below 1 keeps
                                // a stray Release from pushing the count past its starting value.
                                if (1 > m_oViewModel.SemaphoreCommandIU.CurrentCount)
                                {
                                    m_oViewModel.SemaphoreCommandIU.Release();
                                }
                            }
                        }
                    }
                }
            }
        }

        protected async Task LaunchPointTabbedPage(PointPageViewModel oPointPageViewModel)
        {
            // m_bLoad is set before any push, so it is set even when the push fails.
            m_bLoad = true;

            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    // ConfigureAwait(false) means code after these awaits may run off the UI
                    // thread.
                    await ExPushAsync(new PointTabbedPage(oPointPageViewModel), false).ConfigureAwait(false);
                    break;
                case Device.Android:
                    if (m_bPageRefresh)
                    {
                        // On Android the refresh subscription is made only for pushes flagged by a
                        // camera scan, before the point page opens, so that page's refresh message
                        // returns here.
                        MessagingCenter.Subscribe<MCNotifierRouteHierPageRefresh, MCNotifierInfoRouteHierPageRefresh>(this, MCNotifierInfoRouteHierPageRefresh.NotifierID.ToString(), OnMessagingCenteroRouteHierPageRefresh);
                    }
                    await ExPushAsync(new PointTabbedPage(oPointPageViewModel), true).ConfigureAwait(false);
                    break;
                default:
                    await ExPushModalAsync(new PointTabbedPage(oPointPageViewModel)).ConfigureAwait(false);
                    break;
            }

            // The flag is cleared after every launch, on every platform, so a later non-camera
            // launch does not subscribe.
            m_bPageRefresh = false;
        }

        async Task InvokeBarcodeScan()
        {
            if (
                      AppReg.SoftButtonScannerType.Equals(Constant.SoftButtonScannerType.Wedge)
                )
            {
                await PopupNavigation.Instance.PushAsync(new BarcodePage(), false);
            }
            else if (
                      AppReg.SoftButtonScannerType.Equals(Constant.SoftButtonScannerType.Camera)
                )
            {
                // BreakOnAssert is cleared before the camera scanner opens;
                // OnMessageCenterBarcodeReading sets it back to true when a reading arrives.
                App.BreakOnAssert = false;
                // On UWP the camera page is shown modally; other platforms push it onto the
                // navigation stack.
                if (Device.UWP == Device.RuntimePlatform)
                    await ExPushModalAsync(new CameraScannerPage(new CameraScannerPageOptions(false)));
                else
                    await ExPushAsync(new CameraScannerPage(new CameraScannerPageOptions(false)), false);
            }
            else if (
                      AppReg.SoftButtonScannerType.Equals(Constant.SoftButtonScannerType.None)
                )
            {
                await DisplayAlert(
                    TeltaNorRes.IDS_PageTitle_SignIn,
                    TeltaNorRes.IDS_SoftScanNotMapped,
                    TeltaNorRes.IDS_OK
                    );
            }
			// Added For NFC Reading
			else if (AppReg.SoftButtonScannerType.Equals(Constant.SoftButtonScannerType.NFC) &&
				(null != m_oNfcScanner))
			{
				if (m_oNfcScanner.IsNfcReadingAvailable())
				{
				
					await m_oNfcScanner.BeginSession();
                
				}
				else
				{
					// Same one-shot alert path as a barcode that is not found.
					MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);
					(Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(
						TeltaNorRes.IDS_Barcode_BarcodeSearch,
						TeltaNorRes.IDS_Nfc_Unavailable,
						TeltaNorRes.IDS_OK
						));
				}
			}
		}

        protected override bool OnBackButtonPressed()
        {
            (Application.Current as App).OnNavigateToRouteList();
            // Returning true consumes the back press; the app goes to the route list instead of
            // popping this page.
            return true;
        }

        async Task OnActionUpload()
        {
            RouteViewModel oRouteViewModel = await m_oViewModel.GetRouteViewModel();
            // With a null route view model, upload does nothing and shows no message.
            if (null != oRouteViewModel)
            {
                switch(Device.RuntimePlatform)
                {
                    // On UWP the upload page is shown modally; other platforms push it without
                    // animation.
                    case Device.UWP:
                        await ExPushModalAsync(new RouteUploadPage(oRouteViewModel)).ConfigureAwait(false);
                        break;
                    default:
                        await ExPushAsync(new RouteUploadPage(oRouteViewModel), false).ConfigureAwait(false);
                        break;
                }
            }
        }

        async Task OnActionNewSession()
        {
            if (await DisplayAlert(TeltaNorRes.IDS_ActionItem_NewSession, TeltaNorRes.IDS_Confirm_NewSession, TeltaNorRes.IDS_OK, TeltaNorRes.IDS_Cancel))
            {
                await m_oViewModel.StartNewSession();
            }
        }

        async Task<bool> OnActionReset()
        {
            bool bRet = true;
            // Cancelling the confirmation leaves bRet true, so a declined reset counts as success
            // for OnToolbarItemAction.
            if (await DisplayAlert(TeltaNorRes.IDS_PageTitle_RouteHier, TeltaNorRes.IDS_Confirm_RouteReset, TeltaNorRes.IDS_OK, TeltaNorRes.IDS_Cancel))
            {
                // A null target resets every target on the route.
                bRet = await m_oViewModel.ResetAllForTarget(null);
            }
            return bRet;
        }

        async Task OnActionOpState()
        {
            // Subscribe before the picker opens so its reply is not missed; the same handler
            // serves operating-state, search-target and barcode route pickers.
            MessagingCenter.Subscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString(), OnMessagingCenterPickerPageUpdate);
            PickerPageViewModel oPickerPageViewModel = await m_oViewModel.GetRouteOpStatePickerPageViewModel();
            await PopupNavigation.Instance.PushAsync(new PickerPage(oPickerPageViewModel), false);
        }

        async Task OnActionSearchTarget()
        {
            MessagingCenter.Subscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString(), OnMessagingCenterPickerPageUpdate);
            PickerPageViewModel oPickerPageViewModel = m_oViewModel.GetSearchTargetPickerPageViewModel();
            await PopupNavigation.Instance.PushAsync(new PickerPage(oPickerPageViewModel), false);
        }

        async Task<bool> OnActionScrollToLastPoint()
        {
            return await ScrollToTarget();
        }

        async Task<bool> OnActionRefresh()
        {
            return await m_oViewModel.Load(false);
        }

        protected override async Task<bool> OnToolbarItemAction()
        {
            // Only reset, scroll-to-last-point and refresh set the result; the other actions leave
            // it true.
            bool bRet = true;
            // Both operands make the same lock test; the action sheet opens only when both calls
            // pass.
            if (NavigationUIService.TestNavigationUILock() &&
                NavigationUIService.TestNavigationUILock())
            {
                string[] arrActions = {
                    m_oViewModel.ToolbarItemUpload,
                    m_oViewModel.ToolbarItemNewSession,
                    m_oViewModel.ToolbarItemReset,
                    m_oViewModel.ToolbarItemOperatingState,
                    m_oViewModel.ToolbarItemSearchTarget,
                    m_oViewModel.ToolbarItemScrollToLastPoint,
                    m_oViewModel.ToolbarItemRefresh
                };

                // DisplayActionSheet returns null when nothing is chosen; the Cancel text is
                // returned as a string, which matches no action and so does nothing.
                string strAction = await DisplayActionSheet("", TeltaNorRes.IDS_Cancel, null, arrActions);
                if (null != strAction)
                {
                    // The checks are separate ifs, not else-if; each compares strAction with one
                    // action label, so the labels should be distinct or one choice would run
                    // several actions.
                    if (m_oViewModel.ToolbarItemUpload == strAction)
                    {
                        await OnActionUpload();
                    }
                    if (m_oViewModel.ToolbarItemNewSession == strAction)
                    {
                        await OnActionNewSession();
                    }
                    if (m_oViewModel.ToolbarItemReset == strAction)
                    {
                        bRet = await OnActionReset();
                    }
                    if (m_oViewModel.ToolbarItemOperatingState == strAction)
                    {
                        await OnActionOpState();
                    }
                    if (m_oViewModel.ToolbarItemSearchTarget == strAction)
                    {
                        await OnActionSearchTarget();
                    }
                    if (m_oViewModel.ToolbarItemScrollToLastPoint == strAction)
                    {
                        bRet = await OnActionScrollToLastPoint();
                    }
                    if (m_oViewModel.ToolbarItemRefresh == strAction)
                    {
                        bRet = await OnActionRefresh();
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// On iOS only the barcode button and the action-sheet button (priority 1) are added; the
        /// secondary actions are reached through OnToolbarItemAction.
        /// </summary>
        protected override void PopulateExToolbarItems_iOS()
        {
            AddExToolbarItem(ToolbarItemOrder.Primary, 0, null, "ToolbarItemBarcodeImage", null, null, null);
            AddExToolbarItemAction(1);
        }

        protected override void PopulateExToolbarItems_Default()
        {
            AddExToolbarItem(ToolbarItemOrder.Primary, 0, null, "ToolbarItemBarcodeImage", null, null, null);
            // The priority numbers given here are the keys RegisterToolbarItem and
            // UnregisterToolbarItem switch on, so the three must stay in step.
            AddExToolbarItem(ToolbarItemOrder.Secondary, 2, nameof(m_oViewModel.ToolbarItemUpload), null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, 3, nameof(m_oViewModel.ToolbarItemNewSession), null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, 4, nameof(m_oViewModel.ToolbarItemReset), null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, 5, nameof(m_oViewModel.ToolbarItemOperatingState), null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, 6, nameof(m_oViewModel.ToolbarItemSearchTarget), null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, 7, nameof(m_oViewModel.ToolbarItemScrollToLastPoint), null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, 8, nameof(m_oViewModel.ToolbarItemRefresh), null, null, null, null);
        }

        protected override void RegisterToolbarItem(ToolbarItem oItem)
        {
            // Priority selects the handler: 0 barcode, 1 action sheet, 2 to 8 the single actions;
            // other priorities get no handler.
            switch (oItem.Priority)
            {
                case 0:
                    oItem.Clicked += OnToolBarItemBarcodeClicked;
                    break;
                case 1:
                    RegisterToolbarItemAction(oItem);
                    break;
                case 2:
                    oItem.Clicked += OnToolbarItemUploadClicked;
                    break;
                case 3:
                    oItem.Clicked += OnToolbarItemNewSessionClicked;
                    break;
                case 4:
                    oItem.Clicked += OnToolbarItemResetClicked;
                    break;
                case 5:
                    oItem.Clicked += OnToolbarItemOpStateClicked;
                    break;
                case 6:
                    oItem.Clicked += OnToolbarItemSearchTargetClicked;
                    break;
                case 7:
                    oItem.Clicked += OnToolbarItemScrollToLastPointClicked;
                    break;
                case 8:
                    oItem.Clicked += OnToolbarItemRefreshClicked;
                    break;
                default:
                    break;
            }
        }

        protected override void UnregisterToolbarItem(ToolbarItem oItem)
        {
            // Must mirror RegisterToolbarItem so each handler attached there is detached for the
            // same priority.
            switch (oItem.Priority)
            {
                case 0:
                    oItem.Clicked -= OnToolBarItemBarcodeClicked;
                    break;
                case 1:
                    UnregisterToolbarItemAction(oItem);
                    break;
                case 2:
                    oItem.Clicked -= OnToolbarItemUploadClicked;
                    break;
                case 3:
                    oItem.Clicked -= OnToolbarItemNewSessionClicked;
                    break;
                case 4:
                    oItem.Clicked -= OnToolbarItemResetClicked;
                    break;
                case 5:
                    oItem.Clicked -= OnToolbarItemOpStateClicked;
                    break;
                case 6:
                    oItem.Clicked -= OnToolbarItemSearchTargetClicked;
                    break;
                case 7:
                    oItem.Clicked -= OnToolbarItemScrollToLastPointClicked;
                    break;
                case 8:
                    oItem.Clicked -= OnToolbarItemRefreshClicked;
                    break;
                default:
                    break;
            }
        }

        void OnExpandSwiped(object sender, SwipedEventArgs e)
        {
            switch (e.Direction)
            {
                case SwipeDirection.Up:
                    // Swipe up only collapses and swipe down only expands; the surface is redrawn
                    // only when the state actually changes.
                    if (m_oViewModel.ListHeader.IsExpanded)
                    {
                        m_oViewModel.ListHeader.IsExpanded = false;
                        IsExpendedView.InvalidateSurface();
                    }
                    break;
                    case SwipeDirection.Down:
                        if (!m_oViewModel.ListHeader.IsExpanded)
                        {
                            m_oViewModel.ListHeader.IsExpanded = true;
                            IsExpendedView.InvalidateSurface();
                        }
                        break;
                    default:
                        break;
            }
        }
    }
}

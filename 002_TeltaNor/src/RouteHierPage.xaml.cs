using System;
using System.IO;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Pages;

using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RouteHierPage : ExPage
    {
        private bool m_bLoad;
        private bool m_bRefresh;
        private bool m_bPageRefresh;
        private TeltaNor.ViewModel.RouteHierPageViewModel m_oViewModel = new TeltaNor.ViewModel.RouteHierPageViewModel();
        private TeltaNor.Model.INfcScanner m_oNfcScanner = DependencyService.Get<TeltaNor.Model.INfcScanner>();

        public RouteHierPage()
        {
            InitializeComponent();
            if (Device.RuntimePlatform == Device.iOS)
            {
                ListRouteHierObject.HasUnevenRows = true;
            }
            else
            {
                ListRouteHierObject.HasUnevenRows = true;
            }
            ResetToolbarItems();
            // Data Binding
            this.BindingContext = m_oViewModel;
            m_bLoad = true;
        }

        protected override async void OnAppearing()
        {
            //
            MessagingCenter.Subscribe<MCNotifierRouteHierSearchTargetUpdate, MCNotifierInfoRouteHierSearchTargetUpdate>(this, MCNotifierInfoRouteHierSearchTargetUpdate.NotifierID.ToString(), OnMessagingCenterRouteHierSearchTargetUpdate);
            MessagingCenter.Subscribe<MCNotifierRouteTransferUpdate, MCNotifierInfoRouteTransferUpdate>(this, MCNotifierInfoRouteTransferUpdate.NotifierID.ToString(), OnMessagingCenterRouteTransferUpdate);
            MessagingCenter.Subscribe<MCNotifierRouteHierPageScrollTo, MCNotifierInfoRouteHierPageScrollTo>(this, MCNotifierInfoRouteHierPageScrollTo.NotifierID.ToString(), OnMessagingCenteroRouteHierPageScrollTo);
            //
            m_oViewModel.SuspendRefresh = false;
            // Computed before any load so it compares the saved search settings with the list
            // header as they stood when the page appeared. A null FilterOption takes no part in
            // the comparison.
            bool bSearchChanged = AppReg.RouteHierPageSearchTarget != m_oViewModel.ListHeader.SearchTarget || AppReg.RouteHierPageSearch != m_oViewModel.ListHeader.Search || (m_oViewModel.ListHeader.FilterOption != null && AppReg.RouteHierPageFilterOption != System.Convert.ToInt32(m_oViewModel.ListHeader.FilterOption.Value));
            App oApp = (App)Application.Current;
            // The first appearance does a full load. Later appearances reload only when m_bRefresh
            // is set, and otherwise just re-apply the saved search target if the saved settings
            // differ from the header.
            if (m_bLoad)
            {
                if (await m_oViewModel.Load(true))
                {
                    // The scroll request goes through the app messenger, so the ScrollTo
                    // subscription above must already be in place or the request is lost.
                    oApp.OnMessagingCenterNotify(new MCNotifierInfoRouteHierPageScrollTo());
                };
            }
            else
            {
                if (m_bRefresh)
                {
                    await m_oViewModel.Load(false);
                }
                else
                {
                    if (bSearchChanged)
                    {
                        m_oViewModel.OnSearchTargetUpdated(AppReg.RouteHierPageSearchTarget);
                    }
                }
            }

            // Both flags are cleared after loading, so coming back to the page does not reload
            // unless something sets m_bRefresh again.
            m_bLoad = false;
            m_bRefresh = false;

            //
            base.OnAppearing();

            oApp.GetAppMainPage().IsGestureEnabled = true;
            
            // MessagingCenter Subscription
            MessagingCenter.Subscribe<MCNotifierBarcodeReading, MCNotifierInfoBarcodeReading>(this, MCNotifierInfoBarcodeReading.NotifierID.ToString(), OnMessageCenterBarcodeReading);
            // Check Reserved Barcode Reading
            //   * Scan From RouteSelectPage
            if (oApp.BarcodeReadingEx != null)
            {
                // A barcode reserved by another page is replayed only after the barcode
                // subscription above exists. It is then cleared so the same scan is handled once.
                oApp.OnMessagingCenterNotify(new MCNotifierInfoBarcodeReading(oApp.BarcodeReadingEx));
                oApp.BarcodeReadingEx = null;
            }

            if (AppReg.EnableDeviceScanButton)
            {
                // Start Embedded Barcode Scanner
                if ((oApp.AppEmbeddedBarcodeScanner != null) && oApp.AppEmbeddedBarcodeScanner.CanStart)
                {
                    // The scanner is started first and then asked to scan. Each step is guarded
                    // separately because the scanner may allow one without the other.
                    await oApp.AppEmbeddedBarcodeScanner.Start();
                }
                // Request Scan
                if ((oApp.AppEmbeddedBarcodeScanner != null) && oApp.AppEmbeddedBarcodeScanner.CanRequestScan)
                {
                    oApp.AppEmbeddedBarcodeScanner.RequestScan();
                }
            }

            if (NavigationUIService.IsNavigating())
            {
                //모달로 호출된 페이지 UWP에서 뒤로가기에 의해 Pop된 경우, 마지막 Navigate Lock 에 대해 해제 필요
                NavigationUIService.ReleaseNavigationUILock();
            }
        }

        protected override void OnDisappearing()
        {
            // Parent Call
            base.OnDisappearing();

            App.BreakOnAssert = true;

            //
            MessagingCenter.Unsubscribe<MCNotifierRouteHierSearchTargetUpdate, MCNotifierInfoRouteHierSearchTargetUpdate>(this, MCNotifierInfoRouteHierSearchTargetUpdate.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierRouteTransferUpdate, MCNotifierInfoRouteTransferUpdate>(this, MCNotifierInfoRouteTransferUpdate.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierRouteHierPageScrollTo, MCNotifierInfoRouteHierPageScrollTo>(this, MCNotifierInfoRouteHierPageScrollTo.NotifierID.ToString());
            //
            m_bPageRefresh = false;
            MessagingCenter.Unsubscribe<MCNotifierRouteHierPageRefresh, MCNotifierInfoRouteHierPageRefresh>(this, MCNotifierInfoRouteHierPageRefresh.NotifierID.ToString());
            //
            m_oViewModel.SuspendRefresh = true;
            // This repeats the comparison made in OnAppearing, so the search filters are written
            // back only when the header no longer matches the saved values.
            if (AppReg.RouteHierPageSearchTarget != m_oViewModel.ListHeader.SearchTarget || AppReg.RouteHierPageSearch != m_oViewModel.ListHeader.Search || (m_oViewModel.ListHeader.FilterOption != null && AppReg.RouteHierPageFilterOption != System.Convert.ToInt32(m_oViewModel.ListHeader.FilterOption.Value)))
            {
                m_oViewModel.UpdateSearchFilters();
            }

            // MessagingCenter Unscription
            App oApp = (App)Application.Current;
            MessagingCenter.Unsubscribe<MCNotifierBarcodeReading, MCNotifierInfoBarcodeReading>(this, MCNotifierInfoBarcodeReading.NotifierID.ToString());
            if (AppReg.EnableDeviceScanButton)
            {
                if ((oApp.AppEmbeddedBarcodeScanner != null) && oApp.AppEmbeddedBarcodeScanner.CanStop)
                {
                    // Stopped only under the same setting that started it in OnAppearing.
                    oApp.AppEmbeddedBarcodeScanner.Stop();
                }
            }
        }

        /// <summary>
        /// Removes only the barcode subscription. The other subscriptions are handled in
        /// OnDisappearing.
        /// </summary>
        protected override void Unsubscribe()
        {
            MessagingCenter.Unsubscribe<MCNotifierBarcodeReading, MCNotifierInfoBarcodeReading>(this, MCNotifierInfoBarcodeReading.NotifierID.ToString());
        }

        private void OnListRouteHierObjectItemSelected(object sender, SelectedItemChangedEventArgs oArgs)
        {
            if (oArgs.SelectedItem != null)
            {
                // Clearing the selection removes the highlight and lets the same row raise a tap
                // again.
                ListRouteHierObject.SelectedItem = null;
            }
        }

        private async void OnListRouteHierObjectItemTapped(object sender, EventArgs oArgs)
        {
            // Every navigation handler is gated by the navigation lock, so a double tap cannot
            // open two pages.
            if (NavigationUIService.TestNavigationUILock())
            {
                View oView = sender as View;
                if (oView != null)
                {
                    TeltaNor.ViewModel.RouteHierObjectViewModel oViewModel = (oView.BindingContext as TeltaNor.ViewModel.RouteHierObjectViewModel);
                    if (oViewModel != null)
                    {
                        if (oViewModel.IsPoint)
                        {
                            // When a scan is required, a point can be opened only by scanning its
                            // barcode, never by tapping it.
                            if (AppReg.ScanRequired)
                            {
                                await DisplayAlert(string.Empty, Resources.RESX.TeltaNorRes.IDS_Msg_DeniedAccessScanRequired, Resources.RESX.TeltaNorRes.IDS_OK);
                            }
                            else
                            {
                                // The point page gets the list of point keys together with the
                                // tapped key, so it knows the tapped point's place in the list.
                                await LaunchPointTabbedPage(new ViewModel.PointPageViewModel(m_oViewModel.GetListPointPK(), oViewModel.ObjectModel.PK));
                            }
                        }
                    }
                }
            }
        }

        private async void OnMoreActionViewTapped(object sender, EventArgs args)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                System.Object oBindingContext = (sender as SkiaSharp.Views.Forms.SKCanvasView).BindingContext;
                if (oBindingContext is TeltaNor.ViewModel.RouteHierObjectViewModel)
                {
                    TeltaNor.ViewModel.RouteHierObjectViewModel oViewModel = (oBindingContext as TeltaNor.ViewModel.RouteHierObjectViewModel);

                    string[] arrOptions = m_oViewModel.GetActionList(oViewModel);

                    // The result is null when the sheet is dismissed without a choice.
                    string strOption = await DisplayActionSheet("", Resources.RESX.TeltaNorRes.IDS_Cancel, null, arrOptions);
                    if (strOption != null)
                    {
                        if (strOption == TeltaNor.Resources.RESX.TeltaNorRes.IDS_ActionItem_WorkRequest)
                        {
                            // On UWP these pages are shown modally; on other platforms they are
                            // pushed onto the navigation stack.
                            if (Device.RuntimePlatform == Device.UWP)
                            {
                                await ExPushModalAsync(new WorkReqListPage(new ViewModel.WorkReqListPageViewModel(oViewModel.ObjectModel.TblModel)));
                            }
                            else
                            {
                                await ExPushAsync(new WorkReqListPage(new ViewModel.WorkReqListPageViewModel(oViewModel.ObjectModel.TblModel)), false);
                            }
                        }
                        else if (strOption == TeltaNor.Resources.RESX.TeltaNorRes.IDS_ActionItem_WorkHistory)
                        {
                            if (Device.RuntimePlatform == Device.UWP)
                            {
                                await ExPushModalAsync(new WorkHistListPage(new ViewModel.WorkHistListPageViewModel(oViewModel.ObjectModel.TblModel)));
                            }
                            else
                            {
                                await ExPushAsync(new WorkHistListPage(new ViewModel.WorkHistListPageViewModel(oViewModel.ObjectModel.TblModel)), false);
                            }
                        }
                        else
                        {
                            // When a note is required for skipping, the note page is shown first.
                            // The skip is not executed here; it is left to
                            // OnMessagingCenterEditNotePageUpdate.
                            if (AppReg.SkippedPointNoteRequired)
                            {
                                if (strOption == Resources.RESX.TeltaNorRes.IDS_ActionItem_Skip ||
                                    strOption == Resources.RESX.TeltaNorRes.IDS_ActionItem_SkipAllForTarget)
                                {
                                    // The subscription is registered before the note page is
                                    // pushed so its reply is not missed.
                                    MessagingCenter.Subscribe<MCNotifierEditNotePageUpdate, MCNotifierInfoEditNotePageUpdate>(this, MCNotifierInfoEditNotePageUpdate.NotifierID.ToString(), OnMessagingCenterEditNotePageUpdate);
                                    await ExPushModalAsync(new EditNotePage(new ViewModel.EditNotePageViewModel(string.Empty, true, Resources.RESX.TeltaNorRes.IDS_ValidationError_SkippedPointsNotes, TeltaNor.ViewModel.RouteHierPageViewModel.EnumActionItem.ContextSkipAllForTarget, oViewModel)));
                                    // Returning here keeps the skip from running before a note has
                                    // been entered.
                                    return;
                                }
                            }

                            await m_oViewModel.OnActionExecute(oViewModel, strOption);
                        }
                    }
                }
            }
        }

        private void OnIsExpendedViewTapped(object sender, EventArgs args)
        {
            m_oViewModel.ListHeader.IsExpanded = !m_oViewModel.ListHeader.IsExpanded;
            // The chevron is drawn on a canvas, so it has to be invalidated to reflect the new
            // state.
            this.IsExpendedView.InvalidateSurface();
        }

        private void OnPickerFilterOptionsSelectedIndexChanged(object sender, EventArgs e)
        {
            m_oViewModel.OnFilterPoints();
        }

        private void OnDrawStatusView_Circle(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            Color oAlarmStatusColor = Color.White;
            canvas.Clear();
            // Without a bound row the ring stays white.
            ViewModel.RouteHierObjectViewModel oViewModel = (sender as SkiaSharp.Views.Forms.SKCanvasView).BindingContext as ViewModel.RouteHierObjectViewModel;
            if (oViewModel != null)
            {
                oAlarmStatusColor = oViewModel.GetAlarmStatusColor();
            }

            SKPaint paint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = oAlarmStatusColor.ToSKColor(),
                StrokeWidth = 5
            };

            // The ring is centred, and its radius is a third of the shorter side. For example,
            // 300x120 gives a centre of (150,60) and a radius of 40; integer division drops any
            // remainder.
            canvas.DrawCircle(info.Width / 2, info.Height / 2, info.Width > info.Height ? info.Height / 3 : info.Width / 3, paint);
        }

        private void OnDrawStatusView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();
            ViewModel.RouteHierObjectViewModel oViewModel = (sender as SkiaSharp.Views.Forms.SKCanvasView).BindingContext as ViewModel.RouteHierObjectViewModel;
            if (oViewModel != null)
            {
                // The states are tested in a fixed order and the first match wins, so a row that
                // reports more than one state shows the earliest one.
                if (oViewModel.IsStatusNone)
                {
                    UtilitySkia.DrawAlarmStatusNone(info, canvas);
                    return;
                }
                if (oViewModel.IsStatusNormal)
                {
                    UtilitySkia.DrawAlarmStatusNormal(info, canvas);
                    return;
                }
                if (oViewModel.IsStatusCaution)
                {
                    UtilitySkia.DrawAlarmStatusCaution(info, canvas);
                    return;
                }
                if (oViewModel.IsStatusCritical)
                {
                    UtilitySkia.DrawAlarmStatusCritical(info, canvas);
                    return;
                }
                if (oViewModel.IsStatusAttention)
                {
                    UtilitySkia.DrawAlarmStatusAttention(info, canvas);
                    return;
                }

                //////////////////////////////////////////////////////////////////////////
                // FOR COMPATIBILITY : BEGIN
                //////////////////////////////////////////////////////////////////////////
                UtilitySkia.DrawAlarmStatusNone(info, canvas);
                //////////////////////////////////////////////////////////////////////////
                // FOR COMPATIBILITY : END
                //////////////////////////////////////////////////////////////////////////
                return;
            }
        }

        private void OnDrawProgressView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();
            ViewModel.RouteHierObjectViewModel oViewModel = (sender as SkiaSharp.Views.Forms.SKCanvasView).BindingContext as ViewModel.RouteHierObjectViewModel;
            if (oViewModel != null)
            {
                // If no collection state matches, strSvg stays empty.
                string strSvg = string.Empty;

                if (oViewModel.IsCollectionStateCompleted)
                {
                    strSvg = UtilitySkia.GetCollectionStateCompletedSvg();
                }
                else if (oViewModel.IsCollectionStateNotDone)
                {
                    strSvg = UtilitySkia.GetCollectionStateNotDoneSvg();
                }
                else if (oViewModel.IsCollectionStateSkipped)
                {
                    strSvg = UtilitySkia.GetCollectionStateSkippedSvg();
                }
                else if (oViewModel.IsCollectionStateIncompleted)
                {
                    strSvg = UtilitySkia.GetCollectionStateIncompletedSvg();
                }

                using (System.IO.Stream stream = this.GetType().Assembly.GetManifestResourceStream(strSvg))
                {
                    // When no resource stream is obtained, nothing is drawn and the canvas stays
                    // cleared.
                    if (stream != null)
                    {
                        UtilitySkia.DrawPictureSvg(info, canvas, stream);
                    }
                }
            }
        }

        private void OnDrawIsSelectedView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();
            ViewModel.RouteHierObjectViewModel oViewModel = (sender as SkiaSharp.Views.Forms.SKCanvasView).BindingContext as ViewModel.RouteHierObjectViewModel;
            if (oViewModel != null)
            {
                string strSvg = string.Empty;
                if (oViewModel.IsSelected)
                {
                    strSvg = UtilitySkia.GetCheckBoxCheckedSvg();
                }
                else
                {
                    strSvg = UtilitySkia.GetCheckBoxUncheckedSvg();
                }
                using (System.IO.Stream stream = this.GetType().Assembly.GetManifestResourceStream(strSvg))
                {
                    if (stream != null)
                    {
                        UtilitySkia.DrawPictureSvg(info, canvas, stream);
                    }
                }
            }
        }

        private void OnDrawMoreActionView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();
            object oBindingContext = (sender as SkiaSharp.Views.Forms.SKCanvasView).BindingContext;
            ViewModel.RouteHierObjectViewModel oViewModel = oBindingContext as ViewModel.RouteHierObjectViewModel;
            if (oViewModel != null)
            {
                using (System.IO.Stream stream = this.GetType().Assembly.GetManifestResourceStream(UtilitySkia.GetMoreActionVertSvg()))
                {
                    if (stream != null)
                    {
                        UtilitySkia.DrawPictureSvg(info, canvas, stream);
                    }
                }
            }
        }

        private void OnDrawStatusNoneView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();
            UtilitySkia.DrawAlarmStatusNone(info, canvas);
        }

        private void OnDrawStatusNormalView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();
            UtilitySkia.DrawAlarmStatusNormal(info, canvas);
        }

        private void OnDrawStatusCautionView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();
            UtilitySkia.DrawAlarmStatusCaution(info, canvas);
        }

        private void OnDrawStatusCriticalView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();
            UtilitySkia.DrawAlarmStatusCritical(info, canvas);
        }

        private void OnDrawStatusAttentionView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();
            UtilitySkia.DrawAlarmStatusAttention(info, canvas);
        }

        private void OnDrawIsExpendedView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();
            // ListHeader is checked because this can paint before the header exists.
            if (m_oViewModel.ListHeader != null)
            {
                string strSvg = string.Empty;
                if (m_oViewModel.ListHeader.IsExpanded)
                {
                    strSvg = UtilitySkia.GetExpandedSvg();
                }
                else
                {
                    strSvg = UtilitySkia.GetCollapsedSvg();
                }
                using (System.IO.Stream stream = this.GetType().Assembly.GetManifestResourceStream(strSvg))
                {
                    if (stream != null)
                    {
                        UtilitySkia.DrawPictureSvg(info, canvas, stream);
                    }
                }
            }
        }

        /// <summary>
        /// Cells are recycled, so their canvases must be repainted whenever a new row is bound, or
        /// they would show the previous row's state.
        /// </summary>
        private void OnListRouteHierObjectCellBindingContextChanged(object sender, EventArgs e)
        {
            ViewCell oViewCell = sender as ViewCell;
            if (oViewCell != null)
            {
                (oViewCell.FindByName<SkiaSharp.Views.Forms.SKCanvasView>("ProgressView")).InvalidateSurface();
                (oViewCell.FindByName<SkiaSharp.Views.Forms.SKCanvasView>("StatusView")).InvalidateSurface();

                if (Device.RuntimePlatform == Device.Android)
                {
                    // On Android the cell is resized explicitly so that rows of uneven height pick
                    // up their new content.
                    oViewCell.ForceUpdateSize();
                }
            }
        }

        private async void OnToolbarItemOpStateClicked(object sender, EventArgs args)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                await OnActionOpState();
            }
        }

        private async void OnToolbarItemResetClicked(object sender, EventArgs args)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                await OnActionReset();
            }
        }

        private async void OnMessagingCenterPickerPageUpdate(object oSender, MCNotifierInfoPickerPageUpdate oInfo)
        {
            // Unsubscribe the notifier process 
            MessagingCenter.Unsubscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString());
            if (MCNotifierInfoPickerPageUpdate.EnumReturnCode.OK == oInfo.ReturnCode)
            {
                object oCallerID = oInfo.CallerID;
                // CallerID tells which request this reply answers: a picker option from this page,
                // or a barcode lookup that needed a route folder chosen.
                if (oCallerID is TeltaNor.ViewModel.RouteHierPageViewModel.EnumPickerPageOption)
                {
                    TeltaNor.ViewModel.RouteHierPageViewModel.EnumPickerPageOption eEnumPickerOption = (TeltaNor.ViewModel.RouteHierPageViewModel.EnumPickerPageOption)oCallerID;
                    switch (eEnumPickerOption)
                    {
                        case ViewModel.RouteHierPageViewModel.EnumPickerPageOption.OpState:
                        {
                            oCallerID = oInfo.Data;
                            // Data is applied only when it has the type expected for the option;
                            // anything else is ignored.
                            if (oCallerID is System.Guid)
                            {
                                System.Guid oUid = (System.Guid)oCallerID;
                                await m_oViewModel.SetRouteOpState(oUid);
                            }
                        }
                        break;
                    case ViewModel.RouteHierPageViewModel.EnumPickerPageOption.SearchTarget:
                        {
                            oCallerID = oInfo.Data;
                            if (oCallerID is int)
                            {
                                int nSearchTarget = (int)oCallerID;
                                m_oViewModel.OnSearchTargetUpdated(nSearchTarget);
                            }
                            break;
                        }
                    }
                }
                else if ( oCallerID is EnumMCNotifier )
                {
                    EnumMCNotifier eCallerID = (EnumMCNotifier)oCallerID;
                    switch( eCallerID )
                    {
                        case EnumMCNotifier.BarcodeReading:
                            {
                                oCallerID = oInfo.CallerData;
                                if (oCallerID is string)
                                {
                                    string strBarcode = (string)oCallerID;
                                    oCallerID = oInfo.Data;
                                    if (oCallerID is string)
                                    {
                                        string strRouteFolder = (string)oCallerID;
                                        // The barcode from CallerData is searched within the route
                                        // folder chosen in Data.
                                        TeltaNor.ViewModel.PointPageViewModel oTargetViewModel = await m_oViewModel.SearchBarcode(strBarcode, strRouteFolder);
                                        if (oTargetViewModel != null)
                                        {
                                            // The app's route folder is changed only when the
                                            // barcode was found in it.
                                            TeltaNor.App.SetAppRouteFolder(strRouteFolder);

                                            await LaunchPointTabbedPage( oTargetViewModel );
                                        }
                                        else
                                        {
                                            // The alert subscription is made before the
                                            // notification is sent, so this page receives its own
                                            // alert.
                                            MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);
                                            ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNor.Resources.RESX.TeltaNorRes.IDS_Barcode_BarcodeSearch, string.Format(TeltaNor.Resources.RESX.TeltaNorRes.IDS_Barcode_BarcodeNotFound, strBarcode), TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK));
                                            // The page refresh flag is reset once the alert has
                                            // been requested.
                                            m_bPageRefresh = false;
                                        }
                                        break;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }

        private async void OnToolbarItemSearchTargetClicked(object sender, EventArgs args)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                await OnActionSearchTarget();
            }
        }

        private void OnMessagingCenterRouteHierSearchTargetUpdate(object oSender, MCNotifierInfoRouteHierSearchTargetUpdate oInfo)
        {
            m_oViewModel.OnSearchTargetUpdated(oInfo.SearchTarget);
        }

        public void ListRouteHierObjectScrollTo(ViewModel.RouteHierObjectViewModel oViewModel)
        {
            // Places the row at the top of the list without animation.
            this.ListRouteHierObject.ScrollTo(oViewModel, ScrollToPosition.Start, false);
        }

        private async void OnToolBarItemBarcodeClicked(object sender, EventArgs args)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                await InvokeBarcodeScan();
            }
        }
    }
}

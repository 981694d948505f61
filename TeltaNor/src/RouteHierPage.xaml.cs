/*
 * Builds and runs a page that shows one route as an indented list of hierarchy objects, under a
 * collapsible header with filter, search, route info, totals and alarm-status counts. The header
 * and list are bound to one RouteHierPageViewModel that lives as long as the page. OnAppearing and
 * OnDisappearing pair up MessagingCenter subscriptions, reload or re-filter the view model
 * according to the m_bLoad and m_bRefresh flags, and start or stop the embedded scanner. Row taps,
 * toolbar items and barcode, picker, note and alert messages pass through the navigation lock test
 * into view-model calls or pushes of other pages. Most reply handlers unsubscribe themselves on
 * their first delivery. Row and header icons are painted with SkiaSharp from SVG manifest
 * resources.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Pages;
using TeltaNor.Resources.RESX;
using TeltaNor.ViewModel;

using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace TeltaNor
{
    /// <summary>
    /// 特定ルート 階層的表示のページ(N20)
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RouteHierPage : ExPage
    {
        /// <summary>
        /// When true, the next OnAppearing runs a full Load(true) and then asks for a scroll to the
        /// target row. The constructor sets it, and LaunchPointTabbedPage sets it before leaving
        /// for a point. It is cleared at the end of every OnAppearing.
        /// </summary>
        private bool m_bLoad;
        /// <summary>
        /// Set after a skip-all-for-target note is confirmed, so the next OnAppearing reloads with
        /// Load(false) instead of only reapplying search changes. OnAppearing clears it together
        /// with m_bLoad.
        /// </summary>
        private bool m_bRefresh;
        /// <summary>
        /// Set only for Android camera scans that lead to a point or to a route picker.
        /// LaunchPointTabbedPage reads it to decide whether to subscribe to the page-refresh
        /// message. It is cleared after each launch, on disappearing, and when a barcode picked
        /// from a route is not found.
        /// </summary>
        private bool m_bPageRefresh;
        /// <summary>
        /// The page's only view model. It is also the BindingContext, so the header and list
        /// bindings and the code-behind all act on the same instance.
        /// </summary>
        private TeltaNor.ViewModel.RouteHierPageViewModel m_oViewModel = new TeltaNor.ViewModel.RouteHierPageViewModel();
        /// <summary>
        /// Platform NFC reader, resolved once through DependencyService. InvokeBarcodeScan tests it
        /// for null before using it for NFC scans.
        /// </summary>
        private TeltaNor.Model.INfcScanner m_oNfcScanner = DependencyService.Get<TeltaNor.Model.INfcScanner>();
        /// <summary>
        /// Self reference, assigned in InitializeComponent.
        /// </summary>
        private RouteHierPage P_RouteHierPage;
        /// <summary>
        /// Controls created in code by InitializeComponent. They are null until that method has
        /// run, which is why the constructor calls it before touching ListRouteHierObject.
        /// </summary>
        private StackLayout RootStackLayout;
        private Picker PickerFilterOptions;
        private SearchBar SearchBarPoints;
        private Label RouteName, RouteDescription, LabelPointsTotal, LabelPointsCompleted, LabelDatabase, LabelUser;
        private Label LabelStatusNoneCount, LabelStatusNormalCount, LabelStatusCautionCount, LabelStatusCriticalCount, LabelStatusAttentionCount;
        /// <summary>
        /// Canvas views for the five header status icons and the expand/collapse arrow. The arrow
        /// has no binding, so IsExpendedView has to be invalidated by hand whenever
        /// ListHeader.IsExpanded changes.
        /// </summary>
        private SKCanvasView StatusNoneView, StatusNormalView, StatusCautionView, StatusCriticalView, StatusAttentionView, IsExpendedView;
        private CachingStrategyListView ListRouteHierObject;

        /// <summary>
        /// Builds the visual tree, lets list rows take their own heights, sets up the toolbar,
        /// binds the view model, and flags the first appearance for a full load.
        /// </summary>
        public RouteHierPage()
        {
            // Must run first, because it creates ListRouteHierObject, which the next lines
            // dereference.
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
            // The first OnAppearing sees this flag and runs Load(true) with a scroll to the
            // target.
            m_bLoad = true;
        }

        /// <summary>
        /// Subscribes to the route messages and then picks one refresh path. With m_bLoad set it
        /// runs a full Load(true) and a scroll; with m_bRefresh set it runs Load(false); otherwise
        /// it only pushes the stored search target when the stored search settings differ from the
        /// header. After that it subscribes to barcode readings, replays any reading held in
        /// BarcodeReadingEx, and starts the embedded scanner and requests a scan when the device
        /// scan button is enabled.
        /// </summary>
        protected override async void OnAppearing()
        {
            //
            MessagingCenter.Subscribe<MCNotifierRouteHierSearchTargetUpdate, MCNotifierInfoRouteHierSearchTargetUpdate>(this, MCNotifierInfoRouteHierSearchTargetUpdate.NotifierID.ToString(), OnMessagingCenterRouteHierSearchTargetUpdate);
            MessagingCenter.Subscribe<MCNotifierRouteTransferUpdate, MCNotifierInfoRouteTransferUpdate>(this, MCNotifierInfoRouteTransferUpdate.NotifierID.ToString(), OnMessagingCenterRouteTransferUpdate);
            MessagingCenter.Subscribe<MCNotifierRouteHierPageScrollTo, MCNotifierInfoRouteHierPageScrollTo>(this, MCNotifierInfoRouteHierPageScrollTo.NotifierID.ToString(), OnMessagingCenteroRouteHierPageScrollTo);
            //
            m_oViewModel.SuspendRefresh = false;
            // Compares the stored AppReg settings with the header: search target, search text and
            // filter index. The filter part is tested only when a filter option is selected, so a
            // null FilterOption never counts as a change. Example: a stored filter of 2 against a
            // header option whose Value is 1 makes bSearchChanged true. The value is taken before
            // any load, so it reflects the header as the page left it.
            bool bSearchChanged = AppReg.RouteHierPageSearchTarget != m_oViewModel.ListHeader.SearchTarget || AppReg.RouteHierPageSearch != m_oViewModel.ListHeader.Search || (m_oViewModel.ListHeader.FilterOption != null && AppReg.RouteHierPageFilterOption != System.Convert.ToInt32(m_oViewModel.ListHeader.FilterOption.Value));
            App oApp = (App)Application.Current;
            if (m_bLoad)
            {
                // A successful load sends a scroll request as a message.
                // OnMessagingCenteroRouteHierPageScrollTo was subscribed a few lines above to
                // handle it, so that subscription has to come before this call.
                if (await m_oViewModel.Load(true))
                {
                    oApp.OnMessagingCenterNotify(new MCNotifierInfoRouteHierPageScrollTo());
                };
            }
            else
            {
                // Load(false) is the same call the Refresh toolbar action makes.
                if (m_bRefresh)
                {
                    await m_oViewModel.Load(false);
                }
                else
                {
                    // This runs only when neither load ran and the stored search settings differ
                    // from the header. The stored target is then handed back to the view model.
                    if (bSearchChanged)
                    {
                        m_oViewModel.OnSearchTargetUpdated(AppReg.RouteHierPageSearchTarget);
                    }
                }
            }

            // Both flags are cleared on every appearance. A later reload happens only if some code
            // sets them again before the page next appears.
            m_bLoad = false;
            m_bRefresh = false;

            //
            base.OnAppearing();

            // Turns the gesture on the app's main page back on. The refresh message handler does
            // the same after an Android camera scan.
            oApp.GetAppMainPage().IsGestureEnabled = true;
            
            // MessagingCenter Subscription
            MessagingCenter.Subscribe<MCNotifierBarcodeReading, MCNotifierInfoBarcodeReading>(this, MCNotifierInfoBarcodeReading.NotifierID.ToString(), OnMessageCenterBarcodeReading);
            // Check Reserved Barcode Reading
            //   * Scan From RouteSelectPage
            if (oApp.BarcodeReadingEx != null)
            {
                // A reading held from another page is replayed as an ordinary barcode message. It
                // reaches OnMessageCenterBarcodeReading because that subscription was made just
                // before. Setting the held reading to null afterwards keeps it from being replayed
                // on the next appearance.
                oApp.OnMessagingCenterNotify(new MCNotifierInfoBarcodeReading(oApp.BarcodeReadingEx));
                oApp.BarcodeReadingEx = null;
            }

            // Start and RequestScan are each guarded by a null check and by the scanner's own
            // CanStart or CanRequestScan flag.
            if (AppReg.EnableDeviceScanButton)
            {
                // Start Embedded Barcode Scanner
                if ((oApp.AppEmbeddedBarcodeScanner != null) && oApp.AppEmbeddedBarcodeScanner.CanStart)
                {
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

        /// <summary>
        /// Undoes OnAppearing. It drops the route, scroll and any pending refresh subscriptions,
        /// suspends view-model refresh, calls UpdateSearchFilters when the header search differs
        /// from the stored one, drops the barcode subscription, and stops the embedded scanner when
        /// it can stop.
        /// </summary>
        protected override void OnDisappearing()
        {
            // Parent Call
            base.OnDisappearing();

            // Restores the flag that InvokeBarcodeScan clears just before it opens the camera
            // scanner page.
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
            // The same three-part comparison as in OnAppearing, including the rule that a null
            // FilterOption never counts as a difference.
            if (AppReg.RouteHierPageSearchTarget != m_oViewModel.ListHeader.SearchTarget || AppReg.RouteHierPageSearch != m_oViewModel.ListHeader.Search || (m_oViewModel.ListHeader.FilterOption != null && AppReg.RouteHierPageFilterOption != System.Convert.ToInt32(m_oViewModel.ListHeader.FilterOption.Value)))
            {
                m_oViewModel.UpdateSearchFilters();
            }

            // MessagingCenter Unscription
            App oApp = (App)Application.Current;
            MessagingCenter.Unsubscribe<MCNotifierBarcodeReading, MCNotifierInfoBarcodeReading>(this, MCNotifierInfoBarcodeReading.NotifierID.ToString());
            // The scanner is stopped only when the device scan button setting is on, which is the
            // same condition under which OnAppearing started it.
            if (AppReg.EnableDeviceScanButton)
            {
                if ((oApp.AppEmbeddedBarcodeScanner != null) && oApp.AppEmbeddedBarcodeScanner.CanStop)
                {
                    oApp.AppEmbeddedBarcodeScanner.Stop();
                }
            }
        }

        /// <summary>
        /// Override of the base hook. It removes only the barcode-reading subscription and leaves
        /// all the others alone.
        /// </summary>
        protected override void Unsubscribe()
        {
            MessagingCenter.Unsubscribe<MCNotifierBarcodeReading, MCNotifierInfoBarcodeReading>(this, MCNotifierInfoBarcodeReading.NotifierID.ToString());
        }

        /// <summary>
        /// Clears the selection as soon as it is made, so the same row can be picked again and no
        /// highlight stays. Clearing raises this event again with a null item, and the null check
        /// stops that second call from looping.
        /// </summary>
        private void OnListRouteHierObjectItemSelected(object sender, SelectedItemChangedEventArgs oArgs)
        {
            if (oArgs.SelectedItem != null)
            {
                ListRouteHierObject.SelectedItem = null;
            }
        }

        /// <summary>
        /// Shared tap handler for the status, progress and title views of every row. It reads the
        /// row's RouteHierObjectViewModel from the tapped view's BindingContext. Only point rows
        /// open anything. When a scan is required, an alert denies access; otherwise a
        /// PointPageViewModel is built from the page's point key list and this row's key, and the
        /// point pages open.
        /// </summary>
        private async void OnListRouteHierObjectItemTapped(object sender, EventArgs oArgs)
        {
            // When TestNavigationUILock returns false the tap does nothing. The same gate guards
            // every user-triggered action on the page.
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
                            if (AppReg.ScanRequired)
                            {
                                await DisplayAlert(string.Empty, TeltaNor.Resources.RESX.TeltaNorRes.IDS_Msg_DeniedAccessScanRequired, TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK);
                            }
                            else
                            {
                                await LaunchPointTabbedPage(new ViewModel.PointPageViewModel(m_oViewModel.GetListPointPK(), oViewModel.ObjectModel.PK));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the per-row action sheet built by GetActionList. Work request and work history
        /// open their list pages for the row's table model, as a modal page on UWP and pushed
        /// elsewhere. When skipped-point notes are required, a skip or skip-all choice first opens
        /// the note editor and returns, and the skip itself runs later in
        /// OnMessagingCenterEditNotePageUpdate. Any other option goes straight to OnActionExecute.
        /// </summary>
        private async void OnMoreActionViewTapped(object sender, EventArgs args)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                // The sender is the row's more-action canvas, and its BindingContext is the row it
                // was rebound to.
                System.Object oBindingContext = (sender as SkiaSharp.Views.Forms.SKCanvasView).BindingContext;
                if (oBindingContext is TeltaNor.ViewModel.RouteHierObjectViewModel)
                {
                    TeltaNor.ViewModel.RouteHierObjectViewModel oViewModel = (oBindingContext as TeltaNor.ViewModel.RouteHierObjectViewModel);

                    string[] arrOptions = m_oViewModel.GetActionList(oViewModel);

                    string strOption = await DisplayActionSheet("", TeltaNor.Resources.RESX.TeltaNorRes.IDS_Cancel, null, arrOptions);
                    // A null result from the sheet leads to no action.
                    if (strOption != null)
                    {
                        if (strOption == TeltaNor.Resources.RESX.TeltaNorRes.IDS_ActionItem_WorkRequest)
                        {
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
                            if (AppReg.SkippedPointNoteRequired)
                            {
                                if (strOption == TeltaNor.Resources.RESX.TeltaNorRes.IDS_ActionItem_Skip ||
                                    strOption == TeltaNor.Resources.RESX.TeltaNorRes.IDS_ActionItem_SkipAllForTarget)
                                {
                                    // The subscription is made before the editor is pushed, so its
                                    // reply cannot arrive unheard. The handler removes the
                                    // subscription on its first delivery.
                                    MessagingCenter.Subscribe<MCNotifierEditNotePageUpdate, MCNotifierInfoEditNotePageUpdate>(this, MCNotifierInfoEditNotePageUpdate.NotifierID.ToString(), OnMessagingCenterEditNotePageUpdate);
                                    // The note page carries ContextSkipAllForTarget as its caller
                                    // id and the row view model as its data. Those are the two
                                    // values the reply handler checks before it skips.
                                    await ExPushModalAsync(new EditNotePage(new ViewModel.EditNotePageViewModel(string.Empty, true, TeltaNor.Resources.RESX.TeltaNorRes.IDS_ValidationError_SkippedPointsNotes, TeltaNor.ViewModel.RouteHierPageViewModel.EnumActionItem.ContextSkipAllForTarget, oViewModel)));
                                    // Returning here keeps OnActionExecute from running before a
                                    // note has been given.
                                    return;
                                }
                            }

                            // Options that need no note, and skips when notes are not required,
                            // are passed to the view model with their display text.
                            await m_oViewModel.OnActionExecute(oViewModel, strOption);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The database/user and status header blocks bind IsVisible and their row height to
        /// IsExpanded, so flipping the flag shows or hides them. The arrow canvas is redrawn by
        /// hand because it has no binding.
        /// </summary>
        private void OnIsExpendedViewTapped(object sender, EventArgs args)
        {
            m_oViewModel.ListHeader.IsExpanded = !m_oViewModel.ListHeader.IsExpanded;
            this.IsExpendedView.InvalidateSurface();
        }

        /// <summary>
        /// Re-filters the list with the picker's option. On iOS the picker commits only when the
        /// user finishes, because UpdateMode.WhenFinished is set in InitializeComponent.
        /// </summary>
        private void OnPickerFilterOptionsSelectedIndexChanged(object sender, EventArgs e)
        {
            m_oViewModel.OnFilterPoints();
        }

        /// <summary>
        /// Draws a ring with a stroke width of 5 in the row's alarm colour, or in white when no row
        /// view model is bound.
        /// </summary>
        private void OnDrawStatusView_Circle(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            Color oAlarmStatusColor = Color.White;
            canvas.Clear();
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

            // The radius is a third of the shorter side, using integer division. Example: a 90 by
            // 60 pixel canvas gives centre (45, 30) and radius 20.
            canvas.DrawCircle(info.Width / 2, info.Height / 2, info.Width > info.Height ? info.Height / 3 : info.Width / 3, paint);
        }

        /// <summary>
        /// Draws the icon for the first true status flag, checked in the order None, Normal,
        /// Caution, Critical, Attention. When no flag is set it falls back to the None icon. With
        /// no bound view model the canvas is only cleared.
        /// </summary>
        private void OnDrawStatusView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            // The canvas is cleared before anything else, so an unbound cell shows nothing rather
            // than its previous drawing.
            canvas.Clear();
            ViewModel.RouteHierObjectViewModel oViewModel = (sender as SkiaSharp.Views.Forms.SKCanvasView).BindingContext as ViewModel.RouteHierObjectViewModel;
            if (oViewModel != null)
            {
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

        /// <summary>
        /// Maps the collection state to an SVG resource name, checked in the order Completed,
        /// NotDone, Skipped, Incompleted. When none of these applies the name stays empty and
        /// nothing is drawn. The name is looked up as a manifest resource of this page's assembly,
        /// and a null stream is skipped.
        /// </summary>
        private void OnDrawProgressView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();
            ViewModel.RouteHierObjectViewModel oViewModel = (sender as SkiaSharp.Views.Forms.SKCanvasView).BindingContext as ViewModel.RouteHierObjectViewModel;
            if (oViewModel != null)
            {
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

                // The using statement is the whole body of this if, so a stream is opened only for
                // a non-empty name.
                if (strSvg.Length != 0)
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
        /// Draws a checked or an unchecked box depending on IsSelected. Unlike the progress view, a
        /// resource name is always chosen here.
        /// </summary>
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

        /// <summary>
        /// Draws the vertical more-actions icon, but only on rows that have a bound view model.
        /// </summary>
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

        /// <summary>
        /// The five header icons ignore the binding context and always draw the same status shape.
        /// The numbers beside them come from the label bindings to the header counts.
        /// </summary>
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

        /// <summary>
        /// Draws the expanded or the collapsed arrow from ListHeader.IsExpanded. A null header
        /// leaves the canvas cleared.
        /// </summary>
        private void OnDrawIsExpendedView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();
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
        /// When a cell gets a different row, its progress and status canvases are told to repaint.
        /// Their paint handlers read the BindingContext, and there is no binding that would trigger
        /// a redraw. The views are found by the names registered in the template's name scope. On
        /// Android the cell also re-measures itself, so its uneven row height follows the new
        /// content.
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
                    oViewCell.ForceUpdateSize();
                }
            }
        }

        /// <summary>
        /// Like the other toolbar click handlers, this runs its OnAction method only when
        /// TestNavigationUILock returns true.
        /// </summary>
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

        /// <summary>
        /// Handles one reply from a PickerPage: it unsubscribes first and ignores any result other
        /// than OK. A RouteHierPageViewModel.EnumPickerPageOption caller means the operating-state
        /// picker, whose Data is a Guid passed to SetRouteOpState, or the search-target picker,
        /// whose Data is an int target. An EnumMCNotifier.BarcodeReading caller means the route
        /// picker for a barcode: CallerData holds the barcode and Data the route folder.
        /// </summary>
        private async void OnMessagingCenterPickerPageUpdate(object oSender, MCNotifierInfoPickerPageUpdate oInfo)
        {
            // Unsubscribe the notifier process 
            MessagingCenter.Unsubscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString());
            if (MCNotifierInfoPickerPageUpdate.EnumReturnCode.OK == oInfo.ReturnCode)
            {
                object oCallerID = oInfo.CallerID;
                // CallerID is typed as object, so its runtime type tells which picker answered.
                if (oCallerID is TeltaNor.ViewModel.RouteHierPageViewModel.EnumPickerPageOption)
                {
                    TeltaNor.ViewModel.RouteHierPageViewModel.EnumPickerPageOption eEnumPickerOption = (TeltaNor.ViewModel.RouteHierPageViewModel.EnumPickerPageOption)oCallerID;
                    switch (eEnumPickerOption)
                    {
                        case ViewModel.RouteHierPageViewModel.EnumPickerPageOption.OpState:
                        {
                            oCallerID = oInfo.Data;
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
                                        // Searches the barcode in the chosen route folder. The
                                        // live barcode handler passes a null folder instead.
                                        TeltaNor.ViewModel.PointPageViewModel oTargetViewModel = await m_oViewModel.SearchBarcode(strBarcode, strRouteFolder);
                                        if (oTargetViewModel != null)
                                        {
                                            // The app's route folder is switched only after a
                                            // point was found in that folder.
                                            TeltaNor.App.SetAppRouteFolder(strRouteFolder);

                                            await LaunchPointTabbedPage( oTargetViewModel );
                                        }
                                        else
                                        {
                                            // The alert is queued through the messaging center and
                                            // shown by OnMessagingCenterPageDisplayAlert. That
                                            // handler is subscribed first and removes itself when
                                            // it runs.
                                            MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);
                                            ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNor.Resources.RESX.TeltaNorRes.IDS_Barcode_BarcodeSearch, string.Format(TeltaNor.Resources.RESX.TeltaNorRes.IDS_Barcode_BarcodeNotFound, strBarcode), TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK));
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

        /// <summary>
        /// The new search target goes straight to the view model without any comparison.
        /// </summary>
        private void OnMessagingCenterRouteHierSearchTargetUpdate(object oSender, MCNotifierInfoRouteHierSearchTargetUpdate oInfo)
        {
            m_oViewModel.OnSearchTargetUpdated(oInfo.SearchTarget);
        }

        /// <summary>
        /// Scrolls without animation and puts the given row at the top of the visible list.
        /// </summary>
        public void ListRouteHierObjectScrollTo(ViewModel.RouteHierObjectViewModel oViewModel)
        {
            this.ListRouteHierObject.ScrollTo(oViewModel, ScrollToPosition.Start, false);
        }

        private async void OnToolBarItemBarcodeClicked(object sender, EventArgs args)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                await InvokeBarcodeScan();
            }
        }

        /// <summary>
        /// The names follow the priorities 0 to 8 that the Populate methods assign and
        /// RegisterToolbarItem switches on: Barcode 0, Action 1, Upload 2, and so on up to Refresh
        /// 8.
        /// </summary>
        private enum EnumToolbarItemPriority
        {
            Barcode,
            Action,
            Upload,
            NewSession,
            Reset,
            OpState,
            SearchTarget,
            ScrollToLastPoint,
            Refresh
        }

        /// <summary>
        /// Looks the key up in the page's own dictionary first and then in the application's. If
        /// neither has it, it throws KeyNotFoundException with the key, so a missing style or
        /// converter fails while the page is being built.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }

        /// <summary>
        /// Builds the page in code: a vertical stack of six header grids, followed by the list. The
        /// grids are filter picker and search bar, route name and description, totals, database and
        /// user, status counts, and the expand arrow. The database/user and status grids bind
        /// IsVisible and row height to ListHeader.IsExpanded. The status and arrow grids take up
        /// and down swipes handled by OnExpandSwiped. The status grid has ten columns that
        /// alternate a Skia-sized icon column with a star-width count column. Resources is created
        /// before the first FindStaticResource call.
        /// </summary>
        private void InitializeComponent()
        {
            var headerColor = new Color(0.8941176533699036, 0.95686274766922, 0.7450980544090271, 1d);

            P_RouteHierPage = this;

            Resources = new ResourceDictionary();
            Resources.Add("BoolToGridSizeAuto", new TeltaNor.ValueConverter.BoolToGridSizeAutoConverter());
            Resources.Add("BoolToGridSizeSkia", new TeltaNor.ValueConverter.BoolToGridSizeSkiaConverter());
            SetBinding(TitleProperty, new Binding("PageTitle"));

            RootStackLayout = new StackLayout { Spacing = 0 };

            Binding ExpandedRowHeightBinding() =>
                new Binding("ListHeader.IsExpanded", converter: (IValueConverter)FindStaticResource("BoolToGridSizeAuto"));

            ColumnDefinition CreateSkiaColumn()
            {
                var column = new ColumnDefinition();
                column.SetBinding(ColumnDefinition.WidthProperty,
                    new Binding("SkiaImageSize", converter: (IValueConverter)FindStaticResource("DoubleToGridSizeSkia")));
                return column;
            }

            Grid CreateHeaderGrid(double verticalPadding)
            {
                return new Grid
                {
                    BackgroundColor = headerColor,
                    Padding = new Thickness(16d, verticalPadding)
                };
            }

            Label CreateHeaderLabel(string styleKey, string path)
            {
                var label = new Label { Style = (Style)FindStaticResource(styleKey) };
                label.SetBinding(Label.TextProperty, new Binding(path));
                return label;
            }

            // Filter and search
            var filterGrid = CreateHeaderGrid(4d);
            filterGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            filterGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            filterGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            PickerFilterOptions = new Picker { Style = (Style)FindStaticResource("StylePickerPageHeader") };
            PickerFilterOptions.SetBinding(Picker.TitleProperty, new Binding("ListHeader.FilterTitle"));
            PickerFilterOptions.SetBinding(Picker.ItemsSourceProperty, new Binding("ListHeader.FilterOptions"));
            PickerFilterOptions.ItemDisplayBinding = new Binding("DisplayName");
            PickerFilterOptions.SetBinding(Picker.SelectedItemProperty, new Binding("ListHeader.FilterOption", BindingMode.TwoWay));
            PickerFilterOptions.SelectedIndexChanged += OnPickerFilterOptionsSelectedIndexChanged;
            PickerFilterOptions.SetValue(
                Xamarin.Forms.PlatformConfiguration.iOSSpecific.Picker.UpdateModeProperty,
                Xamarin.Forms.PlatformConfiguration.iOSSpecific.UpdateMode.WhenFinished);
            filterGrid.Children.Add(PickerFilterOptions, 0, 0);

            SearchBarPoints = new SearchBar
            {
                Style = (Style)FindStaticResource("StyleSearchBarPageHeader"),
                VerticalOptions = LayoutOptions.End
            };
            SearchBarPoints.SetBinding(SearchBar.PlaceholderProperty, new Binding("ListHeader.SearchTitle"));
            SearchBarPoints.SetBinding(SearchBar.TextProperty, new Binding("ListHeader.Search", BindingMode.TwoWay));
            SearchBarPoints.SetBinding(SearchBar.SearchCommandProperty, new Binding("SearchPointsCommand"));
            SearchBarPoints.SetBinding(SearchBar.SearchCommandParameterProperty, new Binding("Text", source: SearchBarPoints));
            SearchBarPoints.Behaviors.Add(new TeltaNor.Behavior.SearchBarBehavior());
            filterGrid.Children.Add(SearchBarPoints, 1, 0);
            RootStackLayout.Children.Add(filterGrid);

            // Route name and description
            var routeGrid = CreateHeaderGrid(2d);
            routeGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            routeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            routeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            RouteName = CreateHeaderLabel("StyleLabelPageHeader", "ListHeader.Name");
            routeGrid.Children.Add(RouteName, 0, 0);

            RouteDescription = CreateHeaderLabel("StyleLabelPageHeaderTextEnd", "ListHeader.Description");
            RouteDescription.TextColor = Color.Black;
            routeGrid.Children.Add(RouteDescription, 1, 0);
            RootStackLayout.Children.Add(routeGrid);

            // Point totals
            var pointsGrid = CreateHeaderGrid(2d);
            pointsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            pointsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            pointsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            LabelPointsTotal = CreateHeaderLabel("StyleLabelPageHeader", "ListHeader.TotalCountTitle");
            pointsGrid.Children.Add(LabelPointsTotal, 0, 0);

            LabelPointsCompleted = CreateHeaderLabel("StyleLabelPageHeaderTextEnd", "ListHeader.CompletedTitle");
            pointsGrid.Children.Add(LabelPointsCompleted, 1, 0);
            RootStackLayout.Children.Add(pointsGrid);

            // Database and user
            var databaseGrid = CreateHeaderGrid(2d);
            databaseGrid.SetBinding(IsVisibleProperty, new Binding("ListHeader.IsExpanded"));
            var databaseRow = new RowDefinition();
            databaseRow.SetBinding(RowDefinition.HeightProperty, ExpandedRowHeightBinding());
            databaseGrid.RowDefinitions.Add(databaseRow);
            databaseGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            databaseGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            LabelDatabase = CreateHeaderLabel("StyleLabelPageHeader", "ListHeader.Database");
            databaseGrid.Children.Add(LabelDatabase, 0, 0);

            LabelUser = CreateHeaderLabel("StyleLabelPageHeaderTextEnd", "ListHeader.User");
            databaseGrid.Children.Add(LabelUser, 1, 0);
            RootStackLayout.Children.Add(databaseGrid);

            // Status counts
            var statusGrid = CreateHeaderGrid(2d);
            statusGrid.SetBinding(IsVisibleProperty, new Binding("ListHeader.IsExpanded"));

            var statusSwipeUp = new SwipeGestureRecognizer { Direction = SwipeDirection.Up };
            statusSwipeUp.Swiped += OnExpandSwiped;
            statusGrid.GestureRecognizers.Add(statusSwipeUp);
            var statusSwipeDown = new SwipeGestureRecognizer { Direction = SwipeDirection.Down };
            statusSwipeDown.Swiped += OnExpandSwiped;
            statusGrid.GestureRecognizers.Add(statusSwipeDown);

            var statusRow = new RowDefinition();
            statusRow.SetBinding(RowDefinition.HeightProperty, ExpandedRowHeightBinding());
            statusGrid.RowDefinitions.Add(statusRow);
            for (var i = 0; i < 5; i++)
            {
                statusGrid.ColumnDefinitions.Add(CreateSkiaColumn());
                statusGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            }

            SKCanvasView CreateStatusView(int column, EventHandler<SKPaintSurfaceEventArgs> onPaint)
            {
                var view = new SKCanvasView { Style = (Style)FindStaticResource("StyleSKCanvasView") };
                view.PaintSurface += onPaint;
                statusGrid.Children.Add(view, column, 0);
                return view;
            }

            Label CreateStatusLabel(int column, string path)
            {
                var label = CreateHeaderLabel("StyleLabelPageHeader", path);
                statusGrid.Children.Add(label, column, 0);
                return label;
            }

            StatusNoneView = CreateStatusView(0, OnDrawStatusNoneView);
            LabelStatusNoneCount = CreateStatusLabel(1, "ListHeader.StatusNoneCount");
            StatusNormalView = CreateStatusView(2, OnDrawStatusNormalView);
            LabelStatusNormalCount = CreateStatusLabel(3, "ListHeader.StatusNormalCount");
            StatusCautionView = CreateStatusView(4, OnDrawStatusCautionView);
            LabelStatusCautionCount = CreateStatusLabel(5, "ListHeader.StatusCautionCount");
            StatusCriticalView = CreateStatusView(6, OnDrawStatusCriticalView);
            LabelStatusCriticalCount = CreateStatusLabel(7, "ListHeader.StatusCriticalCount");
            StatusAttentionView = CreateStatusView(8, OnDrawStatusAttentionView);
            LabelStatusAttentionCount = CreateStatusLabel(9, "ListHeader.StatusAttentionCount");
            RootStackLayout.Children.Add(statusGrid);

            // Expand toggle
            var expandGrid = CreateHeaderGrid(4d);

            var expandSwipeUp = new SwipeGestureRecognizer { Direction = SwipeDirection.Up };
            expandSwipeUp.Swiped += OnExpandSwiped;
            expandGrid.GestureRecognizers.Add(expandSwipeUp);
            var expandSwipeDown = new SwipeGestureRecognizer { Direction = SwipeDirection.Down };
            expandSwipeDown.Swiped += OnExpandSwiped;
            expandGrid.GestureRecognizers.Add(expandSwipeDown);

            expandGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            expandGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            expandGrid.ColumnDefinitions.Add(CreateSkiaColumn());

            IsExpendedView = new SKCanvasView
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start
            };
            IsExpendedView.PaintSurface += OnDrawIsExpendedView;
            var expandTap = new TapGestureRecognizer();
            expandTap.Tapped += OnIsExpendedViewTapped;
            IsExpendedView.GestureRecognizers.Add(expandTap);
            expandGrid.Children.Add(IsExpendedView, 1, 0);
            RootStackLayout.Children.Add(expandGrid);

            // Route items
            ListRouteHierObject = new CachingStrategyListView();
            ListRouteHierObject.SetBinding(ListView.ItemsSourceProperty, new Binding("ListObject", BindingMode.TwoWay));
            ListRouteHierObject.SetBinding(ListView.SelectedItemProperty, new Binding("Item", BindingMode.TwoWay));
            ListRouteHierObject.ItemSelected += OnListRouteHierObjectItemSelected;
            ListRouteHierObject.ItemTemplate = (DataTemplate)LoadDataTemplate();
            RootStackLayout.Children.Add(ListRouteHierObject);

            Content = RootStackLayout;
        }

		/// <summary>
		/// DataTemplate of ListRouteHier item.
		/// </summary>
		/// <returns>The data template.</returns>
		public object LoadDataTemplate()
		{
			// Lookup used by the row template: the page dictionary first, then the application
			// dictionary's indexer, which throws when the key is not there either.
			object StaticResource(string key)
			{
				if (Resources != null && Resources.TryGetValue(key, out object value))
					return value;
				return Application.Current.Resources[key];
			}

			// The factory runs for each cell the list creates. Each cell gets its own name scope,
			// so FindByName on a cell finds only that cell's canvases.
			return new DataTemplate(() =>
			{
				ViewCell cell = new ViewCell { };
				Xamarin.Forms.Internals.INameScope scope = new Xamarin.Forms.Internals.NameScope();
				Xamarin.Forms.Internals.NameScope.SetNameScope(cell, scope);

				#region Content部

				// Row columns: 0 is the hierarchy indent from HierOffsetSize, 1 the status icon, 2
				// the progress icon, 3 the title taking the remaining width, and 4 the more-action
				// icon.
				Grid contentLayout           = new Grid() { Style = (Style) StaticResource("StyleGridList") };
				var colHierOffset = new ColumnDefinition();
				colHierOffset.SetBinding(ColumnDefinition.WidthProperty,
					new Binding("HierOffsetSize", converter: (IValueConverter) StaticResource("DoubleToGridSize")));
				contentLayout.ColumnDefinitions.Add(colHierOffset);

				#region StatusView
				// The view is registered and then read back by name. This ties it to the scope
				// searched by OnListRouteHierObjectCellBindingContextChanged. A StyleId is set
				// only when the view has none.
				scope.RegisterName( "StatusView", new SKCanvasView() );
				var skNS_StatusView    = (SKCanvasView) scope.FindByName("StatusView");
				if(skNS_StatusView.StyleId == null)
					skNS_StatusView.StyleId = "StatusView";

				var colStatus = new ColumnDefinition();
				colStatus.SetBinding(ColumnDefinition.WidthProperty,
					new Binding("IsStatusVisible", converter: (IValueConverter) StaticResource("BoolToGridSizeSkia")));
				contentLayout.ColumnDefinitions.Add ( colStatus );
				skNS_StatusView.Style    = (Style) StaticResource("StyleSKCanvasView");
				skNS_StatusView.SetValue(Grid.RowProperty,    0);
				skNS_StatusView.SetValue(Grid.ColumnProperty, 1);
				skNS_StatusView.SetBinding(SKCanvasView.IsVisibleProperty, "IsStatusVisible");

				skNS_StatusView.PaintSurface += OnDrawStatusView;

				// Taps are caught per view with gesture recognizers. The shared handler finds the
				// row from the tapped view's BindingContext.
				var tapstatus = new TapGestureRecognizer();
				tapstatus.Tapped += OnListRouteHierObjectItemTapped;
				skNS_StatusView.GestureRecognizers.Add(tapstatus);
				contentLayout.Children.Add( skNS_StatusView );
				#endregion

				#region Progress
				scope.RegisterName( "ProgressView", new SKCanvasView() );
				var skNS_PrgrView    = (SKCanvasView) scope.FindByName("ProgressView");
				if(skNS_PrgrView.StyleId == null)
					skNS_PrgrView.StyleId = "ProgressView";

				var colProgress = new ColumnDefinition();
				colProgress.SetBinding(ColumnDefinition.WidthProperty,
					new Binding("IsProgressVisible", converter: (IValueConverter) StaticResource("BoolToGridSizeSkia")));
				contentLayout.ColumnDefinitions.Add ( colProgress );
				skNS_PrgrView.Style    = (Style) StaticResource("StyleSKCanvasView");
				skNS_PrgrView.SetValue(Grid.RowProperty,    0);
				skNS_PrgrView.SetValue(Grid.ColumnProperty, 2);
				skNS_PrgrView.SetBinding(SKCanvasView.IsVisibleProperty, "IsProgressVisible");

				skNS_PrgrView.PaintSurface += OnDrawProgressView;

				var tapProgress = new TapGestureRecognizer();
				tapProgress.Tapped += OnListRouteHierObjectItemTapped;
				skNS_PrgrView.GestureRecognizers.Add(tapProgress);

				contentLayout.Children.Add( skNS_PrgrView );
				#endregion

				#region Label
				scope.RegisterName( "LabelTitle", new Label() );
				var lblNS_Title      = (Label    ) scope.FindByName("LabelTitle");
				if(lblNS_Title.StyleId == null)
					lblNS_Title.StyleId = "LabelTitle";

				lblNS_Title.Style        = (Style) StaticResource("StyleLabel");
				lblNS_Title.SetBinding(Label.TextProperty, "Title");
				lblNS_Title.SetValue(Grid.RowProperty,    0);
				lblNS_Title.SetValue(Grid.ColumnProperty, 3);

				// The star column gives the title all the width the fixed columns leave.
				contentLayout.ColumnDefinitions.Add ( 
					new ColumnDefinition() {
						Width = GridLength.Star } );

				var tapTitle = new TapGestureRecognizer();
				tapTitle.Tapped += OnListRouteHierObjectItemTapped;
				lblNS_Title.GestureRecognizers.Add(tapTitle);

				contentLayout.Children.Add( lblNS_Title );
				#endregion

				#region More action view
				scope.RegisterName( "MoreActionView", new SKCanvasView() );
				var skNS_MoreActView = (SKCanvasView) scope.FindByName("MoreActionView");
				if(skNS_MoreActView.StyleId == null)
					skNS_MoreActView.StyleId = "MoreActionView";

				var colMoreAct = new ColumnDefinition();
				colMoreAct.SetBinding(ColumnDefinition.WidthProperty,
					new Binding("SkiaImageSize", converter: (IValueConverter) StaticResource("DoubleToGridSizeSkia")));
				contentLayout.ColumnDefinitions.Add ( colMoreAct );

				skNS_MoreActView.Style    = (Style) StaticResource("StyleSKCanvasView");
				skNS_MoreActView.SetValue(Grid.RowProperty,    0);
				skNS_MoreActView.SetValue(Grid.ColumnProperty, 4);
				// The more-action icon is always visible, and its column width follows
				// SkiaImageSize.
				skNS_MoreActView.SetValue(SKCanvasView.IsVisibleProperty, true);

				skNS_MoreActView.PaintSurface += OnDrawMoreActionView;

				var tapmoreAct = new TapGestureRecognizer();
				// A tap here opens the row's action sheet instead of the point.
				tapmoreAct.Tapped += OnMoreActionViewTapped;
				skNS_MoreActView.GestureRecognizers.Add(tapmoreAct);

				contentLayout.Children.Add( skNS_MoreActView );
				#endregion
				#endregion
				cell.View = contentLayout;

				// Hooked so the status and progress icons repaint whenever the cell is rebound.
				cell.BindingContextChanged += OnListRouteHierObjectCellBindingContextChanged;

				return cell; });
		}

        /// <summary>
        /// Handles a barcode reading, but only when the navigation lock test passes. A successful,
        /// accepted, non-empty reading is searched first without a route folder, and a hit opens
        /// the point page. On a miss the view model is asked for a route picker: if one is returned
        /// it pops up and its reply reaches OnMessagingCenterPickerPageUpdate; otherwise a
        /// not-found alert is queued. Exceptions are logged, and the finally block then requests
        /// the next scan from the embedded scanner.
        /// </summary>
        async void OnMessageCenterBarcodeReading(object oSender, MCNotifierInfoBarcodeReading oInfo)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                try
                {
                    // Reset here as well, since a camera scan started by InvokeBarcodeScan cleared
                    // it.
                    App.BreakOnAssert = true;

                    if (
                        (MCNotifierInfoBarcodeReading.EnumResultCode.Success == oInfo.ResultCode) &&
                        (!string.IsNullOrEmpty(oInfo.BarcodeID)) &&
                        (oInfo.IsAcceptedScan())
                        )
                    {
                        PointPageViewModel oPointPageViewModel = await m_oViewModel.SearchBarcode(oInfo.BarcodeID, null);
                        if (null != oPointPageViewModel)
                        {
                            // Android camera scans set m_bPageRefresh, so that
                            // LaunchPointTabbedPage subscribes to the page-refresh message, which
                            // reloads this page.
                            if ((MCNotifierInfoBarcodeReading.ScanSource.Camera == oInfo.Source) && (Device.RuntimePlatform == Device.Android))
                            {
                                m_bPageRefresh = true;
                            }
                            await LaunchPointTabbedPage(oPointPageViewModel);
                        }
                        else
                        {
                            // The barcode notifier id goes to the picker view model. The reply
                            // handler's EnumMCNotifier.BarcodeReading branch is the one that reads
                            // the barcode and folder back.
                            PickerPageViewModel oPickerPageViewModel = await m_oViewModel.GetSearchBarcodeRoutePickerPageViewModel(oInfo.BarcodeID, MCNotifierInfoBarcodeReading.NotifierID);
                            if (null != oPickerPageViewModel)
                            {
                                // Subscribed before the popup is pushed, so the picker's reply is
                                // not missed.
                                MessagingCenter.Subscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString(), OnMessagingCenterPickerPageUpdate);
                                if ((MCNotifierInfoBarcodeReading.ScanSource.Camera == oInfo.Source) && (Device.RuntimePlatform == Device.Android))
                                {
                                    m_bPageRefresh = true;
                                }
                                await PopupNavigation.Instance.PushAsync(new PickerPage(oPickerPageViewModel), false);
                            }
                            else
                            {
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
                    // Runs after success, a miss or a logged failure alike, so the scanner is
                    // always asked for the next reading when it can take a request.
                    if (AppReg.EnableDeviceScanButton)
                    {
                        App oApp = (App)Application.Current;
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

        /// <summary>
        /// A one-shot alert: it unsubscribes before showing anything. That is why every place in
        /// the page that sends an alert subscribes right before it sends.
        /// </summary>
        async void OnMessagingCenterPageDisplayAlert(object oSender, MCNotifierInfoPageDisplayAlert oInfo)
        {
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

        /// <summary>
        /// Only the Uploaded state is handled, and it refreshes every object through
        /// UpdateObjects(null). Any other state throws ArgumentException.
        /// </summary>
        void OnMessagingCenterRouteTransferUpdate(object oSender, MCNotifierInfoRouteTransferUpdate oInfo)
        {
            if (MCNotifierInfoRouteTransferUpdate.TransferState.Uploaded == oInfo.RouteTransferState)
            {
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

        /// <summary>
        /// Asks the view model for the row to show and scrolls to it. It returns false when there
        /// is no such row, and that is the result the scroll-to-last-point action reports.
        /// </summary>
        private async Task<bool> ScrollToTarget()
        {
            bool bRet = false;
            RouteHierObjectViewModel oScrollToHierObjectViewModel = await m_oViewModel.FindScrollToTarget();
            if (null != oScrollToHierObjectViewModel)
            {
                ListRouteHierObjectScrollTo(oScrollToHierObjectViewModel);
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Subscribed only by LaunchPointTabbedPage on Android after a camera scan. On delivery it
        /// unsubscribes, turns the main page gesture back on, and runs the same full load with
        /// scroll as a first appearance.
        /// </summary>
        async void OnMessagingCenteroRouteHierPageRefresh(object oSender, MCNotifierInfoRouteHierPageRefresh oInfo)
        {
            // always consume messages from this messaging center
            MessagingCenter.Unsubscribe<MCNotifierRouteHierPageRefresh, MCNotifierInfoRouteHierPageRefresh>(this, MCNotifierInfoRouteHierPageRefresh.NotifierID.ToString());

            App oApp = (App)Application.Current;
            oApp.GetAppMainPage().IsGestureEnabled = true;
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

        /// <summary>
        /// Reply from the note editor opened for a skip. It unsubscribes, and it acts only on an OK
        /// result with the ContextSkipAllForTarget caller and a RouteHierObjectViewModel as data.
        /// The view model's SemaphoreCommandIU is taken with Wait(0), so if it is already held the
        /// skip is dropped without waiting. A completed skip sets m_bRefresh, so the next
        /// OnAppearing reloads.
        /// </summary>
        async void OnMessagingCenterEditNotePageUpdate(object oSender, MCNotifierInfoEditNotePageUpdate oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierEditNotePageUpdate, MCNotifierInfoEditNotePageUpdate>(this, MCNotifierInfoEditNotePageUpdate.NotifierID.ToString());

            if (MCNotifierInfoEditNotePageUpdate.EnumReturnCode.OK == oInfo.ReturnCode)
            {
                if ((oInfo.CallerID is RouteHierPageViewModel.EnumActionItem) &&
                    (RouteHierPageViewModel.EnumActionItem.ContextSkipAllForTarget == (RouteHierPageViewModel.EnumActionItem)oInfo.CallerID))
                {
                    if (oInfo.Data is RouteHierObjectViewModel oHierObjectViewModel)
                    {
                        if (m_oViewModel.SemaphoreCommandIU.Wait(0))
                        {
                            try
                            {
                                await m_oViewModel.SkipAllForTarget(oHierObjectViewModel, oInfo.Note);
                                m_bRefresh = true;
                            }
                            catch (Exception oExcept)
                            {
                                App.Logger.LogException(oExcept);
                            }
                            finally
                            {
                                // Release runs only while CurrentCount is 0. Because it sits in
                                // finally, it also runs when SkipAllForTarget threw.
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

        /// <summary>
        /// Opens the point pages for the given view model. They are pushed with the second argument
        /// false on iOS and true on Android, and shown as a modal page on other platforms. m_bLoad
        /// is set first, so returning here does a full reload. On Android a pending camera-scan
        /// refresh subscribes to the refresh message before the push.
        /// </summary>
        protected async Task LaunchPointTabbedPage(PointPageViewModel oPointPageViewModel)
        {
            m_bLoad = true;

            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    await ExPushAsync(new PointTabbedPage(oPointPageViewModel), false).ConfigureAwait(false);
                    break;
                case Device.Android:
                    if (m_bPageRefresh)
                    {
                        MessagingCenter.Subscribe<MCNotifierRouteHierPageRefresh, MCNotifierInfoRouteHierPageRefresh>(this, MCNotifierInfoRouteHierPageRefresh.NotifierID.ToString(), OnMessagingCenteroRouteHierPageRefresh);
                    }
                    await ExPushAsync(new PointTabbedPage(oPointPageViewModel), true).ConfigureAwait(false);
                    break;
                default:
                    await ExPushModalAsync(new PointTabbedPage(oPointPageViewModel)).ConfigureAwait(false);
                    break;
            }

            // After ConfigureAwait(false) this line may run off the UI thread. It only resets a
            // field and touches no view.
            m_bPageRefresh = false;
        }

        /// <summary>
        /// Starts a scan according to AppReg.SoftButtonScannerType. Wedge opens the barcode popup;
        /// Camera opens the camera scanner page, as a modal page on UWP; None shows an alert that
        /// no soft scan is mapped. NFC begins a session when the reader reports that reading is
        /// available, and otherwise queues an unavailable alert. Any other type, or NFC with no
        /// registered scanner, does nothing.
        /// </summary>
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
                // Cleared before the camera page opens. OnDisappearing and the barcode handler set
                // it back to true.
                App.BreakOnAssert = false;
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
					MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);
					(Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(
						TeltaNorRes.IDS_Barcode_BarcodeSearch,
						TeltaNorRes.IDS_Nfc_Unavailable,
						TeltaNorRes.IDS_OK
						));
				}
			}
		}

        /// <summary>
        /// The hardware back button always goes to the route list through the App. Returning true
        /// tells the platform the press was handled, so it does not pop the page itself.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            (Application.Current as App).OnNavigateToRouteList();
            return true;
        }

        /// <summary>
        /// Opens the upload page only when the view model returns a route, as a modal page on UWP
        /// and pushed elsewhere.
        /// </summary>
        async Task OnActionUpload()
        {
            RouteViewModel oRouteViewModel = await m_oViewModel.GetRouteViewModel();
            if (null != oRouteViewModel)
            {
                switch(Device.RuntimePlatform)
                {
                    case Device.UWP:
                        await ExPushModalAsync(new RouteUploadPage(oRouteViewModel)).ConfigureAwait(false);
                        break;
                    default:
                        await ExPushAsync(new RouteUploadPage(oRouteViewModel), false).ConfigureAwait(false);
                        break;
                }
            }
        }

        /// <summary>
        /// Asks for confirmation first; Cancel leaves the session as it is.
        /// </summary>
        async Task OnActionNewSession()
        {
            if (await DisplayAlert(TeltaNorRes.IDS_ActionItem_NewSession, TeltaNorRes.IDS_Confirm_NewSession, TeltaNorRes.IDS_OK, TeltaNorRes.IDS_Cancel))
            {
                await m_oViewModel.StartNewSession();
            }
        }

        /// <summary>
        /// Returns true when the user cancels. Otherwise it returns the result of ResetAllForTarget
        /// with a null target.
        /// </summary>
        async Task<bool> OnActionReset()
        {
            bool bRet = true;
            if (await DisplayAlert(TeltaNorRes.IDS_PageTitle_RouteHier, TeltaNorRes.IDS_Confirm_RouteReset, TeltaNorRes.IDS_OK, TeltaNorRes.IDS_Cancel))
            {
                bRet = await m_oViewModel.ResetAllForTarget(null);
            }
            return bRet;
        }

        /// <summary>
        /// Subscribes before the picker is built and shown, so the reply handler is in place. An OK
        /// reply with the OpState caller sets the route's operating state.
        /// </summary>
        async Task OnActionOpState()
        {
            MessagingCenter.Subscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString(), OnMessagingCenterPickerPageUpdate);
            PickerPageViewModel oPickerPageViewModel = await m_oViewModel.GetRouteOpStatePickerPageViewModel();
            await PopupNavigation.Instance.PushAsync(new PickerPage(oPickerPageViewModel), false);
        }

        /// <summary>
        /// Same subscribe-then-push order as the operating-state picker. An OK reply with the
        /// SearchTarget caller and an int target updates the view model.
        /// </summary>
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

        /// <summary>
        /// Shows all seven route actions in one sheet; iOS reaches this through the combined action
        /// item. The chosen text is compared by value with each view-model label, and every match
        /// runs its OnAction method. The result is true unless the reset, scroll or refresh action
        /// returns false, and it is also true when the lock test fails or the sheet gives null.
        /// </summary>
        protected override async Task<bool> OnToolbarItemAction()
        {
            bool bRet = true;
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

                string strAction = await DisplayActionSheet("", TeltaNorRes.IDS_Cancel, null, arrActions);
                if (null != strAction)
                {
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
        /// iOS gets two primary items: the barcode image at priority 0 and the combined action item
        /// at priority 1.
        /// </summary>
        protected override void PopulateExToolbarItems_iOS()
        {
            AddExToolbarItem(ToolbarItemOrder.Primary, 0, null, "ToolbarItemBarcodeImage", null, null, null);
            AddExToolbarItemAction(1);
        }

        /// <summary>
        /// Other platforms get the barcode as a primary item and one secondary item per action, at
        /// priorities 2 to 8. Each item's text is taken from the named view-model property.
        /// </summary>
        protected override void PopulateExToolbarItems_Default()
        {
            AddExToolbarItem(ToolbarItemOrder.Primary, 0, null, "ToolbarItemBarcodeImage", null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, 2, nameof(m_oViewModel.ToolbarItemUpload), null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, 3, nameof(m_oViewModel.ToolbarItemNewSession), null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, 4, nameof(m_oViewModel.ToolbarItemReset), null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, 5, nameof(m_oViewModel.ToolbarItemOperatingState), null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, 6, nameof(m_oViewModel.ToolbarItemSearchTarget), null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, 7, nameof(m_oViewModel.ToolbarItemScrollToLastPoint), null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, 8, nameof(m_oViewModel.ToolbarItemRefresh), null, null, null, null);
        }

        /// <summary>
        /// Priority is the key that links an item to its click handler. It has to match the numbers
        /// used in the Populate methods, and any other priority gets no handler.
        /// </summary>
        protected override void RegisterToolbarItem(ToolbarItem oItem)
        {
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

        /// <summary>
        /// Mirror of RegisterToolbarItem: each case removes the same handler that its register case
        /// added.
        /// </summary>
        protected override void UnregisterToolbarItem(ToolbarItem oItem)
        {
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

        /// <summary>
        /// A swipe up collapses the header and a swipe down expands it, each only when the state
        /// would actually change, so repeated swipes in one direction do not redraw the arrow.
        /// </summary>
        void OnExpandSwiped(object sender, SwipedEventArgs e)
        {
            switch (e.Direction)
            {
                case SwipeDirection.Up:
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

using System;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Services;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using TeltaNor.ViewModel;
using TeltaNor.Resources.RESX;
using static TeltaNor.ViewModel.RouteViewModel;

namespace TeltaNor
{
    /// <summary>
    /// This class represents the a route list page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RouteListPage : TeltaNor.ExPage
    {
        #region Public Enumerations
        /// <summary>
        /// This is the enumeration which represents toolbar items priority.
        /// </summary>
        public enum EnumToolbarItemPriority
        {
            /// <summary>
            /// The member values double as ToolbarItem.Priority, which RegisterToolbarItem and
            /// UnregisterToolbarItem switch on to pick a handler, so each value must stay distinct
            /// and match the integer passed to AddExToolbarItem.
            /// </summary>
            Action,     // iOS Action
            Upload,
            Download,
            Reset,
            Delete,
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// This member holds a flag indicating if the page needs refreshing.
        /// </summary>
        bool m_bLoad;

        /// <summary>
        /// This member holds the RouteViewModel object.
        /// </summary>
        RouteViewModel m_oRouteViewModel;

        /// <summary>
        /// This member holds the page view model.
        /// </summary>
        private RouteListPageViewModel m_oViewModel = new RouteListPageViewModel();
        #endregion

        #region Constructors
        /// <summary>
        /// This is the constructor of the route list page.
        /// </summary>
        public RouteListPage()
        {
            // Initialize the visual components...
            InitializeComponent();

            // Reset the toolbar items...
            ResetToolbarItems();

            // Set the view model as the binding context...
            BindingContext = m_oViewModel;

            // The first OnAppearing loads the list. After that the list reloads only when this
            // flag is set again, as OnActionDownload does before it opens the download page.
            m_bLoad = true;
        }
        #endregion

        #region Extended Bindable Object Overrides
        /// <summary>
        /// This method is called when the page is about to appear on the screen.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Allow opening the slide menu by a swipe gesture...
            (Xamarin.Forms.Application.Current as App).GetAppMainPage().IsGestureEnabled = true;

            // Register to receive notifications from classes which have changes causing a route list update...
            MessagingCenter.Subscribe<MCNotifierRouteTransferUpdate, MCNotifierInfoRouteTransferUpdate>(this, MCNotifierInfoRouteTransferUpdate.NotifierID.ToString(), OnMessagingCenterRouteTransferUpdate);

            // Load runs only on the first appearance or after a download page has been opened.
            // Returning from other pushed pages keeps the current list, sort and search as they
            // are.
            if (m_bLoad)
            {
                // Load the route list...
                await m_oViewModel.Load();

                // Clear the reload flag...
                m_bLoad = false;
            }
        }

        /// <summary>
        /// This method is called when the page is about to dissapear from the screen.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Stop receiving notifications from classes which have changes causing a route list update...
            MessagingCenter.Unsubscribe<MCNotifierRouteTransferUpdate, MCNotifierInfoRouteTransferUpdate>(this, MCNotifierInfoRouteTransferUpdate.NotifierID.ToString());

            // A null sort option is stored as 0, so the saved setting is never null. The search
            // text is stored as it is, which may be null or empty.
            AppReg.RouteListPageSortOption = m_oViewModel.ListHeader.SortOption == null ? 0 : m_oViewModel.ListHeader.SortOption.Value;
            AppReg.RouteListPageSearch     = m_oViewModel.ListHeader.Search;
        }
        #endregion
        #region Class Event Handlers
        /// <summary>
        /// This event handler is called when the selected list item changes.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="oArgs">The event arguments.</param>
        void OnListRouteItemSelected(object sender, SelectedItemChangedEventArgs oArgs)
        {
            // Clear the selected item...
            if (oArgs.SelectedItem != null)
            {
                // Clearing the selection turns the ListView into a tap surface with no lasting
                // highlight. The label tap handlers open routes. This handler runs again with a
                // null item after the reset, and the null check ignores that second call.
                ListRoute.SelectedItem = null;
            }
        }

        /// <summary>
        /// This event handler is called when the selected list item gets tapped.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="oArgs">The event arguments.</param>
        async void OnListRouteItemTapped(object oSender, EventArgs oArgs)
        {
            // Get the source...
            RouteViewModel oViewModel = (oSender as View).BindingContext as RouteViewModel;

            // Only routes whose IsCurrentDbVersion is true can be opened. Taps on any other route
            // do nothing.
            if (oViewModel != null && oViewModel.IsCurrentDbVersion)
            {
                // Store the route view model object...
                m_oRouteViewModel = oViewModel;

                // The subscription is made before the picker is pushed, so the dismissal message
                // cannot arrive before anyone is listening. OnMessagingCenterPickerPageUpdate
                // removes it again after a single message.
                if (AppReg.OperatingStateRequired)
                {
                    // Register to notified when OperatingState selection is dismissed...
                    MessagingCenter.Subscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString(), OnMessagingCenterPickerPageUpdate);

                    // The picker is built from the folder of the tapped route. m_oRouteViewModel
                    // holds on to that route until the picker reports back.
                    PickerPageViewModel oPickerPageViewModel = await m_oViewModel.GetRouteOpStatePickerPageViewModel(m_oRouteViewModel.Folder);

                    // The popup is pushed without animation. The route is opened later in
                    // OnMessagingCenterPickerPageUpdate, not here.
                    await PopupNavigation.Instance.PushAsync(new PickerPage(oPickerPageViewModel), false);
                }
                else
                {
                    (Xamarin.Forms.Application.Current as App).OnRouteSelected(m_oRouteViewModel.Folder);
                }
            }
        }

        /// <summary>
        /// This event handler is called when OperatingState selection finishes.
        /// </summary>
        /// <param name="oSender">>The sender object.</param>
        /// <param name="oInfo">>The notifier information object.</param>
        async void OnMessagingCenterPickerPageUpdate(object oSender, MCNotifierInfoPickerPageUpdate oInfo)
        {
            // Stop receiving notifications for OperatingState selection finish...
            MessagingCenter.Unsubscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString());

            // A message that arrives with no stored route is dropped. The handler has already
            // unsubscribed by this point in every case.
            if (m_oRouteViewModel != null)
            {
                // A route opens only when the picker returns OK and its Data is a Guid. Any other
                // return code or data type just clears the stored route.
                if (MCNotifierInfoPickerPageUpdate.EnumReturnCode.OK == oInfo.ReturnCode)
                {
                    if (oInfo.Data is Guid gOpState)
                    {
                        // The operating state is saved before the route is opened, so the route
                        // opens with the state that was just chosen.
                        await m_oViewModel.SetRouteOpState(m_oRouteViewModel.Folder, gOpState);

                        (Xamarin.Forms.Application.Current as App).OnRouteSelected(m_oRouteViewModel.Folder);
                    }
                }

                // The stored route is cleared on every outcome, so a later picker message cannot
                // act on a stale route.
                m_oRouteViewModel = null;
            }
        }

        /// <summary>
        /// This event handler is called when the sort options get selected.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="oArgs">The event arguments.</param>
        void OnPickerSortOptionsSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Update the route list...
            m_oViewModel.OnSortRoutes();
        }

        /// <summary>
        /// This event handler is called when the more action menu gets tapped.
        /// </summary>
        /// <param name="oSender">The sender object.</param>
        /// <param name="oArgs">The event arguments.</param>
        private async void OnMoreActionViewTapped(object sender, EventArgs args)
        {
            var _oActionView = sender as SKCanvasView;
            RouteViewModel oViewModel = _oActionView.BindingContext as RouteViewModel;

            if (oViewModel != null)
            {
                var _oActions = m_oViewModel.GetActionList(oViewModel);
                // The action sheet has no title and no destructive button. A null result means the
                // sheet was dismissed, and nothing happens.
                string _strAction = await DisplayActionSheet("", TeltaNorRes.IDS_Cancel, null, _oActions);

                if (_strAction != null)
                {
                    // Handle Upload action...
                    //   Upload is handled "in place"
                    if (_strAction == TeltaNorRes.IDS_ActionItem_Upload)
                    {
                        // On UWP the upload page is pushed modally. On all other platforms it goes
                        // onto the navigation stack. The download action follows the same rule.
                        if (Device.RuntimePlatform == Device.UWP)
                        {
                            await ExPushModalAsync(new RouteUploadPage(oViewModel)).ConfigureAwait(false);
                        }
                        else
                        {
                            await ExPushAsync(new RouteUploadPage(oViewModel)).ConfigureAwait(false);
                        }
                    }
                    else
                    {
                        // Actions other than Delete and Reset run without asking. Delete and Reset
                        // run only after the user confirms.
                        var _bExecute = true;

                        if (_strAction.Equals(TeltaNorRes.IDS_ActionItem_Delete))
                        {
                            _bExecute = await ConfirmRouteAction(TeltaNorRes.IDS_Confirm_RouteDelete);
                        }
                        else if (_strAction.Equals(TeltaNorRes.IDS_ActionItem_Reset))
                        {
                            _bExecute = await ConfirmRouteAction(TeltaNorRes.IDS_Confirm_RouteReset);
                        }

                        if (_bExecute)
                        {
                            // ConfigureAwait(false) means any code added after this await may
                            // resume off the UI thread.
                            await m_oViewModel.OnActionExecute(oViewModel, _strAction).ConfigureAwait(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method is invoked when the is selected icon need to be drawn.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="args">The paint event arguments.</param>
        void OnDrawIsSelectedView(object sender, SkiaSharp.Views.Forms.SKPaintSurfaceEventArgs args)
        {
            SKImageInfo _SKImageInfo = args.Info;
            SKSurface _SKSurface = args.Surface;
            SKCanvas _SKCanvas = _SKSurface.Canvas;

            // The canvas is cleared before any null check. A recycled cell that has no route view
            // model therefore shows a blank icon instead of the previous row's icon.
            _SKCanvas.Clear();

            RouteViewModel oViewModel = (sender as SKCanvasView).BindingContext as RouteViewModel;

            if (oViewModel != null)
            {
                string _strIconResId = string.Empty;

                if (oViewModel.IsSelected)
                {
                    _strIconResId = UtilitySkia.GetCheckBoxCheckedSvg();
                }
                else
                {
                    _strIconResId = UtilitySkia.GetCheckBoxUncheckedSvg();

                }

                // The SVG is read from an embedded resource in this page's assembly. If the
                // resource name is not found, the stream is null and the canvas stays blank.
                using (var stream = this.GetType().Assembly.GetManifestResourceStream(_strIconResId))
                {
                    if (stream != null)
                    {
                        UtilitySkia.DrawPictureSvg(_SKImageInfo, _SKCanvas, stream);
                    }
                }
            }
        }

        /// <summary>
        /// This method is invoked when the more action icon need to be drawn.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="args">The paint event arguments.</param>
        void OnDrawMoreActionView(object sender, SkiaSharp.Views.Forms.SKPaintSurfaceEventArgs args)
        {
            SKImageInfo _SKImageInfo = args.Info;
            SKSurface _SKSurface = args.Surface;
            SKCanvas _SKCanvas = _SKSurface.Canvas;

            _SKCanvas.Clear();

            RouteViewModel oViewModel = (sender as SKCanvasView).BindingContext as RouteViewModel;

            if (oViewModel != null)
            {
                using (var stream = this.GetType().Assembly.GetManifestResourceStream(UtilitySkia.GetMoreActionVertSvg()))
                {
                    if (stream != null)
                    {
                        UtilitySkia.DrawPictureSvg(_SKImageInfo, _SKCanvas, stream);
                    }
                }
            }
        }

        /// <summary>
        /// This event handler is called when the route list cell gets its BindingContext updated.
        /// </summary>
        /// <param name="oSender">The sender object.</param>
        /// <param name="args">>The notifier information object.</param>
        void OnListRouteCellBindingContextChanged(object sender, EventArgs e)
        {
            ViewCell cell = sender as ViewCell;
            SKCanvasView oIsSelectedView = cell.FindByName<SKCanvasView>("IsSelectedView");
            // With RecycleElement caching, cells are reused for other rows. The checkbox is
            // redrawn here so it shows the new row's IsSelected state instead of the old one.
            oIsSelectedView.InvalidateSurface();
        }

        /// <summary>
        /// This event handler is called when upload toolbar item is being clicked.
        /// </summary>
        /// <param name="oSender">The sender object.</param>
        /// <param name="args">>The event arguments.</param>
        private async void OnToolbarItemUploadClicked(object sender, EventArgs e)
        {
            await OnActionUpload();
        }

        private async Task<bool> OnActionUpload()
        {
            var _bToUpload = false;

            // A single selected route is enough to open the upload page. The whole ListSource is
            // passed on, not only the selected routes.
            foreach (var _oRoute in m_oViewModel.ListSource)
            {
                if (_oRoute.IsSelected)
                {
                    _bToUpload = true;
                    break;
                }
            }

            if (_bToUpload)
            {
                if (Device.RuntimePlatform == Device.UWP)
                {
                    await ExPushModalAsync(new RouteUploadPage(m_oViewModel.ListSource)).ConfigureAwait(false);
                }
                else
                {
                    await ExPushAsync(new RouteUploadPage(m_oViewModel.ListSource)).ConfigureAwait(false);
                }
            }

            // The method always reports true, even when no route was selected and nothing was
            // pushed.
            return await Task.FromResult(true).ConfigureAwait(false);
        }

        /// <summary>
        /// This event handler is called when download toolbar item is being clicked.
        /// </summary>
        /// <param name="oSender">The sender object.</param>
        /// <param name="args">>The event arguments.</param>
        private async void OnToolbarItemDownloadClicked(object sender, EventArgs args)
        {
            await OnActionDownload();
        }

        private async Task OnActionDownload()
        {
            // Set the reload flag...
            m_bLoad = true;

            if (Device.RuntimePlatform == Device.UWP)
            {
                await ExPushModalAsync(new RouteDownloadPage());
            }
            else
            {
                await ExPushAsync(new RouteDownloadPage());
            }
        }

        /// <summary>
        /// This event handler is called when reset toolbar item is being clicked.
        /// </summary>
        /// <param name="oSender">The sender object.</param>
        /// <param name="args">>The event arguments.</param>
        private async void OnToolbarItemResetClicked(object sender, EventArgs args)
        {
            await OnActionReset();
        }

        private async Task<bool> OnActionReset()
        {
            var _bRet = true;

            // Reset runs only after the user confirms. If the user cancels, the method still
            // returns true.
            if (await ConfirmRouteAction(TeltaNorRes.IDS_Confirm_SelRouteReset))
            {
                _bRet = await m_oViewModel.OnResetRoute();
            }

            return _bRet;
        }

        /// <summary>
        /// This event handler is called when delete toolbar item is being clicked.
        /// </summary>
        /// <param name="oSender">The sender object.</param>
        /// <param name="args">>The event arguments.</param>
        private async void OnToolbarItemDeleteClicked(object sender, EventArgs args)
        {
            await OnActionDelete();
        }

        private async Task<bool> OnActionDelete()
        {
            var _bRet = true;

            if (await ConfirmRouteAction(TeltaNorRes.IDS_Confirm_SelRouteDelete))
            {
                // The progress popup is pushed before the delete starts. This page never pops it,
                // so removing it is left to code outside this page.
                await PopupNavigation.Instance.PushAsync(new ProgressPage(), false);
                _bRet = await m_oViewModel.OnDeleteRoute();
            }

            return _bRet;
        }

        /// <summary>
        /// This event handler is called when receiving notification from destinated sender for route transfer update.
        /// </summary>
        /// <param name="oSender">The sender object.</param>
        /// <param name="oInfo">>The notifier information object.</param>
        async void OnMessagingCenterRouteTransferUpdate(object oSender, MCNotifierInfoRouteTransferUpdate oInfo)
        {
            // Only Downloaded and Uploaded are expected. Any other state throws inside an async
            // void handler, and that exception is not caught here.
            switch (oInfo.RouteTransferState)
            {
                case MCNotifierInfoRouteTransferUpdate.TransferState.Downloaded:
                    // A finished download goes through the view model's OnRouteDownload. A
                    // finished upload only refreshes the objects already in the list.
                    await m_oViewModel.OnRouteDownload();
                    break;
                case MCNotifierInfoRouteTransferUpdate.TransferState.Uploaded:
                    m_oViewModel.UpdateObjects();
                    break;
                default:
                    throw new ArgumentException("Route transfer state is invalid.");
            }
        }
        #endregion

        #region Page Event Handlers
        /// <summary>
        /// Called when hardware back button is pressed...
        /// </summary>
        /// <returns>True if the event is consumed and thus no futher processing is required, otherwise false.</returns>
        protected override bool OnBackButtonPressed()
        {
            // The hardware back button is always consumed, so it never leaves this page.
            return true;
        }
        #endregion

        #region Class Methods
        private async Task<bool> ConfirmRouteAction(string strPrompt)
        {
            // OK confirms the action and Cancel declines it. The page title is used as the dialog
            // title.
            return await DisplayAlert(m_oViewModel.PageTitle, strPrompt, TeltaNorRes.IDS_OK, TeltaNorRes.IDS_Cancel);
        }

        /// <summary>
        /// This method is invoked when the toolbar action icon need to be drawn.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="args">The paint event arguments.</param>
        private void OnDrawToolbarActionView(object sender, SkiaSharp.Views.Forms.SKPaintSurfaceEventArgs args)
        {
            SKImageInfo _SKImageInfo = args.Info;
            SKSurface _SKSurface = args.Surface;
            SKCanvas _SKCanvas = _SKSurface.Canvas;

            _SKCanvas.Clear();

            var _oActionView = sender as SKCanvasView;

            if (_oActionView != null)
            {
                using (var stream = this.GetType().Assembly.GetManifestResourceStream(UtilitySkia.GetMoreActionVertSvg()))
                {
                    if (stream != null)
                    {
                        UtilitySkia.DrawPictureSvg(_SKImageInfo, _SKCanvas, stream);
                    }
                }
            }
        }

        /// <summary>
        /// Process a generic action requested from XAML...
        /// </summary>
        /// <returns>Return true if the event is consumed and thus no futher processing is required, otherwise false.</returns>
        protected override async Task<bool> OnToolbarItemAction()
        {
            var _bRet = true;
            // The sheet lists the view model's toolbar labels, and the chosen label is matched
            // against those same strings. A label that appears twice would run more than one
            // action.
            var _oActions = new string[] { m_oViewModel.ToolbarItemUpload, m_oViewModel.ToolbarItemDownload, m_oViewModel.ToolbarItemReset, m_oViewModel.ToolbarItemDelete };
            string _strAction = await DisplayActionSheet("", TeltaNorRes.IDS_Cancel, null, _oActions);

            if (_strAction != null)
            {
                if (m_oViewModel.ToolbarItemUpload == _strAction)
                {
                    _bRet = await OnActionUpload();
                }

                if (m_oViewModel.ToolbarItemDownload == _strAction)
                {
                    await OnActionDownload();
                }

                if (m_oViewModel.ToolbarItemReset == _strAction)
                {
                    _bRet = await OnActionReset();
                }

                if (m_oViewModel.ToolbarItemDelete == _strAction)
                {
                    _bRet = await OnActionDelete();
                }
            }

            // When the sheet is dismissed, or when Download is chosen, the result stays true.
            return _bRet;
        }

        /// <summary>
        /// Populates the XAML toolbar items from both platform specific resource file and the one from style...
        /// </summary>
        protected override void PopulateExToolbarItems_iOS()
        {
            // Action menu item for Upload/Download/Reset/Delete...
            AddExToolbarItemAction((int)EnumToolbarItemPriority.Action);
        }

        /// <summary>
        /// Populates the XAML toolbar items from both platform specific resource file and the one from style...
        /// Note that it must be called in the overridden class constructor after InitializeComponent() call...
        /// </summary>
        protected override void PopulateExToolbarItems_Default()
        {
            // The text values name view model properties. The priorities are used by
            // RegisterToolbarItem to attach the handlers, so each one must match a case there.
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.Upload, "ToolbarItemUpload");
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.Download, "ToolbarItemDownload");
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.Reset, "ToolbarItemReset");
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.Delete, "ToolbarItemDelete");
        }

        /// <summary>
        /// Registers toolbar item event handlers...
        /// </summary>
        /// <param name="oItem">The toolbar item to register.</param>
        protected override void RegisterToolbarItem(ToolbarItem oItem)
        {
            // Items whose priority matches no case get no handler. Each case here must stay the
            // mirror image of the one in UnregisterToolbarItem, or handlers will pile up or be
            // left behind.
            switch (oItem.Priority)
            {
                case (int)EnumToolbarItemPriority.Action:              // Action
                    RegisterToolbarItemAction(oItem);
                    break;
                case (int)EnumToolbarItemPriority.Upload:
                    oItem.Clicked += OnToolbarItemUploadClicked;
                    break;
                case (int)EnumToolbarItemPriority.Download:
                    oItem.Clicked += OnToolbarItemDownloadClicked;
                    break;
                case (int)EnumToolbarItemPriority.Reset:
                    oItem.Clicked += OnToolbarItemResetClicked;
                    break;
                case (int)EnumToolbarItemPriority.Delete:
                    oItem.Clicked += OnToolbarItemDeleteClicked;
                    break;
            }
        }

        /// <summary>
        /// Unregisters toolbar item event handlers...
        /// </summary>
        /// <param name="oItem">The toolbar item to unregister.</param>
        protected override void UnregisterToolbarItem(ToolbarItem oItem)
        {
            switch (oItem.Priority)
            {
                case (int)EnumToolbarItemPriority.Action:              // Action
                    UnregisterToolbarItemAction(oItem);
                    break;
                case (int)EnumToolbarItemPriority.Upload:
                    oItem.Clicked -= OnToolbarItemUploadClicked;
                    break;
                case (int)EnumToolbarItemPriority.Download:
                    oItem.Clicked -= OnToolbarItemDownloadClicked;
                    break;
                case (int)EnumToolbarItemPriority.Reset:
                    oItem.Clicked -= OnToolbarItemResetClicked;
                    break;
                case (int)EnumToolbarItemPriority.Delete:
                    oItem.Clicked -= OnToolbarItemDeleteClicked;
                    break;
            }
        }
        #endregion
    }
}

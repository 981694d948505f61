/*
 * Lets the user confirm or cancel a merged list of mobile users, ticking users one by one or all
 * at once. On the first appearance it sends a post-appearing notice through
 * App.OnMessagingCenterNotify. The handler subscribed for that notice merges the list and
 * refreshes the list control when a new user was created. OK saves the list and marks exitInfo as
 * retrieved. OK and Cancel both send a page-close notice, whose handler pops the modal. On
 * disappearing, exitInfo is broadcast so others learn whether users were retrieved. Button and
 * toolbar handlers run under the navigation UI lock.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Rg.Plugins.Popup.Services;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using ZXing.Net.Mobile.Forms;

using zxing = ZXing;
using TeltaNor.ViewModel;
using TeltaNor.Model;
using TeltaNor.Resources.RESX;

namespace TeltaNor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SyncMobileUserPage : ExPage
	{
        /// <summary>
        /// Created in the constructor and also used as BindingContext; handlers call it directly
        /// and pass the list control for it to update.
        /// </summary>
        private readonly SyncMobileUserViewModel m_oSyncMobileUserViewModel = null;

		public SyncMobileUserPage()
		{
            m_oSyncMobileUserViewModel = new SyncMobileUserViewModel();
            if (Device.RuntimePlatform == Device.UWP)
                this.UseTitleView = true;

            // The binding context is set before InitializeComponent, so bindings built while the
            // XAML loads already resolve against the view model.
            this.BindingContext = m_oSyncMobileUserViewModel;
            InitializeComponent();
            ResetToolbarItems();

            NavigationPage.SetHasBackButton(this, false);
        }

        /// <summary>
        /// Returning true swallows the hardware back button; with the navigation back button
        /// hidden, OK and Cancel are the only exits.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Subscribed on every appearing and removed in OnDisappearing, so these handlers only
            // run while the page is shown.
            MessagingCenter.Subscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString(), OnMessagingCenterPageClose);
            MessagingCenter.Subscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString(), OnMessagingCenterPostPageAppearing);

            // m_bLoad is true only until PostAppearing runs, so the merge is requested on the
            // first appearance only.
            if (m_bLoad)
                (App.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPostPageAppearing());
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // After unsubscribing, exitInfo is broadcast; its action is still None unless OK saved
            // without throwing.
            MessagingCenter.Unsubscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString());

            (App.Current as App).OnMessagingCenterNotify(exitInfo);
        }

        private async void OnMessagingCenterPostPageAppearing(object sender, MCNotifierInfoPostPageAppearing oInfo)
        {
            await PostAppearing();
        }
        private async Task PostAppearing()
        {
            // Cleared before the await, so an appearing that happens during the merge does not
            // request a second merge.
            m_bLoad = false;

            // The list control is refreshed only when the merge reports that a new user was
            // created.
            bool bNewUserCreated = await m_oSyncMobileUserViewModel.MergeMobileUserListEx();
            if (bNewUserCreated)
                m_oSyncMobileUserViewModel.UpdateMobileUserListEx(this.ctrlMobileUserList);
        }

        /// <summary>
        /// Both Cancel and OK reach this by sending MCNotifierInfoPageClose, so closing always pops
        /// the modal here.
        /// </summary>
        private async void OnMessagingCenterPageClose(object oSender, MCNotifierInfoPageClose oInfo)
        {
            await Navigation.PopModalAsync();
        }

        /// <summary>
        /// Starts as None; only OnOKTapped changes it, and only after SaveMobileUserListEx returns.
        /// </summary>
        private MCNotifierInfoMobileUsers exitInfo = new MCNotifierInfoMobileUsers() { MyAction = MCNotifierInfoMobileUsers.Action.None };

        bool m_bLoad = true;

        /// <summary>
        /// The canvas's binding context is the row's MobileUserEx; taps on anything else are
        /// ignored.
        /// </summary>
        private void OnIsSelectedViewTapped(object sender, EventArgs e)
        {
            SKCanvasView skCanvasView = sender as SKCanvasView;
            if (skCanvasView != null)
            {
                MobileUserEx _obj = skCanvasView.BindingContext as MobileUserEx;
                if (_obj != null)
                {
                    m_oSyncMobileUserViewModel.OnToggleMobileUserEx(_obj, this.ctrlMobileUserList);
                }
            }
        }

        private void OnDrawIsSelectedView(object sender, SKPaintSurfaceEventArgs e)
        {
            SKCanvasView skCanvasView = sender as SKCanvasView;
            if (skCanvasView != null)
            {
                MobileUserEx _obj = skCanvasView.BindingContext as MobileUserEx;
                if (_obj != null)
                {
                    // The icon follows IsSelected, so a redraw is needed whenever the flag or the
                    // bound item changes.
                    UtilitySkia.DrawPictureSvg(e, _obj.IsSelected ? UtilitySkia.GetCheckBoxCheckedSvg() : UtilitySkia.GetCheckBoxUncheckedSvg());
                }
            }
        }

        /// <summary>
        /// When a cell gets a new item, its checkbox canvas is invalidated so it repaints for that
        /// item's IsSelected value.
        /// </summary>
        private void OnMobileUserExListCellBindingContextChanged(object sender, EventArgs e)
        {
            ViewCell viewCell = sender as ViewCell;
            if (viewCell != null)
            {
                SKCanvasView skCanvasView = viewCell.FindByName<SKCanvasView>("IsSelectedView");
                if (skCanvasView != null)
                {
                    skCanvasView.InvalidateSurface();
                }
            }

        }

        private void OnMobileUserExSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection keeps rows from staying highlighted; selection is driven by
            // the checkbox, not the row.
            if (e.SelectedItem != null)
                this.ctrlMobileUserList.SelectedItem = null;
        }

        private void OnCancelTapped(object sender, EventArgs e)
        {
            App.Logger.Trace("SyncMobileUserPage::OnCancelTapped.");
            // If the lock is already held the tap is ignored; the finally block releases it even
            // when notifying throws.
            if (NavigationUIService.GetNavigationUILock())
            {
                try
                {
                    (App.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPageClose());
                }
                catch (Exception ex)
                {
                    App.Logger.LogException(ex);
                }
                finally
                {
                    NavigationUIService.ReleaseNavigationUILock();
                }
            }
        }

        private async void OnOKTapped(object sender, EventArgs e)
        {
            App.Logger.Trace("SyncMobileUserPage::OnOKTapped.");
            if (NavigationUIService.GetNavigationUILock())
            {
                try
                {
                    // If saving throws, the exception is logged, exitInfo keeps None and the page
                    // stays open.
                    await m_oSyncMobileUserViewModel.SaveMobileUserListEx();
                    exitInfo.MyAction = MCNotifierInfoMobileUsers.Action.RetrievedMobileUsers;

                    (App.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPageClose());
                }
                catch (Exception ex)
                {
                    App.Logger.LogException(ex);
                }
                finally
                {
                    NavigationUIService.ReleaseNavigationUILock();
                }
            }
        }

        private void OnToolbarItemSelectAll(object sender, EventArgs args)
        {
            // Only checks the lock; _SelectAllUsers then takes and releases it around the view
            // model call.
            if (NavigationUIService.TestNavigationUILock())
            {
                _SelectAllUsers();
            }
        }
        private void _SelectAllUsers()
        {
            if (NavigationUIService.GetNavigationUILock())
            {
                try
                {
                    m_oSyncMobileUserViewModel.OnSelectAllUsers(this.ctrlMobileUserList);
                }
                catch (Exception ex)
                {
                    App.Logger.LogException(ex);
                }
                finally
                {
                    NavigationUIService.ReleaseNavigationUILock();
                }
            }
        }

        private void OnToolbarItemUnselectAll(object sender, EventArgs args)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                _UnselectAllUsers();
            }
        }
        private void _UnselectAllUsers()
        {
            if (NavigationUIService.GetNavigationUILock())
            {
                try
                {
                    m_oSyncMobileUserViewModel.OnUnselectAllUsers(this.ctrlMobileUserList);
                }
                catch (Exception ex)
                {
                    App.Logger.LogException(ex);
                }
                finally
                {
                    NavigationUIService.ReleaseNavigationUILock();
                }
            }
        }

        /// <summary>
        /// Priorities 0, 1 and 2 order the toolbar items and also identify them in
        /// RegisterToolbarItem and UnregisterToolbarItem.
        /// </summary>
        protected const int BASEPRIORITY_ACTION = 0;
        protected const int BASEPRIORITY_SELECTALL = 1 + BASEPRIORITY_ACTION;
        protected const int BASEPRIORITY_UNSELECTALL = 1 + BASEPRIORITY_SELECTALL;

        enum _ToolbarItemPriority : int
        {
            Action = BASEPRIORITY_ACTION,

            SelectAll = BASEPRIORITY_SELECTALL,
            UnselectAll = BASEPRIORITY_UNSELECTALL,
        }

        /// <summary>
        /// Used for the single action item: it shows an action sheet of the two toolbar labels and
        /// returns true only when the binding context is the view model.
        /// </summary>
        protected override async Task<bool> OnToolbarItemAction()
        {
            bool bRet = false;

            if (NavigationUIService.TestNavigationUILock())
            {
                object _bc = BindingContext;
                SyncMobileUserViewModel _vm = _bc as SyncMobileUserViewModel;
                if (_vm != null)
                {
                    bRet = true;

                    string[] _tmp = { _vm.ToolbarItem_SelectAll, _vm.ToolbarItem_UnselectAll };
                    // A null or Cancel result matches neither label, so nothing runs; a match is
                    // found by comparing the label strings.
                    string action = await DisplayActionSheet("", TeltaNorRes.IDS_Cancel, null, _tmp);
                    if (action != null)
                    {
                        if (action.Equals(_vm.ToolbarItem_SelectAll))
                        {
                            // The lock was only tested above; this call takes it for the duration
                            // of the work.
                            _SelectAllUsers();
                        }
                        else if (action.Equals(_vm.ToolbarItem_UnselectAll))
                        {
                            _UnselectAllUsers();
                        }
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// iOS gets one action item at priority 0 that opens the action sheet; other platforms get
        /// two secondary items instead.
        /// </summary>
        protected override void PopulateExToolbarItems_iOS()
        {
            AddExToolbarItemAction(BASEPRIORITY_ACTION);
        }
        protected override void PopulateExToolbarItems_Default()
        {
            // The view model property names are passed, so each label comes from the bound view
            // model rather than a fixed string.
            AddExToolbarItem(ToolbarItemOrder.Secondary, BASEPRIORITY_SELECTALL, nameof(SyncMobileUserViewModel.ToolbarItem_SelectAll), null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, BASEPRIORITY_UNSELECTALL, nameof(SyncMobileUserViewModel.ToolbarItem_UnselectAll), null);
        }
        protected override void RegisterToolbarItem(ToolbarItem oItem)
        {
            // Handlers are attached by priority; items with any other priority get no handler
            // here.
            switch (oItem.Priority)
            {
                case BASEPRIORITY_ACTION:
                    RegisterToolbarItemAction(oItem);
                    break;

                case BASEPRIORITY_SELECTALL:
                    oItem.Clicked += OnToolbarItemSelectAll;
                    break;
                case BASEPRIORITY_UNSELECTALL:
                    oItem.Clicked += OnToolbarItemUnselectAll;
                    break;
            }
        }
        /// <summary>
        /// Mirrors RegisterToolbarItem so each handler is detached once and not attached twice
        /// across resets.
        /// </summary>
        protected override void UnregisterToolbarItem(ToolbarItem oItem)
        {
            switch (oItem.Priority)
            {
                case BASEPRIORITY_ACTION:
                    UnregisterToolbarItemAction(oItem);
                    break;

                case BASEPRIORITY_SELECTALL:
                    oItem.Clicked -= OnToolbarItemSelectAll;
                    break;
                case BASEPRIORITY_UNSELECTALL:
                    oItem.Clicked -= OnToolbarItemUnselectAll;
                    break;
            }
        }
    }
}

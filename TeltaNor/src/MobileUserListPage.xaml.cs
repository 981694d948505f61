/*
 * Shows a page that lists mobile users and lets the user tick rows, select or unselect all, edit
 * or create a user, or fetch users from a web service, then save through OK or leave through
 * Cancel. Loading waits until after the page appears: OnAppearing sends a post-appearing
 * notification through App, and its MessagingCenter callback loads credentials and the stored list
 * the first time only. Editing, creating and fetching each subscribe to the mobile-users
 * notification and then push another modal page. When that page reports back, the callback
 * unsubscribes, applies the reported action to MobileUserViewModel and repaints the list control.
 * Several handlers hold the shared navigation UI lock so that only one command runs at a time.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

using Plugin.Media;
using Plugin.Media.Abstractions;

using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MobileUserListPage : ExPage
    {
        /// <summary>
        /// Set as the page's BindingContext in the constructor; every list load, merge, toggle,
        /// commit, delete and save goes through it.
        /// </summary>
        readonly TeltaNor.ViewModel.MobileUserViewModel         m_oMobileUserViewModel;
        /// <summary>
        /// Used only for credentials and the web-service connection: credentials load once in
        /// PostAppearing, WS_Connect opens the connection and UnInitialize closes it after a
        /// connected fetch.
        /// </summary>
        readonly TeltaNor.ViewModel.DomainSigninPageViewModel   m_oDomainSigninPageViewModel;
        /// <summary>
        /// View model of the edit page currently pushed, kept so the mobile-users callback can
        /// commit or delete that user. It is cleared once an action is handled, except after a
        /// failed commit, when the same object reopens the editor.
        /// </summary>
        TeltaNor.ViewModel.EditMobileUserViewModel              m_oEditMobileUserViewModel;

        /// <summary>
        /// True until the first PostAppearing, so the post-appearing notification is requested only
        /// on the first appearance; later appearances rely on the mobile-users callback to refresh
        /// the list.
        /// </summary>
        bool m_bLoad = true;

        public MobileUserListPage()
        {
            m_oMobileUserViewModel = new TeltaNor.ViewModel.MobileUserViewModel();
            m_oDomainSigninPageViewModel = new TeltaNor.ViewModel.DomainSigninPageViewModel();
            if (Device.RuntimePlatform == Device.UWP)
            {
                UseTitleView = true;
            }
            // BindingContext is set before InitializeComponent so the XAML bindings resolve
            // against the view model as soon as they are created.
            BindingContext = m_oMobileUserViewModel;
            InitializeComponent();
            ResetToolbarItems();
            NavigationPage.SetHasBackButton(this, false);
        }

        /// <summary>
        /// Returning true consumes the hardware back button; with the navigation back button also
        /// hidden, the page closes only through Cancel or OK.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The subscription exists only while the page is visible, because OnDisappearing
            // removes it.
            MessagingCenter.Subscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString(), OnMessagingCenterPostPageAppearing);
            // Only the first appearance triggers a load; m_bLoad is cleared in PostAppearing.
            if (m_bLoad == true)
            {
                (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPostPageAppearing());
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString());
        }

        /// <summary>
        /// Declared async void because MessagingCenter callbacks return void.
        /// </summary>
        private async void OnMessagingCenterPostPageAppearing(MCNotifierPostPageAppearing oSender, MCNotifierInfoPostPageAppearing oInfo)
        {
            await PostAppearing();
        }

        private async Task PostAppearing()
        {   
            // Cleared before the first await, so an appearance during the awaits below does not
            // request a second load.
            m_bLoad = false;
            
            // Credentials are loaded before the list, so they are in place for a later WS_Connect.
            await m_oDomainSigninPageViewModel.LoadCredentials();

            await UpdateMobileUserExList(true, false);
            
        }


        /// <summary>
        /// bLoad reloads the saved list and bSync loads the fetched list and merges it in. Each
        /// flag is overwritten with its call's result, so the merge runs only if the fetched list
        /// loaded. For example, (false, true) from RetrievedMobileUsers calls
        /// LoadSyncMobileUserListEx, and if that returns true, calls Recompose.
        /// </summary>
        private async Task UpdateMobileUserExList(bool bLoad, bool bSync)
        {
            if (bLoad)
            {
                bLoad = await m_oMobileUserViewModel.LoadMobileUserListEx(false);
            }
            if (bSync)
            {
                bSync = await m_oMobileUserViewModel.LoadSyncMobileUserListEx();
            }
            if (bSync)
            {
                string strAliasOriginal = null;
                // When Recompose returns false it has set strAliasOriginal to the alias in
                // conflict; the alert shows the cannot-merge text and the name-in-use text on two
                // lines.
                if (m_oMobileUserViewModel.Recompose(ref strAliasOriginal) == false)
                {
                    string strMessage = string.Format(TeltaNor.Resources.RESX.TeltaNorRes.IDS_EditUserError_NameInUseFmt, strAliasOriginal);
                    string strError = string.Format("{0}\n{1}", TeltaNor.Resources.RESX.TeltaNorRes.IDS_EditUserError_CannotMerge2, strMessage);
                    await DisplayAlert(TeltaNor.Resources.RESX.TeltaNorRes.IDS_EditUserError_CannotMerge, strError, TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK);
                }
            }
            App.Logger.Trace("Updating the list control.");
            // The list control is repopulated on every call, even when the load or the merge
            // failed, so it always reflects the view model's current contents.
            m_oMobileUserViewModel.UpdateMobileUserExList(ctrlMobileUserList);
        }

        private async void OnCancelTapped(object sender, EventArgs oArgs)
        {
            // Runs only when the lock is obtained; finally releases it even if the pop throws, so
            // later commands are not blocked.
            if (NavigationUIService.GetNavigationUILock())
            {
                try
                {
                    await ExPopModalAsync(true);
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

        private async void OnOKTapped(object sender, EventArgs oArgs)
        {
            if (NavigationUIService.GetNavigationUILock())
            {
                try
                {
                    // If SaveListSource returns false, the page stays open and shows
                    // IDS_MobileUsersError_NoAdmin; otherwise the modal page is popped.
                    if (await m_oMobileUserViewModel.SaveListSource())
                    {
                        await ExPopModalAsync(true);
                    }
                    else
                    {
                        await DisplayAlert(m_oMobileUserViewModel.PageTitle_ManageMobileUsers, TeltaNor.Resources.RESX.TeltaNorRes.IDS_MobileUsersError_NoAdmin, TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK);
                    }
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

        private void OnMobileUserExSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection at once keeps rows from staying highlighted; the null check
            // skips the second SelectedItemChanged that clearing raises.
            if (e.SelectedItem != null)
            {
                ctrlMobileUserList.SelectedItem = null;
            }
        }

        /// <summary>
        /// Paints a row's checkbox from its MobileUserEx.IsSelected; it runs whenever the canvas
        /// surface is invalidated.
        /// </summary>
        private void OnDrawIsSelectedView(object sender, SKPaintSurfaceEventArgs e)
        {
            var oView = sender as SKCanvasView;
            if (oView != null)
            {
                TeltaNor.Model.MobileUserEx oModel = oView.BindingContext as TeltaNor.Model.MobileUserEx;
                if (oModel != null)
                {
                    // A checked or unchecked SVG is chosen by IsSelected and drawn into the
                    // surface of this event.
                    UtilitySkia.DrawPictureSvg(e, oModel.IsSelected ? UtilitySkia.GetCheckBoxCheckedSvg() : UtilitySkia.GetCheckBoxUncheckedSvg());
                }
            }
        }

        private void OnIsSelectedViewTapped(object sender, EventArgs e)
        {
            var oView = sender as SKCanvasView;
            if (oView != null)
            {
                TeltaNor.Model.MobileUserEx oModel = oView.BindingContext as TeltaNor.Model.MobileUserEx;
                if (oModel != null)
                {
                    // Rows are toggled through the view model rather than by setting IsSelected
                    // here.
                    m_oMobileUserViewModel.OnToggleMobileUser(oModel);
                }
            }
        }

        private async void OnMobileUserExTapped(object sender, System.EventArgs e)
        {
            try
            {
                var oView = sender as View;
                if (oView != null)
                {
                    TeltaNor.Model.MobileUserEx oModel = oView.BindingContext as TeltaNor.Model.MobileUserEx;
                    if (oModel != null)
                    {
                        // Subscribing before the push ensures that the notification sent when the
                        // edit page closes reaches OnMessagingCenterMobileUsers, which
                        // unsubscribes again.
                        MessagingCenter.Subscribe<MCNotifierMobileUsers, MCNotifierInfoMobileUsers>(this, MCNotifierInfoMobileUsers.NotifierID.ToString(), OnMessagingCenterMobileUsers);
                        m_oEditMobileUserViewModel = new TeltaNor.ViewModel.EditMobileUserViewModel(oModel);
                        await PushModalAsync(new EditMobileUserPage(m_oEditMobileUserViewModel), false);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }
        }

        /// <summary>
        /// List cells are reused as rows scroll. When a cell gets a new binding context, its
        /// IsSelectedView canvas is invalidated so it repaints from the new row's IsSelected rather
        /// than keeping the previous row's drawing.
        /// </summary>
        private void OnMobileUserExListCellBindingContextChanged(object sender, System.EventArgs e)
        {
            var oCell = sender as ViewCell;
            if (oCell != null)
            {
                SKCanvasView oSKCanvasView = oCell.FindByName<SKCanvasView>("IsSelectedView");
                if (oSKCanvasView != null)
                {
                    oSKCanvasView.InvalidateSurface();
                }
            }
        }

        /// <summary>
        /// Toolbar handlers only test the lock without taking it; _SelectAllUsers and
        /// _UnselectAllUsers take it themselves, while _GetMobileUsers and _CreateNewUser run
        /// without holding it.
        /// </summary>
        private async void OnToolbarItemGetMobileUsers(object sender, EventArgs args)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                await _GetMobileUsers();
            }
        }

        private void OnToolbarItemSelectAll(object sender, EventArgs args)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                _SelectAllUsers();
            }
        }

        /// <summary>
        /// Also reached from the action sheet in OnToolbarItemAction; the view model updates the
        /// list control directly.
        /// </summary>
        private void _SelectAllUsers()
        {
            if (NavigationUIService.GetNavigationUILock())
            {
                try
                {
                    m_oMobileUserViewModel.OnSelectAllUsers(ctrlMobileUserList);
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
                    m_oMobileUserViewModel.OnUnselectAllUsers(ctrlMobileUserList);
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

        private async void OnToolbarItemCreateNewUser(object sender, EventArgs args)
        {
            if (NavigationUIService.TestNavigationUILock())
            {
                await _CreateNewUser();
            }
        }

        private async Task _CreateNewUser()
        {
            try
            {
                MessagingCenter.Subscribe<MCNotifierMobileUsers, MCNotifierInfoMobileUsers>(this, MCNotifierInfoMobileUsers.NotifierID.ToString(), OnMessagingCenterMobileUsers);
                // A null model gives the edit page an empty user to create instead of an existing
                // one.
                m_oEditMobileUserViewModel = new TeltaNor.ViewModel.EditMobileUserViewModel(null);
                await PushModalAsync(new EditMobileUserPage(m_oEditMobileUserViewModel), false);
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Used where the toolbar has the single Action item: it shows the four commands in an
        /// action sheet. It returns false when the lock test fails or the binding context is not a
        /// MobileUserViewModel; otherwise it returns true, even if nothing was chosen.
        /// </summary>
        protected override async Task<bool> OnToolbarItemAction()
        {
            bool bRet = false;
            if (NavigationUIService.TestNavigationUILock())
            {
                object oBindingContext = this.BindingContext;
                TeltaNor.ViewModel.MobileUserViewModel oMobileUserViewModel = oBindingContext as TeltaNor.ViewModel.MobileUserViewModel;
                if (oMobileUserViewModel != null)
                {
                    bRet = true;
                    string[] rgstrActions =
                    {
                        oMobileUserViewModel.ToolbarItem_GetMobileUsers,
                        oMobileUserViewModel.ToolbarItem_SelectAll,
                        oMobileUserViewModel.ToolbarItem_UnselectAll,
                        oMobileUserViewModel.ToolbarItem_CreateNewUser,
                    };
                    // The choice is matched by its display text against the same strings used to
                    // build the sheet; a cancel or dismissal matches none of them, so nothing
                    // runs.
                    string strResult = await DisplayActionSheet("", TeltaNor.Resources.RESX.TeltaNorRes.IDS_Cancel, null, rgstrActions);
                    if (strResult != null)
                    {
                        if (strResult.Equals(oMobileUserViewModel.ToolbarItem_GetMobileUsers))
                        {
                            await _GetMobileUsers();
                        }
                        else if (strResult.Equals(oMobileUserViewModel.ToolbarItem_SelectAll))
                        {
                            _SelectAllUsers();
                        }
                        else if (strResult.Equals(oMobileUserViewModel.ToolbarItem_UnselectAll))
                        {
                            _UnselectAllUsers();
                        }
                        else if (strResult.Equals(oMobileUserViewModel.ToolbarItem_CreateNewUser))
                        {
                            await _CreateNewUser();
                        }
                    }
                }
            }
            return (bRet);
        }

        /// <summary>
        /// On iOS, only the Action item is added; it opens the action sheet.
        /// </summary>
        protected override void PopulateExToolbarItems_iOS()
        {
            AddExToolbarItemAction((int)_ToolbarItemPriority.Action);
        }

        protected override void PopulateExToolbarItems_Default()
        {
            // On other platforms, the four commands are separate secondary items, with their
            // priorities taken from _ToolbarItemPriority.
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)_ToolbarItemPriority.GetMobileUsers, "ToolbarItem_GetMobileUsers", null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)_ToolbarItemPriority.SelectAll,      "ToolbarItem_SelectAll",      null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)_ToolbarItemPriority.UnselectAll,    "ToolbarItem_UnselectAll",    null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)_ToolbarItemPriority.CreateNewUser,  "ToolbarItem_CreateNewUser",  null, null, null, null);
        }

        /// <summary>
        /// Priority serves as the item's identifier here, so each value must be unique and must
        /// match the cases in UnregisterToolbarItem.
        /// </summary>
        protected override void RegisterToolbarItem(ToolbarItem oItem)
        {
            switch (oItem.Priority)
            {
                case (int)_ToolbarItemPriority.Action:          RegisterToolbarItemAction(oItem);                           break;
                case (int)_ToolbarItemPriority.GetMobileUsers:  oItem.Clicked += new EventHandler(OnToolbarItemGetMobileUsers);  break;
                case (int)_ToolbarItemPriority.SelectAll:       oItem.Clicked += new EventHandler(OnToolbarItemSelectAll);       break;
                case (int)_ToolbarItemPriority.UnselectAll:     oItem.Clicked += new EventHandler(OnToolbarItemUnselectAll);     break;
                case (int)_ToolbarItemPriority.CreateNewUser:   oItem.Clicked += new EventHandler(OnToolbarItemCreateNewUser);   break;
            }
        }

        protected override void UnregisterToolbarItem(ToolbarItem oItem)
        {
            switch (oItem.Priority)
            {
                case (int)_ToolbarItemPriority.Action:          UnregisterToolbarItemAction(oItem);                             break;
                // Removing a newly created delegate still detaches the handler, because delegates
                // compare equal by target and method.
                case (int)_ToolbarItemPriority.GetMobileUsers:  oItem.Clicked -= new EventHandler(OnToolbarItemGetMobileUsers);  break;
                case (int)_ToolbarItemPriority.SelectAll:       oItem.Clicked -= new EventHandler(OnToolbarItemSelectAll);       break;
                case (int)_ToolbarItemPriority.UnselectAll:     oItem.Clicked -= new EventHandler(OnToolbarItemUnselectAll);     break;
                case (int)_ToolbarItemPriority.CreateNewUser:   oItem.Clicked -= new EventHandler(OnToolbarItemCreateNewUser);   break;
            }
        }

        /// <summary>
        /// The values 0 to 4 become ToolbarItem.Priority and are matched in RegisterToolbarItem and
        /// UnregisterToolbarItem.
        /// </summary>
        enum _ToolbarItemPriority
        {
            Action = 0,
            GetMobileUsers,
            SelectAll,
            UnselectAll,
            CreateNewUser,
        }

        /// <returns>
        /// whether successful or not
        /// </returns>
        private async Task<bool> WS_Connect()
        {
            // A progress popup with no cancel button or progress bar is shown before connecting
            // and is closed by MCNotifierInfoPopupPageClose once Connect returns.
            TeltaNor.ViewModel.ProgressPageViewModel oProgressPageViewModel = new TeltaNor.ViewModel.ProgressPageViewModel()
            {
                IsCancelVisible = false,
                IsProgressBarVisible = false
            };
            await PopupNavigation.Instance.PushAsync(new ProgressPage(oProgressPageViewModel), false);
            App oApp = (Application.Current as App);
            // Sets the popup's message with a progress value of 0.0; the bar itself is hidden.
            oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0.0, TeltaNor.Resources.RESX.TeltaNorRes.IDS_WebServiceProgress_Initialize));

            bool bRetVal = await m_oDomainSigninPageViewModel.Connect();

            oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());

            return (bRetVal);
        }

        /// <summary>
        /// Follows the same popup pattern as WS_Connect, with a message supplied by the caller; the
        /// fetched result stays in MobileUserViewModel.
        /// </summary>
        private async Task<bool> WS_GetMobileUsers(string strProgressMessage)
        {
            TeltaNor.ViewModel.ProgressPageViewModel oProgressPageViewModel = new TeltaNor.ViewModel.ProgressPageViewModel()
            {
                IsCancelVisible = false,
                IsProgressBarVisible = false
            };
            await PopupNavigation.Instance.PushAsync(new ProgressPage(oProgressPageViewModel), false);
            App oApp = (Application.Current as App);
            oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0.0, strProgressMessage));

            bool bRetVal = await m_oMobileUserViewModel.GetMobileUsers();

            oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());

            return (bRetVal);
        }

        /// <summary>
        /// Steps: connect, fetch, close the connection with UnInitialize whether the fetch succeeds
        /// or fails, then subscribe and push SyncMobileUserPage. That page's RetrievedMobileUsers
        /// notification leads to the merge in UpdateMobileUserExList. A failed connect only shows
        /// an alert.
        /// </summary>
        private async Task _GetMobileUsers()
        {
            try
            {
                if (await WS_Connect())
                {
                    if (await WS_GetMobileUsers(TeltaNor.Resources.RESX.TeltaNorRes.IDS_WebServiceProgress_RefreshMobileUsers))
                    {
                        await m_oDomainSigninPageViewModel.UnInitialize();
                        MessagingCenter.Subscribe<MCNotifierMobileUsers, MCNotifierInfoMobileUsers>(this, MCNotifierInfoMobileUsers.NotifierID.ToString(), OnMessagingCenterMobileUsers);
                        await PushModalAsync(new SyncMobileUserPage(), false);
                    }
                    else
                    {
                        await m_oDomainSigninPageViewModel.UnInitialize();
                        await DisplayAlert(m_oMobileUserViewModel.PageTitle_ManageMobileUsers, TeltaNor.Resources.RESX.TeltaNorRes.IDS_DataServiceError_MobileUsers, TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK);
                    }
                }
                else
                {
                    await DisplayAlert(m_oMobileUserViewModel.PageTitle_ManageMobileUsers, TeltaNor.Resources.RESX.TeltaNorRes.IDS_DataServiceError_InitFailedNoPrompt, TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK);
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Unsubscribes first, so each pushed page delivers one notification; the branch that
        /// reopens the editor subscribes again before pushing.
        /// </summary>
        private async void OnMessagingCenterMobileUsers(MCNotifierMobileUsers oSender, MCNotifierInfoMobileUsers oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierMobileUsers, MCNotifierInfoMobileUsers>(this, MCNotifierInfoMobileUsers.NotifierID.ToString());

            switch (oInfo.MyAction)
            {
                // The editor closed without changes: the edit view model is dropped and the list
                // is repainted from memory without reloading.
                case MCNotifierInfoMobileUsers.Action.None:
                    m_oEditMobileUserViewModel = null;
                    await UpdateMobileUserExList(false, false);
                    break;

                case MCNotifierInfoMobileUsers.Action.ModifiedUser:
                    {
                        string pszError = null;
                        string pszMessage = null;

                        // On failure, CommitUserExMod fills in the alert title and message. The
                        // editor is then reopened with the same view model, so the entered values
                        // are kept for another try.
                        if (m_oMobileUserViewModel.CommitUserExMod(m_oEditMobileUserViewModel, ref pszError, ref pszMessage))
                        {
                            m_oEditMobileUserViewModel = null;
                            await UpdateMobileUserExList(false, false);
                        }
                        else
                        {
                            await DisplayAlert(pszError, pszMessage, TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK);
                            MessagingCenter.Subscribe<MCNotifierMobileUsers, MCNotifierInfoMobileUsers>(this, MCNotifierInfoMobileUsers.NotifierID.ToString(), OnMessagingCenterMobileUsers);
                            await PushModalAsync(new EditMobileUserPage(m_oEditMobileUserViewModel), false);
                        }
                    }
                    break;

                case MCNotifierInfoMobileUsers.Action.RetrievedMobileUsers:
                    App.Logger.Trace("RetrievedMobileUsers notification received.");
                    // A fetch finished in SyncMobileUserPage; the fetched list is loaded and
                    // merged into the current one.
                    await UpdateMobileUserExList(false, true);
                    break;

                case MCNotifierInfoMobileUsers.Action.DeletedUser:
                    {
                        // Loads the sync list and, if it loads, releases the deleted user's UserEx
                        // from it and saves it back; the user is removed from the main list either
                        // way.
                        TeltaNor.ViewModel.SyncMobileUserViewModel oSyncMobileUserViewModel = new TeltaNor.ViewModel.SyncMobileUserViewModel();
                        if (await oSyncMobileUserViewModel.LoadMobileUserListEx())
                        {
                            oSyncMobileUserViewModel.OnReleaseMobileUserEx(m_oEditMobileUserViewModel.MyModel.UserEx);
                            await oSyncMobileUserViewModel.SaveMobileUserListEx();
                        }
                        m_oMobileUserViewModel.DeleteUserEx(m_oEditMobileUserViewModel);
                        m_oEditMobileUserViewModel = null;
                        await UpdateMobileUserExList(false, false);
                    }
                    break;
            }
        }
    }
}

/*
 * Edits one mobile user through the supplied view model, whose properties the input rows bind to.
 * The rows are built once, on the first appearance. While the page is visible it listens for
 * page-close and input-view-update messages. The OK and Delete handlers record an exit action and
 * then send a page-close message, which pops this modal page. OnDisappearing then drops the
 * subscriptions and hands the recorded action to the App. Each tap handler does its work only if
 * it obtains the navigation UI lock, and it releases the lock in finally.
 */
using TeltaNor.Resources.RESX;
using TeltaNor.ViewModel;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditMobileUserPage : ContentPage {
        private enum EnumToolbarItemPriority {
            DeleteUser,
        }

        private readonly EditMobileUserViewModel m_oEditMobileUserViewModel;

        /// <summary>
        /// OnAppearing can run more than once, so this flag keeps the rows from being built again
        /// after the first appearance.
        /// </summary>
        private bool m_bLoad = true;

        /// <summary>
        /// Starts as None, so a Cancel or any other close that skips OK and Delete reports no
        /// change when OnDisappearing sends it to the App.
        /// </summary>
        private MCNotifierInfoMobileUsers exitInfo = new MCNotifierInfoMobileUsers() { MyAction = MCNotifierInfoMobileUsers.Action.None };

        public EditMobileUserPage(EditMobileUserViewModel oEditMobileUserViewModel) {
            InitializeComponent();
            // With the back button hidden, the page can only be left through Cancel, OK or Delete.
            NavigationPage.SetHasBackButton(this, false);

            m_oEditMobileUserViewModel = oEditMobileUserViewModel;
            BindingContext = m_oEditMobileUserViewModel;
        }

        // android back button disabled
        protected override bool OnBackButtonPressed() {
            // Returning true consumes the hardware back press, so the exit action is always set by
            // one of the tap handlers.
            return true;
        }

        protected override void OnAppearing() {
            base.OnAppearing();

            // These subscriptions pair with the unsubscriptions in OnDisappearing, so only a
            // visible page reacts to these messages.
            MessagingCenter.Subscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString(), OnMessagingCenterPageClose);
            MessagingCenter.Subscribe<MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate>(this, MCNotifierInfoInputViewUpdate.NotifierID.ToString(), OnMessagingCenterInputViewUpdate);

            if ( m_bLoad ) {
                m_bLoad = false;
                _LoadForm();
            }
        }



        protected override void OnDisappearing() {
            base.OnDisappearing();

            // After unsubscribing, exitInfo goes to the App, telling it whether the user was
            // modified, deleted or left unchanged.
            MessagingCenter.Unsubscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate>(this, MCNotifierInfoInputViewUpdate.NotifierID.ToString());
            ((App)Application.Current).OnMessagingCenterNotify(exitInfo);
        }

        private void _LoadForm() {
            // Clearing first means a rebuild replaces the rows instead of appending a duplicate
            // set.
            ctrlStackLayoutMobileUser.Children.Clear();

            if ( !(BindingContext is EditMobileUserViewModel) ) {
                return;
            }

            ExEntryView exEntryViewName = new ExEntryView();
            // Each binding path is a view model property name, resolved against BindingContext;
            // the Is*Modifiable properties decide whether each row can be edited.
            exEntryViewName.SetBinding(ExEntryView.LabelProperty, nameof(m_oEditMobileUserViewModel.Label_Name));
            exEntryViewName.SetBinding(ExEntryView.TextProperty, nameof(m_oEditMobileUserViewModel.EditedUser_Name));
            exEntryViewName.SetBinding(ExEntryView.IsEntryEnabledProperty, nameof(m_oEditMobileUserViewModel.IsNameModifiable));
            ctrlStackLayoutMobileUser.Children.Add(exEntryViewName);

            ExEntryView exEntryViewAlias = new ExEntryView();
            exEntryViewAlias.SetBinding(ExEntryView.LabelProperty, nameof(m_oEditMobileUserViewModel.Label_Alias));
            exEntryViewAlias.SetBinding(ExEntryView.TextProperty, nameof(m_oEditMobileUserViewModel.EditedUser_Alias));
            exEntryViewAlias.SetBinding(ExEntryView.IsEntryEnabledProperty, nameof(m_oEditMobileUserViewModel.IsAliasModifiable));
            ctrlStackLayoutMobileUser.Children.Add(exEntryViewAlias);

            ExSwitchView exViewMobileAdmin = new ExSwitchView();
            exViewMobileAdmin.SetBinding(ExSwitchView.LabelProperty, nameof(m_oEditMobileUserViewModel.Label_MobileAdmin));
            exViewMobileAdmin.SetBinding(ExSwitchView.OnProperty, nameof(m_oEditMobileUserViewModel.EditedUser_MobileAdmin));
            exViewMobileAdmin.SetBinding(ExSwitchView.IsSwitchEnabledProperty, nameof(m_oEditMobileUserViewModel.IsMobileAdminModifiable));
            ctrlStackLayoutMobileUser.Children.Add(exViewMobileAdmin);

            ExEntryPasswordView exEntryViewPin = new ExEntryPasswordView();
            exEntryViewPin.SetBinding(ExEntryView.LabelProperty, nameof(m_oEditMobileUserViewModel.Label_Pin));
            exEntryViewPin.SetBinding(ExEntryView.TextProperty, nameof(m_oEditMobileUserViewModel.EditedUser_Pin));
            exEntryViewPin.SetBinding(ExEntryView.IsEntryEnabledProperty, nameof(m_oEditMobileUserViewModel.IsPinModifiable));
            // The PIN row also takes its keyboard from the view model's KbdPIN property.
            exEntryViewPin.SetBinding(ExEntryView.KeyboardProperty, nameof(m_oEditMobileUserViewModel.KbdPIN));
            ctrlStackLayoutMobileUser.Children.Add(exEntryViewPin);

            ExSwitchView exViewIsSelected = new ExSwitchView();
            exViewIsSelected.SetBinding(ExSwitchView.LabelProperty, nameof(m_oEditMobileUserViewModel.Label_IsSelected));
            exViewIsSelected.SetBinding(ExSwitchView.OnProperty, nameof(m_oEditMobileUserViewModel.EditedUser_IsSelected));
            exViewIsSelected.SetBinding(ExSwitchView.IsSwitchEnabledProperty, nameof(m_oEditMobileUserViewModel.IsSelectedModifiable));
            ctrlStackLayoutMobileUser.Children.Add(exViewIsSelected);
        }

        private void OnCancelTapped(object sender, EventArgs oArgs) {

            // If the lock is already held, for example by another handler still running, the tap
            // is ignored. Cancel leaves exitInfo as None before closing.
            if ( NavigationUIService.GetNavigationUILock() ) {
                try {
                    ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPageClose());
                }
                catch ( Exception oException ) {
                    App.Logger.LogException(oException);
                }
                finally {
                    NavigationUIService.ReleaseNavigationUILock();
                }
            }
        }

        private async void OnOKTapped(object sender, EventArgs oArgs) {

            if ( NavigationUIService.GetNavigationUILock() ) {
                try {
                    string error_message = string.Empty;
                    // On failure VerifyUserExMod fills error_message through ref. On success
                    // ModifiedUser is recorded before the close message, so OnDisappearing reports
                    // it.
                    if ( m_oEditMobileUserViewModel.VerifyUserExMod(ref error_message) ) {
                        exitInfo.MyAction = MCNotifierInfoMobileUsers.Action.ModifiedUser;
                        ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPageClose());
                    }
                    else {
                        // The alert is awaited while the lock is held, so further taps are ignored
                        // until it is dismissed.
                        await DisplayAlert(m_oEditMobileUserViewModel.PageTitle_ModifyMobileUser, error_message, TeltaNorRes.IDS_OK);
                    }
                }
                catch(Exception oException ) {
                    App.Logger.LogException(oException);
                }
                finally {
                    NavigationUIService.ReleaseNavigationUILock();
                }
            }
        }

        private async void OnToolbarItemDelete(object sender, EventArgs e) {

            if ( NavigationUIService.GetNavigationUILock() ) {
                try {

                    // Deletion is offered only for a user who is neither the current user nor a
                    // new one; in any other case the tap does nothing.
                    if ( !m_oEditMobileUserViewModel.IsCurrentUser() && !m_oEditMobileUserViewModel.MyModel.IsNewUser ) {
                        if ( await DisplayAlert(TeltaNorRes.IDS_MobileUser_ConfirmDelete, string.Empty, TeltaNorRes.IDS_Yes, TeltaNorRes.IDS_No) == true ) {
                            // DeletedUser is recorded only after the user answers Yes, and
                            // OnDisappearing then passes it to the App.
                            exitInfo.MyAction = MCNotifierInfoMobileUsers.Action.DeletedUser;
                            ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPageClose());
                        }
                    }
                }
                catch ( Exception oException ) {
                    App.Logger.LogException(oException);
                }
                finally {
                    NavigationUIService.ReleaseNavigationUILock();
                }
            }
        }

        private void OnMessagingCenterInputViewUpdate(object sender, MCNotifierInfoInputViewUpdate oInfo) {
            // Forwards the input view named in the message to the layout holding the rows.
            ctrlStackLayoutMobileUser.UpdateInputViews(oInfo.InputView);
        }

        private async void OnMessagingCenterPageClose(object oSender, MCNotifierInfoPageClose oInfo) {
            // Popping the modal triggers OnDisappearing, which sends exitInfo.
            await Navigation.PopModalAsync();
        }
    }
}

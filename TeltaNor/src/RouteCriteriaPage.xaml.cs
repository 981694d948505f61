/*
 * Runs a modal page where the user picks a database, a route group and a route responsibility, and
 * drives the data-service steps that fill those pickers through messages. After the first
 * appearance, saved credentials are loaded and, if they are usable, a fixed chain runs: Initialize
 * connects, SelectDatabase fills the database picker, Login signs into the chosen database, and
 * PopulateConditions fills the two condition pickers. Each step is posted to
 * App.OnMessagingCenterNotify and handled by OnMessagingCenterDataServiceCmd, which unsubscribes
 * on entry, so every sender subscribes again just before it posts the next command. Failures
 * become alerts through the same subscribe-then-post pattern, and the OK or Cancel outcome is
 * broadcast when the page disappears.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Events;
using Rg.Plugins.Popup.Services;
using TeltaNor.ViewModel;
using TeltaNor.Resources.RESX;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RouteCriteriaPage : ContentPage
    {
        /// <summary>
        /// Also set as BindingContext, so the XAML bindings and the code-behind share one view
        /// model that holds the picker data, the selected database and the sign-in state.
        /// </summary>
        private readonly RouteCriteriaViewModel m_oViewModel;
        /// <summary>
        /// Result broadcast from OnDisappearing. OK or Cancel sets it, and nothing is broadcast
        /// while it equals Unknown.
        /// </summary>
        private MCNotifierInfoRouteCriteria.ResultCode m_resultCode;

        /// <summary>
        /// True until PostAppearing runs, so only the first OnAppearing starts the loading chain.
        /// </summary>
        private bool m_bLoad = true;
        /// <summary>
        /// Gate on the database picker. While it is true, an index change only updates the view
        /// model. It is cleared once both condition lists load or a login fails, and after that a
        /// user's pick starts a new login.
        /// </summary>
        private bool m_bLockPicker = true;

        public RouteCriteriaPage(RouteCriteriaViewModel oRouteCriteriaViewModel)
        {
            InitializeComponent();
            m_oViewModel = oRouteCriteriaViewModel;
            BindingContext = m_oViewModel;

            // Subscribed before the page is shown, so the message that OnAppearing posts has a
            // receiver.
            MessagingCenter.Subscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>
            (
                this,
                MCNotifierInfoPostPageAppearing.NotifierID.ToString(),
                OnMessagingCenterPostPageAppearing
            );

            // With the navigation back button hidden and OnBackButtonPressed consuming the
            // hardware button, the page is meant to be left through OK or Cancel, which set
            // m_resultCode.
            NavigationPage.SetHasBackButton(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Loading is not run inline here. A message is posted instead, and the handler
            // subscribed in the constructor picks it up and calls PostAppearing.
            if (m_bLoad)
            {
                App oApp = (App)Application.Current;
                MCNotifierInfoPostPageAppearing oInfo = new MCNotifierInfoPostPageAppearing();
                oApp.OnMessagingCenterNotify(oInfo);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // If the page disappears before OK or Cancel is pressed, the code is still Unknown and
            // no result message is sent.
            if (m_resultCode != MCNotifierInfoRouteCriteria.ResultCode.Unknown)
            {
                App oApp = (App)Application.Current;
                oApp.OnMessagingCenterNotify(new MCNotifierInfoRouteCriteria(m_resultCode));
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true tells Xamarin.Forms the back press was handled, so the page is not
            // popped.
            return true;
        }

        /// <summary>
        /// Every index change reaches the view model, but a new login starts only when the picker
        /// is unlocked.
        /// </summary>
        void SelectedIndexChanged_Database(Object sender, EventArgs e)
        {
            m_oViewModel.SelectedIndexChanged_Database(PickerCtrlDatabase);
            if (m_bLockPicker == false)
            {
                // The picker is locked again before Login is posted, so further changes during the
                // login and the condition reload cannot start a second login. PopulateConditions
                // success or a failed login unlocks it.
                m_bLockPicker = true;
                MessagingCenter.Subscribe<MCNotifierDataServiceCmd, MCNotifierInfoDataServiceCmd>
                (
                    this,
                    MCNotifierInfoDataServiceCmd.NotifierID.ToString(),
                    OnMessagingCenterDataServiceCmd
                );

                App oApp = (App)Application.Current;
                MCNotifierInfoDataServiceCmd oInfo = new MCNotifierInfoDataServiceCmd(MCNotifierInfoDataServiceCmd.Cmd.Login);
                oApp.OnMessagingCenterNotify(oInfo);
            }
        }

        /// <summary>
        /// Plain pass-through: the view model reads the selection from the picker control.
        /// </summary>
        void SelectedIndexChanged_RouteGroup(Object sender, EventArgs e)
        {
            m_oViewModel.SelectedIndexChanged_RouteGroup(PickerCtrlRouteGroup);
        }

        void SelectedIndexChanged_RouteResponsibility(Object sender, EventArgs e)
        {
            m_oViewModel.SelectedIndexChanged_RouteResponsibility(PickerCtrlRouteResponsibility);
        }

        /// <summary>
        /// One-shot handler. Unsubscribing first means a repeated post of this message cannot run
        /// PostAppearing twice.
        /// </summary>
        private async void OnMessagingCenterPostPageAppearing(MCNotifierPostPageAppearing oSender, MCNotifierInfoPostPageAppearing oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString());
            await PostAppearing();
        }

        /// <summary>
        /// Dispatcher for the whole loading chain. It unsubscribes on entry, so one subscription
        /// handles exactly one command. A step that continues the chain subscribes again before
        /// posting the next command. For example, a successful Login() subscribes and posts
        /// PopulateConditions, which brings control back here.
        /// </summary>
        private async void OnMessagingCenterDataServiceCmd(MCNotifierDataServiceCmd oSender, MCNotifierInfoDataServiceCmd oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierDataServiceCmd, MCNotifierInfoDataServiceCmd>
            (
                this,
                MCNotifierInfoDataServiceCmd.NotifierID.ToString()
            );

            App oApp = (App)Application.Current;
            switch (oInfo.MyCmd)
            {
                // On success Connect has already subscribed and posted SelectDatabase itself, so
                // this case only handles the failure alert.
                case MCNotifierInfoDataServiceCmd.Cmd.Initialize:
                    if (await Connect() == false)
                    {
                        // The alert handler is subscribed just before the alert message is posted,
                        // and it unsubscribes when it runs.
                        MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>
                        (
                            this,
                            MCNotifierInfoPageDisplayAlert.NotifierID.ToString(),
                            OnMessagingCenterPageDisplayAlert
                        );

                        oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(m_oViewModel.PageTitle, TeltaNorRes.IDS_DataServiceError_InitFailed, TeltaNorRes.IDS_OK));
                    }
                    break;
                case MCNotifierInfoDataServiceCmd.Cmd.SelectDatabase:
                    // Login is posted only if the list loaded. It signs into the database now held
                    // in m_oViewModel.MyDatabase.
                    if (await PopulateDatabaseList())
                    {
                        MessagingCenter.Subscribe<MCNotifierDataServiceCmd, MCNotifierInfoDataServiceCmd>
                        (
                            this,
                            MCNotifierInfoDataServiceCmd.NotifierID.ToString(),
                            OnMessagingCenterDataServiceCmd
                        );

                        oApp.OnMessagingCenterNotify(new MCNotifierInfoDataServiceCmd(MCNotifierInfoDataServiceCmd.Cmd.Login));
                    }
                    break;
                case MCNotifierInfoDataServiceCmd.Cmd.Login:
                    // A failed login unlocks the picker. The user can then choose another
                    // database, and SelectedIndexChanged_Database posts Login again.
                    if (await Login() == false)
                    {
                        MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>
                        (
                            this,
                            MCNotifierInfoPageDisplayAlert.NotifierID.ToString(),
                            OnMessagingCenterPageDisplayAlert
                        );

                        oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(m_oViewModel.PageTitle, TeltaNorRes.IDS_DataServiceError_LoginFailed, TeltaNorRes.IDS_OK));
                        m_bLockPicker = false;
                    }
                    break;
                case MCNotifierInfoDataServiceCmd.Cmd.PopulateConditions:
                    // The responsibility list is loaded only after the route groups load. The
                    // picker is unlocked only when both succeed. Each populate method shows its
                    // own alert on failure, so no alert is needed here.
                    bool bOk = await PopulateRouteGroupList();
                    if (bOk)
                    {
                        bOk = await PopulateRouteResponsibilityList();
                    }
                    if (bOk)
                    {
                        m_bLockPicker = false;
                    }
                    break;
                default:
                    //Do nothing
                    break;
            }
        }

        /// <summary>
        /// Restarts the chain from the connection step when the update reports OK. Any other return
        /// code ends it here, with no command posted.
        /// </summary>
        private void OnMessagingCenterDomainSigninPageUpdate(MCNotifierDomainSigninPageUpdate oSender, MCNotifierInfoDomainSigninPageUpdate oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierDomainSigninPageUpdate, MCNotifierInfoDomainSigninPageUpdate>
            (
                this,
                MCNotifierInfoDomainSigninPageUpdate.NotifierID.ToString()
            );
            if (oInfo.ReturnCode == MCNotifierInfoDomainSigninPageUpdate.EnumReturnCode.OK)
            {
                MessagingCenter.Subscribe<MCNotifierDataServiceCmd, MCNotifierInfoDataServiceCmd>
                (
                    this,
                    MCNotifierInfoDataServiceCmd.NotifierID.ToString(),
                    OnMessagingCenterDataServiceCmd
                );

                App oApp = (App)Application.Current;
                oApp.OnMessagingCenterNotify(new MCNotifierInfoDataServiceCmd(MCNotifierInfoDataServiceCmd.Cmd.Initialize));
            }
        }

        /// <summary>
        /// Shows one alert per subscription. The title, message and button text come from the
        /// posted info object.
        /// </summary>
        private async void OnMessagingCenterPageDisplayAlert(MCNotifierPageDisplayAlert oSender, MCNotifierInfoPageDisplayAlert oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString());
            await DisplayAlert(oInfo.Title, oInfo.Message, oInfo.Cancel);
        }

        private async Task PostAppearing()
        {
            // Cleared before the await, so an OnAppearing that runs while credentials are still
            // loading does not start a second chain.
            m_bLoad = false;
            await m_oViewModel.SigninViewModel.LoadCredentials();
            // The chain starts only when stored credentials are present or Windows credentials are
            // configured. Otherwise no command is posted and the database picker stays locked.
            if (m_oViewModel.SigninViewModel.IsCredentialsBlank == false || AppReg.UseWindowsCredentials)
            {
                MessagingCenter.Subscribe<MCNotifierDataServiceCmd, MCNotifierInfoDataServiceCmd>
                (
                    this,
                    MCNotifierInfoDataServiceCmd.NotifierID.ToString(),
                    OnMessagingCenterDataServiceCmd
                );

                App oApp = (App)Application.Current;
                MCNotifierInfoDataServiceCmd oInfo = new MCNotifierInfoDataServiceCmd(MCNotifierInfoDataServiceCmd.Cmd.Initialize);
                oApp.OnMessagingCenterNotify(oInfo);
            }
        }

        /// <summary>
        /// Returns true without reconnecting when already signed in, but SelectDatabase is still
        /// posted, so the database list is refilled either way. The false result goes back to the
        /// Initialize case, which raises the alert.
        /// </summary>
        private async Task<Boolean> Connect()
        {
            Boolean bOk = false;

            App oApp = (App)Application.Current;
            if (m_oViewModel.SigninViewModel.IsConnected)
            {
                bOk = true;
            }
            else
            {
                // The progress popup has no cancel button and no progress bar. It shows only the
                // status text sent with a progress value of 0.
                ProgressPageViewModel oProgressPageViewModel = new ProgressPageViewModel()
                {
                    IsCancelVisible = false,
                    IsProgressBarVisible = false
                };
                ProgressPage oProgressPage = new ProgressPage(oProgressPageViewModel);
                await PopupNavigation.Instance.PushAsync(oProgressPage, false);
                oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0, TeltaNorRes.IDS_WebServiceProgress_Initialize));

                bOk = await m_oViewModel.SigninViewModel.Connect();

                // The popup is closed through a message rather than by popping it directly. This
                // happens after the connect attempt whatever its result.
                oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());
            }

            if (bOk)
            {
                MessagingCenter.Subscribe<MCNotifierDataServiceCmd, MCNotifierInfoDataServiceCmd>
                (
                    this,
                    MCNotifierInfoDataServiceCmd.NotifierID.ToString(),
                    OnMessagingCenterDataServiceCmd
                );
                oApp.OnMessagingCenterNotify(new MCNotifierInfoDataServiceCmd(MCNotifierInfoDataServiceCmd.Cmd.SelectDatabase));
            }
            return bOk;
        }

        /// <summary>
        /// Same popup pattern as Connect. The view model fills PickerCtrlDatabase. On failure this
        /// method raises the alert itself and returns false, so the caller does not post Login.
        /// </summary>
        private async Task<Boolean> PopulateDatabaseList()
        {
            ProgressPageViewModel oProgressPageViewModel = new ProgressPageViewModel()
            {
                IsCancelVisible = false,
                IsProgressBarVisible = false
            };
            ProgressPage oProgressPage = new ProgressPage(oProgressPageViewModel);
            await PopupNavigation.Instance.PushAsync(oProgressPage, false);

            App oApp = (App)Application.Current;
            oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0, TeltaNorRes.IDS_WebServiceProgress_DBList));

            Boolean bOk = await m_oViewModel.PopulateDatabaseList(PickerCtrlDatabase);

            oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());

            if (!bOk)
            {
                MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>
                (
                    this,
                    MCNotifierInfoPageDisplayAlert.NotifierID.ToString(),
                    OnMessagingCenterPageDisplayAlert
                );
                oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(m_oViewModel.PageTitle, TeltaNorRes.IDS_DataServiceError_DatabaseList, TeltaNorRes.IDS_OK));
            }

            return bOk;
        }

        /// <summary>
        /// Fills PickerCtrlRouteGroup behind a progress popup. On failure it alerts and returns
        /// false, and the responsibility list is then skipped.
        /// </summary>
        private async Task<Boolean> PopulateRouteGroupList()
        {
            ProgressPageViewModel oProgressPageViewModel = new ProgressPageViewModel()
            {
                IsCancelVisible = false,
                IsProgressBarVisible = false
            };
            ProgressPage oProgressPage = new ProgressPage(oProgressPageViewModel);
            await PopupNavigation.Instance.PushAsync(oProgressPage, false);

            App oApp = (App)Application.Current;
            oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0, TeltaNorRes.IDS_WebServiceProgress_RouteGroups));

            Boolean bOk = await m_oViewModel.PopulateRouteGroupList(PickerCtrlRouteGroup);

            oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());

            if (!bOk)
            {
                MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>
                (
                    this,
                    MCNotifierInfoPageDisplayAlert.NotifierID.ToString(),
                    OnMessagingCenterPageDisplayAlert
                );
                oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(m_oViewModel.PageTitle, TeltaNorRes.IDS_DataServiceError_RouteGroup, TeltaNorRes.IDS_OK));
            }

            return bOk;
        }

        /// <summary>
        /// Fills PickerCtrlRouteResponsibility the same way. Its result decides whether the
        /// database picker is unlocked.
        /// </summary>
        private async Task<Boolean> PopulateRouteResponsibilityList()
        {
            ProgressPageViewModel oProgressPageViewModel = new ProgressPageViewModel()
            {
                IsCancelVisible = false,
                IsProgressBarVisible = false
            };
            ProgressPage oProgressPage = new ProgressPage(oProgressPageViewModel);
            await PopupNavigation.Instance.PushAsync(oProgressPage, false);

            App oApp = (App)Application.Current;
            oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0, TeltaNorRes.IDS_WebServiceProgress_RouteResponsibilities));

            Boolean bOk = await m_oViewModel.PopulateRouteResponsibilityList(PickerCtrlRouteResponsibility);

            oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());

            if (!bOk)
            {
                MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>
                (
                    this,
                    MCNotifierInfoPageDisplayAlert.NotifierID.ToString(),
                    OnMessagingCenterPageDisplayAlert
                );
                oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(m_oViewModel.PageTitle, TeltaNorRes.IDS_DataServiceError_Responsibility, TeltaNorRes.IDS_OK));
            }
            return bOk;
        }

        /// <summary>
        /// Signs into the database in m_oViewModel.MyDatabase behind a progress popup. On success
        /// it continues the chain with PopulateConditions. The failure alert is raised by the Login
        /// case in the dispatcher.
        /// </summary>
        private async Task<Boolean> Login()
        {
            ProgressPageViewModel oProgressPageViewModel = new ProgressPageViewModel()
            {
                IsCancelVisible = false,
                IsProgressBarVisible = false
            };
            ProgressPage oProgressPage = new ProgressPage(oProgressPageViewModel);
            await PopupNavigation.Instance.PushAsync(oProgressPage, false);

            App oApp = (App)Application.Current;
            oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0, TeltaNorRes.IDS_WebServiceProgress_Login));

            Boolean bOk = await m_oViewModel.SigninViewModel.Login(m_oViewModel.MyDatabase);

            oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());

            if (bOk)
            {
                MessagingCenter.Subscribe<MCNotifierDataServiceCmd, MCNotifierInfoDataServiceCmd>
                (
                    this,
                    MCNotifierInfoDataServiceCmd.NotifierID.ToString(),
                    OnMessagingCenterDataServiceCmd
                );
                oApp.OnMessagingCenterNotify(new MCNotifierInfoDataServiceCmd(MCNotifierInfoDataServiceCmd.Cmd.PopulateConditions));
            }
            return bOk;
        }

        private async void OnOKClicked(Object sender, EventArgs e)
        {
            // OK does nothing until a database has been chosen.
            if (m_oViewModel.MyDatabase.Length > 0)
            {
                m_oViewModel.SaveSettings();
                // Set before the modal is popped, so OnDisappearing broadcasts OK together with
                // the settings just saved.
                m_resultCode = MCNotifierInfoRouteCriteria.ResultCode.OK;

                await Navigation.PopModalAsync().ConfigureAwait(false);
            }
        }

        private async void OnCancelClicked(Object sender, EventArgs e)
        {
            // Cancel skips SaveSettings. The code is set before the pop so OnDisappearing
            // broadcasts it.
            m_resultCode = MCNotifierInfoRouteCriteria.ResultCode.Cancel;

            await Navigation.PopModalAsync().ConfigureAwait(false);
        }
    }
}

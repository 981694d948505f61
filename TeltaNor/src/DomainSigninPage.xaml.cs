/*
 * Builds a sign-in form in code for a web service URL, user, password, domain and, outside
 * Settings mode, a remember-credentials switch, then copies the edited values into the view model
 * when OK or Cancel is tapped. Loading is deferred. OnAppearing subscribes to a post-appearing
 * message and asks the App to send it. The handler drops that subscription and fills the controls
 * once from LoadCredentials. In Settings mode the tap handlers post an internal sign-in message
 * that this same page receives. It then connects behind a progress popup and either closes the
 * modal page or shows an alert and waits for another tap.
 */
using Rg.Plugins.Popup.Services;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TeltaNor.ViewModel;
using TeltaNor.Resources.RESX;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DomainSigninPage : ContentPage
    {
        public enum OpMode { None, Settings };

        /// <summary>
        /// Cleared on the first PostAppearing, so the layout is built and credentials are loaded
        /// only once per page instance. Later appearances keep whatever the user has typed.
        /// </summary>
        private bool m_bLoad = true;

        StatusVm m_vmStatus;
        /// <summary>
        /// The controls are created once with the page. LoadCtrlTable places them in the layout,
        /// PostAppearing fills them, and OnTapHandler reads them back.
        /// </summary>
        private ExEditorView WebURLCtrl = new ExEditorView();
        private ExEntryView UserCtrl = new ExEntryView();
        private ExPasswordView PasswordCtrl = new ExPasswordView();
        private ExEntryView DomainCtrl = new ExEntryView();
        private ExSwitchView RememberCredentialsCtrl = new ExSwitchView();

        readonly TeltaNor.ViewModel.DomainSigninPageViewModel m_oViewModel;
        private readonly TeltaNor.ViewModel.MobileUserViewModel m_oMobileUserViewModel = new TeltaNor.ViewModel.MobileUserViewModel();

        readonly OpMode m_eOpMode;
        /// <summary>
        /// Set by the tap handler just before OnTapHandler runs, so the internal message carries
        /// which button was pressed.
        /// </summary>
        MCNotifierInfoDomainSigninInternal.EnumReturnCode internalCode;

        public DomainSigninPage(OpMode eMode, TeltaNor.ViewModel.DomainSigninPageViewModel oViewModel = null, TeltaNor.ViewModel.StatusVm vmStatus = null)
        {
            InitializeComponent();
            m_eOpMode = eMode;

            if (oViewModel == null)
            {
                oViewModel = new TeltaNor.ViewModel.DomainSigninPageViewModel();
            }

            m_vmStatus = vmStatus;
            m_oViewModel = oViewModel;

            base.BindingContext = m_oViewModel;

            // With the back button hidden and the hardware back press swallowed below, the page
            // closes only through PopModalAsync in Invoke_Settings.
            NavigationPage.SetHasBackButton(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so it does nothing.
            return true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Removed again in OnDisappearing, so layout updates reach the page only while it is
            // shown.
            MessagingCenter.Subscribe<MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate>(this, MCNotifierInfoInputViewUpdate.NotifierID.ToString(), OnMessagingCenterInputViewUpdate);

            App oApp = (App)Xamarin.Forms.Application.Current;

            // The subscription has to exist before the App is asked to send the message, or
            // PostAppearing would never run.
            MessagingCenter.Subscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString(), OnMessagingCenterPostPageAppearing);
            oApp.OnMessagingCenterNotify(new MCNotifierInfoPostPageAppearing());
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if (m_eOpMode == OpMode.Settings)
            {
                // The page may disappear while still waiting for a tap, so the internal
                // subscription is dropped here as well as in its handler. PostAppearing adds it
                // again on the next appearance.
                MessagingCenter.Unsubscribe<MCNotifierDomainSigninInternal, MCNotifierInfoDomainSigninInternal>(this, MCNotifierInfoDomainSigninInternal.NotifierID.ToString());

                if (m_vmStatus != null)
                {
                    // Refreshes the caller's status text from the stored web service state after
                    // the user leaves the settings form.
                    m_vmStatus.Text = AppReg.WebService == Constant.WebService.TapToChange ?
                        TeltaNorRes.IDS_WebService_TapToChange : TeltaNorRes.IDS_WebService_SetupRequired;
                }
            }

            MessagingCenter.Unsubscribe<MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate>(this, MCNotifierInfoInputViewUpdate.NotifierID.ToString());
        }

        async private void OnMessagingCenterPostPageAppearing(object oSender, MCNotifierInfoPostPageAppearing oInfo)
        {
            // Unsubscribing first means one notification triggers PostAppearing only once per
            // appearance. OnAppearing subscribes anew each time.
            MessagingCenter.Unsubscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString());
            await PostAppearing();
        }

        async private Task PostAppearing()
        {
            if (m_eOpMode == OpMode.Settings)
            {
                MessagingCenter.Subscribe<MCNotifierDomainSigninInternal, MCNotifierInfoDomainSigninInternal>(this, MCNotifierInfoDomainSigninInternal.NotifierID.ToString(), OnMessagingCenterDomainSigninInternal);
            }

            if (m_bLoad)
            {
                m_bLoad = false;
                LoadCtrlTable();

                await m_oViewModel.LoadCredentials();

                WebURLCtrl.Text = m_oViewModel.WebURL;
                UserCtrl.Text = m_oViewModel.User;
                DomainCtrl.Text = m_oViewModel.Domain;
                RememberCredentialsCtrl.On = m_oViewModel.RememberCredentials;
                PasswordCtrl.Text = m_oViewModel.Password;
                // A blank password gets a visibility toggle. A loaded password keeps the toggle
                // off, as LoadCtrlTable left it, so the stored value can't be shown.
                if (PasswordCtrl.Text.Length == 0)
                {
                    PasswordCtrl.PasswordVisibilityToggle = true;
                }
            }
        }

        async private void OnMessagingCenterDomainSigninInternal(object oSender, MCNotifierInfoDomainSigninInternal oInfo)
        {
            // Dropped before the connect starts, so further taps during a connection are ignored.
            // Invoke_Settings subscribes again after a failed connect.
            MessagingCenter.Unsubscribe<MCNotifierDomainSigninInternal, MCNotifierInfoDomainSigninInternal>(this, MCNotifierInfoDomainSigninInternal.NotifierID.ToString());

            if (m_eOpMode == OpMode.Settings)
            {
                await Invoke_Settings(oInfo);
            }
        }

        private void OnMessagingCenterInputViewUpdate(object oSender, MCNotifierInfoInputViewUpdate oInfo)
        {
            StackLayoutDomainSignIn.UpdateInputViews(oInfo.InputView);
        }

        private void OnCancelTapped(object sender, System.EventArgs oArgs)
        {
            internalCode = MCNotifierInfoDomainSigninInternal.EnumReturnCode.Cancel;
            OnTapHandler();
        }

        private void OnOKTapped(object sender, System.EventArgs oArgs)
        {
            internalCode = MCNotifierInfoDomainSigninInternal.EnumReturnCode.OK;
            OnTapHandler();
        }

        private void OnTapHandler()
        {
            // The view model receives the control values on both OK and Cancel, before any message
            // is sent. This means the Settings handler works with what is on screen.
            m_oViewModel.WebURL = WebURLCtrl.Text;
            m_oViewModel.User = UserCtrl.Text;
            m_oViewModel.Password = PasswordCtrl.Text;
            m_oViewModel.Domain = DomainCtrl.Text;
            m_oViewModel.RememberCredentials = RememberCredentialsCtrl.On;

            if (m_eOpMode == OpMode.Settings)
            {
                App oApp = (App)Xamarin.Forms.Application.Current;
                oApp.OnMessagingCenterNotify(new MCNotifierInfoDomainSigninInternal(internalCode));
            }
        }

        private async Task<bool> Connect()
        {
            App oApp;
            bool bResult;

            // Shows a popup with neither a cancel button nor a bar, only the status text sent
            // next. It is closed by message after the connect, whatever the result.
            var vm = new ProgressPageViewModel { IsCancelVisible = false, IsProgressBarVisible = false };
            await PopupNavigation.Instance.PushAsync(new ProgressPage(vm) { }, false);

            oApp = (App)Xamarin.Forms.Application.Current;
            oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0, TeltaNorRes.IDS_WebServiceProgress_Initialize));

            bResult = await m_oViewModel.Connect();

            oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());

            return bResult;
        }

        async private Task UnInitialize()
        {
            await m_oViewModel.UnInitialize();
        }

        async private Task Invoke_Settings(MCNotifierInfoDomainSigninInternal oInfo)
        {
            App oApp;
            MCNotifierInfoDomainSigninInternal.EnumReturnCode eReturnCode;

            oApp = (App)Xamarin.Forms.Application.Current;
            eReturnCode = oInfo.ReturnCode;

            if (eReturnCode == MCNotifierInfoDomainSigninInternal.EnumReturnCode.OK)
            {
                // On success the view model is uninitialized before the modal page is popped. On
                // failure the user sees an alert, and the subscription is restored so the next OK
                // or Cancel is handled.
                if (await Connect())
                {
                    await UnInitialize();
                    await Navigation.PopModalAsync().ConfigureAwait(false);
                    return;
                }

                await DisplayAlert(TeltaNorRes.IDS_PageTitle_WebServiceLogin, TeltaNorRes.IDS_DataServiceError_InitFailedNoPrompt, TeltaNorRes.IDS_OK);
                MessagingCenter.Subscribe<MCNotifierDomainSigninInternal, MCNotifierInfoDomainSigninInternal>(this, MCNotifierInfoDomainSigninInternal.NotifierID.ToString(), OnMessagingCenterDomainSigninInternal);

                return;
            }

            // Cancel closes the page without connecting, although the edited values were already
            // copied into the view model.
            if (eReturnCode == MCNotifierInfoDomainSigninInternal.EnumReturnCode.Cancel)
            {
                await Navigation.PopModalAsync().ConfigureAwait(false);
            }
        }

        private void LoadCtrlTable()
        {
            // Clearing first keeps a rebuild from adding the same controls twice.
            StackLayoutDomainSignIn.Children.Clear();

            WebURLCtrl.Label = m_oViewModel.WebURLLabel;
            WebURLCtrl.AutoSize = EditorAutoSizeOption.TextChanges;
            StackLayoutDomainSignIn.Children.Add(WebURLCtrl);

            UserCtrl.Label = m_oViewModel.UserLabel;
            StackLayoutDomainSignIn.Children.Add(UserCtrl);

            PasswordCtrl.Label = m_oViewModel.PasswordLabel;
            PasswordCtrl.IsPassword = true;
            // Starts hidden with no toggle. PostAppearing turns the toggle on only when the loaded
            // password is empty.
            PasswordCtrl.PasswordVisibilityToggle = false;
            StackLayoutDomainSignIn.Children.Add(PasswordCtrl);

            DomainCtrl.Label = m_oViewModel.DomainLabel;
            StackLayoutDomainSignIn.Children.Add(DomainCtrl);

            // In Settings mode the view model's RememberCredentials is set to true before
            // credentials load, and the switch is left out of the layout. Its On value, taken from
            // the view model after loading, is still what OnTapHandler copies back.
            if (m_eOpMode == OpMode.Settings)
            {
                m_oViewModel.RememberCredentials = true;
            }
            else
            {
                RememberCredentialsCtrl.Label = m_oViewModel.RememberCredentialsLabel;
                StackLayoutDomainSignIn.Children.Add(RememberCredentialsCtrl);
            }
        }
    }
}

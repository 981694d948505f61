/*
 * Shows a popup that collects text typed into an entry while the on-screen keyboard is suppressed,
 * and reports that text as a barcode reading once input stops changing. Each text change stores
 * the new text and the time of the change. A timer started on appearing ticks every SLEEP_TIME ms,
 * and once TIME_SCANNING ms pass with no further change it asks the app to close the popup and
 * sends the reading. Back button, background click and popup tap also send the reading.
 * IsKeepTimerAlive is cleared when a reading is sent or the page disappears, and the next tick
 * then ends the timer.
 */
using System;
using Xamarin.Forms;

namespace TeltaNor {
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class BarcodePage : global::Rg.Plugins.Popup.Pages.PopupPage {
        private TeltaNor.ViewModel.BarcodePageViewModel m_oViewModel = new TeltaNor.ViewModel.BarcodePageViewModel();
        private string m_strBarcodeID = string.Empty;

        const double TIME_SCANNING = 2000;
        const double SLEEP_TIME = 1000;

        DateTime? m_dtTextChanged;

        public BarcodePage() {
            this.InitializeComponent();
            this.BindingContext = this.m_oViewModel;

            m_oKeyboarddManager = DependencyService.Get<IKeyboardManager>(DependencyFetchTarget.GlobalInstance);
        }

        IKeyboardManager m_oKeyboarddManager;
        private bool IsKeepTimerAlive { get; set; }

        protected override void OnAppearing() {
            base.OnAppearing();

            this.HKEntryScanData.Text = "";
            this.HKEntryScanData.Focus();

            IsKeepTimerAlive = true;
            // Device.StartTimer keeps calling OnTimerTick for as long as it returns true.
            Device.StartTimer(TimeSpan.FromMilliseconds(SLEEP_TIME), OnTimerTick);

            // Any keyboard that shows while the popup is visible is hidden at once, so the entry
            // can keep focus without an on-screen keyboard.
            m_oKeyboarddManager?.RegisterAction((s, e) => {
                if (e == KeyboardState.Show) {
                    (s as IKeyboardManager).HideKeyboard();
                }
            });
        }

        protected override void OnDisappearing() {
            base.OnDisappearing();

            IsKeepTimerAlive = false;
            m_oKeyboarddManager?.UnregisterAction();
        }

        /// <summary>
        /// Unsubscribes before popping, so a later close message cannot pop another popup.
        /// </summary>
        private async void OnMessagingCenterPageClose(object oSender, MCNotifierInfoPopupPageClose oInfo) {
            MessagingCenter.Unsubscribe<MCNotifierPopupPageClose, MCNotifierInfoPopupPageClose>(this, MCNotifierInfoPopupPageClose.NotifierID.ToString());
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(true);
        }

        /// <summary>
        /// Sends whatever text has been collected so far, which may be empty, before the base
        /// handling runs.
        /// </summary>
        protected override bool OnBackButtonPressed() {
            this.NotifyBarcodeReading(MCNotifierInfoBarcodeReading.EnumResultCode.Success);
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked() {
            this.NotifyBarcodeReading(MCNotifierInfoBarcodeReading.EnumResultCode.Success);
            return base.OnBackgroundClicked();
        }

        private bool OnTimerTick() {
            bool bNeedToKeepTimerAlive = false;
            if (IsKeepTimerAlive == true) {

                // With no text change yet, MaxValue makes the test false and the timer keeps
                // waiting. If the last change was at time t and a tick comes at t+2.5 s, then
                // t+0.5 s > t and the popup closes; with 1 s ticks, closing happens 2 to 3 s after
                // the last change.
                if (DateTime.Now - TimeSpan.FromMilliseconds(TIME_SCANNING) > (m_dtTextChanged ?? DateTime.MaxValue)) {
                    this.NotifyPageClose();
                    this.NotifyBarcodeReading(MCNotifierInfoBarcodeReading.EnumResultCode.Success);
                } else {
                    bNeedToKeepTimerAlive = true;
                }
            }
            return bNeedToKeepTimerAlive;
        }

        private void OnHKEntryScanDataTextChanged(object sender, TextChangedEventArgs args) {
            // The time is only reset when the text actually differs, so a repeated identical value
            // does not extend the wait.
            if (this.m_strBarcodeID != args.NewTextValue) {
                this.m_strBarcodeID = args.NewTextValue;
                this.m_dtTextChanged = DateTime.Now;
            }
        }

        /// <summary>
        /// Focus on the prompt label is passed straight back to the entry.
        /// </summary>
        private void OnLabelPromptFocus(object sender, FocusEventArgs args) {
            this.HKEntryScanData.Focus();
        }

        private void OnPopupTapped(object sender, System.EventArgs oArgs) {
            this.NotifyPageClose();
            this.NotifyBarcodeReading(MCNotifierInfoBarcodeReading.EnumResultCode.Success);
        }


        /// <summary>
        /// Stops the timer by clearing IsKeepTimerAlive, so every path that reports a reading also
        /// ends the polling.
        /// </summary>
        private void NotifyBarcodeReading(MCNotifierInfoBarcodeReading.EnumResultCode eRsultCode) {
            App oApp = (App)App.Current;
            oApp.OnMessagingCenterNotify(new MCNotifierInfoBarcodeReading(eRsultCode, this.m_strBarcodeID, MCNotifierInfoBarcodeReading.ScanSource.SoftwareButton));
            IsKeepTimerAlive = false;
        }

        private void NotifyPageClose() {
            App oApp = (App)App.Current;
            // The subscription is made before the close notification is sent, so a response to it
            // can reach OnMessagingCenterPageClose.
            MessagingCenter.Subscribe<MCNotifierPopupPageClose, MCNotifierInfoPopupPageClose>(this, MCNotifierInfoPopupPageClose.NotifierID.ToString(), this.OnMessagingCenterPageClose);
            oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());
        }
    }
}

/*
 * Builds the application-wide settings screen from a MainSettingsVm that the page creates itself.
 * The constructor fills a vertical scroll view with section headers and setting rows from ViewNew,
 * and leaves some rows out depending on Device.RuntimePlatform. The web service, mobile users,
 * log, about and product key rows get a tap handler when their cell is enabled, and each handler
 * opens its own page. While shown, the page forwards input-view update messages to the layout, on
 * top of the color-picker subscription made by SettingsPage. A language change raises a restart
 * alert, and the hardware back button is consumed.
 */
using TeltaNor.Resources.RESX;

using Newtonsoft.Json;
using SkiaSharp;

using System;
using System.Diagnostics;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;

namespace TeltaNor
    {
    public class MainSettingsPage : SettingsPage
        {
        /// <summary>
        /// Created together with the page, so it already exists when the constructor sets it as the
        /// BindingContext. The tap handlers later reuse its sub-models.
        /// </summary>
        private TeltaNor.ViewModel.MainSettingsVm m_vm = new TeltaNor.ViewModel.MainSettingsVm ();

        /// <summary>
        /// Unlike the other rows, this one is kept as a field, so that the restart alert can be
        /// attached to its SelectionChanged event once the layout is built.
        /// </summary>
        private ExPickerView m_pkrLang;

        private ScrollView m_oScrollView;
        private ExStackLayout m_oScrollViewLayout;


        public MainSettingsPage ()
            {

            BindingContext = m_vm;

            // Unlike the chart settings pages, this title is a fixed resource string rather than a
            // binding.
            Title = TeltaNorRes.IDS_Verbatim_Settings;

            m_oScrollView = new ScrollView();
            m_oScrollViewLayout = new ExStackLayout();

            m_oScrollView.IsVisible = true;
            m_oScrollView.BackgroundColor = Color.White;

            m_oScrollView.HorizontalOptions = LayoutOptions.FillAndExpand;
            m_oScrollView.VerticalOptions = LayoutOptions.FillAndExpand;

            m_oScrollView.Orientation = ScrollOrientation.Vertical;                   // vertically scrolling only
            m_oScrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Never;      // the horizontal scrollbar not visible

            // Zero spacing places the rows directly against each other.
            m_oScrollViewLayout.Spacing = 0;

            m_oScrollView.Content = m_oScrollViewLayout;              // this.Content

            // Rows appear in the order they are added. Each Section call starts a group, and the
            // calls after it fill that group until the next Section call.
            m_oScrollViewLayout.Children.Add (ViewNew.Section (m_vm._vmGeneral));
            m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmOperatingStateRequired));
            m_oScrollViewLayout.Children.Add (ViewNew.PickerGuid (m_vm._vmFrequencyUnits));
            // Built apart from the Add call, so the page keeps its own reference to the language
            // picker.
            m_pkrLang = ViewNew.PickerGuid (m_vm._vmLanguage);
            m_oScrollViewLayout.Children.Add (m_pkrLang);
            m_oScrollViewLayout.Children.Add (ViewNew.Section (m_vm._vmPointForms));
            m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmScanRequired));
            m_oScrollViewLayout.Children.Add (ViewNew.PickerGuid (m_vm._vmPositionAfterScan));
            m_oScrollViewLayout.Children.Add (ViewNew.PickerGuid (m_vm._vmNavigationAfterScan));

            // The thermal image location row is added only on Android and iOS. Every other
            // platform, UWP included, leaves it out.
            switch (Device.RuntimePlatform)
                {
                case Device.Android:
                case Device.iOS:
                    m_oScrollViewLayout.Children.Add (ViewNew.PickerGuid (m_vm._vmThermImageLocation));
                    break;
                }

            m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmAutofillUserDefinedForms));
            m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmShowBoundaryMessages));
            m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmDisplayInstructions));
            m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmDisplayImage));
            m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmDisplayAlert));
            m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmSkippedPointNoteRequired));

            m_oScrollViewLayout.Children.Add (ViewNew.Section (m_vm._vmDocuments));
            m_oScrollViewLayout.Children.Add (ViewNew.PickerGuid (m_vm._vmDocType));
            m_oScrollViewLayout.Children.Add (ViewNew.PickerGuid (m_vm._vmDocThermSource));
            m_oScrollViewLayout.Children.Add (ViewNew.PickerGuid (m_vm._vmDocFormat));
            m_oScrollViewLayout.Children.Add (ViewNew.EntryText (m_vm._vmDocPrefix));
            m_oScrollViewLayout.Children.Add (ViewNew.PickerInt (m_vm._vmDocDigits));
            m_oScrollViewLayout.Children.Add (ViewNew.EntryText (m_vm._vmDocSuffix));
            m_oScrollViewLayout.Children.Add (ViewNew.EntryText (m_vm._vmDocExtension));

            m_oScrollViewLayout.Children.Add (ViewNew.Section (m_vm._vmImages));
            m_oScrollViewLayout.Children.Add (ViewNew.PickerGuid (m_vm._vmStoredImageSize));

            // On iOS, the Hardware and Liberator sections and all of their rows are left out.
            // Every other platform gets them.
            switch (Device.RuntimePlatform)
                {
                case Device.iOS:
                    // nop
                    break;

                default:
                    m_oScrollViewLayout.Children.Add (ViewNew.Section (m_vm._vmHardware));
                    m_oScrollViewLayout.Children.Add (ViewNew.PickerGuid (m_vm._vmTemperatureDevice));
                    m_oScrollViewLayout.Children.Add (ViewNew.PickerGuid (m_vm._vmVibrationDevice));
                    m_oScrollViewLayout.Children.Add (ViewNew.Section (m_vm._vmLiberator));
                    m_oScrollViewLayout.Children.Add (ViewNew.PickerInt (m_vm._vmSpectrumAverages));
                    m_oScrollViewLayout.Children.Add (ViewNew.EntryInt (m_vm._vmSensorSensitivity));
                    m_oScrollViewLayout.Children.Add (ViewNew.PickerInt (m_vm._vmSensorSettlingTime));
                    m_oScrollViewLayout.Children.Add (ViewNew.EntryText (m_vm._vmBluetoothAddress));
                    m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmUseICPPower));
                    m_oScrollViewLayout.Children.Add (ViewNew.PickerInt (m_vm._vmBluetoothPacketSize));
                    break;
                }

            // The Scanner header is always added; only the device scan button switch under it
            // depends on the platform.
            m_oScrollViewLayout.Children.Add (ViewNew.Section (m_vm._vmScanner));

            // Skipped on iOS, where the Scanner group therefore starts with the NFC/RFID switch.
            switch (Device.RuntimePlatform)
                {
                case Device.iOS:
                    // nop
                    break;

                default:
                    m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmEnableDeviceScanButton));
                    break;
                }

            m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmEnableNfcRfid));
            m_oScrollViewLayout.Children.Add (ViewNew.PickerGuid (m_vm._vmSoftButtonScannerType));

            m_oScrollViewLayout.Children.Add (ViewNew.Section (m_vm._vmSecurity));
            m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmPinRequired));
            m_oScrollViewLayout.Children.Add (ViewNew.PickerGuid (m_vm._vmSigninMethod));

            m_oScrollViewLayout.Children.Add (ViewNew.Section (m_vm._vmAdvanced));
            m_oScrollViewLayout.Children.Add (ViewNew.EntryInt (m_vm._vmSqlServerQueryTimeout));
            m_oScrollViewLayout.Children.Add (ViewNew.EntryInt (m_vm._vmUploadMaximumChunkSize));

            // The asynchronous upload switch is left out on UWP, while the chunk-size entries
            // around it show on every platform.
            switch (Device.RuntimePlatform)
                {
                case Device.UWP:
                    // nop
                    break;

                default:
                    m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmUploadFileAsynchronously));
                    break;
                }

            m_oScrollViewLayout.Children.Add (ViewNew.EntryInt (m_vm._vmDownloadMaximumChunkSize));

            // Same rule for downloads: the asynchronous download switch is omitted only on UWP.
            switch (Device.RuntimePlatform)
                {
                case Device.UWP:
                    // nop
                    break;

                default:
                    m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmDownloadFileAsynchronously));
                    break;
                }

            m_oScrollViewLayout.Children.Add (ViewNew.EntryInt (m_vm._vmWebClientTimeout));
            // These three rows come from the ViewNew_ helpers below. Each one adds a tap handler
            // to the shared ViewNew view when the row's cell is enabled.
            m_oScrollViewLayout.Children.Add (ViewNew_WebService (m_vm._vmWebService));
            m_oScrollViewLayout.Children.Add (ViewNew_MobileUsers (m_vm._vmMobileUsers));
            m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmUseAliasInCollectedBy));

            m_oScrollViewLayout.Children.Add (ViewNew.Section (m_vm._vmLogging));
            m_oScrollViewLayout.Children.Add (ViewNew.EntryInt (m_vm._vmMaximumLogFileSize));
            m_oScrollViewLayout.Children.Add (ViewNew.Switch (m_vm._vmTrace));
            // The log viewer row uses the same helper pattern, with LogTapped as its handler.
            m_oScrollViewLayout.Children.Add (ViewNew_Log (m_vm._vmLogViewer));

            m_oScrollViewLayout.Children.Add (ViewNew.Section (m_vm._vmApplication));
            // The About and product key rows close the Application section, and each gets its own
            // tap handler through a helper.
            m_oScrollViewLayout.Children.Add (ViewNew_About (m_vm._vmAbout));
            m_oScrollViewLayout.Children.Add (ViewNew_ProductKey (m_vm._vmProductKey));

            // The page content is set only after every row exists.
            Content = m_oScrollView;

            // Attached last, once the picker is in the layout. It stays attached for the page's
            // lifetime, so every selection change raises the alert.
            m_pkrLang.SelectionChanged += OnLang_SelectionChanged;
            }		// constructor



        protected override void OnAppearing()
            {
            // The base call registers the SettingsPage color-picker subscription. The page then
            // enables the swipe gesture on the app's main page and adds the input-view
            // subscription that OnDisappearing removes.
            base.OnAppearing();

            // Enable ExPage manual swipe gesture
            ((App) Application.Current).GetAppMainPage().IsGestureEnabled = true;

            // Subscribe
            MessagingCenter.Subscribe <MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate> (
                this,
                MCNotifierInfoInputViewUpdate.NotifierID.ToString(),
                OnMessagingCenterInputViewUpdate);
            }		// OnAppearing()



        protected override void OnDisappearing()
            {
            // This method removes only the input-view subscription; the base call removes the
            // color-picker one.
            base.OnDisappearing();

            // Unsubscribe
            MessagingCenter.Unsubscribe <MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate> (
                this,
                MCNotifierInfoInputViewUpdate.NotifierID.ToString());
            }



        protected override void ResetToDefaults()
            {
            }		// ResetToDefaults()



        /// <summary>
        /// The tap handler is attached only if IsCellEnabled is true at the moment the view is
        /// built. A later change to that flag neither adds nor removes it.
        /// </summary>
        private ExStatusView ViewNew_WebService (TeltaNor.ViewModel.StatusVm vm)
            {
            ExStatusView oView = ViewNew.Status (vm);

            switch (vm.IsCellEnabled)
                {
                case true:
                    oView.Tapped += WebServiceTapped;
                    break;
                }

            return oView;
            }		// ViewNew_WebService()



        /// <summary>
        /// Product key row. It uses the same enabled check as the other helpers, with
        /// ProductKeyTapped as its handler.
        /// </summary>
        private ExTextView ViewNew_ProductKey (TeltaNor.ViewModel.ProdKeyVm vm)
            {
            ExTextView oView = ViewNew.ProdKey (vm);

            switch (vm.IsCellEnabled)
                {
                case true:
                    oView.Tapped += ProductKeyTapped;
                    break;
                }

            return oView;
            }		// ViewNew_ProductKey()



        /// <summary>
        /// About row. It uses the same enabled check, with AboutTapped as its handler.
        /// </summary>
        private ExTextView ViewNew_About (TeltaNor.ViewModel.TextVm vm)
            {
            ExTextView oView = ViewNew.Text (vm);

            switch (vm.IsCellEnabled)
                {
                case true:
                    oView.Tapped += AboutTapped;
                    break;
                }

            return oView;
            }		// ViewNew_About()



        /// <summary>
        /// Log viewer row. It uses the same enabled check, with LogTapped as its handler.
        /// </summary>
        private ExTextView ViewNew_Log (TeltaNor.ViewModel.TextVm vm)
            {
            ExTextView oView = ViewNew.Text (vm);

            switch (vm.IsCellEnabled)
                {
                case true:
                    oView.Tapped += LogTapped;
                    break;
                }

            return oView;
            }		// ViewNew_Log()



        /// <summary>
        /// Mobile users row. It uses the same enabled check, with MobileUsersTapped as its handler.
        /// </summary>
        private ExTextView ViewNew_MobileUsers (TeltaNor.ViewModel.TextVm vm)
            {
            ExTextView oView = ViewNew.Text (vm);

            switch (vm.IsCellEnabled)
                {
                case true:
                    oView.Tapped += MobileUsersTapped;
                    break;
                }

            return oView;
            }		// ViewNew_MobileUsers()



        private async void WebServiceTapped (object sender, EventArgs e)
            {
            // Opens the domain sign-in page modally in its Settings mode. It passes null as the
            // second argument and the same StatusVm object the web-service row was built from.
            await ExPushModalAsync (new DomainSigninPage (DomainSigninPage.OpMode.Settings, null, m_vm._vmWebService));
            }		// WebServiceTapped()
        


        private async void ProductKeyTapped(object sender, EventArgs e)
            {

            

            // The field is passed by ref, so the ProductKeyPageVm constructor is able to assign a
            // different object to m_vm._vmProductKey itself.
            TeltaNor.ViewModel.ProductKeyPageVm oNewVm = new TeltaNor.ViewModel.ProductKeyPageVm (ref m_vm._vmProductKey);
            // Passed to ProductKeyPage as its pop-after-save flag.
            bool bPopAfterSave = false;

            await ExPushModalAsync(new ProductKeyPage(oNewVm, bPopAfterSave));
            }		// ProductKeyTapped()



        private async void AboutTapped(object sender, EventArgs e)
            {
            // A fresh AboutPageVm is built on each tap. The About page opens as an animated
            // Rg.Plugins.Popup popup rather than through the page's own navigation stack.
            TeltaNor.ViewModel.AboutPageVm oVm = new TeltaNor.ViewModel.AboutPageVm ();

            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync (new AboutPage (oVm), true);
            }		// AboutTapped()



        private async void LogTapped (object sender, EventArgs e)
            {
            // On UWP the log page is pushed modally. On every other platform it goes through
            // ExPushAsync, with false as the second argument. Each tap creates a new LogPage.
            switch (Device.RuntimePlatform)
                {
                case Device.UWP:
                    await ExPushModalAsync (new LogPage ());
                    break;

                default:
                    await ExPushAsync (new LogPage (), false);
                    break;
                }
            }		// LogTapped()



        private async void MobileUsersTapped (object sender, EventArgs e)
            {
            // Each tap creates a new MobileUserListPage and shows it modally.
            await ExPushModalAsync (new MobileUserListPage ());
            }		// MobileUsersTapped()



        /// <summary>
        /// Returning true tells Xamarin.Forms the back button press has been handled, so the
        /// hardware back button never pops this page.
        /// </summary>
        protected override bool OnBackButtonPressed ()
            {
            return true;
            }



        private async void OnLang_SelectionChanged (object sender, EventArgs a)
            {
            // With a null title, the alert shows only the restart message and an OK button. The
            // handler itself does not apply the chosen language.
            await DisplayAlert ((string) null, TeltaNorRes.IDS_RestartAppForChanges, TeltaNorRes.IDS_OK);
            }



        private void OnMessagingCenterInputViewUpdate (object oSender, MCNotifierInfoInputViewUpdate oInfo)
            {
            // Hands the view carried by the message to the layout's UpdateInputViews. No source
            // filter was set, so a message from any sender of this type arrives here.
            m_oScrollViewLayout.UpdateInputViews (oInfo.InputView);
            }		// OnMessagingCenterInputViewUpdate()

        }		// class MainSettingsPage
    }		// namespace TeltaNor

using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using TeltaNor.Model;
using TeltaNor.Resources.RESX;
using TeltaNor.Utility.FileAccess;
using TeltaNor.ViewModel;
using RalreTec;
using Rg.Plugins.Popup.Services;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SigninPage : ExPage
	{
		private readonly SignInViewModel m_oViewModel;
		private bool m_bLoad = true;
		private List <ToolbarItem> m_oToolbarItems = new List<ToolbarItem>();
		private INfcScanner m_oNfcScanner = DependencyService.Get<INfcScanner>();

		private readonly DomainSigninPageViewModel m_oDomainSigninPageViewModel = new DomainSigninPageViewModel();
		private readonly MobileUserViewModel m_oMobileUserViewModel = new MobileUserViewModel();

		/// <summary>
		/// The page and the view model share m_oMobileUserViewModel, so the user list that
		/// PostAppearing loads is the same one the picker is filled from.
		/// </summary>
		public SigninPage ()
		{
			InitializeComponent ();
			m_oViewModel = new SignInViewModel (m_oMobileUserViewModel);
			BindingContext = m_oViewModel;
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
            // Enable the gestures if they were disabled while we were navigating 
            // away to allow the user to use gestures for navigating back and forth
            App Temp = (App) Application.Current;
			Temp.GetAppMainPage ().IsGestureEnabled = true;

			ResetToolbarItems ();

			// If its the first time loading the page, perform an extra step of checking
			if (App.NeedStartupChecks) {
				// On the first appearance the startup checks run before the usual post-appearing
				// step. OnMcnStartupChecks chains on to that step through
				// MCNotifierInfoStartupChecksUpdate, so the post-appearing step is never
				// subscribed twice.
				MessagingCenter.Subscribe<MCNotifierStartupChecks, MCNotifierInfoStartupChecks> (this, MCNotifierInfoStartupChecks.NotifierID.ToString (), OnMcnStartupChecks);
				Temp.OnMessagingCenterNotify (new MCNotifierInfoStartupChecks ());
			} else {
				MessagingCenter.Subscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing> (this, MCNotifierInfoPostPageAppearing.NotifierID.ToString (), OnMessagingCenterPostPageAppearing);
				Temp.OnMessagingCenterNotify (new MCNotifierInfoPostPageAppearing ());
			}
		}

		protected override void OnDisappearing ()
		{
			base.OnDisappearing ();
            App.BreakOnAssert = true;
            MessagingCenter.Unsubscribe<MCNotifierDomainSigninPageUpdate, MCNotifierInfoDomainSigninPageUpdate> (this, MCNotifierInfoDomainSigninPageUpdate.NotifierID.ToString ());

			if (m_oViewModel.IsEnabledToolbarItemBarcode) {
				MessagingCenter.Unsubscribe<MCNotifierBarcodeReading, MCNotifierInfoBarcodeReading> (this, MCNotifierInfoBarcodeReading.NotifierID.ToString ());

				App Temp = (App)Application.Current;
				if (AppReg.EnableDeviceScanButton) { 
					if (Temp.AppEmbeddedBarcodeScanner != null && Temp.AppEmbeddedBarcodeScanner.CanStop) {
						Temp.AppEmbeddedBarcodeScanner.Stop ();
					}
				}
			}
		}

		async void OnMcnStartupChecks(object oSender, MCNotifierInfoStartupChecks oInfo)
		{
			MessagingCenter.Unsubscribe<MCNotifierStartupChecks, MCNotifierInfoStartupChecks> (this, MCNotifierInfoStartupChecks.NotifierID.ToString ());
			MessagingCenter.Subscribe<MCNotifierStartupChecksUpdate, MCNotifierInfoStartupChecksUpdate> (this, MCNotifierInfoStartupChecksUpdate.NotifierID.ToString (), OnMessagingCenterStartupChecksUpdate);

			// The flag is cleared before the checks are awaited. A second OnAppearing while the
			// checks are still running takes the normal path and does not start them again.
			App.NeedStartupChecks = false;
			var oChecker = new StartupChecker ();
			// When the checks fail the app exits and the sign-in page is never used. On success
			// the reply is sent as a message, not by calling the handler directly, so it reaches
			// whoever is subscribed to the update notifier.
			if (await oChecker.PerformChecks ()) {
				// Send return notification
				App Temp = (App)Application.Current;
				Temp.OnMessagingCenterNotify (new MCNotifierInfoStartupChecksUpdate (MCNotifierInfoStartupChecksUpdate.EnumReturnCode.OK));
			} else {
				var Manager = DependencyService.Get<IAppManager> ();
				Manager.Exit ();
			}
		}

		void OnMessagingCenterStartupChecksUpdate(object oSender, MCNotifierInfoStartupChecksUpdate oInfo)
		{
			MessagingCenter.Unsubscribe<MCNotifierStartupChecksUpdate, MCNotifierInfoStartupChecksUpdate> (this, MCNotifierInfoStartupChecksUpdate.NotifierID.ToString ());

			MessagingCenter.Subscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing> (this, MCNotifierInfoPostPageAppearing.NotifierID.ToString (), OnMessagingCenterPostPageAppearing);

			// Send return notification
			App Temp = (App)Application.Current;
			Temp.OnMessagingCenterNotify (new MCNotifierInfoPostPageAppearing());
		}

		async void OnMessagingCenterPostPageAppearing(object oSender, MCNotifierInfoPostPageAppearing oInfo)
		{
			// Each notifier in this page is a one-shot subscription. The handler unsubscribes
			// first, so if it is notified again before the next OnAppearing, PostAppearing does
			// not run twice.
			MessagingCenter.Unsubscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing> (this, MCNotifierInfoPostPageAppearing.NotifierID.ToString ());
			await PostAppearing ();
		}

		private async Task PostAppearing()
		{
			// Credentials and users load only once for each time m_bLoad is set. It starts true,
			// and after a successful domain sign-in update it is set true again so the list
			// reloads. Plain reappearances skip the reload.
			if (m_bLoad) {
				m_bLoad = false;
				await m_oDomainSigninPageViewModel.LoadCredentials();
				await m_oMobileUserViewModel.LoadMobileUserListEx (true);
				PopulateUserList ();
			}

			// If the Barcode toolbar button is enabled, subscribe to the Barcode message
			// We keep the subscription active throughout the display duration of the
			// sign-in page. Unsubscription takes place when the user navigates away from the page
			if (m_oViewModel.IsEnabledToolbarItemBarcode) {
				// This subscription is removed only in OnDisappearing, and only while the barcode
				// toolbar item is enabled. If the enabled state changes between appearing and
				// disappearing, the subscription can be left behind or removed when it was never
				// made.
				MessagingCenter.Subscribe<MCNotifierBarcodeReading, MCNotifierInfoBarcodeReading> (this, MCNotifierInfoBarcodeReading.NotifierID.ToString (), OnMessageCenterBarcodeReading);

				// Check if a pre-recorded Barcode exists and process it, if necessary
				App Temp = (App)Application.Current;
				// A scan taken before this page could listen is kept in BarcodeReadingEx. It is
				// replayed through the same notifier and then cleared, so it is handled only once.
				if (Temp.BarcodeReadingEx != null) {
					Temp.OnMessagingCenterNotify(new MCNotifierInfoBarcodeReading(Temp.BarcodeReadingEx));
					Temp.BarcodeReadingEx = null;
				}

				if (AppReg.EnableDeviceScanButton) { 
					// Start must finish before RequestScan. Each call is guarded by its Can* flag,
					// so running it again on a scanner that is already started does nothing.
					if (Temp.AppEmbeddedBarcodeScanner != null && Temp.AppEmbeddedBarcodeScanner.CanStart) {
						await Temp.AppEmbeddedBarcodeScanner.Start();
					}
					if (Temp.AppEmbeddedBarcodeScanner != null && Temp.AppEmbeddedBarcodeScanner.CanRequestScan) {
						Temp.AppEmbeddedBarcodeScanner.RequestScan ();
					}
				}
			}
		}

		private async void OnSignInTapped(object sender, EventArgs e)
		{
			bool bSignIn = false;

            // Clean up the temporary folder
            DataAccess oDA = new DataAccess();
            // The temporary folder is cleared on every tap, even when the PIN is rejected
            // afterwards.
            oDA.CleanTmpFolder();

            if (m_oViewModel.PinEntryEnabled) {
				// The PIN must be exactly CryptoServices.PinLength characters and all digits. An
				// empty PIN fails the length check. Its hash is compared as a string with ordinal,
				// case-sensitive rules against UserPinHash, so both must use the same string form
				// from FromByteToString.
				if (m_oViewModel.Pin.Length == CryptoServices.PinLength && Util.IsDigit(m_oViewModel.Pin)) {
					var oPin = CryptoServices.sha256 (m_oViewModel.Pin, 32);
					if (CryptoServices.FromByteToString (oPin).Equals (m_oViewModel.UserPinHash, StringComparison.Ordinal)) {
						// Clear the PIN entry for security reasons
						m_oViewModel.Pin = string.Empty;
						bSignIn = true;
					} else {
						await DisplayAlert (TeltaNorRes.IDS_PageTitle_SignIn, TeltaNorRes.IDS_SignInError_PinInvalid, TeltaNorRes.IDS_OK);
					}
				} else {
					await DisplayAlert (TeltaNorRes.IDS_PageTitle_SignIn, TeltaNorRes.IDS_SignInError_PinLength, TeltaNorRes.IDS_OK);
				}
			} else {
				// With PIN entry turned off, a tap signs in the selected user with no check.
				bSignIn = true;
			}

			if (bSignIn) {
				var oUser = m_oViewModel.GetSelectedUser();
                // SignedInUser is reset to Guid.Empty before the user is handed over. The App
                // fields must be set before OnSignIn is called, which then reads them.
                AppReg.SignedInUser = Guid.Empty;
                App Temp = (App)Application.Current;
                Temp.User = oUser;
                Temp.UserDisplayName = m_oViewModel.GetSelectedUserDisplayName(ctrlUserNamePicker);
                Temp.OnSignIn();
			}
		}

		private void OnUserNameSelectionChanged(object sender, EventArgs e)
		{
			m_oViewModel.OnUserNameSelectionChanged (ctrlUserNamePicker);
		}

		private void CaldevioLogoSignInView(object sender, SKPaintSurfaceEventArgs e)
		{
			// Each object is checked for null, so a paint call without a surface or canvas draws
			// nothing instead of throwing. The canvas is cleared first, so a missing logo resource
			// leaves a blank area.
			if (e != null) {
				SKImageInfo oImageInfo = e.Info;
				SKSurface oSurface = e.Surface;
				if (oSurface != null) {
					SKCanvas oCanvas = oSurface.Canvas;
					if (oCanvas != null) {
						oCanvas.Clear ();
						var oCanvasView = sender as SKCanvasView;
						if (oCanvasView != null && oCanvasView.BindingContext is SignInViewModel) {
							using (Stream oStream = GetType ().Assembly.GetManifestResourceStream (UtilitySkia.GetCaldevioLogoSignInSvg ())) {
								if (oStream != null) {
									UtilitySkia.DrawPictureSvg (oImageInfo, oCanvas, oStream);
								}
							}
						}
					}
				}
			}
		}


		// Handle barcode reading
		private async void OnBarcodeClicked(object sender, EventArgs e)
		{
			await InvokeBarcodeScan ();
		}

		private async void OnMessageCenterBarcodeReading(object oSender, MCNotifierInfoBarcodeReading oInfo)
		{
			try {
				App.BreakOnAssert = true;

				if (oInfo.ResultCode == MCNotifierInfoBarcodeReading.EnumResultCode.Success) {
					// Extract inner information contained in the barcode per specifications
					string sBarcode = oInfo.BarcodeID;
					// A successful scan with an empty or null ID, or one that IsAcceptedScan
					// rejects, is dropped with no message. The finally block still re-arms the
					// scanner.
					if (sBarcode != null && sBarcode.Length > 0) {
						// Validate the barcode
						if (oInfo.IsAcceptedScan()) {
							// Locate the barcode object
							var lstUsers = m_oViewModel.LocateUser(sBarcode.Trim());
							switch (lstUsers.Count) {
								case 0:
									// Interrupt the flow, produce an error and return to the caller
									string sError = string.Format (TeltaNorRes.IDS_SignInError_UserBarcodeNotFound, sBarcode);
									await DisplayAlert (TeltaNorRes.IDS_PageTitle_SignIn, sError, TeltaNorRes.IDS_OK);
									break;
								case 1:
									// Call view model to set the user-name within the picker control
									m_oViewModel.SetCurrentUser(lstUsers[0].PK, ctrlUserNamePicker);
									break;
								// Two or more matches open a popup picker. The chosen user's Guid
								// comes back through MCNotifierInfoPickerPageUpdate, so the
								// subscription must be made before the popup is pushed.
								default:
									// We have more than one element in the list, so we need to
									// present a picker page
									MessagingCenter.Subscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate> (this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString (), OnMessagingCenterPickerPageUpdate);
									var oPickerPage = new PickerPage(m_oViewModel.SelectUserViewModel(lstUsers, ctrlUserNamePicker));
									await PopupNavigation.Instance.PushAsync(oPickerPage, false);
									break;
							}
						}
					}
				}
			}
			catch (Exception oException) {
				App.Logger.LogException (oException);
			}
			finally {
				// The device scanner is re-armed whether the handling succeeded or threw, so the
				// next badge can be read without tapping the toolbar again.
				if (AppReg.EnableDeviceScanButton) { 
					App Temp = (App)Application.Current;
					if (Temp.AppEmbeddedBarcodeScanner != null && Temp.AppEmbeddedBarcodeScanner.CanRequestScan) {
						Temp.AppEmbeddedBarcodeScanner.RequestScan ();
					}
				}
			}
		}

		private void OnMessagingCenterPickerPageUpdate(object oSender, MCNotifierInfoPickerPageUpdate oInfo)
		{
			MessagingCenter.Unsubscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate> (this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString ());
			if (oInfo.ReturnCode == MCNotifierInfoPickerPageUpdate.EnumReturnCode.OK) {
				// The value returned is the user-guid of the user selected
				if (oInfo.Data is Guid) {
					var oNewGuid = (Guid)oInfo.Data;
					m_oViewModel.SetCurrentUser (oNewGuid, ctrlUserNamePicker);
				}
			}
		}

		private async void OnMessagingCenterDomainSigninPageUpdate(object oSender, MCNotifierInfoDomainSigninPageUpdate oInfo)
		{
			MessagingCenter.Unsubscribe<MCNotifierDomainSigninPageUpdate, MCNotifierInfoDomainSigninPageUpdate> (this, MCNotifierInfoDomainSigninPageUpdate.NotifierID.ToString ());
			if (oInfo.ReturnCode == MCNotifierInfoDomainSigninPageUpdate.EnumReturnCode.OK) {
				m_bLoad = true;
				await PostAppearing ();
			}
		}

		private async Task InvokeBarcodeScan()
		{
			if (AppReg.SoftButtonScannerType.Equals (Constant.SoftButtonScannerType.Wedge)) {
                await PopupNavigation.Instance.PushAsync(new BarcodePage(), false);
			}
			else if (AppReg.SoftButtonScannerType.Equals (Constant.SoftButtonScannerType.Camera)) {
                // Allow scanner to display errors
                App.BreakOnAssert = false;
                if (Device.RuntimePlatform == Device.UWP) {
					// On UWP the camera page is pushed as a modal page. On other platforms it is
					// pushed onto the navigation stack.
					await ExPushModalAsync (new CameraScannerPage (new CameraScannerPageOptions (false)));
				}
				else {
					await ExPushAsync(new CameraScannerPage (new CameraScannerPageOptions (false)), false);
				}
			}
			else if (AppReg.SoftButtonScannerType.Equals (Constant.SoftButtonScannerType.None)) {
				await DisplayAlert (TeltaNorRes.IDS_PageTitle_SignIn, TeltaNorRes.IDS_SoftScanNotMapped, TeltaNorRes.IDS_OK);
			}
			else if (AppReg.SoftButtonScannerType.Equals (Constant.SoftButtonScannerType.NFC)) {
				// Though we are testing at this level, we still need to test further down below
				if (m_oNfcScanner != null) {
					// Notice that confirming existence in the upper layer allows for the proper
					// displaying of the error. The lower layer will also check for availability
					// of NFC and return silently but with return code indicating that NFC is
					// not available
					if (m_oNfcScanner.IsNfcReadingAvailable()) {
						await m_oNfcScanner.BeginSession();
					} else {
						MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert> (this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString (), OnMessagingCenterPageDisplayAlert);
						App Temp = (App)Application.Current;
						Temp.OnMessagingCenterNotify (new MCNotifierInfoPageDisplayAlert (TeltaNorRes.IDS_Barcode_BarcodeSearch, TeltaNorRes.IDS_Nfc_Unavailable, TeltaNorRes.IDS_OK));
					}
				}
			}
		}

		// Handler for Message Center alert notifications
		async void OnMessagingCenterPageDisplayAlert(object oSender, MCNotifierInfoPageDisplayAlert oInfo)
		{
			MessagingCenter.Unsubscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert> (this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString ());
			await DisplayAlert (oInfo.Title, oInfo.Message, oInfo.Cancel);
		}

		protected override bool OnBackButtonPressed ()
		{
			// Returning true swallows the hardware back button, so the user cannot leave sign-in
			// that way.
			return true;
        }

		private void PopulateUserList()
		{
			// Populate the user-map with entries
			m_oMobileUserViewModel.PopulateMobileUserMapEx();

			// Populate UI with the user-list
			m_oViewModel.PopulateUserListPicker(ctrlUserNamePicker);
		}

		// Toolbar-Items (Actions)
		protected override void PopulateExToolbarItems_iOS ()
		{

			AddExToolbarItem (ToolbarItemOrder.Primary, (int)SignInViewModel.TBPriority.Barcode, "ToolbarItemBarcodeLabel", "ToolbarItemBarcodeIcon");
			AddExToolbarItemAction((int)SignInViewModel.TBPriority.Action);
		}

		protected override void PopulateExToolbarItems_Default()
		{
			AddExToolbarItem(ToolbarItemOrder.Primary, (int)SignInViewModel.TBPriority.Barcode, "ToolbarItemBarcodeLabel", "ToolbarItemBarcodeIcon");
		}

		protected override void RegisterToolbarItem(ToolbarItem oItem)
		{
			switch (oItem.Priority) {
				case (int)SignInViewModel.TBPriority.Barcode:
					oItem.Clicked += OnBarcodeClicked;
					break;
				case (int)SignInViewModel.TBPriority.Action:
					RegisterToolbarItemAction (oItem);
					break;
			}
		}

		protected override void UnregisterToolbarItem(ToolbarItem oItem)
		{
			switch (oItem.Priority) {
				case (int)SignInViewModel.TBPriority.Barcode:
					oItem.Clicked -= OnBarcodeClicked;
					break;
				case (int)SignInViewModel.TBPriority.Action:
					UnregisterToolbarItemAction (oItem);
					break;
			}
		}

		// Because one of our toolbar items maps to a the Barcode Scanner
		// and is enabled baded on a property of the view-model, we need to
		// override the base implementation for enabling it or leaving it
		// disabled
		protected override void SetToolbarItems()
		{
			// The barcode item is added only while the view model enables it. The Action item is
			// never added here.
			foreach (var oItem in ExImpl.ToolbarItems) {
				switch (oItem.Priority) {
					case (int)SignInViewModel.TBPriority.Barcode:
						if (m_oViewModel.IsEnabledToolbarItemBarcode) {
							ToolbarItems.Add (oItem);
						}
						break;
					case (int)SignInViewModel.TBPriority.Action:
						// Nothing needs to be done for this case statement
						break;
				}
			}
		}
	}
}

/*
 * Lets the user edit a note bound to an EditNotePageViewModel, adding text picked on a
 * predefined-note page or read from a barcode. Page setup runs through MessagingCenter:
 * OnAppearing subscribes the close, alert and post-appearing handlers and then notifies through
 * the app, whose post-appearing message runs PostAppearing once per appearance. PostAppearing
 * subscribes to barcode readings, replays any reading the app was holding, and starts the embedded
 * scanner. Accepted barcodes and predefined notes both reach the view model through
 * OnAddedPreDefinedNote, and OnDisappearing removes subscriptions and stops the scanner.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TeltaNor.Model;
using TeltaNor.Resources.RESX;

namespace TeltaNor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EditNotePage : ContentPage
	{
		/// <summary>
		/// View model that is also the binding context; every added note, from a barcode or a
		/// predefined-note page, goes to its OnAddedPreDefinedNote.
		/// </summary>
		private ViewModel.EditNotePageViewModel m_oViewModel;
        public ExPageImpl ExImpl { get; private set; }

        /// <summary>
        /// Resolved when the page is built; DependencyService returns null when no platform
        /// implementation is registered, which is why the NFC branch checks it first.
        /// </summary>
        INfcScanner m_oNfcScanner = DependencyService.Get<INfcScanner>();

        public EditNotePage(ViewModel.EditNotePageViewModel oViewModel)
		{
			InitializeComponent();
			// With the navigation back button hidden and OnBackButtonPressed returning true, the
			// page is left only through a page-close message.
			NavigationPage.SetHasBackButton(this, false);
			m_oViewModel = oViewModel;
			BindingContext = m_oViewModel;
            ExImpl = new ExPageImpl(this);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Each subscription is keyed by its notifier's NotifierID string, and unsubscribing
            // must use the same key and type pair.
            MessagingCenter.Subscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString(), OnMessagingCenterPageClose);
            MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);
            MessagingCenter.Subscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString(), OnMessagingCenterPostPageAppearing);

            App oApp = (App)Application.Current;
            // Published through the app so that the post-appearing handler just subscribed above
            // takes over the rest of the setup.
            oApp.OnMessagingCenterNotify(new MCNotifierInfoPostPageAppearing());



        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierPageDisplayAlert,MCNotifierInfoPageDisplayAlert>(this,  MCNotifierInfoPageDisplayAlert.NotifierID.ToString());
            // The barcode subscription is removed here because PostAppearing, not OnAppearing,
            // added it.
            MessagingCenter.Unsubscribe<MCNotifierBarcodeReading, MCNotifierInfoBarcodeReading>(this, MCNotifierInfoBarcodeReading.NotifierID.ToString());

            App oApp = (App)Xamarin.Forms.Application.Current;
            // The scanner is stopped only when the device scan button is enabled and the scanner
            // reports it can stop.
            if ((AppReg.EnableDeviceScanButton) && 
               (oApp.AppEmbeddedBarcodeScanner != null) && (oApp.AppEmbeddedBarcodeScanner.CanStop)
               )
            {
               oApp.AppEmbeddedBarcodeScanner.Stop();
            }


        }


        private async void OnMessagingCenterPostPageAppearing(object oSender, MCNotifierInfoPostPageAppearing oInfo)
        {
            // Unsubscribing first keeps PostAppearing to a single run per appearance even if the
            // message is published again.
            MessagingCenter.Unsubscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString());
            await PostAppearing();
        }


        private async Task PostAppearing()
        {
            // Subscribing before the replay below lets a held reading reach
            // OnMessageCenterBarcodeReading.
            MessagingCenter.Subscribe<MCNotifierBarcodeReading, MCNotifierInfoBarcodeReading>(this, MCNotifierInfoBarcodeReading.NotifierID.ToString(), OnMessageCenterBarcodeReading);

           App oApp = (App)Application.Current;
         
            if (oApp.BarcodeReadingEx != null)
            {
                // A reading the app stored while no page was listening is republished, then
                // cleared so it is handled only once.
                oApp.OnMessagingCenterNotify(new MCNotifierInfoBarcodeReading(oApp.BarcodeReadingEx));
                oApp.BarcodeReadingEx = null;
            }

            if (AppReg.EnableDeviceScanButton)
            {
              if ((oApp.AppEmbeddedBarcodeScanner != null) && (oApp.AppEmbeddedBarcodeScanner.CanStart))
               {
                  // The scanner is started and then asked for a scan, each step guarded by its own
                  // capability flag.
                  await oApp.AppEmbeddedBarcodeScanner.Start();
               }

              if ((oApp.AppEmbeddedBarcodeScanner != null) && (oApp.AppEmbeddedBarcodeScanner.CanRequestScan))
              {
                  oApp.AppEmbeddedBarcodeScanner.RequestScan();  
              }


            }



        }          



        private void OnMessagingCenterPredefinedNotePageUpdate(object oSender, MCNotifierInfoPredefinedNotePageUpdate oInfo)
		{
            // This subscription is one-shot: it is added on each toolbar click and dropped as soon
            // as the result arrives.
            MessagingCenter.Unsubscribe<MCNotifierPredefinedNotePageUpdate,MCNotifierInfoPredefinedNotePageUpdate>(this,MCNotifierInfoPredefinedNotePageUpdate.NotifierID.ToString());
		
			m_oViewModel.OnAddedPreDefinedNote(oInfo.Note);
		}

		protected override bool OnBackButtonPressed()
		{
			return (true);
		}

		private async void OnMessagingCenterPageClose(object oSender, MCNotifierInfoPageClose oInfo)
		{
			await Navigation.PopModalAsync().ConfigureAwait(false);
		}

        private async void OnMessagingCenterPageDisplayAlert(object oSender, MCNotifierInfoPageDisplayAlert oInfo)
        {          
            await DisplayAlert(oInfo.Title, oInfo.Message, oInfo.Cancel);
        }

		private async void OnToolbarItemAddPredefinedClicked(object sender, EventArgs e)
		{
			// Subscribed before pushing the predefined-note page so that page's update message is
			// caught.
			MessagingCenter.Subscribe<MCNotifierPredefinedNotePageUpdate, MCNotifierInfoPredefinedNotePageUpdate>(this, MCNotifierInfoPredefinedNotePageUpdate.NotifierID.ToString(), OnMessagingCenterPredefinedNotePageUpdate);

            await  ExImpl.PushModalAsync(new PreDefinedNotePage(), false);

		}

        private async void OnToolbarItemBarcodeClicked(object sender, EventArgs args)
        {
               await  InvokeBarcodeScan();
        }

        private async Task InvokeBarcodeScan()
        {
              // Chooses by the configured soft-button scanner: Wedge opens a popup, Camera opens a
              // scanner page, None shows a not-mapped alert, NFC starts a session; any other value
              // does nothing.
              if (AppReg.SoftButtonScannerType.Equals(Constant.SoftButtonScannerType.Wedge))
              {
                  await PopupNavigation.Instance.PushAsync(new BarcodePage(), false);

              }
              else if (AppReg.SoftButtonScannerType.Equals(Constant.SoftButtonScannerType.Camera))
              {
                  // Set to false before the camera scan; OnMessageCenterBarcodeReading sets it
                  // back to true when a reading arrives.
                  App.BreakOnAssert = false;
                  // On UWP the camera page is pushed modally through ExImpl, and elsewhere onto
                  // the navigation stack.
                  if (Device.RuntimePlatform == Device.UWP)
                  {
                      await ExImpl.PushModalAsync(new CameraScannerPage(new CameraScannerPageOptions(false)), false);
                  }
                  else
                  {
                      await Navigation.PushAsync(new CameraScannerPage(new CameraScannerPageOptions(false)));
                  }


              }
              else if (AppReg.SoftButtonScannerType.Equals(Constant.SoftButtonScannerType.None))
              {

                  await DisplayAlert(TeltaNorRes.IDS_PageTitle_SignIn, TeltaNorRes.IDS_SoftScanNotMapped, TeltaNorRes.IDS_OK);

              }
              else if ((AppReg.SoftButtonScannerType.Equals(Constant.SoftButtonScannerType.NFC))
                        && (m_oNfcScanner != null))
              {
                  if (m_oNfcScanner.IsNfcReadingAvailable())
                  {
                      await m_oNfcScanner.BeginSession();
                  }
                  else
                  {
                      // Unsubscribing before subscribing leaves exactly one alert handler, so the
                      // message raised below shows one dialog, not a duplicate.
                      MessagingCenter.Unsubscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString());
                      MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);

                      App oApp = (App)Application.Current;
                      oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNorRes.IDS_Barcode_BarcodeSearch, TeltaNorRes.IDS_Nfc_Unavailable, TeltaNorRes.IDS_OK));
                  }
              }

        }








        private void OnMessageCenterBarcodeReading(object oSender, MCNotifierInfoBarcodeReading oInfo)
        {
            try
            {
                App.BreakOnAssert = true;

                // A barcode is added only when the reading succeeded, its ID is non-empty and
                // IsAcceptedScan approves it; the barcode text itself becomes the note.
                if (MCNotifierInfoBarcodeReading.EnumResultCode.Success == oInfo.ResultCode && !string.IsNullOrEmpty(oInfo.BarcodeID))
                {
                   if (oInfo.IsAcceptedScan())
                   {
                     m_oViewModel.OnAddedPreDefinedNote(oInfo.BarcodeID);
                   }
                }
            }
            catch (Exception oEx)
            {
                // Errors while handling a reading are logged and not rethrown, so the finally
                // block still runs.
                App.Logger.LogException(oEx);
            }
            finally
            {
                // Re-arms the embedded scanner for the next read whether the reading was used,
                // rejected or threw.
                if (AppReg.EnableDeviceScanButton)
                {
                    App oApp = (App)Application.Current;
                    if ((oApp.AppEmbeddedBarcodeScanner != null)
                                  && (oApp.AppEmbeddedBarcodeScanner.CanRequestScan))
                    {
                        oApp.AppEmbeddedBarcodeScanner.RequestScan();
                    }
                }
            }



        }

        private void OnNoteFocused(object sender, FocusEventArgs e)
        {
            if (Device.RuntimePlatform == Device.iOS && string.IsNullOrEmpty(Note.Text))
            {
                // On iOS, focusing an empty note scrolls it to the top of the scroll view; the
                // scroll task is not awaited.
                ScrollViewNote.ScrollToAsync(Note, ScrollToPosition.Start, true);

            }
        }
    }
}

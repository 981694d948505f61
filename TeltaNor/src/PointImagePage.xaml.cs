/*
 * Shows a point image in a Syncfusion image editor with its toolbar hidden, on a page meant to be
 * pushed modally. The close button stays disabled until the image loads. Pressing it takes the
 * navigation lock and sends a page-close notification through the app. The page's subscription,
 * active only between appearing and disappearing, answers that message by popping the modal. On
 * disappearing, a tapped close with a popup ID set asks the app to show that popup.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfImageEditor.XForms;
using TeltaNor.ViewModel;

namespace TeltaNor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PointImagePage : ContentPage
	{
		private readonly PointImageViewModel m_oViewModel;
		/// <summary>
		/// With the default None, no popup is requested when the page disappears.
		/// </summary>
		private readonly MCNotifierInfoPointShowPopup.EnumPopupPageID m_nPopupPageID = MCNotifierInfoPointShowPopup.EnumPopupPageID.None;
		/// <summary>
		/// Set only when the close button obtains the navigation lock.
		/// </summary>
		private bool m_bTapped = false;

		public PointImagePage(PointImageViewModel oPointImageViewModel, MCNotifierInfoPointShowPopup.EnumPopupPageID nPopupPageID = MCNotifierInfoPointShowPopup.EnumPopupPageID.None)
		{
			InitializeComponent();

			m_nPopupPageID = nPopupPageID;

			m_oViewModel = oPointImageViewModel;
			BindingContext = m_oViewModel;
			PointImageCtrl.Source = m_oViewModel.PointImageSource;

			PointImageCtrl.ToolbarSettings.IsVisible = false;
			// Re-enabled by OnPointImageLoaded once the image has loaded.
			buttonClose.IsEnabled = false;

			NavigationPage.SetHasBackButton(this, false);
		}

		protected override bool OnBackButtonPressed()
		{
			// Returning true swallows the back press, so only the close button leaves the page.
			return true;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Messaging center
			MessagingCenter.Subscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString(), OnMessagingCenterPageClose);

			if (NavigationUIService.IsNavigating()) NavigationUIService.ReleaseNavigationUILock();
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			//for pending event handling that was not done
			// Messaging center
			MessagingCenter.Unsubscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString());
			// Both conditions must hold, so leaving the page any other way shows no popup.
			if (m_bTapped && m_nPopupPageID != MCNotifierInfoPointShowPopup.EnumPopupPageID.None)
			{
				App thisApp = (App)Application.Current;
				thisApp.OnMessagingCenterNotify(new MCNotifierInfoPointShowPopup(m_nPopupPageID));
			}
		}


		private void OnButtonClosePressed(object sender, EventArgs e)
		{
			if (NavigationUIService.GetNavigationUILock())
			{
				// Disabling first keeps a second press from sending another close notification.
				buttonClose.IsEnabled = false; 
				m_bTapped = true;
				App thisApp = (App)Application.Current;
				thisApp.OnMessagingCenterNotify(new MCNotifierInfoPageClose());
			}
		}

		private void OnButtonCloseReleased(object sender, EventArgs e)
		{
		}

		private void OnPointImageLoaded(object sender, ImageLoadedEventArgs args)
		{
			buttonClose.IsEnabled = true;
		}

		private async void OnMessagingCenterPageClose(object oSender, MCNotifierInfoPageClose oInfo)
		{
			// Any page-close message received while subscribed pops the top modal page.
			await Navigation.PopModalAsync();
		}

	}
}

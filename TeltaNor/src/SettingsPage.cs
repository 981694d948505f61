/*
 * Abstract base for the settings pages. While a page is shown, it listens for the color-picker
 * launch message and opens a PickerPage popup for the view model that message carries. Derived
 * pages call base.OnAppearing and base.OnDisappearing, so this subscription is added and removed
 * alongside their own. Every derived page must supply ResetToDefaults.
 */
using Rg.Plugins.Popup.Services;

using System;

using Xamarin.Forms;

namespace TeltaNor
	{
    public abstract class SettingsPage : ExPage
		{
		public SettingsPage () : base ()
			{
			}		// constructor



		protected override void OnAppearing ()
			{

			base.OnAppearing ();

			// Subscribe
			MessagingCenter.Subscribe <MCNotifierColorPickerPageLaunch, MCNotifierInfoColorPickerPageLaunch> (
				this,
				MCNotifierInfoColorPickerPageLaunch.NotifierID.ToString(),
				OnMessagingCenterColorPickerPageLaunch);
			}		// OnAppearing()



		protected override void OnDisappearing()
			{

			base.OnDisappearing();

			// Unsubscribe
			MessagingCenter.Unsubscribe <MCNotifierColorPickerPageLaunch, MCNotifierInfoColorPickerPageLaunch> (
				this,
				MCNotifierInfoColorPickerPageLaunch.NotifierID.ToString());
			}



		private async void OnMessagingCenterColorPickerPageLaunch (object oSender, MCNotifierInfoColorPickerPageLaunch oInfo)
			{
			// Shown through Rg.Plugins.Popup without animation, and given the view model taken
			// from the message.
			await PopupNavigation.Instance.PushAsync (new PickerPage (oInfo.ViewModel), false);
			}		// OnMessagingCenterColorPickerPageLaunch()


		
		protected abstract void ResetToDefaults();

		}		// class SettingsPage
	}		// namespace TeltaNor

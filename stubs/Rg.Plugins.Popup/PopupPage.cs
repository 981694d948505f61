// Replacement for Rg.Plugins.Popup (Pages.PopupPage): a ContentPage shown above the app's pages through
// PopupNavigation; the screen stand-in calls SendBackgroundClick for a tap outside the popup.
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
	public class PopupPage : ContentPage
	{
		public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
			BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

		public bool CloseWhenBackgroundIsClicked
		{
			get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
			set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
		}

		protected virtual bool OnBackgroundClicked() => CloseWhenBackgroundIsClicked;

		public void SendBackgroundClick()
		{
			if (OnBackgroundClicked())
				((PopupNavigation)PopupNavigation.Instance).Remove(this, true);
		}
	}
}

/*
 * Shows a popup asking the user to leave or stay, and reports the answer to the app when the popup
 * closes. Each button handler takes the navigation UI lock, records its result and pops the popup.
 * OnDisappearing then sends an MCNotifierInfoPointLeave with that result, the toolbar action and
 * the data given to the constructor.
 */
using TeltaNor;
using TeltaNor.ViewModel;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static TeltaNor.MCNotifierInfoPointLeave;
using static TeltaNor.ViewModel.PointPageViewModel;

namespace TeltaNor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PointAlertPage : PopupPage
	{
		private readonly PointAlertViewModel m_oViewModel;
		private readonly object m_oData;
		/// <summary>
		/// Set only by the button handlers; if the popup closes any other way, no notification is
		/// sent.
		/// </summary>
		private Boolean m_bTapped;
		private readonly EnumToolbarItemPriority m_eToolbarAction = EnumToolbarItemPriority.Close;
		private EnumResultCode m_eResult = EnumResultCode.Stay;

		public PointAlertPage(PointAlertViewModel oPointAlertViewModel, EnumToolbarItemPriority eToolbarAction, Object oData)
		{
			InitializeComponent();

			m_oViewModel = oPointAlertViewModel;
			m_eToolbarAction = eToolbarAction;
			m_oData = oData;

			BindingContext = m_oViewModel;
			NavigationPage.SetHasBackButton(this, false);
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// Frees the lock held while navigating here, so the buttons can take it.
			if (NavigationUIService.IsNavigating())
			{
				NavigationUIService.ReleaseNavigationUILock();
			}
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();

			if (m_bTapped)
			{
				((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPointLeave(m_eResult, m_eToolbarAction, m_oData));
			}
		}

		protected override bool OnBackButtonPressed()
		{
			// Returning true marks the back press as handled, so the popup stays open.
			return true;
		}

		private async void Tapped_Leave(object sender, EventArgs e)
		{
			// A tap that can't get the lock is ignored, so a double tap records and pops only
			// once.
			if (NavigationUIService.GetNavigationUILock())
			{
				m_bTapped = true;
				m_eResult = EnumResultCode.Leave;

				await PopupNavigation.Instance.PopAsync();
			}
		}

		private async void Tapped_DoNotLeave(object sender, EventArgs e)
		{
			if (NavigationUIService.GetNavigationUILock())
			{
				m_bTapped = true;
				m_eResult = EnumResultCode.Stay;

				await PopupNavigation.Instance.PopAsync();
			}
		}
	}
}

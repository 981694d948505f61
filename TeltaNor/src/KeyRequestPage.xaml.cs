using System;
using System.Collections.Generic;
using TeltaNor.Model;
using TeltaNor.Resources.RESX;
using TeltaNor.ViewModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class KeyRequestPage : ContentPage
	{
		private KeyRequestPageVm m_vm;

		public KeyRequestPage(KeyRequestPageVm vm)
		{
			InitializeComponent();

			m_vm = vm;
			BindingContext = m_vm;
			// Hides the navigation bar's back arrow so leaving goes through Cancel or OK.
			NavigationPage.SetHasBackButton(this, false);
		}

		/// <summary>
		/// Returning true consumes the hardware back button, so the Cancel and OK buttons are the
		/// only exits from this modal page.
		/// </summary>
		protected override bool OnBackButtonPressed()
		{
			// Disable back button until either email or cancel is pressed. Apple requires at least one way to 
			// navigate back in app.
			return true;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// Lets input views notify the page so the stack layout can update them; the
			// subscription is keyed by the notifier ID string.
			MessagingCenter.Subscribe<MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate>
			(
				this,
				MCNotifierInfoInputViewUpdate.NotifierID.ToString(),
				OnMessagingCenterInputViewUpdate
			);
		}

		private void OnTapCancel(object sender, EventArgs oArgs)
		{
			Close();
		}

		private async void OnTapOkay(object sender, EventArgs oArgs)
		{
			// Validate data entry before sending email
			string sError = m_vm.Validate();
			// A null result means every entry passed; any other string is the message shown to the
			// user.
			if (sError != null)
			{
				await DisplayAlert(TeltaNorRes.IDS_Label_Invalid, sError, TeltaNorRes.IDS_OK);
				return;
			}

			// Determine license status: this is to allow support to know when they need to send an upgrade key
			// for an expired license, or support can know if the user is trying to extend a trial license without
			// paying for upgrade.
			License.Status nLicStatus = License.DetermineStatus();
			// Any status not matched below falls through to its enum name, so new statuses still
			// appear in the email.
			String sLicStatus = nLicStatus.ToString();
			switch (nLicStatus)
            {
			case License.Status.TrialActive:
				sLicStatus = "Active (Trial)";
				break;
			case License.Status.TrialExpired:
				sLicStatus = "Expired (Trial)";
				break;
			case License.Status.NormalActive:
				sLicStatus = "Active";
				break;
			case License.Status.NormalExpired:
				sLicStatus = "Expired";
				break;
			}

			// Email body
			List<string> alstEmailTo = new List<string>()
			{
				"support@keyrequest.example"
			};
			string sEmailSubject = "InspectMT Product Key Request";
			string sEmailBody = string.Empty
				+ Util.Newlines(0) + "COMPANY: " + m_vm.Company
				+ Util.Newlines(1) + "CITY: " + m_vm.City
				+ Util.Newlines(1) + "STATE/PROV: " + m_vm.StateProv
				+ Util.Newlines(1) + "DEVICE SERIAL NUMBER: " + m_vm.SerialNumber
				+ Util.Newlines(1) + "APP VERSION: " + AppInfo.VersionString
				+ Util.Newlines(1) + "UUID: " + m_vm.UUID
				+ Util.Newlines(1) + "CURRENT LICENSE: " + sLicStatus;

			// Invoke email client with key request
			bool blnRet = await EmailUtil.InvokeEmailClient(sEmailSubject, sEmailBody, alstEmailTo);
			// Failure only alerts the user; the page closes either way, so the entries are not
			// kept for a retry.
			if (!blnRet)
			{
				await DisplayAlert(TeltaNorRes.IDS_Error, TeltaNorRes.IDS_Fail_InvokeEmail, TeltaNorRes.IDS_OK);
			}

			Close();
		}

		private void Close()
		{
			// Not awaited, so Close returns before the pop animation completes.
			Navigation.PopModalAsync();
		}

		private void OnMessagingCenterInputViewUpdate(Object sender, MCNotifierInfoInputViewUpdate oInfo)
		{
			ctrlStackLayoutKeyRequest.UpdateInputViews(oInfo.InputView);
		}
	}
}

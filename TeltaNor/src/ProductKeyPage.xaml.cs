/*
 * Shows a product-key page where the user enters a key, sees the device id, copies it, or requests
 * a new key. Okay asks the view model to accept the entered key and either shows the returned
 * error in an alert or closes the page. Closing depends on the launch mode set in the constructor:
 * a notification to the App, or a modal pop. The hardware back button is swallowed, so the page
 * leaves only through Cancel or an accepted key.
 */
using TeltaNor.Effects;
using TeltaNor.Resources.RESX;
using TeltaNor.ViewModel;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductKeyPage : ContentPage
    {
        private ProductKeyPageVm m_vm;
        private readonly System.Guid m_myGuid = System.Guid.NewGuid();
        private readonly bool m_bLaunchedByStartupChecker;

        public ProductKeyPage(ProductKeyPageVm vm, bool bLaunchedByStartupChecker)
        {
            InitializeComponent();

            m_vm = vm;
            BindingContext = m_vm;
            m_bLaunchedByStartupChecker = bLaunchedByStartupChecker;

            xEntryUUID.Effects.Add(new BorderlessInputEffect());
            NavigationPage.SetHasBackButton(this, false);
        }

        /// <summary>
        /// Returning true consumes the back press.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        private void PleaseCloseMe()
        {
            // The notifier carries the view model's LaunchersGuid, so the App can tell which
            // launcher's page closed.
            if (m_bLaunchedByStartupChecker)
            {
                var sender = (App)(Application.Current);
                var notifier = new MCNotifierInfoPageClose();
                notifier.LaunchersGuid = m_vm.LaunchersGuid;
                sender.OnMessagingCenterNotify(notifier);
            }
            else
            {
                // The pop is not awaited, so PleaseCloseMe returns before the page is gone.
                Navigation.PopModalAsync();
            }
        }
        private void OnTapCancel(System.Object sender, System.EventArgs oArgs)
        {
            PleaseCloseMe();
        }

        private async void OnTapOkay(System.Object sender, System.EventArgs oArgs)
        {
            string strErr;

            // On rejection, strErr holds the message shown under the invalid-key title.
            if (!m_vm.IsEnteredKeyAccepted(out strErr))
            {
                await DisplayAlert(
                    TeltaNorRes.IDS_Invalid_ProductKey,
                    strErr,
                    TeltaNorRes.IDS_OK);
            }
            else
            {
                PleaseCloseMe();
                return;
            }
        }

        private void EntryUUID_TextChanged(object sender, TextChangedEventArgs e)
        {
            //This whole thing prevents cut and paste. 
            if (e.OldTextValue == null || e.NewTextValue == null) return;

            // Any edit is overwritten with DeviceId, so the entry in effect stays read-only.
            // Events where the old or new text is null are ignored.
            if (xEntryUUID.Text != m_vm.DeviceId)
            {
                xEntryUUID.Text = m_vm.DeviceId;
            }
        }

        private async void OnTapRequest(System.Object sender, System.EventArgs e)
        {
            var mystatus = Model.License.DetermineStatus();

            // With an already active license, the user must confirm; answering No cancels the
            // request.
            if (mystatus == Model.License.Status.NormalActive)
            {
                if (false == await DisplayAlert(
              string.Empty,
              TeltaNorRes.IDS_Prompt_NewProductKey,
              TeltaNorRes.IDS_Yes,
              TeltaNorRes.IDS_No))
                {
                    return;
                }
            }
            // The key request is made for this device's id.
            var vm = new KeyRequestPageVm { UUID = m_vm.DeviceId };
            var o_page = new KeyRequestPage(vm);
            var o_mypage = new NavigationPage(o_page);

            await Navigation.PushModalAsync(o_mypage).ConfigureAwait(false);

            return;
        }

        private async void OnTapCopy(System.Object sender, System.EventArgs e)
        {
            // The clipboard is cleared first, then set to the device id.
            await Xamarin.Essentials.Clipboard.SetTextAsync(string.Empty);
            await Xamarin.Essentials.Clipboard.SetTextAsync(m_vm.DeviceId);
        }
    }
}

/*
 * Shows transfer statistics in a popup whose XAML bindings read from the view model passed to the
 * constructor. Back presses are swallowed, so the close tap is what removes the popup.
 */
using TeltaNor.ViewModel;
using Rg.Plugins.Popup.Interfaces;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransferStatisticsPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        private TransferStatisticsViewModel m_oViewModel;

        public TransferStatisticsPage(TransferStatisticsViewModel oViewModel)
        {
            InitializeComponent();

            m_oViewModel = oViewModel;
            // Bindings declared in the XAML resolve against this view model.
            this.BindingContext = m_oViewModel;
        }

        protected override bool OnBackButtonPressed()
        {
            return true; // No back when wait
        }

        private async void Tapped_Close(object sender, EventArgs e)
        {
            // Pops the topmost popup on the popup stack, which is expected to be this page.
            await PopupNavigation.Instance.PopAsync().ConfigureAwait(false);
        }
    }
}

/*
 * Shows a list of thumbnails from a ThermThumbsVm, loading each thumbnail as its item comes into
 * view. Tapping an item downloads the full-size image and returns to the previous page. A failed
 * thumbnail load sets a flag that stops further loads, shows a connection-lost alert and pops the
 * page.
 */
using TeltaNor.Resources.RESX;
using TeltaNor.ViewModel;

using Rg.Plugins.Popup.Extensions;
using System;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThermThumbsPage : ContentPage
    {
        private ThermThumbsVm m_vm;

        /// <summary>
        /// Never reset, so after the first failure later appearing items return early and the alert
        /// is shown once.
        /// </summary>
        private bool IsConnectionFailure { get; set; }


        public ThermThumbsPage(ThermThumbsVm vm)
        {
            InitializeComponent();

            m_vm = (vm);
            BindingContext = m_vm;
        }

        private async void OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            if (IsConnectionFailure)
            {
                return;
            }

            try
            {
                m_vm.LoadThumbnailImageIfNecessary(e.ItemIndex);
            }
            catch
            {
                IsConnectionFailure = true;
                await DisplayAlert(TeltaNorRes.IDS_Therm_ConnectionLost, TeltaNorRes.IDS_Therm_ConnectionFailure, TeltaNorRes.IDS_OK);
                await Navigation.PopAsync().ConfigureAwait(false);
            }
        }

        private void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            try
            {
                m_vm.DownloadFullSizeImage(e.ItemIndex);
            }
            catch (Exception ex)
            {
                // The popup reports the error, but the page is still popped below.
                ThermReport.Popup(this, ex);
            }            

            // Runs after both success and failure, and is not awaited.
            Navigation.PopAsync().ConfigureAwait(false);
        }
    }
}

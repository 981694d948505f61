/*
 * Shows a modal progress popup that is driven entirely by MessagingCenter messages. Both
 * constructors bind a view model and subscribe to two messages. Update messages copy progress and
 * text into the bound view model. The close message removes both subscriptions and pops the top
 * popup. Cancel is forwarded to the application object instead of closing the page itself.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

using TeltaNor.ViewModel;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProgressPage : PopupPage
    {
        private ProgressPageViewModel m_oViewModel;
        public ProgressPage()
        {
            this.InitializeComponent();

            m_oViewModel = new ProgressPageViewModel();
            BindingContext = m_oViewModel;

            Xamarin.Forms.MessagingCenter.Subscribe<MCNotifierProgressPageUpdate, MCNotifierInfoProgressPageUpdate>(this, MCNotifierInfoProgressPageUpdate.NotifierID.ToString(), OnMessagingCenterProgressPageUpdate);
            Xamarin.Forms.MessagingCenter.Subscribe<MCNotifierPopupPageClose, MCNotifierInfoPopupPageClose>(this, MCNotifierInfoPopupPageClose.NotifierID.ToString(), OnMessagingCenterPageClose);
        }

        /// <summary>
        /// Uses the supplied view model instead of creating one; the bindings and subscriptions are
        /// the same as in the default constructor.
        /// </summary>
        public ProgressPage(ProgressPageViewModel oViewModel)
        {
            this.InitializeComponent();

            m_oViewModel = oViewModel;
            BindingContext = m_oViewModel;

            Xamarin.Forms.MessagingCenter.Subscribe<MCNotifierProgressPageUpdate, MCNotifierInfoProgressPageUpdate>(this, MCNotifierInfoProgressPageUpdate.NotifierID.ToString(), OnMessagingCenterProgressPageUpdate);
            Xamarin.Forms.MessagingCenter.Subscribe<MCNotifierPopupPageClose, MCNotifierInfoPopupPageClose>(this, MCNotifierInfoPopupPageClose.NotifierID.ToString(), OnMessagingCenterPageClose);
        }

        /// <summary>
        /// Cancel does not close the popup here; it only sends a cancel notification through the
        /// App object.
        /// </summary>
        private void OnCancel(object sender, EventArgs e)
        {
            (Xamarin.Forms.Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoCancelOperation());
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back button, so the back button cannot dismiss the popup
            // while it waits for a close message.
            return true;
        }

        private void OnMessagingCenterProgressPageUpdate(object oSender, MCNotifierInfoProgressPageUpdate oInfo)
        {
            m_oViewModel.Progress = oInfo.Progress;
            m_oViewModel.Message = oInfo.Message;
        }

        private async void OnMessagingCenterPageClose(object oSender, MCNotifierInfoPopupPageClose oInfo)
        {
            // Unsubscribing before the pop stops later update or close messages from reaching this
            // page once it has left the screen.
            MessagingCenter.Unsubscribe<MCNotifierProgressPageUpdate, MCNotifierInfoProgressPageUpdate>(this, MCNotifierInfoProgressPageUpdate.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierPopupPageClose, MCNotifierInfoPopupPageClose>(this, MCNotifierInfoPopupPageClose.NotifierID.ToString());

            await PopupNavigation.Instance.PopAsync();
        }
    }
}

/*
 * A popup that shows progress from the given view model, ignores the back key, and closes itself
 * when a page-close message arrives through MessagingCenter, then notifies the App with a Close
 * result.
 */
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Xaml;

using TeltaNor.ViewModel;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProgressMsgPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        private ProgressMsgPageViewModel m_oViewModel;

        public ProgressMsgPage(ProgressMsgPageViewModel oViewModel)
        {
            InitializeComponent();

            m_oViewModel = oViewModel;
            BindingContext = m_oViewModel;

            //Subscribe PageClose 전송 메시지
            Xamarin.Forms.MessagingCenter.Subscribe<MCNotifierPopupPageClose, MCNotifierInfoPopupPageClose>(
                this, MCNotifierInfoPopupPageClose.NotifierID.ToString(), OnMessagingCenterPageClose);

            
        }

        /// <summary>
        /// Returning true consumes the back key, so the popup stays open until the close message
        /// arrives.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            //press back key, disable
            return true;
        }

        async void OnMessagingCenterPageClose(object oSender, MCNotifierInfoPopupPageClose oInfo)
        {
            // Unsubscribing before the await means a repeated close message cannot pop a second
            // page.
            Xamarin.Forms.MessagingCenter.Unsubscribe<MCNotifierPopupPageClose, MCNotifierInfoPopupPageClose>(this, MCNotifierInfoPopupPageClose.NotifierID.ToString());

            await PopupNavigation.Instance.PopAsync(true);

            ((App)App.Current).OnMessagingCenterNotify(new MCNotifierInfoProgressMsgPageUpdate(MCNotifierInfoProgressMsgPageUpdate.EnumReturnCode.Close));
        }
    }
}

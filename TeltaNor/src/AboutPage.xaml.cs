using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rg.Plugins.Popup.Services;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        #region メンバー領域

        /// <summary>
        /// ViewModel
        /// </summary>
        private TeltaNor.ViewModel.AboutPageVm m_vm;

        #endregion


        #region コンストラクタメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="vm"></param>
        public AboutPage(TeltaNor.ViewModel.AboutPageVm vm)
        {
            InitializeComponent();

            m_vm              = vm;
            // Bindings in the XAML resolve against the view model.
            this.BindingContext = m_vm;
        }

        #endregion


        #region イベントオーバーライド

        /// <summary>
        /// OnAppearing
        /// </summary>
        protected override void OnAppearing()
        {
            // The subscription is added on every appearance and removed when the close notice
            // arrives, so a closed page no longer pops later popups.
            base.OnAppearing();

            //  Messageの購読
            MessagingCenter.Subscribe<MCNotifierPopupPageClose, MCNotifierInfoPopupPageClose>(this, MCNotifierInfoPopupPageClose.NotifierID.ToString(), OnMessagingCenterPageClose);
        }

        /// <summary>
        /// OnCloseTapped
        /// </summary>
        void OnCloseTapped(object sender, EventArgs oArgs)
        {
            // Closing goes through the app's notice rather than popping directly, keeping one
            // close path for every popup that subscribes.
            NotifyPageClose();
        }

        /// <summary>
        /// OnBackButtonPressed
        /// </summary>
        /// <returns></returns>
        protected override bool OnBackButtonPressed()
         => true;

        #endregion


        #region 独自イベント

        /// <summary>
        /// MessagingCenterイベント
        /// </summary>
        /// <param name="oSender"></param>
        /// <param name="oInfo"></param>
        private async void OnMessagingCenterPageClose(MCNotifierPopupPageClose oSender, MCNotifierInfoPopupPageClose oInfo)
        {
            // The pop runs only when the close notice arrives, not on the tap itself, so any other
            // sender of this notice also closes the page. ConfigureAwait(false) means nothing
            // after this await may touch the UI.
            MessagingCenter.Unsubscribe<MCNotifierPopupPageClose, MCNotifierInfoPopupPageClose>(this, MCNotifierInfoPopupPageClose.NotifierID.ToString());
            await PopupNavigation.Instance.PopAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// PopPageClose通知送信
        /// </summary>
        void NotifyPageClose()
            => ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());

        #endregion
    }   
}

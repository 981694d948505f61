/*
 * A log viewer page that loads log text from its view model into a content control once, and can
 * clear it or copy it to the clipboard, each behind a progress popup. Loading is deferred:
 * OnAppearing subscribes to a post-appearing message and, on the first appearance only, posts that
 * message through the app; its handler shows the popup, reads the log and closes the popup. Copy
 * and clear come either from two secondary toolbar items wired by priority, or from a single
 * Action command that opens an action sheet. A markup extension at the end supplies named font
 * sizes as doubles.
 */
using TeltaNor.Resources.RESX;
using TeltaNor.ViewModel;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LogPage : ExPage
    {
        #region Enum
        /// <summary>
        /// These values serve as ToolbarItem priorities and title-view command IDs, and the
        /// register and unregister switches match on them, so a new item needs a case in both.
        /// </summary>
        private enum EnumToolbarItemPriority
        {
            Action,
            CopyToClipboard,
            Clear
        }
        #endregion

        #region Fields
        private readonly LogPageViewModel m_oViewModel = null;
        /// <summary>
        /// Stays true until the first load starts, so later appearances do not read the log again.
        /// </summary>
        private bool m_bLoad = true;
        #endregion

        public LogPage()
        {
            // UseTitleView is set before ResetNavigationBarItems runs at the end of the
            // constructor, so that call sees the platform choice.
            if (Device.RuntimePlatform == Device.UWP)
            {
                UseTitleView = true;
            }

            InitializeComponent();
            m_oViewModel = new LogPageViewModel();
            BindingContext = m_oViewModel;
            ResetNavigationBarItems();
        }

        #region Override method
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Subscribing here and unsubscribing in OnDisappearing keeps the handler live only
            // while the page is shown.
            MessagingCenter.Subscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString(), OnMessagingCenterPostPageAppearing);

            // Only the first appearance posts the notification; the subscribed handler then
            // performs the load.
            if (m_bLoad == true)
            {
                ((App)App.Current).OnMessagingCenterNotify(new MCNotifierInfoPostPageAppearing());
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString());
        }
        #endregion

        #region Active Methods
        private async void OnMessagingCenterPostPageAppearing(object oSender, MCNotifierInfoPostPageAppearing oInfo)
        {
            var oProgresPageViewModel = new ProgressPageViewModel()
            {
                IsCancelVisible = false,
                IsProgressBarVisible = false
            };
            // The popup is pushed without animation; its text update and its closing are sent as
            // app notifications rather than calls on the page object.
            await PopupNavigation.Instance.PushAsync(new ProgressPage(oProgresPageViewModel), false);

            var oApp = ((App)App.Current);
            oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0, TeltaNorRes.IDS_LogViewerProgress_Load));

            // Cleared before awaiting ReadLog, so an appearance during the read does not start a
            // second load.
            m_bLoad = false;
            await m_oViewModel.ReadLog();
            // The control is filled only after ReadLog completes, from the view model's Content.
            ContentCtrl.Text = m_oViewModel.Content;
            
            oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());
        }

        private async System.Threading.Tasks.Task<bool> OnActionClear()
        {
            // The visible text is emptied at once, before the popup and before ClearLog runs.
            ContentCtrl.Text = string.Empty;

            var oProgresPageViewModel = new ProgressPageViewModel()
            {
                IsCancelVisible = false,
                IsProgressBarVisible = false
            };
            await PopupNavigation.Instance.PushAsync(new ProgressPage(oProgresPageViewModel), false);

            var oApp = ((App)App.Current);
            oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0, TeltaNorRes.IDS_LogViewerProgress_Clear));
            
            // ClearLog is called without await, so the popup closes right after the call returns.
            m_oViewModel.ClearLog();

            oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());
            return true;
        }

        private async void OnClear(object sender, EventArgs e)
        {
            await OnActionClear();
        }

        private async System.Threading.Tasks.Task<bool> OnActionCopyToClipboard()
        {
            var oProgresPageViewModel = new ProgressPageViewModel()
            {
                IsCancelVisible = false,
                IsProgressBarVisible = false
            };
            await PopupNavigation.Instance.PushAsync(new ProgressPage(oProgresPageViewModel), false);

            var oApp = ((App)App.Current);
            oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0, TeltaNorRes.IDS_LogViewerProgress_CopyToClipboard));

            // Copies the view model's Content, not ContentCtrl.Text, so what is copied depends on
            // what Content holds.
            await Clipboard.SetTextAsync(m_oViewModel.Content);

            oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());
            return true;
        }

        private async void OnCopyToClipboard(object sender, EventArgs e)
        {
            await OnActionCopyToClipboard();
        }

        protected async System.Threading.Tasks.Task<bool> OnActionMore()
        {
            bool bRet = true;

            string[] strEtc = new string[] 
            { 
                m_oViewModel.CopyToClipboardCmdText,
                m_oViewModel.ClearLogCmdText
            };
            // No title and no destruction button; the result is one of the two command texts, the
            // Cancel text, or null if dismissed.
            var strAction = await DisplayActionSheet("", TeltaNorRes.IDS_Cancel, null, strEtc);
            // The Cancel text matches neither command, so it falls through like null and leaves
            // bRet true.
            if (strAction != null)
            {
                if ( m_oViewModel.CopyToClipboardCmdText == strAction)
                {
                    bRet = await OnActionCopyToClipboard();
                }

                if (m_oViewModel.ClearLogCmdText == strAction)
                {
                    bRet = await OnActionClear();
                }

            }

            // Both actions return true, so this result is true on every path.
            return bRet;
        }
        #endregion

        #region Menu Command Controller implement
        protected async override System.Threading.Tasks.Task<bool> OnToolbarItemAction()
        {
            var bRet = await OnActionMore();
            return bRet;
        }

        protected override void PopulateExToolbarItems_iOS()
        {
            // iOS gets one Action item whose handler opens the action sheet holding both commands.
            AddExToolbarItemAction((int)EnumToolbarItemPriority.Action);
        }

        protected override void PopulateExToolbarItems_Default()
        {
            // Other platforms get two secondary items; the last argument names the view model
            // property that supplies the item text.
            AddExToolbarItem(
                ToolbarItemOrder.Secondary,
                (int)EnumToolbarItemPriority.CopyToClipboard,
                "CopyToClipboardCmdText");

            AddExToolbarItem(
                ToolbarItemOrder.Secondary,
                (int)EnumToolbarItemPriority.Clear,
                "ClearLogCmdText");
        }

        /// <summary>
        /// Attaches click handlers by the priority set when the item was added; an unknown priority
        /// is ignored.
        /// </summary>
        protected override void RegisterToolbarItem(ToolbarItem oItem)
        {
            switch (oItem.Priority)
            {
                case (int)EnumToolbarItemPriority.Action:
                    RegisterToolbarItemAction(oItem);
                    break;

                case (int)EnumToolbarItemPriority.CopyToClipboard:
                    oItem.Clicked += OnCopyToClipboard;
                    break;

                case (int)EnumToolbarItemPriority.Clear:
                    oItem.Clicked += OnClear;
                    break;
            }
        }

        protected override void UnregisterToolbarItem(ToolbarItem oItem)
        {
            switch (oItem.Priority)
            {
                case (int)EnumToolbarItemPriority.Action:
                    UnregisterToolbarItemAction(oItem);
                    break;

                case (int)EnumToolbarItemPriority.CopyToClipboard:
                    oItem.Clicked -= OnCopyToClipboard;
                    break;

                case (int)EnumToolbarItemPriority.Clear:
                    oItem.Clicked -= OnClear;
                    break;
            }
        }

        protected override void PopulateTitleViewItems_iOS(Grid oGrid)
        {
            int iColNum = 0;
            // Each SetTitleView call returns the next free column index, which feeds the following
            // call.
            iColNum = SetTitleViewGoBackCmd(oGrid);
            iColNum = SetTitleViewPageTitle(oGrid, 0, iColNum, "PageTitle");

            // A star-width column takes the remaining width, pushing later content to the right
            // edge.
            ColumnDefinition cold = new ColumnDefinition();
            cold.Width = GridLength.Star;
            oGrid.ColumnDefinitions.Add(cold);
            // Advances past the star column so the Action button lands in the column after it.
            iColNum++;

            iColNum = SetTitleViewActionCmd(oGrid, 0, iColNum, (int)EnumToolbarItemPriority.Action);
        }

        protected override void PopulateTitleViewItems_Default(Grid oGrid)
        {
            int iColNum = 0;
            iColNum = SetTitleViewGoBackCmd(oGrid);
            iColNum = SetTitleViewPageTitle(oGrid, 0, iColNum, "PageTitle");

            ColumnDefinition cold = new ColumnDefinition();
            cold.Width = GridLength.Star;
            // No Action button is placed here; these platforms reach copy and clear through the
            // toolbar items.
            oGrid.ColumnDefinitions.Add(cold);
        }

        protected override void RegisterTitleviewCmd(int iPriority, Button oButton)
        {
            switch (iPriority)
            {
                // -1 is the ID this page handles as the go-back button.
                case -1:
                    RegisterTitleviewCmdGoBack(oButton);
                    break;
                
                case (int)EnumToolbarItemPriority.Action:
                    RegisterTitleviewCmdAction(oButton);
                    break;
            }
        }

        protected override void UnregisterTitleviewCmd(int iPriority, Button oButton)
        {
            switch (iPriority)
            {
                case -1:
                    UnregisterTitleviewCmdGoBack(oButton);
                    break;

                case (int)EnumToolbarItemPriority.Action:
                    UnregisterTitleviewCmdAction(oButton);
                    break;
            }
        }

        protected async override System.Threading.Tasks.Task<bool> OnTitleviewCmdAction()
        {
            var bRet = await OnActionMore();
            return bRet;
        }

        protected override void SetPageTitle()
        {
            // The title follows the view model's PageTitle through a binding rather than a fixed
            // string.
            SetBinding(TitleProperty, new Binding("PageTitle"));
        }

        #endregion //  Menu Command Controller implement
    }

    /// <summary>
    /// XAML markup extension that turns a NamedSize into the platform's font size in points for a
    /// given element type.
    /// </summary>
    class FontSizeExtension : IMarkupExtension<double>
    {
        public NamedSize FontNamedSize { get; set; }
        /// <summary>
        /// Defaults to Label, so XAML only needs FontNamedSize for label-sized text.
        /// </summary>
        public Type TargetElementType { get; set; } = typeof(Label);

        public double ProvideValue(IServiceProvider serviceProvider)
        {
            return Device.GetNamedSize(FontNamedSize, this.TargetElementType);
        }

        /// <summary>
        /// The non-generic interface route delegates to the typed method and returns its double
        /// boxed as an object.
        /// </summary>
        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return (this as IMarkupExtension<double>).ProvideValue(serviceProvider);
        }
    }
}

/*
 * Shows a popup with a single-choice list built from the view model's ListSource and reports the
 * user's outcome through the app's messaging. The constructor adds one PickerPageViewSelection per
 * item. While the page is visible, it listens for a redraw message, which refreshes each selection
 * view, and a close message, which pops the popup. Cancel sends an update carrying the Cancel
 * code, the selected item's data and the caller's ID and data, then broadcasts close. OK is passed
 * to the view model.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using SkiaSharp.Views.Forms;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickerPage : PopupPage
    {
        #region Private
        /// <summary>
        /// Serves as the page's BindingContext and is handed to every selection view; it supplies
        /// the list, the current selection and the caller identity used in the update message.
        /// </summary>
        private TeltaNor.ViewModel.PickerPageViewModel m_oViewModel;
        #endregion

        #region Life Circle
        public PickerPage(TeltaNor.ViewModel.PickerPageViewModel oViewModel)
        {
            InitializeComponent();

            m_oViewModel = oViewModel;
            // The binding context is set before the loop, so XAML bindings and the child views use
            // the same view model instance.
            BindingContext = m_oViewModel;

            // Create Picker Item View List
            foreach (TeltaNor.ViewModel.PickerPageItemViewModel oItem in m_oViewModel.ListSource)
            {
                // Each selection view gets its own item plus the shared page view model.
                StackLayoutPicker.Children.Add(new PickerPageViewSelection(oItem, m_oViewModel));
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Subscribe message
            MessagingCenter.Subscribe<MCNotifierPickerPageRedraw, MCNotifierInfoPickerPageRedraw>(this, MCNotifierInfoPickerPageRedraw.NotifierID.ToString(), OnMessagingCenterPickerPageRedraw);
            // Subscriptions are keyed by sender type, argument type and the NotifierID string;
            // OnDisappearing removes them with the same keys, so a hidden page ignores redraw and
            // close messages.
            MessagingCenter.Subscribe<MCNotifierPopupPageClose, MCNotifierInfoPopupPageClose>(this, MCNotifierInfoPopupPageClose.NotifierID.ToString(), OnMessagingCenterPageClose);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<MCNotifierPickerPageRedraw, MCNotifierInfoPickerPageRedraw>(this, MCNotifierInfoPickerPageRedraw.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierPopupPageClose, MCNotifierInfoPopupPageClose>(this, MCNotifierInfoPopupPageClose.NotifierID.ToString());
        }
        #endregion

        #region Subscribe Message
        // Redraw Picker
        private void OnMessagingCenterPickerPageRedraw(object oSender, MCNotifierInfoPickerPageRedraw oInfo)
        {
            foreach (var oChild in StackLayoutPicker.Children)
            {
                // Children that are not PickerPageViewSelection are skipped.
                if (oChild as PickerPageViewSelection is PickerPageViewSelection oViewSelection)
                {
                    oViewSelection.UpdateView();
                }
            }
        }
        #endregion

        #region Event
        // Update Is Selected
        private void OnListPickerItemTapped(object sender, ItemTappedEventArgs args)
        {
            if (args.Item is TeltaNor.ViewModel.PickerPageItemViewModel oItem)
            {
                // The view model decides the new selection from the tapped item; this handler
                // itself triggers no redraw.
                m_oViewModel.UpdateObjects(oItem);
            }
        }

        // Redraw Radio
        private void OnDrawIsSelectedView(object sender, SKPaintSurfaceEventArgs args)
        {
            // A canvas whose BindingContext is not an item view model draws nothing.
            if ((sender as SKCanvasView).BindingContext is TeltaNor.ViewModel.PickerPageItemViewModel oItem)
            {
                UtilitySkia.DrawPictureSvg(args, oItem.IsSelected ? UtilitySkia.GetRadioCheckedSvg() : UtilitySkia.GetRadioUncheckedSvg());
            }
        }

        // Cell Binding Update
        private void OnListPickerCellBindingContextChanged(object sender, EventArgs e)
        {
            // Invalidate the associated Canvas When BindingContext Changed
            (sender as ViewCell).FindByName<SKCanvasView>("IsSelectedView").InvalidateSurface();
        }

        // Detail Message
        private async void OnDetailTapped(object sender, EventArgs oArgs)
        {
            // An empty DetailMessage shows no alert; otherwise the alert has an empty title and a
            // localized OK button.
            if (m_oViewModel.DetailMessage.Length > 0)
            {
                await this.DisplayAlert(string.Empty, m_oViewModel.DetailMessage, TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK);
            }
        }

        // User Cancel
        private void OnCancelTapped(object sender, EventArgs oArgs)
        {
            // The update is sent before close, so listeners receive the Cancel result before the
            // popup is popped.
            NotifyPageUpdate(MCNotifierInfoPickerPageUpdate.EnumReturnCode.Cancel);
            NotifyPageClose();
        }

        // User OK
        private void OnOKTapped(object sender, EventArgs oArgs)
        {
            // Nothing is notified or closed here; that is left to OKTapped.
            m_oViewModel.OKTapped();
        }
        #endregion

        #region Override
        // Capture Back Key
        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the hardware back key does not
            // dismiss the popup.
            return true;
        }
        #endregion

        #region Message Handler
        private async void OnMessagingCenterPageClose(object oSender, MCNotifierInfoPopupPageClose oInfo)
        {
            // Pops the topmost popup with animation.
            await PopupNavigation.Instance.PopAsync(true).ConfigureAwait(false);
        }
        #endregion

        #region Notifier
        // Notify Close
        private void NotifyPageClose()
        {
            (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());
        }

        // Notify Update
        private void NotifyPageUpdate(MCNotifierInfoPickerPageUpdate.EnumReturnCode eReturnCode)
        {
            (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPickerPageUpdate(eReturnCode, m_oViewModel.SelectedItem?.Data, m_oViewModel.CallerID, m_oViewModel.CallerData));
        }
        #endregion
    }
}

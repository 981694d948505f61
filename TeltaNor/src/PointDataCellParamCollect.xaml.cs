/*
 * A list cell that lets the user run a parameter collect through its view model, either at once or
 * after a confirmation. When the view model asks for confirmation, the cell subscribes to the
 * execute-collect message and sends a confirm-collect request through the App; the reply handler
 * unsubscribes and collects only on OK. While collecting, the cell disables itself and shows the
 * disabled button.
 */
using System;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataCellParamCollect : ViewCell, IPointDataBaseCell
    {
        public PointDataCellParamCollect(TeltaNor.ViewModel.PointDataParamCollectViewModel oViewModel)
        {
            InitializeComponent();

            // The binding context is set before UpdateView, which reads the view model to pick the
            // visible button.
            this.BindingContext = oViewModel;

            (this as IPointDataBaseCell).UpdateView();
        }
        //
        // button was tapped
        //
        private async void OnButtonCollectClicked(object sender, EventArgs args)
        {
            TeltaNor.ViewModel.PointDataParamCollectViewModel oViewModel = this.BindingContext as TeltaNor.ViewModel.PointDataParamCollectViewModel;

            if (null != oViewModel)
            {
                if (true == oViewModel.AskBeforeCollect())
                {
                    // The subscription is made before the confirmation request is sent, and the
                    // reply handler removes it again.
                    MessagingCenter.Subscribe<MCNotifierPointDataExecuteCollect, MCNotifierInfoPointDataExecuteCollect>(this, MCNotifierInfoPointDataExecuteCollect.NotifierID.ToString(), OnMessagingCenterPointDataExecuteCollect);
                    
                    oViewModel.UpdateCollectionState();

                    ((App)App.Current).OnMessagingCenterNotify(new MCNotifierInfoPointDataConfirmCollect(oViewModel.ConfirmCollectTitle, oViewModel.ConfirmCollectPrompt));
                }
                else
                {
                    await DoCollect();
                }
            }
        }
        //
        // handle the execute-collect notification
        //
        private async void OnMessagingCenterPointDataExecuteCollect(object oSender, MCNotifierInfoPointDataExecuteCollect oInfo)
        {
            // Unsubscribes whatever the return code is, so a cancelled reply also ends the wait
            // and a later tap subscribes afresh.
            MessagingCenter.Unsubscribe<MCNotifierPointDataExecuteCollect, MCNotifierInfoPointDataExecuteCollect>(this, MCNotifierInfoPointDataExecuteCollect.NotifierID.ToString());
            
            if (MCNotifierInfoPointDataExecuteCollect.EnumReturnCode.OK == oInfo.ReturnCode)
            {
                await DoCollect();
            }
        }

        private async System.Threading.Tasks.Task<bool> DoCollect()
        {
            bool bSucceed = false;

            TeltaNor.ViewModel.PointDataParamCollectViewModel oViewModel = this.BindingContext as TeltaNor.ViewModel.PointDataParamCollectViewModel;

            if(null != oViewModel)
            {
                // The prior enabled state is saved and restored after the await. Disabling and
                // refreshing first hides the enabled button while Collect runs.
                bool bIsEnabled = this.IsEnabled;

                this.IsEnabled = false;

                (this as IPointDataBaseCell).UpdateView();

                bSucceed = await oViewModel.Collect();

                this.IsEnabled = bIsEnabled;

                (this as IPointDataBaseCell).UpdateView();
            }

            // False when there is no view model, otherwise the result of Collect. Both callers
            // ignore it.
            return (bSucceed);
        }

        #region IPointDataBaseCell
        //
        // 更新视觉对象
        //
        void IPointDataBaseCell.UpdateView()
        {
            TeltaNor.ViewModel.PointDataParamCollectViewModel oViewModel = this.BindingContext as TeltaNor.ViewModel.PointDataParamCollectViewModel;

            if (null != oViewModel)
            {
                // The two buttons are exact complements. For example, if the view model is enabled
                // but the cell is disabled mid-collect, E is hidden and D is shown.
                ButtonCollect_E.IsVisible = oViewModel.IsEnabled && this.IsEnabled ? true : false;
                ButtonCollect_D.IsVisible = oViewModel.IsEnabled && this.IsEnabled ? false : true;
            }
            else
            {
                // With no view model, only the disabled button is shown.
                ButtonCollect_E.IsVisible = false;
                ButtonCollect_D.IsVisible = true;
            }
        }
        #endregion
    }
}

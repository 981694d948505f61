/*
 * Shows a collect button for point data, bound to a PointDataParamCollectViewModel that decides
 * whether collecting is enabled and whether to ask first. A click either runs the view model's
 * Collect at once or posts a confirmation request through the App and waits for the reply on
 * MessagingCenter. The reply handler unsubscribes itself and collects only on OK. Two buttons, an
 * enabled variant (_E) and a disabled variant (_D), swap visibility to show the current state. On
 * UWP, focus and tab order are handled through IInputView, and a tap broadcasts an input-view
 * update.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataViewParamCollect : ContentView, IPointDataBaseView, IInputView
    {
        public PointDataViewParamCollect(ViewModel.PointDataParamCollectViewModel oViewModel)
        {
            InitializeComponent();
            // The binding context is set before UpdateView so that the first button visibility
            // reflects the view model.
            this.BindingContext = oViewModel;
            ((IPointDataBaseView)this).UpdateView(false);

            // UWP focus problem: clear focus from button
            if (Device.RuntimePlatform.Equals(Device.UWP))
            {
                (ButtonCollect_E as Button).IsTabStop = false;
            }
        }

        //--------------------------------------------
        private async void OnButtonCollectClicked(object sender, EventArgs args)
        {
            // With any other binding context, the click does nothing.
            if(this.BindingContext is ViewModel.PointDataParamCollectViewModel viewModel)
            {
                if(viewModel.AskBeforeCollect())
                {
                    // WHEN collect button was clicked THEN
                    // before function could be processed a question for confirmation
                    // expected: a method is triggered after buttons of popup confirmation view are clicked
                    string strNotifierID = MCNotifierInfoPointDataExecuteCollect.NotifierID.ToString();
                    // The subscription is made before the confirmation request is posted, so the
                    // handler is already registered when the reply is sent.
                    MessagingCenter.Subscribe<MCNotifierPointDataExecuteCollect, MCNotifierInfoPointDataExecuteCollect>(this, strNotifierID, OnMessagingCenterPointDataExecuteCollect);

                    // Emphasize button
                    viewModel.UpdateCollectionState();

                    // Process user interaction
                    App thisApp = (Application.Current as App);
                    thisApp.OnMessagingCenterNotify(new MCNotifierInfoPointDataConfirmCollect(viewModel.ConfirmCollectTitle, viewModel.ConfirmCollectPrompt));
                }
                else
                {
                    await DoCollect();
                }
            }
        }

        //--------------------------------------------
        private async void OnMessagingCenterPointDataExecuteCollect(object oSender, MCNotifierInfoPointDataExecuteCollect oInfo)
        {
            string strNotifierID = MCNotifierInfoPointDataExecuteCollect.NotifierID.ToString();
            // Unsubscribing at once makes the handler act on a single reply per confirmation
            // request; any return code other than OK drops the collect.
            MessagingCenter.Unsubscribe<MCNotifierPointDataExecuteCollect, MCNotifierInfoPointDataExecuteCollect>(this, strNotifierID);

            if(MCNotifierInfoPointDataExecuteCollect.EnumReturnCode.OK == oInfo.ReturnCode)
            {
                await DoCollect();
            }
        }

        //--------------------------------------------
        private async Task<bool> DoCollect()
        {
            bool bCollectOK = false;

            if(BindingContext is ViewModel.PointDataParamCollectViewModel oViewModel)
            {
                // The current state is saved so that it can be restored afterwards rather than
                // forced to true; a view that was already disabled stays disabled.
                bool bIsEnabled = IsEnabled;

                // While disabled, UpdateView shows ButtonCollect_D, so the collect button cannot
                // be clicked again during the await.
                IsEnabled = false;

                ((IPointDataBaseView)this).UpdateView(false);

                bCollectOK = await oViewModel.Collect();

                IsEnabled = bIsEnabled;

                ((IPointDataBaseView)this).UpdateView(false);
            }

            // Stays false when the binding context is not the expected view model.
            return bCollectOK;
        }

        //--------------------------------------------
        // IPointDataBaseView
        void IPointDataBaseView.UpdateView(bool bReset)
        {
            if (this.BindingContext is ViewModel.PointDataParamCollectViewModel viewModel)
            {
                // Exactly one of the two buttons is visible; for example, an enabled view model
                // inside a disabled view shows ButtonCollect_D.
                ButtonCollect_E.IsVisible = viewModel.IsEnabled && IsEnabled;
                ButtonCollect_D.IsVisible = !(viewModel.IsEnabled && IsEnabled);
            }
            else
            {
                // Without a view model, only the disabled variant is shown.
                ButtonCollect_E.IsVisible = false;
                ButtonCollect_D.IsVisible = true;
            }
        }

        //--------------------------------------------
        void OnTapped(object sender, EventArgs e)
        {
            // use of WorkAround only relevant for UWP
            if (Device.RuntimePlatform.Equals(Device.UWP))
            {
                UpdateParentInputViews();
            }
        }

        //--------------------------------------------
        // WorkAround - notify parent views that some input view was tapped
        // this should release focus from element in different input view
        private void UpdateParentInputViews()
        {
            App thisApp = (Application.Current as App);
            // The update carries a null argument, so it is sent as a general notice rather than
            // one tied to a particular view.
            thisApp.OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(null));
        }

        //----------------------
        void IInputView.EnableInput()
        {
            // before this view was made visible, the variable TabIndex has to be set
            if( ButtonCollect_E.IsVisible)
            {
                (ButtonCollect_E as Button).IsTabStop = true;
                (ButtonCollect_E as Button).TabIndex = 1;
                (ButtonCollect_E as Button).Focus();
            }
        }

        //----------------------
        void IInputView.DisableInput()
        {
            // When ButtonCollect_D is showing, no tab or focus settings are changed; the same
            // check guards EnableInput.
            if (ButtonCollect_E.IsVisible)
            {
                (ButtonCollect_E as Button).TabIndex = 0;
                (ButtonCollect_E as Button).IsTabStop = false;
            }

        }
    }
}

/*
 * Shows a point's parameter picker and three SkiaSharp canvases, all bound to the
 * PointDataParamSelectViewModel given to the constructor. The canvases are drawn by the shared
 * PointDataBaseViewImpl helpers. A picker change, or any UpdateView call, redraws only the alarm
 * status canvas. A tap on the history canvas, and on UWP a tap on the view itself, is sent on
 * through the App's messaging center. On UWP the picker starts outside the tab order, and
 * EnableInput and DisableInput move it in and out.
 */
using TeltaNor.Resource;
using TeltaNor.ViewModel;
using SkiaSharp.Views.Forms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataViewParamSelection : ContentView, IPointDataBaseView, IInputView
    {
        public PointDataViewParamSelection(PointDataParamSelectViewModel oViewModel)
        {
            // InitializeComponent must run before ResetView, because ResetView reads
            // PickerSelection, which the generated code creates.
            InitializeComponent();
            BindingContext = oViewModel;
            ResetView(oViewModel);
        }

        /// <summary>
        /// Runs from the constructor and from UpdateView(true), so the picker's enabled state
        /// always follows the view model's IsEnabled.
        /// </summary>
        private void ResetView(PointDataParamSelectViewModel oViewModel)
        {
            PickerSelection.IsEnabled = oViewModel.IsEnabled;
            if (
                (Device.RuntimePlatform == Device.UWP)
                )
            {
                // On UWP only EnableInput puts the picker back into the tab order.
                PickerSelection.IsTabStop = false;
            }
        }

        private void OnPickerSelectionSelectedIndexChanged(object sender, EventArgs e)
        {
            (this as IPointDataBaseView).UpdateView(false);
        }

        private void OnDrawAlarmStatusView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseViewImpl.DrawAlarmStatusView(sender, args);
        }

        private void OnDrawHistoryView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseViewImpl.DrawHistoryView(sender, args);
        }

        private void OnDrawGraphView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseViewImpl.DrawGraphView(sender, args);
        }

        private void OnHistoryViewTapped(object sender, EventArgs args)
        {
            // The view model comes from the tapped canvas's binding context; if that is not a
            // PointDataParamSelectViewModel, no notification is sent.
            PointDataParamSelectViewModel _oViewModel =
                (sender as SKCanvasView).BindingContext as PointDataParamSelectViewModel;

            if(_oViewModel != null)
            {
                ((App)Application.Current).OnMessagingCenterNotify(
                    new MCNotifierInfoPointDataShowHistory(_oViewModel));
            }
        }

        #region Interface Implementation
        void IPointDataBaseView.UpdateView(bool bReset)
        {
            AlarmStatusView.InvalidateSurface();

            // With false, as the picker handler passes, only the alarm status canvas is redrawn.
            if (bReset)
            {
                PointDataParamSelectViewModel _oViewModel = BindingContext as PointDataParamSelectViewModel;

                if(_oViewModel != null)
                {
                    ResetView(_oViewModel);
                }
            }
        }

        private void OnTapped(object sender, EventArgs e)
        {

            // On UWP the tap does not focus the picker; it notifies input views instead, and skips
            // this when the picker already has focus.
            if ((Device.RuntimePlatform == Device.UWP))
            {
                if (PickerSelection.IsEnabled && !PickerSelection.IsFocused)
                {
                    UpdateParentInputViews();
                }
            }
            else if (PickerSelection.IsEnabled)
            {
                PickerSelection.Focus();
            }
        }

        private void UpdateParentInputViews()
        {
            ((App)Application.Current).OnMessagingCenterNotify(
                new MCNotifierInfoInputViewUpdate(this));
        }

        void IInputView.EnableInput()
        {
            if (PickerSelection.IsEnabled)
            {
                PickerSelection.IsTabStop = true;
                PickerSelection.TabIndex = MICommonResource.INTEGER_ONE;
                PickerSelection.Focus();
            }
        }

        void IInputView.DisableInput()
        {
            if (PickerSelection.IsEnabled)
            {
                // Both input methods do nothing while the picker is disabled.
                PickerSelection.TabIndex = MICommonResource.INTEGER_ZERO;
                PickerSelection.IsTabStop = false;
            }
        }
        #endregion
    }
}

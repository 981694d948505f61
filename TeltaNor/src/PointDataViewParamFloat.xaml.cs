/*
 * Shows one float parameter from a PointDataParamFloatViewModel, with either an editable entry
 * (EntryValue_E) or a display-only one (EntryValue_D), picked by the view model's IsEnabled. Three
 * Skia canvases are painted by shared PointDataBaseViewImpl routines. Taps on the graph or history
 * canvas send app-wide notifications that carry the view model. The editable entry starts out
 * ignoring input: on UWP a tap sends an input-view update notification and
 * IInputView.EnableInput/DisableInput switch it, while on other platforms focus and unfocus switch
 * it directly.
 */
using TeltaNor.ViewModel;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataViewParamFloat : ContentView, IPointDataBaseView, IInputView
    {

        public PointDataViewParamFloat(PointDataParamFloatViewModel oViewModel)
        {
            IsTabStop = true;
            InitializeComponent();
            BindingContext = oViewModel;
            // This must run after InitializeComponent, because it uses the named entries created
            // there.
            ResetView(oViewModel);
        }
        private void ResetView(PointDataParamFloatViewModel oViewModel)
        {
            EntryValue_E.IsVisible = oViewModel.IsEnabled ? true : false;
            EntryValue_D.IsVisible = oViewModel.IsEnabled ? false : true;
            // Every reset closes the editable entry to input again; focus (non-UWP) or EnableInput
            // (UWP) opens it later.
            EntryValue_E.InputTransparent = true;  // Disable input first.
            if (Device.RuntimePlatform == Device.UWP)
            {
                // On UWP the entry also leaves the tab order until EnableInput turns IsTabStop
                // back on.
                EntryValue_E.IsTabStop = false;
            }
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
        private void OnGraphViewTapped(object sender, EventArgs args)
        {
            // The tapped canvas's binding context is expected to be this view model; any other
            // context gives null, so no notification is sent.
            PointDataParamFloatViewModel oViewModel = (sender as SKCanvasView).BindingContext as PointDataParamFloatViewModel;

            if (oViewModel != null)
            {
                (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPointDataShowChart(oViewModel));
            }
        }
        private void OnHistoryViewTapped(object sender, EventArgs args)
        {
            PointDataParamFloatViewModel oViewModel = (sender as SKCanvasView).BindingContext as PointDataParamFloatViewModel;
            if (oViewModel != null)
            {
                (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPointDataShowHistory(oViewModel));
            }
        }

        void IPointDataBaseView.UpdateView(bool bReset)
        {
            // Only the alarm status canvas is redrawn on each update; the history and graph
            // canvases are not invalidated here.
            AlarmStatusView.InvalidateSurface();

            if (bReset)
            {
                PointDataParamFloatViewModel oViewModel = BindingContext as PointDataParamFloatViewModel;
                if (oViewModel != null)
                {
                    ResetView(oViewModel);
                    // On reset, the view model's Value replaces any text already in the entry.
                    EntryValue_E.Text = oViewModel.Value;
                }
            }
        }
        private void OnTapped(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform == Device.UWP)
            {
                if (EntryValue_E.IsVisible && !EntryValue_E.IsFocused)
                {
                    // On UWP a tap does not focus the entry; it sends this view in a notification
                    // instead.
                    UpdateParentInputViews();
                }
            }
            else
            {
                if (EntryValue_E.IsVisible && !EntryValue_E.IsFocused)
                {
                    // Focus returns true only when focus was gained, so the selection is set only
                    // then.
                    if (EntryValue_E.Focus())
                    {
                        EntryValue_E.CursorPosition = 0;
                        // The selection covers the whole text, so typing replaces it; for example
                        // "12.5" gives cursor 0 and length 4, and null or empty text gives length
                        // 0.
                        EntryValue_E.SelectionLength = string.IsNullOrEmpty(EntryValue_E.Text) ? 0 : EntryValue_E.Text.Length;
                    }
                }
            }

        }
        private void OnEntryValueFocused(object sender, FocusEventArgs e)
        {
            // UWP is left out because EnableInput and DisableInput control input there.
            if (sender is Entry && Device.RuntimePlatform != Device.UWP)
            {
                EntryValue_E.InputTransparent = false;  // Enable Input when entry is focused.
            }
        }
        private void OnEntryValueUnFocused(object sender, FocusEventArgs e)
        {
            if (sender is Entry && Device.RuntimePlatform != Device.UWP)
            {
                EntryValue_E.InputTransparent = true;  // Disable input when entry is unfocused.
            }
        }
        private void UpdateParentInputViews()
        {
            (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(this));
        }

        #region IInputView interface
        void IInputView.EnableInput()
        {
            // Both interface methods do nothing while the display-only entry is shown.
            if (EntryValue_E.IsVisible)
            {
                EntryValue_E.IsTabStop = true;
                EntryValue_E.InputTransparent = false;
                EntryValue_E.TabIndex = 1;
            }
        }

        void IInputView.DisableInput()
        {
            if (EntryValue_E.IsVisible)
            {
                // Disabling reverses EnableInput: tab index 0, no tab stop, and input ignored.
                EntryValue_E.TabIndex = 0;
                EntryValue_E.IsTabStop = false;
                EntryValue_E.InputTransparent = true;
            }
        }
        #endregion
    }
}

/*
 * A Xamarin.Forms view for a point whose value is edited as text, bound to a
 * PointDataParamTextViewModel. Its SkiaSharp paint handlers hand drawing to PointDataBaseViewImpl.
 * Tapping the edit canvas subscribes to an edit-note reply and then sends the current value to
 * App. The reply handler stores the returned note in the view model and saves the model to the
 * route database off the UI thread.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using TeltaNor.ViewModel;

namespace TeltaNor {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataViewParamText : ContentView, IPointDataBaseView {
        public PointDataViewParamText(PointDataParamTextViewModel oViewModel) {
            InitializeComponent();
            BindingContext = oViewModel;
        }

        private void OnDrawAlarmStatusView(object sender, SKPaintSurfaceEventArgs args) {
            PointDataBaseViewImpl.DrawAlarmStatusView(sender, args);
        }
        private void OnDrawHistoryView(object sender, SKPaintSurfaceEventArgs args) {
            PointDataBaseViewImpl.DrawHistoryView(sender, args);
        }
        private void OnDrawGraphView(object sender, SKPaintSurfaceEventArgs args) {
            PointDataBaseViewImpl.DrawGraphView(sender, args);
        }
        private void OnDrawEditView(object sender, SKPaintSurfaceEventArgs args) {
            PointDataBaseViewImpl.DrawEditView(sender, args);
        }
        private void OnEditViewTapped(object sender, EventArgs args) {
            // The view model comes from the tapped canvas's BindingContext. If it is missing, or
            // IsEnabled is false, the tap does nothing.
            PointDataParamTextViewModel oViewModel = (sender as SKCanvasView).BindingContext as PointDataParamTextViewModel;
            if ((null != oViewModel) && oViewModel.IsEnabled) {
                // The subscription is made before the notification is sent, so the reply cannot
                // arrive unheard. It is one-shot and is removed by the handler it registers.
                Xamarin.Forms.MessagingCenter.Subscribe<MCNotifierEditNotePageUpdate, MCNotifierInfoEditNotePageUpdate>(this, MCNotifierInfoEditNotePageUpdate.NotifierID.ToString(), OnMessagingCenterEditNotePageUpdate);

                App oApp = (App)Xamarin.Forms.Application.Current;
                oApp.OnMessagingCenterNotify(new MCNotifierInfoPointDataEditNote(oViewModel.Value));
            }
        }
        private void OnHistoryViewTapped(object sender, EventArgs args) {
            PointDataParamTextViewModel oViewModel = (sender as SKCanvasView).BindingContext as PointDataParamTextViewModel;
            if (null != oViewModel) {
                App oApp = (App)Xamarin.Forms.Application.Current;
                // The whole view model is sent here, not just its value as in the edit tap.
                oApp.OnMessagingCenterNotify(new MCNotifierInfoPointDataShowHistory(oViewModel));
            }
        }

        private async void OnMessagingCenterEditNotePageUpdate(object oSender, MCNotifierInfoEditNotePageUpdate oInfo) {
            // Unsubscribing first means each edit tap handles at most one reply. A later tap
            // subscribes again.
            Xamarin.Forms.MessagingCenter.Unsubscribe<MCNotifierEditNotePageUpdate, MCNotifierInfoEditNotePageUpdate>(this, MCNotifierInfoEditNotePageUpdate.NotifierID.ToString());

            if (MCNotifierInfoEditNotePageUpdate.EnumReturnCode.OK == oInfo.ReturnCode) {
                if (BindingContext is PointDataParamTextViewModel oViewModel) {
                    // The value is set on the calling thread before the background save, so the
                    // model being saved already holds the new note.
                    oViewModel.Value = oInfo.Note;
                    await Task.Run(() => {
                        // App.LockDbConn serializes this save with other code that takes the same
                        // lock. The connection is opened per save, and SafeClose runs even if Save
                        // throws.
                        lock (App.LockDbConn) {
                            using (Service.DBConnection oDBConn = App.OpenRouteDB(App.GetAppRouteFolder(), false)) {
                                if ((null != oDBConn) && oDBConn.IsOpen()) {
                                    try {
                                        oViewModel.Model.Save(oDBConn, false);
                                    }
                                    finally {
                                        oDBConn.SafeClose();
                                    }
                                }
                            }
                        }
                    });
                }
            }
        }

        void IPointDataBaseView.UpdateView(bool bReset) {
            // Only the alarm status surface is redrawn, and bReset is not used.
            AlarmStatusView.InvalidateSurface();
        }

        private void OnTapped(object sender, System.EventArgs e) {
            // On UWP only, a tap sends an input-view update with a null argument.
            if (Xamarin.Forms.Device.RuntimePlatform == "UWP") {
                UpdateParentInputViews();
            }
        }

        private void UpdateParentInputViews() {
            App oApp = (App)Xamarin.Forms.Application.Current;
            oApp.OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(null));
        }
    }
}

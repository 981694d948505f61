/*
 * Shows one text parameter of a point as a list cell bound to a PointDataParamTextViewModel, and
 * hands all canvas painting to the shared PointDataBaseCellImpl helpers. Tapping the edit canvas
 * subscribes for an edit-note reply, then passes the current value to the App notifier. When the
 * reply arrives, the subscription is dropped. On an OK result, the new note is stored in the view
 * model and saved to the route database on a worker thread.
 */
using TeltaNor.ViewModel;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SkiaSharp.Views.Forms;

namespace TeltaNor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PointDataCellParamText : ViewCell, IPointDataBaseCell
    {
        public PointDataCellParamText(PointDataParamTextViewModel oViewModel)
        {
			InitializeComponent();

            // Child canvases inherit this context, which is why the tap handlers can read the view
            // model from the sender.
            BindingContext = oViewModel;
        }

        private void OnDrawAlarmStatusView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawAlarmStatusView(sender, args);
        }

        private void OnDrawHistoryView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawHistoryView(sender, args);
        }

        private void OnDrawGraphView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawGraphView(sender, args);
        }

        private void OnDrawEditView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawEditView(sender, args);
        }

        /// <summary>
        /// Only the alarm status canvas is invalidated here, so only its paint handler reruns; the
        /// other canvases keep their last drawing.
        /// </summary>
        void IPointDataBaseCell.UpdateView()
        {
            AlarmStatusView.InvalidateSurface();
        }


        private void OnEditViewTapped(object sender, EventArgs args)
        {
            PointDataParamTextViewModel oViewModel = (sender as SKCanvasView).BindingContext as PointDataParamTextViewModel;

            // A tap on a disabled view model, or on a canvas bound to another type, does nothing
            // and subscribes to nothing.
            if (oViewModel != null && oViewModel.IsEnabled)
            {
                // The subscription is made before the notify call, and the handler removes it, so
                // each edit tap listens for one reply.
                MessagingCenter.Subscribe<MCNotifierEditNotePageUpdate, MCNotifierInfoEditNotePageUpdate>(this, MCNotifierInfoEditNotePageUpdate.NotifierID.ToString(),
                    OnMessagingCenterEditNotePageUpdate
                    );

                oViewModel.UpdateCollectionState();
                (Xamarin.Forms.Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPointDataEditNote(oViewModel.Value));
            }
        }

        private void OnHistoryViewTapped(object sender, EventArgs args)
        {
            PointDataParamTextViewModel oViewModel = (sender as SKCanvasView).BindingContext as PointDataParamTextViewModel;

            if (oViewModel != null)
            {
                (Xamarin.Forms.Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPointDataShowHistory(oViewModel));
            }
        }

        private async void OnMessagingCenterEditNotePageUpdate(object oSender, MCNotifierInfoEditNotePageUpdate oInfo)
        {
            // This unsubscribes for every return code, so the next edit tap does not add a second
            // handler.
            MessagingCenter.Unsubscribe<MCNotifierEditNotePageUpdate, MCNotifierInfoEditNotePageUpdate>(this, MCNotifierInfoEditNotePageUpdate.NotifierID.ToString());

            // Any result other than OK leaves Value unchanged and saves nothing.
            if (oInfo.ReturnCode == MCNotifierInfoEditNotePageUpdate.EnumReturnCode.OK)
            {
                var oViewModel = BindingContext as PointDataParamTextViewModel;
                if (oViewModel != null)
                {
                    oViewModel.Value = oInfo.Note;
                    await Task.Run(() =>
                    {
                        // Holding App.LockDbConn serializes this open, save and close with other
                        // code that takes the same lock.
                        lock (App.LockDbConn)
                        {
                            using (TeltaNor.Service.DBConnection oDBConn = App.OpenRouteDB(App.GetAppRouteFolder(), false))
                            {
                                // If the database cannot be opened, the new Value stays in memory
                                // but is not saved.
                                if (oDBConn != null && oDBConn.IsOpen())
                                {
                                    try
                                    {
                                        oViewModel.Model.Save(oDBConn, false);
                                    }
                                    finally
                                    {
                                        // Runs even when Save throws, so the connection is closed
                                        // on both paths.
                                        oDBConn.SafeClose();
                                    }
                                }
                            }
                        }
                    });
                }
            }
        }
    }
}

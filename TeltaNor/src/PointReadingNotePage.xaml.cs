/*
 * Shows a point's reading note on a page bound to a PointPageViewModel, and opens a modal editor
 * when the user taps a canvas that draws an edit icon. While the page is visible it listens on
 * MessagingCenter for point-update and page-load notices, and each notice refreshes both the
 * header and the note from the view model. The edit flow subscribes to the editor's reply just
 * before pushing the modal page, and drops that subscription on the first reply. The edited note
 * is copied back only when that reply reports OK.
 */
using System;
using Xamarin.Forms;
using SkiaSharp.Views.Forms;
using SkiaSharp;
using Xamarin.Forms.Xaml;
using TeltaNor.ViewModel;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointReadingNotePage : ContentPage
	{
        /// <summary>
        /// Created in the constructor around this page and used to push the modal editor.
        /// </summary>
        public ExPageImpl ExImpl { get; private set; }

        public PointReadingNotePage (PointPageViewModel oViewModel)
		{
			InitializeComponent ();
            BindingContext = oViewModel;
            ExImpl = new ExPageImpl (this);
		}

        protected override void OnAppearing ()
        {
            base.OnAppearing ();
            // Subscriptions made here are paired with the Unsubscribe calls in OnDisappearing, so
            // the page only refreshes from notices while it is on screen.
            MessagingCenter.Subscribe<MCNotifierPointUpdate, 
                                      MCNotifierInfoPointUpdate> (this, 
                                                                  MCNotifierInfoPointUpdate.NotifierID.ToString (), 
                                                                  OnMessagingCenterPointUpdate);
            MessagingCenter.Subscribe<MCNotifierPointPageLoad, 
                                      MCNotifierInfoPointPageLoad> (this, 
                                                                    MCNotifierInfoPointPageLoad.NotifierID.ToString (), 
                                                                    OnMessagingCenterPointPageLoad);
            // Refreshes at once, because notices sent while the page was hidden were not received.
            UpdatePageHeader ();
            UpdateReadingNote ();
        }

        protected override void OnDisappearing ()
        {
            base.OnDisappearing ();
            MessagingCenter.Unsubscribe<MCNotifierPointUpdate, 
                                        MCNotifierInfoPointUpdate> (this,
                                                                    MCNotifierInfoPointUpdate.NotifierID.ToString ());
            MessagingCenter.Unsubscribe<MCNotifierPointPageLoad,
                                        MCNotifierInfoPointPageLoad> (this,
                                                                      MCNotifierInfoPointPageLoad.NotifierID.ToString ());
        }

        void OnDrawEditView (object sender, SKPaintSurfaceEventArgs args)
        {
            var oDrawObject = sender as SKCanvasView;
            // The icon is drawn only once the canvas has inherited the view model as its
            // BindingContext; before that the canvas stays blank.
            if (oDrawObject.BindingContext is PointPageViewModel) { // binding context set and complete?
                UtilitySkia.DrawPictureSvg (args, UtilitySkia.GetEditSvg ());
            }
        }

        async void OnEditViewTapped (object sender, EventArgs args)
        {
            var oDrawObject = sender as SKCanvasView;
            PointPageViewModel oViewModel = oDrawObject.BindingContext as PointPageViewModel;
            // Does nothing without a view model or while a navigation is already running, so quick
            // repeated taps push only one editor.
            if ((null != oViewModel)&&(false == NavigationUIService.IsNavigating ())) {
                // The subscription is made before the push so the editor's reply cannot arrive
                // unheard; each tap that passes the check subscribes again.
                MessagingCenter.Subscribe<MCNotifierEditNotePageUpdate, 
                                          MCNotifierInfoEditNotePageUpdate> (this,
                                                                             MCNotifierInfoEditNotePageUpdate.NotifierID.ToString (),
                                                                             OnMessagingCenterEditNotePageUpdate);
                // Cleared before the modal editor covers this page.
                oViewModel.SaveOnDisappearing = false;
                // The editor starts from the current note; the other two arguments are passed as
                // null.
                var oPage = new EditNotePage (new EditNotePageViewModel (oViewModel.ReadingNote, null, null));
                if ("UWP" == Device.RuntimePlatform) {
                    await ExImpl.PushModalAsync (oPage, false);
                }
                else {
                    await ExImpl.PushModalAsync (oPage, false);
                }
            }
        }

        void OnMessagingCenterEditNotePageUpdate (object oSender, MCNotifierInfoEditNotePageUpdate oInfo)
        {
            // Unsubscribes first, so each subscription made on a tap handles exactly one reply.
            MessagingCenter.Unsubscribe<MCNotifierEditNotePageUpdate, 
                                        MCNotifierInfoEditNotePageUpdate> (this, 
                                                                           MCNotifierInfoEditNotePageUpdate.NotifierID.ToString ());
            // Any other return code leaves the view model's note unchanged.
            if (MCNotifierInfoEditNotePageUpdate.EnumReturnCode.OK == oInfo.ReturnCode) {
                PointPageViewModel oViewModel = BindingContext as PointPageViewModel;
                if (null != oViewModel) {
                    oViewModel.UpdateCollectionState ();
                    oViewModel.ReadingNote = oInfo.Note;
                }
            }
        }

        void OnMessagingCenterPointUpdate (object oSender, MCNotifierInfoPointUpdate oInfo)
        {
            UpdatePageHeader ();
            UpdateReadingNote ();
        }

        void OnMessagingCenterPointPageLoad (object oSender, MCNotifierInfoPointPageLoad oInfo)
        {
            UpdatePageHeader ();
            UpdateReadingNote ();
        }

        /// <summary>
        /// Updates the header data in the view model first, then redraws the header view; the view
        /// is redrawn even when there is no view model.
        /// </summary>
        void UpdatePageHeader ()
        {
            PointPageViewModel oViewModel = BindingContext as PointPageViewModel;
            if (null != oViewModel) {
                oViewModel.PageHeader.Update ();
            }
            PageHeaderView.UpdateView ();
        }

        /// <summary>
        /// Public so the note can be refreshed from outside the page; it does nothing until a
        /// PointPageViewModel is bound.
        /// </summary>
        public void UpdateReadingNote ()
        {
            PointPageViewModel oViewModel = BindingContext as PointPageViewModel;
            if (null != oViewModel) {
                oViewModel.UpdateReadingNote();
            }
        }
    }
}

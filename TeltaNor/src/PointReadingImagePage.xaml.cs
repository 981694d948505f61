/*
 * Shows, captures, picks, edits and clears a reading image held in a PointPageViewModel, which
 * also serves as the page's binding context. OnAppearing subscribes to two MessagingCenter
 * notifications and loads the image. While m_bResetImage is set, it then asks App to raise a
 * post-appearing notification, and the page's handler for that notification rebuilds the image
 * view and clears the flag. The camera, picker and clear handlers call SetReadingImage and, on
 * success, rebuild the view and refresh the header. The edit handler pushes an editor page and
 * sets the flag again, so the view is rebuilt when the page reappears.
 */
using System;
using TeltaNor.ViewModel;
using SkiaSharp.Views.Forms;
using Syncfusion.SfImageEditor.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Debug = System.Diagnostics.Debug;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointReadingImagePage : ContentPage
    {
        /// <summary>
        /// Shared with the ImageEditorViewModel created in OnEditImageViewTapped, and set as the
        /// BindingContext.
        /// </summary>
        private PointPageViewModel m_oPointPageViewModel;
        /// <summary>
        /// Stops a second tap from pushing another editor page. It is cleared in OnAppearing, when
        /// the page shows again.
        /// </summary>
        private bool m_bEditing;
        /// <summary>
        /// Starts true so the first appearance builds the image view.
        /// OnMessagingCenterPostPageAppearing clears it, and OnEditImageViewTapped sets it again.
        /// </summary>
        private bool m_bResetImage = true;

        public PointReadingImagePage(PointPageViewModel oPointPageViewModel)
        {
            InitializeComponent();

            m_oPointPageViewModel = oPointPageViewModel;
            // ResetImage binds to the "ReadingImageSource" path, which resolves against this
            // context once the editor is placed in the frame.
            BindingContext = m_oPointPageViewModel;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            m_bEditing = false;

            // Subscriptions are made on each appearance and removed in OnDisappearing, so each
            // pair stays balanced.
            MessagingCenter.Subscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this,
                MCNotifierInfoPostPageAppearing.NotifierID.ToString(), OnMessagingCenterPostPageAppearing);

            MessagingCenter.Subscribe<MCNotifierPointPageLoad, MCNotifierInfoPointPageLoad>(this,
                MCNotifierInfoPointPageLoad.NotifierID.ToString(), OnMessagingCenterPointPageLoad);

            UpdatePageHeader();

            // The image is loaded before the reset notification is raised, so ResetImage sees the
            // current ReadingImageSource.
            await m_oPointPageViewModel.LoadReadingImage();

            // For example, after returning from the editor the flag is true again, so the view is
            // rebuilt.
            if (m_bResetImage)
                ((App) Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPostPageAppearing());
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Unsubscribing means notifications raised while the page is hidden are not handled
            // here.
            MessagingCenter.Unsubscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this,
                MCNotifierInfoPostPageAppearing.NotifierID.ToString());

            MessagingCenter.Unsubscribe<MCNotifierPointPageLoad, MCNotifierInfoPointPageLoad>(this,
                MCNotifierInfoPointPageLoad.NotifierID.ToString());
        }

        private void OnMessagingCenterPostPageAppearing(object oSender,
            MCNotifierInfoPostPageAppearing oInfo)
        {
            ResetImage();
            // Later appearances skip the rebuild until the editor is opened again.
            m_bResetImage = false;
        }

        #region Skia SVG

        private void OnDrawDeviceCameraView(object sender, SKPaintSurfaceEventArgs args)
        {
            UtilitySkia.DrawPictureSvg(args, UtilitySkia.GetDeviceCameraSvg());
        }

        private void OnDrawSelectImageView(object sender, SKPaintSurfaceEventArgs args)
        {
            UtilitySkia.DrawPictureSvg(args, UtilitySkia.GetSelectImageSvg());
        }

        private void OnDrawEditImageView(object sender, SKPaintSurfaceEventArgs args)
        {
            UtilitySkia.DrawPictureSvg(args, UtilitySkia.GetEditSvg());
        }

        private void OnDrawClearImageView(object sender, SKPaintSurfaceEventArgs args)
        {
            UtilitySkia.DrawPictureSvg(args, UtilitySkia.GetClearImageSvg());
        }

        #endregion

        #region Area Image Handlers

        /// <summary>
        /// Maps the stored size setting to a PhotoSize. Any value that matches none of the four
        /// constants falls back to Small.
        /// </summary>
        private Plugin.Media.Abstractions.PhotoSize GetPhotoSize()
        {
            var ePhotoSize = Plugin.Media.Abstractions.PhotoSize.Small;

            var oGuid = AppReg.StoredImageSize;

            if (oGuid.Equals(Constant.StoredImageSize.Small))
                ePhotoSize = Plugin.Media.Abstractions.PhotoSize.Small;
            else if (oGuid.Equals(Constant.StoredImageSize.Medium))
                ePhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium;
            else if (oGuid.Equals(Constant.StoredImageSize.Large))
                ePhotoSize = Plugin.Media.Abstractions.PhotoSize.Large;
            else if (oGuid.Equals(Constant.StoredImageSize.Full))
                ePhotoSize = Plugin.Media.Abstractions.PhotoSize.Full;

            return ePhotoSize;
        }

        private async void OnDeviceCameraViewTapped(object sender, EventArgs e)
        {
            // The media plugin is initialised before its camera capabilities are queried.
            await Plugin.Media.CrossMedia.Current.Initialize();

            if ((m_oPointPageViewModel == null) || m_oPointPageViewModel.IsCollectionStateSkipped)
                return;

            if (Plugin.Media.CrossMedia.Current.IsCameraAvailable && Plugin.Media.CrossMedia.Current.IsTakePhotoSupported)
            {
                var oStoreCameraMediaOptions = new Plugin.Media.Abstractions.StoreCameraMediaOptions
                {
                    SaveToAlbum = true,
                    CompressionQuality = AppReg.PhotoCompression,
                    PhotoSize = GetPhotoSize()
                };

                // Turned off before the camera opens, and it stays off whatever the outcome.
                m_oPointPageViewModel.SaveOnDisappearing = false;
                Plugin.Media.Abstractions.MediaFile oFile = null;

                try
                {
                    // Any exception here shows the no-camera alert. oFile then stays null, so
                    // nothing is saved.
                    oFile = await Plugin.Media.CrossMedia.Current.TakePhotoAsync(oStoreCameraMediaOptions);
                }
                catch
                {
                    await DisplayAlert(TeltaNor.Resources.RESX.TeltaNorRes.IDS_Image,
                        TeltaNor.Resources.RESX.TeltaNorRes.IDS_ImageError_NoCamera,
                        TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK);
                }

                if (oFile != null)
                {
                    // A false result shows the cannot-save alert. On success the image view and
                    // header are rebuilt from the new source.
                    if (!await m_oPointPageViewModel.SetReadingImage(oFile, true))
                        await DisplayAlert(TeltaNor.Resources.RESX.TeltaNorRes.IDS_Image,
                            TeltaNor.Resources.RESX.TeltaNorRes.IDS_ImageError_CannotSave,
                            TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK);
                    else
                    {
                        ResetImage();
                        UpdatePageHeader();
                    }
                }
            }
            else
                await DisplayAlert(TeltaNor.Resources.RESX.TeltaNorRes.IDS_Image,
                    TeltaNor.Resources.RESX.TeltaNorRes.IDS_ImageError_NoCamera,
                    TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK);
        }

        /// <summary>
        /// Reloads the image and header without rebuilding the editor view.
        /// </summary>
        private async void OnMessagingCenterPointPageLoad(object oSender, MCNotifierInfoPointPageLoad oInfo)
        {
            await m_oPointPageViewModel.LoadReadingImage();

            UpdatePageHeader();
        }

        private async void OnSelectImageViewTapped(object sender, EventArgs e)
        {
            // Taps are ignored during navigation, when there is no view model, or when collection
            // is skipped.
            if (NavigationUIService.IsNavigating() || (m_oPointPageViewModel == null) ||
                m_oPointPageViewModel.IsCollectionStateSkipped)
                return;

            if (Plugin.Media.CrossMedia.Current.IsPickPhotoSupported)
            {
                var oPickMediaOptions = new Plugin.Media.Abstractions.PickMediaOptions
                {
                    CompressionQuality = AppReg.PhotoCompression,
                    PhotoSize = GetPhotoSize()
                };

                m_oPointPageViewModel.SaveOnDisappearing = false;

                try
                {
                    // A null result leaves everything unchanged and shows no alert. Any exception
                    // from picking or from SetReadingImage shows the no-album alert.
                    var oStoredMediaFile = await Plugin.Media.CrossMedia.Current.PickPhotoAsync(oPickMediaOptions);

                    if (oStoredMediaFile != null)
                    {
                        if (!await m_oPointPageViewModel.SetReadingImage(oStoredMediaFile, true))
                            await DisplayAlert(TeltaNor.Resources.RESX.TeltaNorRes.IDS_Image,
                                TeltaNor.Resources.RESX.TeltaNorRes.IDS_ImageError_CannotSave,
                                TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK);
                        else
                        {
                            ResetImage();
                            UpdatePageHeader();
                        }
                    }
                }
                catch
                {
                    await DisplayAlert(TeltaNor.Resources.RESX.TeltaNorRes.IDS_Image,
                        TeltaNor.Resources.RESX.TeltaNorRes.IDS_ImageError_NoAlbum,
                        TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK);
                }
            }
            else
                await DisplayAlert(TeltaNor.Resources.RESX.TeltaNorRes.IDS_Image,
                    TeltaNor.Resources.RESX.TeltaNorRes.IDS_ImageError_NoAlbum,
                    TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK);
        }

        private async void OnEditImageViewTapped(object sender, EventArgs e)
        {
            // Needs an existing image. m_bEditing blocks repeat taps until OnAppearing clears it.
            if (NavigationUIService.IsNavigating() || (m_oPointPageViewModel == null) ||
                (m_oPointPageViewModel.ReadingImageSource == null) || m_bEditing)
                return;

            m_oPointPageViewModel.SaveOnDisappearing = false;

            m_bEditing = true;

            await Navigation.PushAsync(new ImageEditorPage(new ImageEditorViewModel(m_oPointPageViewModel)));

            // Runs after PushAsync completes, so the OnAppearing that follows when the editor
            // closes rebuilds the view.
            m_bResetImage = true;
        }

        private async void OnClearImageViewTapped(object sender, EventArgs e)
        {
            if (NavigationUIService.IsNavigating() || (m_oPointPageViewModel == null) ||
                m_oPointPageViewModel.IsCollectionStateSkipped)
                return;

            // Passing null clears the image. The header is refreshed whether or not the clear
            // succeeded.
            if (await m_oPointPageViewModel.SetReadingImage(null, true))
            {
                ResetImage();
            }

            UpdatePageHeader();
        }

        private void UpdatePageHeader()
        {
            // The view model's header data is updated before the header view redraws.
            if (BindingContext is PointPageViewModel oViewModel)
            {
                oViewModel.PageHeader.Update();
            }

            PageHeaderView.UpdateView();
        }

        /// <summary>
        /// Replaces the frame's content with a new SfImageEditor on each call instead of updating
        /// the existing one. The frame is left empty when there is no image source.
        /// </summary>
        private void ResetImage()
        {
            ReadingImageFrame.Content = null;

            if (m_oPointPageViewModel.ReadingImageSource != null)
            {
                var oSfImageEditor = new SfImageEditor();
                // With the toolbar hidden, the editor acts only as an image display on this page.
                oSfImageEditor.ToolbarSettings.IsVisible = false;
                oSfImageEditor.SetBinding(SfImageEditor.SourceProperty, "ReadingImageSource");
                oSfImageEditor.HorizontalOptions = LayoutOptions.FillAndExpand;
                oSfImageEditor.VerticalOptions = LayoutOptions.FillAndExpand;
                oSfImageEditor.Margin = new Thickness(0, 0, 0, 0);
                ReadingImageFrame.Content = oSfImageEditor;
            }
        }

        #endregion
    }
}

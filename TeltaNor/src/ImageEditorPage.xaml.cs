/*
 * Shows the view model's image in an editor control and handles saving it back to the view model.
 * The toolbar is hidden in read-only mode, and the save and load handlers are only attached when
 * editing is allowed. The handlers are attached on appearing and detached on disappearing so they
 * are never subscribed twice. A save cancels the editor's own save, stores the edited stream if
 * the image changed, then sends a page-close notice; while the page is visible, that close message
 * pops it.
 */
using TeltaNor.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfImageEditor.XForms;
using TeltaNor.Resources.RESX;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageEditorPage : ContentPage
    {
        private readonly ImageEditorViewModel m_oImageEditorViewModel;

        private readonly SfImageEditor m_oEditor;

        public ImageEditorPage(ImageEditorViewModel oImageEditorViewModel)
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);
            m_oImageEditorViewModel = oImageEditorViewModel;
            BindingContext = m_oImageEditorViewModel;

            // Create the editor control.
            m_oEditor = new SfImageEditor()
            {
                Source = m_oImageEditorViewModel.MyImageSource,
            };
            // With the toolbar hidden, a read-only page just displays the image.
            m_oEditor.ToolbarSettings.IsVisible = !m_oImageEditorViewModel.IsReadOnly;
            Content = m_oEditor;
        }

        /// <summary>
        /// Returning true marks the hardware back press as handled, so the page stays open. The
        /// navigation bar's back button is also hidden, so the page is left through the close
        /// message.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // Ignore the standard back navigation.
            return true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            MessagingCenter.Subscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString(), OnMessagingCenterPageClose);

            if (!m_oImageEditorViewModel.IsReadOnly)
            {
                m_oEditor.ImageSaving += OnImageSaving;
                m_oEditor.ImageLoaded += OnImageLoaded;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Uses the same notifier ID string as the subscribe call, so only this page's close
            // subscription is removed.
            MessagingCenter.Unsubscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString());

            if (!m_oImageEditorViewModel.IsReadOnly)
            {
                m_oEditor.ImageSaving -= OnImageSaving;
                m_oEditor.ImageLoaded -= OnImageLoaded;
            }
        }

        /// <summary>
        /// The handler is async void, but Cancel is set before the first await, so the editor sees
        /// it before the handler yields. The close notice is sent whether the store succeeds,
        /// fails, or is skipped because nothing was edited.
        /// </summary>
        private async void OnImageSaving(object sender, ImageSavingEventArgs args)
        {
            // Cancel standard save.
            args.Cancel = true;

            // Store image.
            if (!m_oImageEditorViewModel.IsReadOnly && m_oEditor.IsImageEdited)
            {
                if (!await m_oImageEditorViewModel.SetEditedImage(args.Stream))
                {
                    await DisplayAlert(TeltaNorRes.IDS_PageTitle_ImageEditor, TeltaNorRes.IDS_ImageEditError_CannotSave, TeltaNorRes.IDS_OK);
                }
            }

            (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPageClose());
        }

        private void OnImageLoaded(object sender, ImageLoadedEventArgs args)
        {
            Invalidate();
        }

        private async void OnMessagingCenterPageClose(object oSender, MCNotifierInfoPageClose oInfo)
        {
            await Navigation.PopAsync();
        }

        /// <summary>
        /// Runs after each image load in edit mode.
        /// </summary>
        private void Invalidate()
        {
            // Refresh the image editor.
            m_oEditor.AddShape(ShapeType.Default, null);
            m_oEditor.Reset();
        }
    }
}

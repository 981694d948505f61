/*
 * Backs an image editing page for a point page view model's reading image. It exposes that image
 * as a source and marks it read-only when the point's collection was skipped. An edited image
 * stream is passed back to the point page view model to store.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TeltaNor.ViewModel
{
    public class ImageEditorViewModel : ViewModelBase
    {
        readonly PointPageViewModel m_oPointPageViewModel;

        public ImageEditorViewModel(PointPageViewModel oPointPageViewModel)
        {
            if (oPointPageViewModel == null)
            {
                throw new ArgumentNullException(nameof(oPointPageViewModel));
            }

            m_oPointPageViewModel = oPointPageViewModel;
            // The factory builds a new MemoryStream over ReadingImage each time the image source
            // asks for a stream, so it reads the bytes current at that moment.
            this.MyImageSource = ImageSource.FromStream(() =>
            {
                return new MemoryStream(m_oPointPageViewModel.ReadingImage);
            });
        }
       
        public ImageSource MyImageSource { get; set; }
        public bool IsReadOnly { get { return m_oPointPageViewModel.IsCollectionStateSkipped; } }
        public string ImageEditorPageTitle { get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_PageTitle_ImageEditor; } }
        public string ToolbarItemCloseLabel { get { return string.Empty; } }
        public string ToolbarItemCloseImage { get { return "ic_done_white.png"; } }
        public async Task<bool> SetEditedImage(Stream stream)
        {
            // ConfigureAwait(false) returns the awaited result without resuming on the caller's
            // context.
            return await m_oPointPageViewModel.SetEditedReadingImage(stream).ConfigureAwait(false);
        }


    }
}

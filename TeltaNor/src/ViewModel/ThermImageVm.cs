using System;
using System.IO;
using System.Threading.Tasks;

using TeltaNor.Model;
using TeltaNor.Utility.FileAccess;

using Plugin.Media.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TeltaNor.ViewModel {
    /// <summary>
    /// Holds the thermal image attached to a point, taken from the memory card, the gallery or the
    /// existing form data.
    /// </summary>
    public class ThermImageVm : ViewModelBase {
        private ImageSource _Image;
        private string _Filename;
        private DateTime? _StampUtc;

        public ThermImageVm(PointPageViewModel oPointPageVm = null) {
            // With no point page all values start null and the view shows no image.
            Filename = oPointPageVm?.DataForm.Model.ExternalDocument.FileName;
            Bytes = oPointPageVm?.DataForm.Model.ExternalDocument.DocData;
            // Loading existing data does not set IsChanged, so an unchanged form keeps its
            // original document.
            Image = Bytes == null ? null : ToImageSource(Bytes);
        }

        /// <summary>
        /// Provides a solution to the fact that on the Windows desktop PC, DeviceInfo.Platform == unknown,
        /// so we check if the current environment is UWP to choose between reading the MediaFile stream
        /// and the ImageUriToByteArrayAsync(string uri) interface for gallery operations.
        /// </summary>
        public bool UsePluginMediaStream { get; private set; } = "UWP" == Device.RuntimePlatform;

        public string PageTitle { get { return Resources.RESX.TeltaNorRes.IDS_Therm_ThermographicImage; } }

        public string ToolbarItemImageAdd { get { return "ic_outline_add_white.png"; } }

        public string ToolbarItemImageDelete { get { return "ic_outline_delete_white.png"; } }

        public string ImgBtnCancel { get { return Constant.IconBtnCancel; } }

        public string ImgBtnOkay { get { return Constant.IconBtnOkay; } }

        /// <summary>
        /// The image data and its title stored in the form
        /// 
        /// Setter is required for Binding setter capabilities
        /// </summary>
        public ImageSource Image {
            get { return _Image; }
            private set {
                _Image = value;
                OnPropertyChanged("Image");
            }
        }

        /// <summary>
        /// Returns the image filename if any selected, otherwise null
        /// </summary>
        public string Filename {
            get { return _Filename; }
            private set {
                _Filename = value;
                OnPropertyChanged("Filename");
            }
        }

        public DateTime? StampUtc {
            get { return _StampUtc; }
            private set {
                _StampUtc = value;
                OnPropertyChanged("StampUtc");
            }
        }

        /// <summary>
        /// Returns image bytes if any selected, otherwise null
        /// </summary>
        public byte[] Bytes { get; private set; }

        /// <summary>
        /// Was input image acquired by the user? 
        /// 
        /// True = Yes Changed, False = Do not modify the DataForm object but restore as previously received in edit mode
        /// </summary>
        public bool IsChanged { get; private set; }

        public void Assign(ThermFullsizeImage o) {
            Bytes = o.Bytes;
            Image = ToImageSource(Bytes);
            Filename = o.Filename;
            StampUtc = o.StampUtc;
            IsChanged = true;
        }

        /// <summary>
        /// Gallery images carry no capture time, so StampUtc is cleared. Always returns true and
        /// marks the image changed, even if no bytes were read.
        /// </summary>
        public async Task<bool> AssignFromGallery(MediaFile file) {
            StampUtc = null;
            IsChanged = true;
            Bytes = await GetImageStreamAsBytesAsync(file);
            if (Bytes != null) {
                Image = ToImageSource(Bytes);
                Filename = Path.GetFileName(file.Path);
            } else {
                Image = null;
                Filename = null;
            }
            return true;
        }

        public void Remove() {
            Bytes = null;
            Image = null;
            Filename = null;
            StampUtc = null;
            IsChanged = true;
        }

        public static ImageSource ToImageSource(byte[] bytes) {
            // Each call of the factory opens a fresh stream over the same bytes, so the source can
            // be read more than once.
            return ImageSource.FromStream(() => new MemoryStream(bytes));
        }

        /// <summary>
        /// Read stream into bytes array
        /// </summary>
        private async Task<byte[]> GetImageStreamAsBytesAsync(Stream input) {
            // Reads in 16 KB chunks until the stream reports end; an empty stream yields an empty
            // array, not null.
            var buffer = new byte[16 * 1024];
            using (var ms = new MemoryStream()) {
                int read;
                while ((read = await input.ReadAsync(buffer, 0, buffer.Length)) > 0) {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// MediaFile from gallery exposes a Stream interface, check if we can create additional stream with
        /// no degradation in either case.
        /// 
        /// If device offers MediaFile Streams then close current created Stream and reopen fresh, else
        /// determine filename for the camera image then read it from disk and dispose of the file asap.
        /// </summary>
        private async Task<byte[]> GetImageStreamAsBytesAsync(MediaFile oFile) {
            byte[] aImageBytes = null;
            // On UWP the media stream is read directly; elsewhere the bytes are read from the
            // album path.
            if (UsePluginMediaStream) {
                aImageBytes = await GetImageStreamAsBytesAsync(oFile.GetStream());
            } else {
                var service = new FileIO();
                aImageBytes = await service.ImageUriToByteArrayAsync(oFile.AlbumPath);
            }
            return aImageBytes;
        }
    }
}

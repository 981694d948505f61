using System;
using System.Collections.ObjectModel;

using TeltaNor.Model;
using TeltaNor.Resources.RESX;

using Xamarin.Forms;

namespace TeltaNor.ViewModel {
    /// <summary>
    /// Lists thermal image thumbnails from the Wi-Fi memory card and hands the chosen full-size
    /// image back to the calling image view model.
    /// </summary>
    public class ThermThumbsVm : ViewModelBase {
        private ThermImageVm m_caller;

        private ObservableCollection<ThermThumb> _ThumbItems = new ObservableCollection<ThermThumb>();

        private IProvider m_provider;

        public ThermThumbsVm(ref ThermImageVm caller) {
            m_caller = caller;
            m_provider = new ProviderToshibaWLANSD();
        }

        public ObservableCollection<ThermThumb> ThumbItems { get { return _ThumbItems; } }

        public string PageTitle { get { return TeltaNorRes.IDS_Therm_SelectImage; } }

        public string ImgBtnCancel { get { return Constant.IconBtnCancel; } }

        public string ImgBtnOkay { get { return Constant.IconBtnOkay; } }

        /// <summary>
        /// Attempts load all the thumbnails to start. 
        /// Will abort if error is suspected.
        /// 
        /// Only loads few due to source provider going to sleep
        /// when errors are encountered
        /// </summary>
        public void LoadAllThumbInfo() {
            // Filtering logic to acquire FLIR's thumbnail filename format
            ComposeArgs filters = new ComposeArgs();
            // Only files whose name contains "FLIR" with a .jpg extension are listed.
            filters.m_lstFilenameContains.Add("FLIR");
            filters.m_lstExtension.Add(".jpg");
            // Fetch all thumb image contents
            m_provider.ComposeList(filters, ref _ThumbItems);
            // Supply the first few to start
            int cInitLoad = Math.Min(3, ThumbItems.Count);
            for (var i = 0; i < cInitLoad; i++) {
                var oThumbItem = ThumbItems[i];
                LoadThumbnailImage(ref oThumbItem);
            }
        }

        /// <summary>
        /// Take FRS wifi-issued string for a thumbnail filename and construct a database
        /// oriented name and then fetch that thumbnail from file providing object.
        /// </summary>
        public void LoadThumbnailImageIfNecessary(int index) {
            // Out-of-range indexes are ignored, as are thumbnails already loaded or already marked
            // missing, so each is fetched at most once.
            if (index < 0 || index >= ThumbItems.Count) {
                return;
            }
            var oThumbItem = ThumbItems[index];
            if (oThumbItem.Thumbnail != null) {
                return;
            }
            if (oThumbItem.IsMissing) {
                return;
            }
            // The connection is checked before every on-demand download.
            m_provider.ConfirmWifiStillConnectedToMemoryCard();
            LoadThumbnailImage(ref oThumbItem);
        }

        private void LoadThumbnailImage(ref ThermThumb item) {
            try {
                // Load image from file based on filename
                byte[] aBytes = m_provider.DownloadThumbnail(item);
                item.Thumbnail = ThermImageVm.ToImageSource(aBytes);
            } catch (Exception) {
                // A failed download marks the item missing so it is not requested again.
                item.IsMissing = true;
            }
        }

        /// <summary>
        /// Take FRS wifi-issued string for a thumbnail filename and construct a database
        /// oriented name and then fetch that thumbnail from file providing object, and then
        /// take that image and store it as the current thermal image to be saved serve as
        /// the current fullsize image assigned to this point.
        /// </summary>
        /// <param name="index"></param>
        public void DownloadFullSizeImage(int index) {
            // The connection check runs before the index check, so it happens even for an
            // out-of-range index.
            m_provider.ConfirmWifiStillConnectedToMemoryCard();
            if (index < 0 || index >= ThumbItems.Count) {
                return;
            }
            var oThumbItem = ThumbItems[index];
            byte[] binaryContent = m_provider.DownloadFullSizeImage(oThumbItem);
            ThermFullsizeImage oFullSizeImage = new ThermFullsizeImage();
            oFullSizeImage.Bytes = binaryContent;
            oFullSizeImage.Filename = oThumbItem.Filename;
            oFullSizeImage.StampUtc = oThumbItem.StampUtc;
            // Passes bytes, filename and timestamp to the caller, which then reports the image as
            // changed.
            m_caller.Assign(oFullSizeImage);
        }
    }
}

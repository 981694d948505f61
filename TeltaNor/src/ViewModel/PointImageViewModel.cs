/*
 * Loads a point's image bytes from the route database on a background thread and turns them into
 * an ImageSource for binding. PointImageSource is set only after loading ends, and SetProperty
 * raises a change notification so a bound view picks up the new image.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

using TeltaNor.Service;
using TeltaNor.Resources.RESX;

namespace TeltaNor.ViewModel
{
    public class PointImageViewModel : ViewModelBase
    {
        private readonly Model.PointImageModel m_oModel;
        private ImageSource m_oPointImage;

        public string PageTitle { get; private set; } = TeltaNorRes.IDS_PageTitle_PointImage;
        public string CloseButtonTitle { get; private set;  } = TeltaNorRes.IDS_OK;

        public PointImageViewModel(Guid gPoint)
        {
            m_oModel = new Model.PointImageModel(gPoint);
        }

        /// <summary>
        /// The database part holds App.LockDbConn; building the image source runs after the await.
        /// The result is true only when the model reports an image, for example false when the
        /// connection could not be opened.
        /// </summary>
        public async Task<bool> LoadAsync()
        {
            await Task.Run(() =>
            {
                lock (App.LockDbConn)
                {
                    using (DBConnection oConn = App.OpenRouteDB(AppReg.RouteFolder, false))
                    {
                        if ((oConn != null) && (oConn.IsOpen()))
                        {
                            try
                            {
                                m_oModel.Load(oConn);
                            }
                            finally
                            {
                                oConn.SafeClose();
                            }
                        }
                    }
                }
            });
            if (m_oModel.HasImage)
            {
                // The lambda makes a new MemoryStream over the byte array each time the source is
                // read, and reads m_oModel.PointImage at that moment.
                PointImageSource = ImageSource.FromStream(() => { return new MemoryStream(m_oModel.PointImage); });
            }
            else
            {
                PointImageSource = null;
            }
            // Task.FromResult only wraps the bool already worked out; no further async work
            // happens.
            return await Task.FromResult<bool>(PointImageSource != null);
        }

        public ImageSource PointImageSource
        {
            get { return m_oPointImage; }
            set { SetProperty(ref m_oPointImage, value); }
        }
        public bool HasImage { get { return m_oModel.HasImage; } }
        public string CloseImage { get { return Constant.IconBtnOkay; } }
    }
}

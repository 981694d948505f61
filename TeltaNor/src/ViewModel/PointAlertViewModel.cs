/*
 * Loads a point's alert text from the route database on a background thread and exposes it, with
 * localized labels, title font size and a platform-dependent title alignment, for binding.
 * LoadAsync must finish before PointAlert and HasAlert carry loaded values. The database work
 * holds App.LockDbConn, so it never overlaps other code that takes the same lock.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

using TeltaNor.Service;
using TeltaNor.Resources.RESX;

namespace TeltaNor.ViewModel
{
    public class PointAlertViewModel : ViewModelBase
    {
        private readonly Model.PointAlertModel m_oModel;

        public string PageTitle { get; private set; } = TeltaNorRes.IDS_PageTitle_PointAlert;
        public double PageTitleFontSize { get; private set; } = Device.GetNamedSize(NamedSize.Large, typeof(Label));
        public string LabelLeave { get; private set; } = TeltaNorRes.IDS_PointAlert_LeavePointPrompt;
        public string LabelDoNotLeave { get; private set; } = TeltaNorRes.IDS_PointAlert_DoNotLeavePointPrompt;

        public PointAlertViewModel(Guid gPoint)
        {
            m_oModel = new Model.PointAlertModel(gPoint);
        }

        /// <summary>
        /// The result is always true, even when no connection could be opened and the model was
        /// never loaded, so it tells nothing about success; HasAlert shows what the model holds
        /// after the call.
        /// </summary>
        public async Task<bool> LoadAsync()
        {
            return await Task.Run(() =>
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
                                // Closing in finally runs even when Load throws; the exception
                                // still leaves the task and faults the awaited call, and the using
                                // block then disposes the connection.
                                oConn.SafeClose();
                            }
                        }
                    }
                }
                    
                return true;
            });
        }

        public string PointAlert { get { return m_oModel.PointAlert; } }
        public bool HasAlert { get { return m_oModel.HasAlert; } }

        public TextAlignment PageTitleHrzAlignment
        {
            get
            {
                // iOS gets a centered title; every other platform gets a left-aligned one.
                if (Device.RuntimePlatform == Device.iOS)
                {
                    return TextAlignment.Center;
                } 
                else
                {
                    return TextAlignment.Start;
                }
            }
        }
    }
}

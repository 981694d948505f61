/*
 * Loads a point's instruction text and attached document name and file name from the route
 * database on a background thread, then exposes them with localized labels and the close button's
 * icon for binding.
 */
using System;
using System.Threading.Tasks;

using TeltaNor.Service;
using TeltaNor.Resources.RESX;

namespace TeltaNor.ViewModel
{
    public class PointInstructionViewModel : ViewModelBase
    {
        private readonly Model.PointInstructionModel m_oModel;

        public string PageTitle { get; private set; } = TeltaNorRes.IDS_PageTitle_PointInstruction;
        public string Label_Document { get; private set; } = TeltaNorRes.IDS_PointInstruction_Document;
        public string CloseButtonTitle { get; private set; } = TeltaNorRes.IDS_OK;

        public PointInstructionViewModel(Guid gPoint)
        {
            m_oModel = new Model.PointInstructionModel(gPoint);
        }

        /// <summary>
        /// Unlike the alert and image loaders, this one opens the connection without taking
        /// App.LockDbConn. It returns true even when no connection opens; HasInstruction reflects
        /// what was loaded.
        /// </summary>
        public async Task<bool> LoadAsync()
        {
            return await Task.Run(() =>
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
                            // The connection is closed in finally even when Load throws, before
                            // using disposes it.
                            oConn.SafeClose();
                        }
                    }
                }
                return true;
            });
        }

        public string PointInstruction { get { return m_oModel.PointInstruction; } }
        public string PointDocumentName { get { return m_oModel.PointDocumentName; } }
        public string PointDocumentFilename { get { return m_oModel.PointDocumentFilename; } }
        public bool HasInstruction { get { return m_oModel.HasInstruction; } }
        public string CloseImage { get { return Constant.IconBtnOkay; } }
    }
}

/*
 * Wraps a RouteModel for route lists, exposing its fields as read-only bindings and deriving
 * display styling from IsCurrentDbVersion. Load delegates to the model and turns any exception
 * into a logged false. Actions flow from GetActionList to OnActionExecute, which matches the
 * chosen label against resource strings. Reset runs on a background thread under App.LockDbConn
 * with an admin route database connection; Delete runs synchronously.
 */
using System;
using System.Threading.Tasks;
using Model = TeltaNor.Model;

namespace TeltaNor.ViewModel {
    public class RouteViewModel : ViewModelBase {
        /// <summary>
        /// Every read-only property below reads through this field, so they reflect whichever model
        /// is currently assigned.
        /// </summary>
        private Model.RouteModel m_oModel;

        private bool m_bIsSelected = false;

        public RouteViewModel(string strRouteFolder) {
            m_oModel = new Model.RouteModel(strRouteFolder);
        }

        public RouteViewModel(Model.RouteModel oModel, bool bIsSelected = false) {
            m_oModel = oModel;
            IsSelected = bIsSelected;
        }

        /// <summary>
        /// Returns the model's own result, or false when it throws; the exception is logged rather
        /// than rethrown, so callers see only the bool.
        /// </summary>
        public virtual bool Load(Service.DBConnection oDBConnection) {
            bool bResult = false;
            try {
                bResult = m_oModel.Load(oDBConnection);
            } catch (Exception ex) {
                bResult = false;
                App.Logger.LogException(ex);
            }
            return bResult;
        }

        public Model.RouteModel ObjectModel {
            get { return m_oModel; }
            set { SetProperty(ref m_oModel, value, nameof(ObjectModel)); }
        }

        public string PK {
            get { return m_oModel.PK; }
        }

        public string Folder {
            get { return m_oModel.Folder; }
        }

        public bool IsSelected {
            get { return m_bIsSelected; }
            set { SetProperty(ref m_bIsSelected, value, nameof(IsSelected)); }
        }

        public string Title {
            get { return m_oModel.Route; }
        }

        /// <summary>
        /// Current-version routes show black and others grey; both font-attribute properties use
        /// the same test to switch to italics.
        /// </summary>
        public Xamarin.Forms.Color TitleColor {
            get {
                return IsCurrentDbVersion
                    ? Xamarin.Forms.Color.Black
                    : Xamarin.Forms.Color.Gray;
            }
        }

        public Xamarin.Forms.FontAttributes TitleFontAttributes {
            get {
                return IsCurrentDbVersion
                    ? Xamarin.Forms.FontAttributes.None
                    : Xamarin.Forms.FontAttributes.Italic;
            }
        }

        public string Subtitle {
            get {
                // Two lines: the database name, then the completion figure, e.g. Completion 42.5
                // gives "42.5% Complete", formatted with the current culture.
                return $"{m_oModel.Database}\n{Convert.ToString(m_oModel.Completion)}% Complete";
            }
        }

        public Xamarin.Forms.FontAttributes SubtitleFontAttributes {
            get {
                return IsCurrentDbVersion
                    ? Xamarin.Forms.FontAttributes.None
                    : Xamarin.Forms.FontAttributes.Italic;
            }
        }

        public double Completion {
            get { return m_oModel.Completion; }
        }

        public bool IsCurrentDbVersion {
            get { return m_oModel.IsCurrentDbVersion; }
        }

        public string Database {
            get { return m_oModel.Database; }
        }

        public Guid DatabasePK {
            get { return m_oModel.DatabasePK; }
        }

        public int Version {
            get { return m_oModel.Version; }
        }

        public string[] GetActionList() {
            // Reset is offered only for routes on the current database version; these labels are
            // the exact strings OnActionExecute compares against.
            return IsCurrentDbVersion
                ? new string[] { Resources.RESX.TeltaNorRes.IDS_ActionItem_Upload, Resources.RESX.TeltaNorRes.IDS_ActionItem_Reset, Resources.RESX.TeltaNorRes.IDS_ActionItem_Delete }
                : new string[] { Resources.RESX.TeltaNorRes.IDS_ActionItem_Upload, Resources.RESX.TeltaNorRes.IDS_ActionItem_Delete };
        }

        /// <summary>
        /// Returns true on success
        /// </summary>
        public async Task<bool> OnActionExecute(string strAction) {
            bool result = false;
            // Matching is by string equality with the resource labels; the Upload label and any
            // other string fall through and return false.
            if (Resources.RESX.TeltaNorRes.IDS_ActionItem_Reset == strAction) {
                result = await OnActionExecuteReset();
            } else
            if (Resources.RESX.TeltaNorRes.IDS_ActionItem_Delete == strAction) {
                result = await OnActionExecuteDelete();
            }
            return result;
        }

        public async Task<bool> OnActionExecuteReset() {
            return await Reset();
        }

        public async Task<bool> Reset() {
            return await Task.Run(() => {
                // The lock serializes this with other code holding App.LockDbConn; a null or
                // unopened connection skips the reset and returns false.
                lock(App.LockDbConn) {
                    bool b = false;
                    using (Service.DBConnection oDBConn = App.OpenRouteDB(Folder, bAdmin: true)) {
                        if (oDBConn != null &&  oDBConn.IsOpen()) {
                            try {
                                b = m_oModel.Reset(oDBConn);
                            } finally {
                                // Closes the connection even if Reset throws; the exception still
                                // propagates out of the Task.
                                oDBConn.SafeClose();
                            }
                        }
                    }
                    return b;
                }
            });
        }

        public async Task<bool> OnActionExecuteDelete() {
            Delete();
            // Reports true once Delete returns; a failure surfaces only as an exception from
            // Delete.
            return await Task.FromResult(true).ConfigureAwait(false);
        }

        public void Delete() {
            m_oModel.Delete();
        }

        public double FontSize() {
            return 0;
        }
    }
}

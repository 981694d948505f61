/*
 * Presents a ServerRouteModel as bindable, read-only route fields plus a selection flag. The model
 * comes from a fresh empty instance, from five individual field values, from an existing model, or
 * from another view model. All the getters read straight from the model.
 */
using System;
using Model = TeltaNor.Model;

namespace TeltaNor.ViewModel {
    public class ServerRouteViewModel : ViewModelBase {
        private Model.ServerRouteModel m_oModel;

        private bool m_bIsSelected;

        public ServerRouteViewModel() {
            m_oModel = new Model.ServerRouteModel();
        }

        public ServerRouteViewModel(Guid gPK, string strRouteId, string strRouteDescription, Guid gRouteGroup, Guid gResponsibility) {
            m_oModel = new Model.ServerRouteModel() {
                PK = gPK, RouteId = strRouteId, RouteDescription = strRouteDescription, RouteGroup = gRouteGroup, Responsibility = gResponsibility
            };
        }

        public ServerRouteViewModel(Model.ServerRouteModel oModel, bool bIsSelected = false) {
            m_oModel = oModel;
            IsSelected = bIsSelected;
        }

        /// <summary>
        /// Takes oSrc's ObjectModel and IsSelected as they are now, so oSrc must be non-null.
        /// </summary>
        public ServerRouteViewModel(ServerRouteViewModel oSrc) {
            m_oModel = oSrc.ObjectModel;
            IsSelected = oSrc.IsSelected;
        }

        public Model.ServerRouteModel ObjectModel {
            get { return m_oModel; }
            set { SetProperty(ref m_oModel, value, nameof(ObjectModel)); }
        }

        public Guid PK {
            get { return m_oModel.PK; }
        }

        public string PKStr {
            // Format "B" wraps the 32 hex digits and hyphens in braces, and ToUpper makes the
            // letters uppercase, giving the {XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX} shape.
            get { return PK.ToString("B").ToUpper(); }
        }

        public string RouteID {
            get { return m_oModel.RouteId; }
        }

        public string RouteDescription {
            get { return m_oModel.RouteDescription; }
        }

        public Guid RouteGroup {
            get { return m_oModel.RouteGroup; }
        }

        public Guid RouteResponsibility {
            get { return m_oModel.Responsibility; }
        }

        public bool IsSelected {
            get { return m_bIsSelected; }
            set { SetProperty(ref m_bIsSelected, value, nameof(IsSelected)); }
        }
    }
}

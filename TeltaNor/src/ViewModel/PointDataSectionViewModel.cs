/*
 * Holds the items of one form section and passes Reset, Skip and Resume on to them. Parent is the
 * owning form, which value view models reach through the section to update the form or start
 * collection.
 */
using System.Collections.Generic;
using TeltaNor.Model;

namespace TeltaNor.ViewModel {
    public class PointDataSectionViewModel : PointDataBaseViewModel {
        /// <summary>
        /// The list starts empty, so the loops over a new section do nothing.
        /// </summary>
        protected List<PointDataValueBaseViewModel> m_oListItem = new List<PointDataValueBaseViewModel>();
        public PointDataSectionViewModel(PointDataBaseModel oModel, PointDataFormBaseViewModel oParent) 
            : base( oModel) {
            Parent = oParent;
        }
        public PointDataFormBaseViewModel Parent { get; private set; }
        public List<PointDataValueBaseViewModel> Items {
            get {
                return m_oListItem;
            }
            set {
                SetProperty(ref m_oListItem, value);
            }
        }

        /// <summary>
        /// Items that are value view models get Reset. Headers, which derive only from the value
        /// base view model, are passed over.
        /// </summary>
        public void Reset() {
            foreach(var oView in Items) {
                PointDataValueViewModel oViewValue = oView as PointDataValueViewModel;
                if(oViewValue != null) {
                    oViewValue.Reset();
                    continue;
                }
                PointDataParamBaseViewModel oViewParam = oView as PointDataParamBaseViewModel;
                if(oViewParam != null) {
                    oViewParam.Reset();
                }
            }
        }

        /// <summary>
        /// Skip and Resume make each item announce IsEnabled again, since skipping the point makes
        /// value view models read-only.
        /// </summary>
        public void Skip() {
            foreach(var oView in Items) {
                PointDataValueViewModel oViewValue = oView as PointDataValueViewModel;
                if(oViewValue != null) {
                    oViewValue.Skip();
                    continue;
                }
                PointDataParamBaseViewModel oViewParam = oView as PointDataParamBaseViewModel;
                if(oViewParam != null) {
                    oViewParam.Skip();
                }
            }
        }

        public void Resume() {
            foreach(var oView in Items) {
                PointDataValueViewModel oViewValue = oView as PointDataValueViewModel;
                if(oViewValue != null) {
                    oViewValue.Resume();
                    continue;
                }
                PointDataParamBaseViewModel oViewParam = oView as PointDataParamBaseViewModel;
                if(oViewParam != null) {
                    oViewParam.Resume();
                }
            }
        }
    }
}

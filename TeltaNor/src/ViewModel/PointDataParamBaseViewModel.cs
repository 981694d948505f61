/*
 * Base for parameter view models that adds a list of child value view models and a calculated flag
 * read from the model. Subclasses fill the list, and it stays null until they do.
 */
using System.Collections.Generic;
using TeltaNor.Model;

namespace TeltaNor.ViewModel {
    public class PointDataParamBaseViewModel : PointDataValueViewModel {
        protected List<PointDataValueViewModel> m_oListValue;

        public PointDataParamBaseViewModel(PointDataBaseModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base( oModel, oParent, bIsShowGraph, bIsShowHistory) {
        }

        public List<PointDataValueViewModel> Values {
            get {
                return m_oListValue;
            }
            set {
                m_oListValue = value;
            }
        }

        public bool IsCalculated { get { return GetCalculated(); } }

        /// <summary>
        /// Re-evaluated on every read of IsCalculated, and false when the model isn't a parameter
        /// model.
        /// </summary>
        protected virtual bool GetCalculated() {
            bool bRet = false;

            PointDataParamBaseModel oModel = Model as PointDataParamBaseModel;
            if(oModel != null && oModel.IsCalculated()) {
                bRet = true;
            }

            return bRet;
        }
    }
}

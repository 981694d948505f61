/*
 * Text setting of a vibration reading, shown through the reading's own ToString. Value is null
 * when the model has another type or its stored value is null.
 */
using TeltaNor.Model;
using TeltaNor.Resources.RESX;

namespace TeltaNor.ViewModel {
    public class PointDataValueVibeTextViewModel : PointDataValueViewModel {
        public PointDataValueVibeTextViewModel(PointDataBaseModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base(oModel, oParent, bIsShowGraph, bIsShowHistory) {
        }

        public string Value {
            get {
                string sRet = null;
                PointDataParamReadingDataVibeModel oValueModel = Model as PointDataParamReadingDataVibeModel;
                if(oValueModel != null && !(IsNullValue())) {
                    sRet = oValueModel.ToString();
                }
                return sRet;
            }
        }
    }
}

/*
 * Float setting of a vibration reading, such as full scale, shown as the reading's own ToString
 * text. Value is null only when the model isn't a vibration reading data model, since the stored
 * value isn't checked for null.
 */
using TeltaNor.Model;

namespace TeltaNor.ViewModel {
    public class PointDataValueVibeFloatViewModel : PointDataValueViewModel {
        public PointDataValueVibeFloatViewModel(PointDataBaseModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base(oModel, oParent, bIsShowGraph, bIsShowHistory) {
        }

        public string Value {
            get {
                string sRet = null;
                PointDataParamReadingDataVibeModel oValueModel = Model as PointDataParamReadingDataVibeModel;
                if(oValueModel != null) {
                    sRet = oValueModel.ToString();
                }
                return sRet;
            }
        }
    }
}

/*
 * Float-array value behind the FFT and TWF graphs. Value is the stored array, or null when the
 * stored value is null, and IsFFT and IsTWF tell the two graphs apart by the reading's field.
 */
using TeltaNor.Model;

namespace TeltaNor.ViewModel {
    public class PointDataValueVibeArrFloatViewModel : PointDataValueViewModel {
        public PointDataValueVibeArrFloatViewModel(PointDataBaseModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base(oModel, oParent, bIsShowGraph, bIsShowHistory) {
        }

        public float?[] Value {
            get {
                // The stored value must be a float?[] array, or the cast throws
                // InvalidCastException.
                return IsNullValue() ? null : ( float?[]) GetValue();
            }
        }

        public bool IsFFT { 
            get {
                bool bRet = false;
                PointDataParamReadingDataVibeModel oValueModel = Model as PointDataParamReadingDataVibeModel;
                // False when the model isn't a vibration reading data model; IsTWF does the same
                // check for the TWF field.
                if(oValueModel != null && PointDataParamReadingVibeModel.EnumField.eArrFFT == oValueModel.Field) {
                    bRet = true;
                }
                return bRet;
            } 
        }

        public bool IsTWF {
            get {
                bool bRet = false;
                PointDataParamReadingDataVibeModel oValueModel = Model as PointDataParamReadingDataVibeModel;
                if(oValueModel != null && PointDataParamReadingVibeModel.EnumField.eArrTWF == oValueModel.Field) {
                    bRet = true;
                }
                return bRet;
            }
        }
    }
}

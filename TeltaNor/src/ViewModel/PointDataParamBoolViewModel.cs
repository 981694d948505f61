/*
 * Nullable yes/no parameter: reads convert the stored value with Convert.ToBoolean, and writes go
 * through SetValue, which ignores them while the parameter is read-only.
 */
using System;
using TeltaNor.Model;

namespace TeltaNor.ViewModel {
    public class PointDataParamBoolViewModel : PointDataParamBaseViewModel {
        public PointDataParamBoolViewModel(PointDataBaseModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base( oModel, oParent, bIsShowGraph, bIsShowHistory) {
        }

        public bool? Value {
            get {
                return IsNullValue() ? (bool?) null : Convert.ToBoolean( GetValue());
            }
            set {
                SetValue(value);
                SetPropertyNotify( "Value");
            }
        }
        public void ToggleValue() {
            if(IsEnabled) {
                // A toggle turns null into true, true into false and false into true; it does
                // nothing while disabled.
                Value = Value.HasValue ? Value.HasValue ? !Value.Value : ( bool?) null : true;
            }
        }
    }
}

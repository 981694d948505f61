/*
 * Free-text parameter whose Value is null for a null stored value and its string form otherwise.
 * Writes use the default NeedSetValue, so every set made while editable reaches the model.
 */
using System;
using TeltaNor.Model;

namespace TeltaNor.ViewModel {
    public class PointDataParamTextViewModel : PointDataParamBaseViewModel {
        public PointDataParamTextViewModel(PointDataBaseModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base( oModel, oParent, bIsShowGraph, bIsShowHistory) {
        }

        public string Value {
            get {
                return IsNullValue() ? null : Convert.ToString( GetValue());
            }
            set {
                SetValue(value);
                SetPropertyNotify( "Value");
            }
        }

    }
}

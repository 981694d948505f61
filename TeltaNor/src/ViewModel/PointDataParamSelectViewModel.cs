/*
 * Single-choice picker parameter that builds picker items from the first reading's values,
 * numbered by position. The selected item is matched to the stored integer value, and choosing an
 * item stores that item's Value.
 */
using System;
using System.Collections.Generic;
using TeltaNor.Model;
using TeltaNor.Resources.RESX;

namespace TeltaNor.ViewModel {
    public class PointDataParamSelectViewModel : PointDataParamBaseViewModel {
        private PickerItemViewModel m_oValue = null;
        private List<PickerItemViewModel> m_oListPickItem = new List<PickerItemViewModel>();

        public PointDataParamSelectViewModel(PointDataBaseModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base( oModel, oParent, bIsShowGraph, bIsShowHistory) {

            PointDataParamSelectModel oSelectModel = oModel as PointDataParamSelectModel;
            if(oSelectModel != null) {
                //For now all picklists will use the first list object value
                if(oSelectModel.Values.Count > 0) {
                    PointDataParamReadingSelectModel oReadingSelectModel = oSelectModel.Values[0] as PointDataParamReadingSelectModel;
                    if(oReadingSelectModel != null) {
                        //Build List Of PickItems
                        int nIndex = 0;
                        foreach(PointDataValueBaseModel oValueModel in oReadingSelectModel.Values) {
                            PickItems.Add( new PickerItemViewModel(nIndex++, oValueModel.Name));
                        }
                    }
                }

                //Set Value
                ResetValue();
            }
        }

        /// <summary>
        /// Maps the stored integer back to a picker item. With a stored 2, the loop finds the item
        /// whose Value is 2 and assigns it through the Value setter, whose SetValue call sees no
        /// change and writes nothing. With no match, or a null stored value, the selection stays
        /// null.
        /// </summary>
        private void ResetValue() {
            //Set to value null - forces picker to use THIS object that it's reading for the Value
            m_oValue = null;
            if(!IsNullValue()) {
                int nVal = Convert.ToInt32( GetValue());
                foreach(PickerItemViewModel oPickItem in PickItems) {
                    if(Convert.ToInt32( oPickItem.Value) == nVal) {
                        Value = oPickItem;
                    }
                }
            }
        }

        public List<PickerItemViewModel> PickItems {
            get {
                return m_oListPickItem;
            }
            set {
                SetProperty(ref m_oListPickItem, value);
            }
        }

        public PickerItemViewModel Value {
            get {
                return m_oValue;
            }
            set {
                // Assigning the same item again does nothing, and assigning null stores null.
                if(value != m_oValue) {
                    m_oValue = value;
                    SetValue( value?.Value);
                    SetPropertyNotify( "Value");
                }
            }
        }

        public string Unit {
            get {
                string sVal = string.Empty;
                PointDataParamSelectModel oModel = Model as PointDataParamSelectModel;
                if(oModel != null) {
                    sVal = oModel.Unit;
                }
                return sVal;
            }
        }

        public string Title {
            get {
                return string.Empty;
            }
        }

        /// <summary>
        /// Both sides become nullable ints, so null equals null, and a write happens only when the
        /// integer differs.
        /// </summary>
        public override bool NeedSetValue(object oValue) {
            int? nVal = IsNullValue() ? (int?) null : Convert.ToInt32( GetValue());
            int? nNewVal = (oValue == null) ? ( int?) null : Convert.ToInt32( oValue);
            
            return nVal != nNewVal;
        }

        /// <summary>
        /// The selection is derived again from the model before Value is announced again.
        /// </summary>
        public override void Reset() {
            ResetValue();
            base.Reset();
        }
    }
}

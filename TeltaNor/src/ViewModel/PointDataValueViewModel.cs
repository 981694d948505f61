/*
 * Base for editable values, whose reads and writes go to the model. A write that goes through
 * updates collection state and alarm status, asks the owning form to update and, by default,
 * notifies the app so the point page refreshes. The form is reached from Parent, through that
 * section, to the section's Parent.
 */
using System;
using System.Threading.Tasks;
using TeltaNor.Model;
using TeltaNor.Resources.RESX;
using Xamarin.Forms;

namespace TeltaNor.ViewModel {
    public class PointDataValueViewModel : PointDataValueBaseViewModel {
        public PointDataValueViewModel(PointDataBaseModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base( oModel, oParent, bIsShowGraph, bIsShowHistory) {
        }

        public PointDataValueBaseModel Model { get { return m_oModel as PointDataValueBaseModel; } }

        public virtual object GetValue() {
            return Model.GetValue();
        }

        /// <summary>
        /// Nothing happens while read-only, or when NeedSetValue, which subclasses override to
        /// compare old and new values, sees no change. The model is written before collection
        /// state, alarms and the form are updated, so each of them sees the new value. Passing
        /// bNotify as false skips only the app notice.
        /// </summary>
        public virtual void SetValue(object oValue, bool bNotify = true) {
            if(!(IsReadOnly)) {
                if(NeedSetValue(oValue)) {
                    Model.SetValue(oValue);
                    UpdateCollectionState();
                    UpdateAlarmStatus(true);
                    //Update Form
                    UpdateForm();

                    if(bNotify) {
                        //Let PointPage update
                        var oApp = ( App) Application.Current;
                        MCNotifierInfoPointUpdate oArgs = new MCNotifierInfoPointUpdate();
                        oApp.OnMessagingCenterNotify( oArgs);

                    }
                }
            }
        }

        public virtual object GetDefaultValue() {
            return Model.GetDefaultValue();
        }

        public string Name {
            get {
                return Model.Name;
            }
        }

        public virtual bool IsNullValue() {
            return Model.IsNullValue();
        }
        public virtual bool IsNullDefaultValue() {
            return Model.IsNullDefaultValue();
        }

        /// <summary>
        /// The base accepts any input; subclasses check the input format here, while ValidateModel
        /// applies the model's own rules.
        /// </summary>
        public virtual bool Validate(object oValue) {
            return true;
        }
        public string ValidationErrorMsg { get { return GetValidationErrorMsg(); } }
        protected virtual string GetValidationErrorMsg() {
            return string.Empty;
        }

        public virtual bool ValidateModel(object oValue) {
            return Model.Validate(oValue);
        }
        public string ValidationErrorMsgModel { get { return GetValidationErrorMsgModel(); } }
        protected virtual string GetValidationErrorMsgModel() {
            return Model.ValidationErrorMsg;
        }

        public bool IsReadOnly { get  { return GetReadOnly(); } }
        public bool IsEnabled { get { return !IsReadOnly; } }
        /// <summary>
        /// Re-evaluated on every read, so skipping the point makes values read-only until it is
        /// resumed.
        /// </summary>
        protected virtual bool GetReadOnly() {
            return Model.IsReadOnly || Model.Point.IsCollectionStateSkipped;
        }

        public virtual void UpdateCollectionState() {
            Model.UpdateCollectionState();
        }

        /// <summary>
        /// Reset only announces Value again, so bindings read the model again.
        /// </summary>
        public virtual void Reset() {
            SetPropertyNotify( "Value");
        }

        public virtual void Skip() {
            SetPropertyNotify("IsEnabled");
        }

        public virtual void Resume() {
            SetPropertyNotify("IsEnabled");
        }

        public virtual void SetPropertyNotifyValue() {
            SetPropertyNotify( "Value");
        }

        /// <summary>
        /// Null unless Parent is a section that has a form; values nested inside a parameter get
        /// null.
        /// </summary>
        public PointDataFormBaseViewModel DataForm {
            get {
                PointDataFormBaseViewModel oRet = null; 
                PointDataSectionViewModel oSection = this.Parent as PointDataSectionViewModel;
                if(oSection != null) {
                    PointDataFormBaseViewModel oFormView = oSection.Parent;
                    if(oFormView != null) {
                        oRet = oFormView;
                    }
                }
                return oRet;
            }
        }

        /// <summary>
        /// The default always writes; subclasses compare the new value with the stored one.
        /// </summary>
        public virtual bool NeedSetValue( object oValue) {
            return true;
        }

        public virtual void UpdateForm() {
            PointDataSectionViewModel oSection = this.Parent as PointDataSectionViewModel;
            if(oSection != null) {
                PointDataFormBaseViewModel oForm = oSection.Parent;
                if(oForm != null) {
                    oForm.Update();
                }
            }
        }

        /// <summary>
        /// Reports false when no form can be reached; otherwise it returns the form's Collect
        /// result.
        /// </summary>
        public virtual async Task<bool> CollectForm() {
            bool bRet = false;
            PointDataSectionViewModel oSection = this.Parent as PointDataSectionViewModel;
            if(oSection != null) {
                PointDataFormBaseViewModel oForm = oSection.Parent;
                if(oForm != null) {
                    bRet = await oForm.Collect();
                }
            }
            return bRet;
        }
    }
}

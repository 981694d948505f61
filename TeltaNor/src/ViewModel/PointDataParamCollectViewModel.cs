/*
 * Base for collect-button parameters: Collect hands off to the owning form through CollectForm,
 * and the label and confirmation strings come from virtual getters that subclasses override.
 * ConnectState stands in for the command model's state and reads 0 when the model isn't a command
 * model.
 */
using System;
using System.Threading.Tasks;
using TeltaNor.Model;

namespace TeltaNor.ViewModel {
    public class PointDataParamCollectViewModel : PointDataParamBaseViewModel {
        public PointDataParamCollectViewModel(PointDataBaseModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base( oModel, oParent, bIsShowGraph, bIsShowHistory) {
        }

        public string Text { get { return GetText(); } }
        public virtual async Task<bool> Collect() {
            return await CollectForm();
        }

        /// <summary>
        /// The button is read-only when the base rule says so. Otherwise a command model turns it
        /// off through IsEnabled, and any other model leaves it enabled.
        /// </summary>
        protected override bool GetReadOnly() {
            if(!(base.GetReadOnly())) {
                PointDataParamCommandModel oModel = Model as PointDataParamCommandModel;
                return oModel != null ? (!oModel.IsEnabled()) : false;
            } else {
                return true;
            }
        }

        /// <summary>
        /// By default no confirmation is asked before collecting.
        /// </summary>
        public virtual bool AskBeforeCollect() {
            return false;
        }

        public string ConfirmCollectPrompt { get { return GetConfirmCollectPrompt(); } }
        public virtual string GetConfirmCollectPrompt() {
            return string.Empty;
        }

        public string ConfirmCollectTitle { get { return GetConfirmCollectTitle(); } }
        public virtual string GetConfirmCollectTitle() {
            return string.Empty;
        }

        public short ConnectState {
            get {
                short nRet = 0;
                PointDataParamCommandModel oModel = Model as PointDataParamCommandModel;
                if(oModel != null) {
                    nRet = oModel.ConnectState;
                }
                return nRet;
            }
            // Writes are dropped for a non-command model, and no change notice is raised here, so
            // callers use SetPropertyNotifyText to refresh the label.
            set {
                PointDataParamCommandModel oModel = Model as PointDataParamCommandModel;
                if(oModel != null) {
                    oModel.ConnectState = value;
                }
            }
        }

        public void SetPropertyNotifyText() {
            SetPropertyNotify( "Text");
        }

        public virtual string GetText() {
            return string.Empty;
        }
    }
}

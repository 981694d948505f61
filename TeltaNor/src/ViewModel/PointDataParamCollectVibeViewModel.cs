/*
 * Collect button for a vibration reading that always shows the plain collect label and supplies
 * fixed resource strings as the title and prompt for the confirmation step.
 */
using TeltaNor.Model;
using TeltaNor.Resources.RESX;

namespace TeltaNor.ViewModel {
    public class PointDataParamCollectVibeViewModel : PointDataParamCollectViewModel {
        public PointDataParamCollectVibeViewModel(PointDataBaseModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base( oModel, oParent, bIsShowGraph, bIsShowHistory) {
        }

        /// <summary>
        /// Confirmation is asked for only when the owning form's model is a vibration form model
        /// with dirty parameters; any other form skips the prompt.
        /// </summary>
        public override bool AskBeforeCollect() {
            bool bRet = false;
            PointDataFormVibeModel oModel = DataForm.Model as PointDataFormVibeModel;
            if(oModel != null && oModel.IsParamDirty) {
                bRet = true;
            }
            return bRet;
        }

        public override string GetConfirmCollectTitle() {
            return TeltaNorRes.IDS_Collect;
        }

        public override string GetConfirmCollectPrompt() {
            return TeltaNorRes.IDS_Collect_Vibration_ReplaceData;
        }

        public override string GetText() {
            return TeltaNorRes.IDS_Collect;
        }
    }
}

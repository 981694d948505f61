/*
 * Collect button for a thermo reading whose label follows the model's connect state: 1 shows the
 * connecting text, 2 the collecting text, and any other value, including 0 for a non-command
 * model, the plain collect text.
 */
using TeltaNor.Model;
using TeltaNor.Resources.RESX;

namespace TeltaNor.ViewModel {
    public class PointDataParamCollectThermoViewModel : PointDataParamCollectViewModel {
        public PointDataParamCollectThermoViewModel(PointDataBaseModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base( oModel, oParent, bIsShowGraph, bIsShowHistory) {
        }

        public override string GetText() {
            switch(ConnectState) {
                case 1:
                    return TeltaNorRes.IDS_Collection_Connecting;
                case 2:
                    return TeltaNorRes.IDS_Collection_Collecting;
            }

            return TeltaNorRes.IDS_Collect;
        }
    }
}

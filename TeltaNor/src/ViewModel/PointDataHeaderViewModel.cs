/*
 * Header row for a parameter that shows only its model's name; Name requires the model to be a
 * PointDataParamBaseModel, since the cast yields null otherwise.
 */
using TeltaNor.Model;

namespace TeltaNor.ViewModel {
    public class PointDataHeaderViewModel : PointDataValueBaseViewModel {
        public PointDataHeaderViewModel(PointDataBaseModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base( oModel, oParent, bIsShowGraph, bIsShowHistory) {
        }

        public PointDataParamBaseModel Model { get { return m_oModel as PointDataParamBaseModel; } }
        public string Name { get { return Model.Name; } }
    }
}

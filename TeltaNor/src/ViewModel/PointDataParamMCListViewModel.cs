/*
 * Multiple-choice list parameter: the constructor wraps each value of the model's first reading in
 * a nullable bool view model. Values stays null when there is no reading or when that reading has
 * another type.
 */
using System.Collections.Generic;
using TeltaNor.Model;
using TeltaNor.Resources.RESX;

namespace TeltaNor.ViewModel {
    public class PointDataParamMCListViewModel : PointDataParamBaseViewModel {
        public PointDataParamMCListViewModel(PointDataParamMCListModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base( oModel, oParent, bIsShowGraph, bIsShowHistory) {

            if(oModel.Values.Count > 0) {
                //For now all picklists will use the first list object value
                PointDataParamReadingMCListModel oMCListModel = oModel.Values[0] as PointDataParamReadingMCListModel;
                if(oMCListModel != null) {
                    //Build List Of ViewModels, bool
                    Values = new List<PointDataValueViewModel>();
                    foreach(PointDataValueBaseModel oValueModel in oMCListModel.Values) {
                        // The children get this parameter as their parent, not a section, so their
                        // DataForm is null and their edits call no form update.
                        Values.Add( new PointDataValueBoolViewModel( oValueModel, this));
                    }
                }
            }
        }
    }
}

/*
 * Vibration parameter: the constructor turns the fields of the model's first vibration reading
 * into child view models. Settings become text rows, full scale and calculated speed become float
 * rows, and the FFT and TWF fields become float-array graphs.
 */
using System.Collections.Generic;
using TeltaNor.Model;

namespace TeltaNor.ViewModel {
    public class PointDataParamVibeViewModel : PointDataParamBaseViewModel {
        public PointDataParamVibeViewModel(PointDataParamVibeModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base( oModel, oParent, bIsShowGraph, bIsShowHistory) {

            // Values stays null when the model has no reading or when the first one isn't a
            // vibration reading.
            if(oModel.Values.Count > 0) {
                //For now expecting all values to be [ReadingVibe] the first one
                PointDataParamReadingVibeModel oVibeModel = oModel.Values[0] as PointDataParamReadingVibeModel;
                if(oVibeModel != null) {
                    //Build List Of ViewModels
                    Values = new List<PointDataValueViewModel>();
                    foreach(PointDataParamReadingDataVibeModel oModelDataVibe in oVibeModel.Values) {
                        // Fields not named in this switch get no view model.
                        switch(oModelDataVibe.Field) {
                            case PointDataParamReadingVibeModel.EnumField.eFMaxSel:
                            case PointDataParamReadingVibeModel.EnumField.eDataSaveType:
                            case PointDataParamReadingVibeModel.EnumField.eFilterType:
                            case PointDataParamReadingVibeModel.EnumField.eLinesResolution:
                            case PointDataParamReadingVibeModel.EnumField.eCollectionMethod:
                            case PointDataParamReadingVibeModel.EnumField.eWindowType:
                            case PointDataParamReadingVibeModel.EnumField.eDetectionType:
                            case PointDataParamReadingVibeModel.EnumField.eSaveRawWaveFormType:
                            case PointDataParamReadingVibeModel.EnumField.eCalculatedSpeedType:
                                // Settings fields are displayed through the reading's own
                                // ToString.
                                Values.Add( new PointDataValueVibeTextViewModel( oModelDataVibe, this));
                                break;
                            case PointDataParamReadingVibeModel.EnumField.eFullScale:
                            case PointDataParamReadingVibeModel.EnumField.eCalculatedSpeedHz:
                                Values.Add( new PointDataValueVibeFloatViewModel( oModelDataVibe, this));
                                break;
                            // Graphs always come first, FFT then TWF, in whatever order the fields
                            // arrive. If TWF comes first it goes to index 0 and FFT is then
                            // inserted ahead of it; if FFT comes first it sits at 0 and TWF goes
                            // to index 1.
                            case PointDataParamReadingVibeModel.EnumField.eArrFFT:
                                //Add at zero index Order of Graphs
                                Values.Insert( 0, new PointDataValueVibeArrFloatViewModel( oModelDataVibe, this));
                                break;
                            case PointDataParamReadingVibeModel.EnumField.eArrTWF:
                                //Add after FFT graph if already added, else at zero index. Order of Graphs
                                Values.Insert( (Values.Count > 0 && Values[0] is PointDataValueVibeArrFloatViewModel) ? 1 : 0, new PointDataValueVibeArrFloatViewModel( oModelDataVibe, this));
                                break;
                        }
                    }
                }
            }
        }
    }
}

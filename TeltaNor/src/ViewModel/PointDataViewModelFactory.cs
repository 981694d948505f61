/*
 * Maps point-data models to their view models. GetForm picks a form view model from the model's
 * FormType, and GetSection wraps a parameter model in a section that holds one parameter item,
 * chosen by the parameter's runtime type. GetSectionVibe and GetSectionThermo build sections for
 * instrument forms, putting a collect-command item ahead of the measured values. Each item is
 * built with its section as parent, and each section with its form as parent, so every level can
 * reach the one above it.
 */
namespace TeltaNor.ViewModel
{
    public class PointDataViewModelFactory
    {
        /// <summary>
        /// A null oFormModel throws when FormType is read. Any form type not listed falls to the
        /// base form view model, so this method never returns null for a non-null model.
        /// </summary>
        public static PointDataFormBaseViewModel GetForm(PointPageViewModel oPoint, Model.PointDataFormBaseModel oFormModel)
        {
            PointDataFormBaseViewModel oForm = null;
            switch(oFormModel.FormType)
            {
                case Model.PointDataDefs.EnumFormType.eMeterValue:
                    oForm = new PointDataFormMeterViewModel(oPoint, oFormModel);
                    break;
                case Model.PointDataDefs.EnumFormType.eUsageValue:
                    oForm = new PointDataFormUsageViewModel(oPoint, oFormModel);
                    break;
                case Model.PointDataDefs.EnumFormType.eRaytek:
                    oForm = new PointDataFormThermoViewModel(oPoint, oFormModel);
                    break;
                // Pen and USB vibration forms share one view model; only the form type differs.
                case Model.PointDataDefs.EnumFormType.eVibePen:
                case Model.PointDataDefs.EnumFormType.eVibeUSB:
                    oForm = new PointDataFormVibeViewModel(oPoint, oFormModel);
                    break;
                default:
                    oForm = new PointDataFormBaseViewModel(oPoint, oFormModel);
                    break;
            }
            return oForm;
        }
        /// <summary>
        /// The checks are separate ifs, not else-ifs, so each one runs; if a parameter matched more
        /// than one model type, the last matching check would decide the section. A null parameter,
        /// or one of none of these six types, makes every "as" yield null and the method returns
        /// null.
        /// </summary>
        public static PointDataSectionViewModel GetSection(Model.PointDataParamBaseModel oParam, PointDataFormBaseViewModel oParent)
        {
            PointDataSectionViewModel oSection = null;
            // "as" gives null both for a null oParam and for a different type, so no exception is
            // thrown here.
            if (oParam as Model.PointDataParamFloatModel != null)
            {
                oSection = GetSectionFloat(oParam as Model.PointDataParamFloatModel, oParent);
            }
            if (oParam as Model.PointDataParamMCListModel != null)
            {
                oSection = GetSectionMCList(oParam as Model.PointDataParamMCListModel, oParent);
            }
            if (oParam as Model.PointDataParamSelectModel != null)
            {
                oSection = GetSectionSelect(oParam as Model.PointDataParamSelectModel, oParent);
            }
            if (oParam as Model.PointDataParamBoolModel != null)
            {
                oSection = GetSectionBool(oParam as Model.PointDataParamBoolModel, oParent);
            }
            if (oParam as Model.PointDataParamDateTimeModel != null)
            {
                oSection = GetSectionDateTime(oParam as Model.PointDataParamDateTimeModel, oParent);
            }
            if (oParam as Model.PointDataParamTextModel != null)
            {
                oSection = GetSectionText(oParam as Model.PointDataParamTextModel, oParent);
            }
            return oSection;
        }
        /// <summary>
        /// Float parameters are the only single-parameter sections whose item gets true as the
        /// first flag; the other five kinds pass false.
        /// </summary>
        private static PointDataSectionViewModel GetSectionFloat(Model.PointDataParamFloatModel oParam, PointDataFormBaseViewModel oParent)
        {
            var oSection = new PointDataSectionViewModel(oParam, oParent);
            // set to primary - high priority
            oSection.Items.Add(new PointDataParamFloatViewModel(oParam, oSection, true, true));
            return oSection;
        }
        /// <summary>
        /// Each of these single-parameter builders puts exactly one item in the section, and the
        /// section's model is the parameter itself.
        /// </summary>
        private static PointDataSectionViewModel GetSectionMCList(Model.PointDataParamMCListModel oParam, PointDataFormBaseViewModel oParent)
        {
            var oSection = new PointDataSectionViewModel(oParam, oParent);
            // set to secondary - low priority
            oSection.Items.Add(new PointDataParamMCListViewModel(oParam, oSection, false, true));
            return oSection;
        }
        private static PointDataSectionViewModel GetSectionSelect(Model.PointDataParamSelectModel oParam, PointDataFormBaseViewModel oParent)
        {
            var oSection = new PointDataSectionViewModel(oParam, oParent);
            // set to secondary - low priority
            oSection.Items.Add(new PointDataParamSelectViewModel(oParam, oSection, false, true));
            return oSection;
        }
        private static PointDataSectionViewModel GetSectionBool(Model.PointDataParamBoolModel oParam, PointDataFormBaseViewModel oParent)
        {
            var oSection = new PointDataSectionViewModel(oParam, oParent);
            // set to secondary - low priority
            oSection.Items.Add(new PointDataParamBoolViewModel(oParam, oSection, false, true));
            return oSection;
        }
        private static PointDataSectionViewModel GetSectionDateTime(Model.PointDataParamDateTimeModel oParam, PointDataFormBaseViewModel oParent)
        {
            var oSection = new PointDataSectionViewModel(oParam, oParent);
            // set to secondary - low priority
            oSection.Items.Add(new PointDataParamDateTimeViewModel(oParam, oSection, false, true));
            return oSection;
        }
        private static PointDataSectionViewModel GetSectionText(Model.PointDataParamTextModel oParam, PointDataFormBaseViewModel oParent)
        {
            var oSection = new PointDataSectionViewModel(oParam, oParent);
            // set to secondary - low priority
            oSection.Items.Add(new PointDataParamTextViewModel(oParam, oSection, false, true));
            return oSection;
        }
        /// <summary>
        /// Here the section's model is the whole vibration form, not one parameter. Items are added
        /// in order: the collect command, which gets false for both flags, then the overall value,
        /// then the vibration data, both flagged true and true.
        /// </summary>
        public static PointDataSectionViewModel GetSectionVibe(Model.PointDataFormVibeModel oForm, PointDataFormBaseViewModel oParent)
        {
            var oSection = new PointDataSectionViewModel(oForm, oParent);
            // collect
            oSection.Items.Add(new PointDataParamCollectVibeViewModel(oForm.CollectCmd, oSection, false, false));
            // Overall is shown with the float view model, the same one used for plain float
            // parameters.
            oSection.Items.Add(new PointDataParamFloatViewModel(oForm.Overall, oSection, true, true));
            oSection.Items.Add(new PointDataParamVibeViewModel(oForm.Vibe, oSection, true, true));
            return oSection;
        }
        /// <summary>
        /// Same layout as the vibration section, with only two items: the collect command first,
        /// then the temperature as a float value flagged true and true.
        /// </summary>
        public static PointDataSectionViewModel GetSectionThermo(Model.PointDataFormThermoModel oForm, PointDataFormBaseViewModel oParent)
        {
            var oSection = new PointDataSectionViewModel(oForm, oParent);
            // collect
            oSection.Items.Add(new PointDataParamCollectThermoViewModel(oForm.CollectCmd, oSection, false, false));
            oSection.Items.Add(new PointDataParamFloatViewModel(oForm.Temperature, oSection, true, true));
            return oSection;
        }
    }
}

/*
 * Models a single-choice selection reading as a list of entries, one per option of the parent
 * select parameter; the chosen option is the entry marked checked. Load builds the entries from
 * the parent's SelectionOptions and may apply the parent's default. GetValue, ToString and
 * DoSetValue translate between that list and an option index or a ";"-joined name string. The
 * parent's options must be loaded before Load runs, because Load returns false while they are
 * null.
 */
namespace TeltaNor.Model
{
    public class PointDataParamReadingSelectModel : PointDataParamReadingBaseModel
    {
        /// <summary>
        /// Read by GetAlarmStatus and written by SetAlarmStatus; holds StatusNone until something
        /// sets it.
        /// </summary>
        protected System.Guid AlarmStatus { get; set; } = TeltaNor.Utility.ObjDefUtility.StatusNone;

        public PointDataParamReadingSelectModel(PointDataBaseModel oParent, PointDataReadingModel oReading, bool bAlarmActive, bool bIsReadOnly = false) : base(oParent, oReading, bAlarmActive, bIsReadOnly)
        {
        }

        public override object GetValue()
        {
            // Every entry is scanned, so if several are checked the index of the last one wins. It
            // stays null when none is checked, e.g. options 0..2 with only option 1 checked gives
            // 1.
            int? nValue = null;

            foreach (PointDataValueBaseModel oValue in Values)
            {
                PointDataParamReadingDataSelectModel oData = oValue as PointDataParamReadingDataSelectModel;
                if (null != oData && oData.IsChecked())
                    nValue = Values.IndexOf(oValue);
            }

            return -1 != nValue ? nValue : null;
        }

        protected override void DoSetValue(object oValue)
        {
            // Null clears the selection. Otherwise only the entry at the converted index is set to
            // true and all others to null, so an index such as -1 or Count matches nothing and
            // clears every entry.
            int? nSelected = (null != oValue) ? System.Convert.ToInt32(oValue) : (int?)null;

            for (int i = 0; i < Values.Count; i++)
            {
                PointDataValueBaseModel oData = Values[i];
                oData.SetValue(nSelected == i ? (bool?)true : null);
            }
        }

        protected override void DoSetValueFromDefault(object oValue)
        {
            // Defaults are option keys; a value of any other type leaves the entries untouched.
            if (oValue is System.Guid)
            {
                System.Guid gDefault = (System.Guid)oValue;

                foreach (PointDataValueBaseModel oItem in Values)
                {
                    PointDataParamReadingDataSelectModel oData = oItem as PointDataParamReadingDataSelectModel;
                    if (null != oData)
                        oData.SetValue(gDefault == oData.SelectionOption ? (bool?)true : null);
                }
            }
        }

        public override string ToString()
        {
            // Names of checked entries in list order, e.g. "Low;High"; empty when nothing is
            // checked.
            string strValue = System.String.Empty;

            foreach (PointDataValueBaseModel oValue in Values)
            {
                PointDataParamReadingDataSelectModel oData = oValue as PointDataParamReadingDataSelectModel;
                if (null != oData && oData.IsChecked())
                {
                    if (!System.String.IsNullOrEmpty(strValue))
                        strValue += ";";
                    strValue += oData.Name;
                }
            }

            return strValue;
        }

        public override bool Validate(object oValue)
        {
            bool bValid = false;

            if (null == oValue)
                bValid = true;
            else
            {
                try
                {
                    // Non-numeric input makes Convert.ToInt32 throw, and the catch turns that into
                    // false. The accepted range is -1 to Values.Count inclusive, so with 3 options
                    // -1 through 3 pass.
                    int nValue = System.Convert.ToInt32(oValue);
                    bValid = -1 <= nValue && nValue <= Values.Count;
                }
                catch (System.Exception)
                {
                    bValid = false;
                }
            }

            return bValid;
        }

        protected override bool DoValidateSetValue(object oValue)
        {
            return Validate(oValue);
        }

        protected override string GetValidationErrorMsg()
        {
            string strMsg = System.String.Empty;

            PointDataParamBaseModel oParam = Parent as PointDataParamBaseModel;
            if (null != oParam)
                strMsg = oParam.ValidationErrorMsg;

            return strMsg;
        }

        public override System.Guid GetAlarmStatus()
        {
            return AlarmStatus;
        }

        protected override void SetAlarmStatus(System.Guid gStatus)
        {
            AlarmStatus = gStatus;
        }

        public override void Reset(bool bUseDefaults = false)
        {
            // A non-null parent default is applied and base.Reset is skipped; every other case
            // runs the base reset without defaults.
            if (bUseDefaults)
            {
                PointDataParamSelectModel oParam = Parent as PointDataParamSelectModel;
                if (null != oParam && !oParam.IsNullDefaultValue())
                {
                    SetValueFromDefault(oParam.GetDefaultValue());
                    return;
                }
            }
            base.Reset(false);
        }

        public override bool Load(TeltaNor.Service.DBConnection oDBConnection)
        {
            bool bValid = false;

            PointDataParamSelectModel oParam = Parent as PointDataParamSelectModel;
            if ((null != oParam) && (null != oParam.SelectionOptions) && (null != oDBConnection) && (oDBConnection.IsOpen()))
            {
                bValid = true;

                // Entries follow the parent's option order. The first entry whose Load fails ends
                // the loop and is not added; earlier entries stay, and the result is false.
                foreach (tblSelectionOptionModel oOption in oParam.SelectionOptions)
                {
                    PointDataParamReadingDataSelectModel oData = new PointDataParamReadingDataSelectModel(this, oOption.gPK, oOption.szDescription, oOption.gAlarmStatusSelected, true, false);
                    bValid = oData.Load(oDBConnection);
                    if (!bValid)
                        break;

                    Values.Add(oData);
                }

                // The default is pre-selected only when nothing is stored for the reading, and
                // only in autofill mode or for read-only readings.
                if (bValid && IsNullValue())
                {
                        if (AppReg.AutofillUserDefinedForms || IsReadOnly)
                    {
                        if (!oParam.IsNullDefaultValue())
                            SetValueFromDefault(oParam.GetDefaultValue());
                    }
                }
            }

            return bValid;
        }
    }
}

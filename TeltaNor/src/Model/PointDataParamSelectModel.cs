/*
 * Describes a selection parameter: a selection group whose options come from the database, an
 * optional default option key, and its readings in Values. Load first reads the group's name and
 * ordered options, then builds the current reading, which in turn builds one entry per option.
 * LoadHistory adds read-only readings for past values. Load runs only while Values is empty, so it
 * must come before LoadHistory for Values[0] to be the current reading that GetValue, DoSetValue
 * and Validate use.
 */
namespace TeltaNor.Model
{
    public class PointDataParamSelectModel : PointDataParamBaseModel
    {
        public System.Guid SelectionGroup { get; set; } = System.Guid.Empty;
        /// <summary>
        /// Filled by Load; reading models build their option entries from it and treat null as a
        /// failed load.
        /// </summary>
        protected System.Collections.Generic.List<tblSelectionOptionModel> m_oListSelectionOption = null;

        public PointDataParamSelectModel(PointDataFormBaseModel oParent, System.Guid gPK, System.Collections.Generic.List<PointDataReadingModel> oListReading, System.Guid gSelectionGroup, System.Nullable<System.Guid> gDefaultValue = null, short nSequence = 0, bool bAlarmActive = true, bool bIsReadOnly = false)
            : base(oParent, gPK, oListReading, nSequence, bAlarmActive, bIsReadOnly)
        {
            SelectionGroup = gSelectionGroup;
            DefaultValue = gDefaultValue;
        }

        public System.Collections.Generic.List<tblSelectionOptionModel> SelectionOptions
        {
            get { return m_oListSelectionOption; }
            set { m_oListSelectionOption = value; }
        }

        /// <summary>
        /// Key of the default option; null when the parameter has none.
        /// </summary>
        public System.Nullable<System.Guid> DefaultValue { get; private set; }

        public override object GetDefaultValue()
        {
            return DefaultValue;
        }

        protected System.Guid AlarmStatus { get; set; }

        public override System.Guid GetAlarmStatus()
        {
            return AlarmStatus;
        }

        protected override void SetAlarmStatus(System.Guid gStatus)
        {
            AlarmStatus = gStatus;
        }

        public override object GetValue()
        {
            return (Values.Count > 0) ? Values[0].GetValue() : null;
        }

        protected override void DoSetValue(object oValue)
        {
            if (Values.Count > 0)
                Values[0].SetValue(oValue);
            else
                throw new System.ArgumentOutOfRangeException();
        }

        public override bool Validate(object oValue)
        {
            bool bValid = false;

            // With no reading loaded, every value is rejected.
            if (Values.Count > 0)
            {
                bValid = Values[0].Validate(oValue);
            }

            return bValid;
        }

        protected override string GetValidationErrorMsg()
        {
            // The resource text is formatted with an empty argument list.
            return string.Format(TeltaNor.Resources.RESX.TeltaNorRes.IDS_ValidationError_PointData_ListIndexOutOfRange, System.Array.Empty<object>());
        }

        public override bool Load(TeltaNor.Service.DBConnection oDBConnection)
        {
            bool bValid = false;

            // Does anything only on the first call, and only when the first reading is current
            // rather than history.
            if (Values.Count == 0 && Readings.Count > 0 && !Readings[0].IsHistory)
            {
                if (null != oDBConnection && oDBConnection.IsOpen())
                {
                    TeltaNor.Service.RecSelectionGroup oSelGroupTable = new TeltaNor.Service.RecSelectionGroup(oDBConnection);
                    // Options are ordered by nSequence and must be assigned before the reading's
                    // Load, which builds its entries from them.
                    tblSelectionGroupModel oGroup = oSelGroupTable.GetItem(SelectionGroup);
                    Name = oGroup.szDescription;
                    TeltaNor.Service.RecSelectionOption oOptionsTable = new TeltaNor.Service.RecSelectionOption(oDBConnection);
                    SelectionOptions = oOptionsTable.GetItems("WHERE gSelectionGroup = $0 ORDER BY nSequence", new object[] { SelectionGroup.ToString() }) as System.Collections.Generic.List<tblSelectionOptionModel>;

                    var oValue = new PointDataParamReadingSelectModel(this, Readings[0], IsAlarmActive, IsReadOnly);
                    bValid = oValue.Load(oDBConnection);
                    if (bValid)
                        Values.Add(oValue);
                }
            }

            return bValid;
        }

        public override bool LoadHistory(TeltaNor.Service.DBConnection oDBConnection)
        {
            bool bValid = true;

            if (!IsHistoryLoaded)
            {
                foreach (PointDataReadingModel oReading in Readings)
                {
                    if (oReading.IsHistory)
                    {
                        // History readings are always read-only. IsHistoryLoaded is set even when
                        // a load fails, so a failure is not retried; with no history readings the
                        // result stays true.
                        var oValue = new PointDataParamReadingSelectModel(this, oReading, IsAlarmActive, true);
                        bValid = oValue.Load(oDBConnection);
                        if (!bValid)
                            break;

                        oValue.UpdateAlarmStatus(false);
                        Values.Add(oValue);
                    }
                }

                IsHistoryLoaded = true;
            }

            return bValid;
        }
    }
}

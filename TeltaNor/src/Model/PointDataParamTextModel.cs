/*
 * Keeps a free-text parameter's editable value in a StringBuilder separate from its reading, and
 * copies between the two. Load fills Text from the current reading, and Save pushes Text back into
 * that reading before saving it. GetValue and DoSetValue work only on Text, so edits reach the
 * reading only through Save.
 */
namespace TeltaNor.Model
{
    public class PointDataParamTextModel : PointDataParamBaseModel
    {
        /// <summary>
        /// The same buffer that the Text property exposes; assigning either one replaces both.
        /// </summary>
        public System.Text.StringBuilder m_oText = new System.Text.StringBuilder();

        public PointDataParamTextModel(PointDataFormBaseModel oParent, System.Guid gPK, System.Collections.Generic.List<PointDataReadingModel> oListReading, string strName, string strDefaultValue = null, short nSequence = 0, bool bAlarmActive = false, bool bIsReadOnly = false)
            : base(oParent, gPK, oListReading, strName, System.String.Empty, System.String.Empty, nSequence, bAlarmActive, bIsReadOnly)
        {
            DefaultValue = strDefaultValue;
        }

        public System.Text.StringBuilder Text
        {
            get { return m_oText; }
            set { m_oText = value; }
        }

        public override object GetValue()
        {
            return Text.ToString();
        }

        protected override void DoSetValue(object oValue)
        {
            Text.Clear();
            // Null becomes an empty string, so Text never holds a null value.
            Text.Append((null != oValue) ? System.Convert.ToString(oValue) : System.String.Empty);
        }

        public string DefaultValue { get; private set; }

        public override object GetDefaultValue()
        {
            return DefaultValue;
        }

        public override bool Load(TeltaNor.Service.DBConnection oDBConnection)
        {
            bool bValid = false;

            // Acts only on the first call, and only when the first reading is current; otherwise
            // it returns false.
            if (Values.Count == 0 && Readings.Count > 0 && !Readings[0].IsHistory)
            {
                var oValue = new PointDataParamReadingTextModel(this, Readings[0], IsAlarmActive, IsReadOnly);
                bValid = oValue.Load(oDBConnection);
                if (bValid)
                {
                    Values.Add(oValue);

                    Text.Clear();
                    // A null reading value leaves the buffer empty.
                    Text.Append(!oValue.IsNullValue() ? System.Convert.ToString(oValue.GetValue()) : System.String.Empty);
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
                        // History readings are read-only. IsHistoryLoaded is set even after a
                        // failed load, so that failure is not retried.
                        var oValue = new PointDataParamReadingTextModel(this, oReading, IsAlarmActive, true);
                        bValid = oValue.Load(oDBConnection);
                        if (!bValid)
                            break;

                        Values.Add(oValue);
                    }
                }

                IsHistoryLoaded = true;
            }

            return bValid;
        }

        public override bool Save(TeltaNor.Service.DBConnection oDBConnection, bool bValidate = true)
        {
            bool bValid = false;

            // Without a loaded reading nothing is saved and the result is false.
            if (Values.Count > 0)
            {
                Values[0].SetValue(Text.ToString());
                bValid = Values[0].Save(oDBConnection, bValidate);
            }

            return bValid;
        }

        public override void Reset(bool bUseDefaults = false)
        {
            // Text becomes the default when defaults are requested and one is set, and empty
            // otherwise; this happens before the base reset runs.
            DoSetValue(bUseDefaults && !IsNullDefaultValue() ? DefaultValue : null);
            base.Reset(bUseDefaults);
        }
    }
}

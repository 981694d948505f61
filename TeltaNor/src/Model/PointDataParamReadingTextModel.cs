/*
 * Wraps a free-text reading around one data entry at Values[0], which Load creates and GetValue,
 * DoSetValue and ToString all go through. Before a successful Load there is no entry, so GetValue
 * and ToString return null and DoSetValue throws ArgumentOutOfRangeException.
 */
namespace TeltaNor.Model
{
    public class PointDataParamReadingTextModel : PointDataParamReadingBaseModel
    {
        public PointDataParamReadingTextModel(PointDataBaseModel oParent, PointDataReadingModel oReading, bool bAlarmActive = false, bool bIsReadOnly = false)
            : base(oParent, oReading, bAlarmActive, bIsReadOnly)
        {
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

        public override string ToString()
        {
            return (Values.Count > 0) ? Values[0].ToString() : null;
        }

        public override bool Load(TeltaNor.Service.DBConnection oDBConnection)
        {
            PointDataParamReadingDataTextModel oData = new PointDataParamReadingDataTextModel(this, false, IsReadOnly);
            // The entry is added only when its own Load succeeds.
            bool bValid = oData.Load(oDBConnection);

            if (bValid)
                Values.Add(oData);

            return bValid;
        }
    }
}

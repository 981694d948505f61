/*
 * Represents a vibration parameter whose acquisition settings live in Vibe, which each
 * PointDataParamReadingVibeModel copies in its Load and Reset. Load creates the single current
 * reading in Values[0] once, while Values is empty and the first reading is not history.
 * LoadHistory adds one read-only reading per history reading. GetValue and DoSetValue delegate to
 * Values[0], so DoSetValue throws ArgumentOutOfRangeException until Load succeeds.
 */
namespace TeltaNor.Model
{
    public class PointDataParamVibeModel : PointDataParamBaseModel
    {
        public PointDataParamVibeModel(PointDataFormBaseModel oParent, System.Guid gPK, System.Collections.Generic.List<PointDataReadingModel> oListReading, tblReadingParamVibeModel oVibe, short nSequence = 0, bool bAlarmActive = false, bool bIsReadOnly = false)
            : base(oParent, gPK, oListReading, System.String.Empty, System.String.Empty, System.String.Empty, nSequence, bAlarmActive, bIsReadOnly)
        {
            Vibe = oVibe;
        }

        public tblReadingParamVibeModel Vibe { get; private set; }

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

        public override bool Load(TeltaNor.Service.DBConnection oDBConnection)
        {
            bool bValid = false;

            if (Values.Count == 0 && Readings.Count > 0 && !Readings[0].IsHistory)
            {
                // The current reading keeps the default writable flag, unlike history readings.
                var oValue = new PointDataParamReadingVibeModel(this, Readings[0], IsAlarmActive);
                bValid = oValue.Load(oDBConnection);
                if (bValid)
                    Values.Add(oValue);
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
                        var oValue = new PointDataParamReadingVibeModel(this, oReading, IsAlarmActive, true);
                        bValid = oValue.Load(oDBConnection);
                        if (!bValid)
                            break;

                        Values.Add(oValue);
                    }
                }

                // Set even when a history load fails, so a later call does not retry; with no
                // history readings the result is true.
                IsHistoryLoaded = true;
            }

            return bValid;
        }
    }
}

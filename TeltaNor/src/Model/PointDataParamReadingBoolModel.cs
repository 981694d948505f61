/*
 * Provides a reading slot for a boolean parameter whose single child, a
 * PointDataParamReadingDataBoolModel, stores the true or false value. Load creates that child,
 * loads it, and keeps it only on success, and GetValue, DoSetValue and ToString forward to
 * Values[0]. The alarm status is a plain field written through SetAlarmStatus, for example by the
 * base CalculateAlarmStatus roll-up.
 */
using System;
using TeltaNor.Resources.RESX;
using TeltaNor.Service;
using TeltaNor.Utility;

namespace TeltaNor.Model
{
    public class PointDataParamReadingBoolModel : PointDataParamReadingBaseModel
    {
        /// <summary>
        /// This holds StatusNone until SetAlarmStatus stores another status.
        /// </summary>
        protected Guid AlarmStatus { get; set; } = ObjDefUtility.StatusNone;

        public PointDataParamReadingBoolModel(PointDataBaseModel oParent, PointDataReadingModel oReading, bool bAlarmActive, bool bIsReadOnly = false) :
            base(oParent, oReading, bAlarmActive, bIsReadOnly)
        {
        }

        public override object GetValue()
        {
            object oValue = null;
            if (Values.Count > 0)
            {
                oValue = Values[0].GetValue();
            }
            return oValue;
        }

        protected override void DoSetValue(object oValue)
        {
            if (Values.Count > 0)
            {
                Values[0].SetValue(oValue);
            }
            else
            {
                // Throws until Load has added the child value model.
                throw new ArgumentOutOfRangeException();
            }
        }

        public override string ToString()
        {
            // Gives null rather than the base's empty string when there is no child.
            string strValue = null;
            if (Values.Count > 0)
            {
                strValue = Values[0].ToString();
            }
            return strValue;
        }

        public override Guid GetAlarmStatus()
        {
            return AlarmStatus;
        }

        protected override void SetAlarmStatus(Guid gStatus)
        {
            AlarmStatus = gStatus;
        }

        public override bool Load(DBConnection oDBConnection)
        {
            // The child is always created with alarms active, whatever this reading's
            // IsAlarmActive is, and each successful Load call adds another child.
            PointDataParamReadingDataBoolModel oPointDataValue = new PointDataParamReadingDataBoolModel(this, true);
            bool bReturn = oPointDataValue.Load(oDBConnection);
            if (bReturn)
            {
                Values.Add(oPointDataValue);
            }
            return bReturn;
        }
    }
}

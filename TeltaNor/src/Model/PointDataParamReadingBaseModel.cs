/*
 * Serves as the base for one reading's slot under a parameter. It wraps a PointDataReadingModel,
 * takes the PK, collected time and history flag from it, and owns a list of child value models.
 * Save, LoadValues and Reset forward to each child in turn, and Save and LoadValues stop at the
 * first failure. CalculateAlarmStatus rolls the children's statuses up to the one with the highest
 * StatusCalculations order.
 */
using System;
using System.Collections.Generic;
using TeltaNor.Service;
using TeltaNor.Utility;

namespace TeltaNor.Model
{
    public abstract class PointDataParamReadingBaseModel : PointDataValueBaseModel
    {
        public PointDataParamReadingBaseModel(PointDataBaseModel oParent, PointDataReadingModel oReading,
                bool bAlarmActive, bool bIsReadOnly = false) :
            base(oParent, bAlarmActive, bIsReadOnly)
        {
            // Values starts empty; the Load methods of derived classes add the child models.
            Values = new List<PointDataValueBaseModel>();
            Reading = oReading;
        }

        public override Guid GetPK()
        {
            // The PK lives on the shared reading, so GetPK and SetPK read and write Reading.PK
            // rather than a field here.
            return Reading.PK;
        }

        public override void SetPK(Guid oValue)
        {
            Reading.PK = oValue;
        }

        protected List<PointDataValueBaseModel> m_oListValue;
        public List<PointDataValueBaseModel> Values
        {
            get => m_oListValue;
            set => m_oListValue = value;
        }

        public PointDataReadingModel Reading { get; set; }

        public DateTime Collected
        {
            get => Reading.Collected;
        }

        public bool IsHistory
        {
            get => Reading.IsHistory;
        }

        public override void CalculateAlarmStatus()
        {
            // With alarms inactive, the stored status is left as it was.
            if (IsAlarmActive)
            {
                // Resetting to StatusNone first makes the loop find the highest status among the
                // current children only.
                SetAlarmStatus(ObjDefUtility.StatusNone);
                foreach (PointDataValueBaseModel oDataValue in Values)
                {
                    // History readings keep their children's stored statuses; only the current
                    // reading recalculates them.
                    if (!IsHistory)
                    {
                        oDataValue.CalculateAlarmStatus();
                    }
                    Guid gStatus = oDataValue.GetAlarmStatus();
                    // The comparison is strictly greater, so on a tie the earlier child's status
                    // stays; children with orders 1, 3 and 2 leave the order-3 status.
                    if (StatusCalculations.GetAlarmStatusOrder(gStatus) > StatusCalculations.GetAlarmStatusOrder(GetAlarmStatus()))
                    {
                        SetAlarmStatus(gStatus);
                    }
                }
            }
        }

        public override bool Save(DBConnection oDBConnection, bool bValidate = true)
        {
            bool bRetVal = true;
            foreach (PointDataValueBaseModel oValue in Values)
            {
                // bRetVal holds the last child's result; an empty Values list saves as true.
                bRetVal = oValue.Save(oDBConnection, bValidate);
                if (!bRetVal)
                {
                    break;
                }
            }
            return bRetVal;
        }

        public bool LoadValues(DBConnection oDBConnection)
        {
            bool bReturn = true;
            foreach (PointDataValueBaseModel oValue in Values)
            {
                // As with Save, an empty list counts as success.
                bReturn = oValue.Load(oDBConnection);
                if (!bReturn)
                {
                    break;
                }
            }
            return bReturn;
        }

        public override void Reset(bool bUseDefaults = false)
        {
            foreach (PointDataValueBaseModel oValue in Values)
            {
                // Every child is reset, with bUseDefaults passed through.
                oValue.Reset(bUseDefaults);
            }
        }

        public override string ToString()
        {
            string strValue = string.Empty;
            // Gives an empty string when there is no child; the bool subclass gives null instead.
            if (Values.Count > 0)
            {
                strValue = Values[0].ToString();
            }
            return strValue;
        }
    }
}

/*
 * Serves as the base for leaf value models under a reading: it keeps the PK in a field, validates
 * each value before storing it, and stamps the owning Point's Current time on every accepted
 * change.
 */
using System;

namespace TeltaNor.Model
{
    public abstract class PointDataParamReadingDataBaseModel : PointDataValueBaseModel
    {
        protected Guid m_oPK = Guid.Empty;
        public PointDataParamReadingDataBaseModel(PointDataBaseModel oParent, Guid gPK, string strName, bool bAlarmActive = false, bool bIsReadOnly = false) :
            base(oParent, Guid.Empty, strName, bAlarmActive, bIsReadOnly)
        {
        }

        public override Guid GetPK()
        {
            return m_oPK; 
        }

        public override void SetPK(Guid oValue)
        {
            m_oPK = oValue;
        }
        public override void SetValue(object oValue)
        {
            // A rejected value throws ArgumentException with ValidationErrorMsg and leaves
            // Point.Current unchanged.
            if (DoValidateSetValue(oValue))
            {
                DoSetValue(oValue);
                Point.Current = DateTime.Now;
            }
            else
            {
                throw new ArgumentException(ValidationErrorMsg);
            }
        }

        public override void Reset(bool bUseDefaults = false)
        {
            // Reset clears the value through SetValue, so the null is validated and updates
            // Point.Current; bUseDefaults is not used.
            SetValue(null);
        }
    }
}

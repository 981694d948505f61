/*
 * Common base for every point parameter. It holds the readings list, the value models built from
 * it, a sequence, a unit, an optional calculation function and a dirty flag. Values[0] is treated
 * as the current value: alarm calculation, Save and Reset act on it alone and leave later entries
 * untouched. Expression evaluation reaches a parameter through explicitly implemented
 * IExprParsable members, which forward to virtual GetExprValue and SetExprValue. Subclasses
 * override these; the base versions return empty strings and ignore results.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using TeltaNor.Utility;
using TeltaNor.Service;

namespace TeltaNor.Model
{
    public abstract class PointDataParamBaseModel : PointDataValueBaseModel, IExprParsable
    {
        protected Guid m_oPK = Guid.Empty;
        /// <summary>
        /// Value models created from Readings, which subclasses add in Load and LoadHistory.
        /// </summary>
        protected List<PointDataValueBaseModel> m_oListValue = new List<PointDataValueBaseModel>();
        protected List<PointDataReadingModel> m_oListReading;
        public string Unit { get; set; } = string.Empty;
        public string Function { get; set; } = string.Empty;

        public PointDataParamBaseModel(PointDataBaseModel oParent, Guid gPK,
            List<PointDataReadingModel> oListReading, short nSequence = 0, bool bAlarmActive = false, bool bIsReadOnly = false)
            : base(oParent, gPK, string.Empty, bAlarmActive, bIsReadOnly)
        {
            Readings = oListReading;
            Sequence = nSequence;
        }
        public PointDataParamBaseModel(PointDataBaseModel oParent, Guid gPK,
            List<PointDataReadingModel> oListReading,
            string strName, string strUnit, string strFunction = null, 
            short nSequence = 0, bool bAlarmActive = false, bool bIsReadOnly = false)
            : base(oParent, gPK, strName, bAlarmActive, bIsReadOnly)
        {
            Readings = oListReading;
            Unit = strUnit;
            Sequence = nSequence;
            // A null function is stored as empty, so IsCalculated stays false.
            Function = strFunction ?? string.Empty;
        }

        public override Guid GetPK()
        {
            return m_oPK;
        }
        public override void SetPK(Guid oValue)
        {
            m_oPK = oValue;
        }
        public List<PointDataValueBaseModel> Values
        {
            get
            {
                return m_oListValue;
            }
            set
            {
                m_oListValue = value;
            }
        }
        /// <summary>
        /// Base parameters expose no value of their own. Subclasses such as the bool model return
        /// Values[0]'s value instead.
        /// </summary>
        public override object GetValue()
        {
            return null;
        }
        /// <summary>
        /// Every SetValue leaves the parameter dirty, even when the value is unchanged.
        /// </summary>
        public override void SetValue(object oValue)
        {
            base.SetValue(oValue);
            // If base.SetValue() changes the value (e.g. precision), isDirty might already be set
            if (!IsDirty)
            {
                IsDirty = true;
            }
        }
        public bool IsDirty { get; set; }

        #region Calless and Calculated
        public List<PointDataReadingModel> Readings
        {
            get
            {
                return m_oListReading;
            }
            set
            {
                m_oListReading = value;
            }
        }
        public short Sequence { get; set; }
        public virtual bool IsCalculated()
        {
            return !string.IsNullOrEmpty(Function);
        }
        #endregion
        public virtual string GetExprValue()
        {
            return string.Empty;
        }
        public virtual string GetExprValue(string strIndex, string strDefault)
        {
            return string.Empty;
        }
        public virtual void SetExprValue(double dValue)
        {
        }
        public bool IsHistoryLoaded { get; set; }
        public abstract bool LoadHistory(DBConnection oDBConnection);

        /// <summary>
        /// With the alarm active and Values[0] a reading model, that value's freshly calculated
        /// status becomes this parameter's status. An empty list or any other value type gives
        /// StatusUndetermined. With the alarm inactive, the status is left unchanged.
        /// </summary>
        public override void CalculateAlarmStatus()
        {
            // Show Value Alarm Only - e.g. Wear 
            // Only a single value has alarm ... the first value is taken as PointDataParamReadingBaseModel
            if (IsAlarmActive)
            {
                if (Values.Count > 0)
                {
                    if (Values[0] is PointDataParamReadingBaseModel oValue)
                    {
                        oValue.CalculateAlarmStatus();
                        SetAlarmStatus(oValue.GetAlarmStatus());
                        return;
                    }
                }
                SetAlarmStatus(ObjDefUtility.StatusUndetermined);
            }
        }
        /// <summary>
        /// Returns false when there is no value. The dirty flag is cleared afterwards whether or
        /// not the save succeeded.
        /// </summary>
        public override bool Save(DBConnection oDBConnection, bool bValidate = true)
        {
            bool bRet = false;
            if (Values.Count > 0)
            {
                bRet = Values[0].Save(oDBConnection, bValidate);
            }
            if (IsDirty)
            {
                IsDirty = false;
            }
            return bRet;
        }
        /// <summary>
        /// Resetting always leaves the parameter marked dirty, whether or not a value existed.
        /// </summary>
        public override void Reset(bool bUseDefaults = false)
        {
            if (Values.Count > 0)
            {
                Values[0].Reset(bUseDefaults);
            }
            if (!IsDirty)
            {
                IsDirty = true;
            }
        }

        #region IExprParsable interface
        string IExprParsable.ExprGetName()
        {
            return ExprName;
        }
        /// <summary>
        /// The expression name is derived from Name by the parser and cached in ExprName, which
        /// ExprGetName returns.
        /// </summary>
        void IExprParsable.ExprSetName(ExprParser oParser)
        {
            ExprName = oParser.ParseExprObjectName(Name);
        }
        string IExprParsable.ExprGetValue()
        {
            return GetExprValue();
        }
        string IExprParsable.ExprGetValue(string strIndex, string strDefault)
        {
            return GetExprValue(strIndex, strDefault);
        }
        void IExprParsable.ExprOnCalculate(double dValue)
        {
            SetExprValue(dValue);
        }
        #endregion
    }
}

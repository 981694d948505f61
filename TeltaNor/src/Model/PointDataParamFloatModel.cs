/*
 * Models a float parameter with a unit, decimal places, an optional valid range, caution and
 * critical alarm thresholds and a default, and keeps its values in reading models held in Values.
 * Load creates the current value model from the first non-history reading, and LoadHistory appends
 * read-only history models and updates their alarm status. GetValue and DoSetValue act on
 * Values[0]. The Expr methods convert between stored values and strings or doubles, formatting
 * with "G9" so a float round-trips. The parameter's own alarm status is a plain field reached
 * through the GetAlarmStatus and SetAlarmStatus overrides.
 */
using System;
using System.Collections.Generic;
using TeltaNor.Resources.RESX;
using TeltaNor.Service;
using TeltaNor.Utility;
using Xamarin.Forms;

namespace TeltaNor.Model
{
    public class PointDataParamFloatModel : PointDataParamBaseModel
    {
        /// <summary>
        /// This holds StatusNone until SetAlarmStatus stores another status.
        /// </summary>
        protected Guid AlarmStatus { get; set; } = ObjDefUtility.StatusNone;

        /// <summary>
        /// The unit text is strAltUnit when it is non-empty; otherwise
        /// DbResourceUtility.GetUnitString looks it up from gUnit.
        /// </summary>
        public PointDataParamFloatModel(PointDataFormBaseModel oParent, Guid gPK, List<PointDataReadingModel> oListReading, string strName,
                Guid gUnit, string strAltUnit, short nDecPlaces, float? fLowRange, float? fHighRange,
                StatusCalculations.enAlarmType? eAlarmType, float? fLowAlarmCritical, float? fLowAlarmCaution, float? fHighAlarmCaution, float? fHighAlarmCritical, float? fDefaultValue = null, string strFunction = null,
                short nSequence = 0, bool bAlarmActive = true, bool bIsReadOnly = false) :
            base(oParent, gPK, oListReading, strName, string.IsNullOrEmpty(strAltUnit) ? DbResourceUtility.GetUnitString(gUnit) : strAltUnit, strFunction, nSequence, bAlarmActive, bIsReadOnly)
        {
            DecPlaces = nDecPlaces;
            LowRange = fLowRange;
            HighRange = fHighRange;
            AlarmType = eAlarmType;
            LowAlarmCritical = fLowAlarmCritical;
            LowAlarmCaution = fLowAlarmCaution;
            HighAlarmCaution = fHighAlarmCaution;
            HighAlarmCritical = fHighAlarmCritical;
            DefaultValue = fDefaultValue;
        }

        /// <summary>
        /// This overload takes a ready unit string instead of a unit Guid and an alternative text,
        /// and sets the same fields.
        /// </summary>
        public PointDataParamFloatModel(PointDataFormBaseModel oParent, Guid gPK, List<PointDataReadingModel> oListReading, string strName,
                string strUnit, short nDecPlaces, float? fLowRange, float? fHighRange,
                StatusCalculations.enAlarmType? eAlarmType, float? fLowAlarmCritical, float? fLowAlarmCaution, float? fHighAlarmCaution, float? fHighAlarmCritical, float? fDefaultValue = null, string strFunction = null,
                short nSequence = 0, bool bAlarmActive = true, bool bIsReadOnly = false) :
            base(oParent, gPK, oListReading, strName, strUnit, strFunction, nSequence, bAlarmActive, bIsReadOnly)
        {
            DecPlaces = nDecPlaces;
            LowRange = fLowRange;
            HighRange = fHighRange;
            AlarmType = eAlarmType;
            LowAlarmCritical = fLowAlarmCritical;
            LowAlarmCaution = fLowAlarmCaution;
            HighAlarmCaution = fHighAlarmCaution;
            HighAlarmCritical = fHighAlarmCritical;
            DefaultValue = fDefaultValue;
        }

        public short DecPlaces { get; private set; }

        public float? LowRange { get; private set; }

        public float? HighRange { get; private set; }

        public float? LowAlarmCritical { get; private set; }

        public StatusCalculations.enAlarmType? AlarmType { get; private set; }

        public float? LowAlarmCaution { get; private set; }

        public float? HighAlarmCaution { get; private set; }

        public float? HighAlarmCritical { get; private set; }

        public override object GetValue()
        {
            object oValue = null;
            // Gives null when no value model has been loaded.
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
                // Throws while Load has not yet created the current value model.
                throw new ArgumentOutOfRangeException();
            }
        }

        public float? DefaultValue { get; private set; }

        public override object GetDefaultValue()
        {
            return DefaultValue;
        }

        public override bool Validate(object oValue)
        {
            bool bReturn = false;
            // Null is valid so that a value can be cleared.
            if (null == oValue)
            {
                bReturn = true;
            }
            else
            {
                try
                {
                    // Convert.ToSingle accepts numbers and numeric strings; a failed conversion is
                    // swallowed and the value is rejected.
                    float fValue = Convert.ToSingle(oValue);
                    // Missing bounds fall back to the float limits; for example, LowRange 0 with
                    // no HighRange accepts 0 and 12.5 but rejects -0.1.
                    if (fValue >= (LowRange ?? float.MinValue) &&
                        fValue <= (HighRange ?? float.MaxValue))
                    {
                        bReturn = true;
                    }
                }
                catch (Exception)
                { }
            }
            return bReturn;
        }

        protected override string GetValidationErrorMsg()
        {
            // Bounds that are not set are shown as float.MinValue and float.MaxValue.
            return (string.Format(TeltaNorRes.IDS_ValidationError_PointData_Numeric,
                                Name, Environment.NewLine,
                                Convert.ToString(LowRange ?? float.MinValue),
                                Convert.ToString(HighRange ?? float.MaxValue)));
        }

        public override Guid GetAlarmStatus()
        {
            return AlarmStatus;
        }

        protected override void SetAlarmStatus(Guid gStatus)
        {
            AlarmStatus = gStatus;
        }

        public override string GetExprValue()
        {
            string strValue = string.Empty;
            // A null value gives an empty string rather than "0".
            if (null != GetValue())
            {
                // "G9" gives nine significant digits, enough to round-trip any float; for example,
                // 0.1f becomes "0.100000001".
                strValue = Convert.ToSingle(GetValue()).ToString(string.Format("G9"));
            }
            return strValue;
        }

        /// <summary>
        /// strIndex selects an entry of Values, with entry 0 being the current value when Load ran
        /// first. An index past the end falls back to strDefault, and an empty index gives an empty
        /// string.
        /// </summary>
        public override string GetExprValue(string strIndex, string strDefault)
        {
            string strValue = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(strIndex))
                {
                    // A non-numeric index throws here; the catch logs it and returns an empty
                    // string.
                    int nIndex = Convert.ToInt32(strIndex);
                    if (Values.Count > nIndex)
                    {
                        // Convert.ToSingle turns a null entry into 0, so an unset entry formats as
                        // "0".
                        strValue = Convert.ToSingle(Values[nIndex].GetValue()).ToString(string.Format("G9"));
                    }
                    else if (!string.IsNullOrEmpty(strDefault))
                    {
                        // The default is used only when the index is out of range, not when the
                        // entry's value is null.
                        strValue = Convert.ToSingle(strDefault).ToString(string.Format("G9"));
                    }
                }
            }
            catch (Exception e)
            {
                strValue = string.Empty;
                App.Logger.LogException(e);
            }
            return strValue;
        }

        public override void SetExprValue(double dValue)
        {
            object oValue = null;
            // Values at or beyond the float limits are stored as null instead of being cast; for
            // example, 1e39 clears the value.
            if (( dValue != double.NaN ) && ( dValue > float.MinValue ) && ( dValue < float.MaxValue ) )
            {
                oValue = (float)dValue;
            }
            SetValue(oValue);
        }

        public override bool Load(DBConnection oDBConnection)
        {
            bool bReturn = false;
            // Load adds a current value only once, and only while nothing has been loaded.
            if (0 == Values.Count)
            {
                // As in the other parameter types, only a first reading that is not history
                // becomes the current value.
                if ((Readings.Count > 0) && (!Readings[0].IsHistory))
                {
                    PointDataParamReadingFloatModel oPointDataValue =
                        new PointDataParamReadingFloatModel(this, Readings[0], IsAlarmActive, IsReadOnly);
                    if (oPointDataValue.Load(oDBConnection))
                    {
                        Values.Add(oPointDataValue);
                        bReturn = true;
                    }
                }
            }
            return bReturn;
        }

        public override bool LoadHistory(DBConnection oDBConnection)
        {
            bool bReturn = true;
            if (!IsHistoryLoaded)
            {
                foreach (PointDataReadingModel oReading in Readings)
                {
                    if (oReading.IsHistory)
                    {
                        PointDataParamReadingFloatModel oPointDataValue =
                            new PointDataParamReadingFloatModel(this, oReading, IsAlarmActive, true);
                        // Loading stops at the first reading that fails; models already added
                        // stay.
                        if (!oPointDataValue.Load(oDBConnection))
                        {
                            bReturn = false;
                            break;
                        }
                        // Each history value's alarm status is updated before it is added to
                        // Values.
                        oPointDataValue.UpdateAlarmStatus(false);
                        Values.Add(oPointDataValue);
                    }
                }
                // This is set even when the loop stopped early, so later calls return true without
                // retrying.
                IsHistoryLoaded = true;
            }
            return bReturn;
        }
    }
}

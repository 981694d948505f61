/*
 * Models a date-time parameter with an optional low and high bound and an optional default, and
 * keeps its values in reading models held in Values. Load creates the current value model from the
 * first reading, and LoadHistory then appends one read-only model per history reading. GetValue
 * and DoSetValue act only on Values[0], so Load must succeed before a value can be set. Load only
 * acts while Values is empty, so calling LoadHistory first leaves a history value in Values[0].
 */
using System;
using System.Collections.Generic;
using TeltaNor.Resources.RESX;
using TeltaNor.Service;

namespace TeltaNor.Model
{
    public class PointDataParamDateTimeModel : PointDataParamBaseModel
    {
        /// <summary>
        /// Unit and function go to the base as empty strings because a date-time parameter carries
        /// neither.
        /// </summary>
        public PointDataParamDateTimeModel(PointDataFormBaseModel oParent, Guid gPK, List<PointDataReadingModel> oListReading, string strName,
                DateTime? dtLowRange, DateTime? dtHighRange, DateTime? dtDefaultValue = null,
                short nSequence = 0, bool bAlarmActive = false, bool bIsReadOnly = false) :
            base(oParent, gPK, oListReading, strName, string.Empty, string.Empty, nSequence, bAlarmActive, bIsReadOnly)
        {
            LowRange = dtLowRange;
            HighRange = dtHighRange;
            DefaultValue = dtDefaultValue;
        }

        public DateTime? LowRange { get; private set; }

        public DateTime? HighRange { get; private set; }

        public override object GetValue()
        {
            object oValue = null;
            // An empty Values list, before Load or after a failed Load, gives null rather than an
            // exception.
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
                // Values[0] is the current reading's model created by Load, so setting a value
                // before that throws.
                throw new ArgumentOutOfRangeException();
            }
        }

        public DateTime? DefaultValue { get; private set; }

        public override object GetDefaultValue()
        {
            return DefaultValue;
        }

        public override bool Validate(object oValue)
        {
            bool bReturn = false;
            // Null counts as valid so that a value can be cleared.
            if (null == oValue)
            {
                bReturn = true;
            }
            else
            {
                try
                {
                    // Convert.ToDateTime takes a DateTime or a parsable string; a value it cannot
                    // convert throws, is caught below, and leaves the result false.
                    DateTime dtValue = Convert.ToDateTime(oValue);
                    // A missing bound falls back to DateTime.MinValue or DateTime.MaxValue, so
                    // with only LowRange set, any date at or after it passes.
                    if (dtValue >= (LowRange ?? DateTime.MinValue) &&
                         dtValue <= (HighRange ?? DateTime.MaxValue))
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
            // The format receives the name, a line break, then the low and high bounds, with
            // missing bounds shown as the DateTime limits.
            return (string.Format(TeltaNorRes.IDS_ValidationError_PointData_DateTime,
                                Name, Environment.NewLine,
                                Convert.ToString(LowRange ?? DateTime.MinValue),
                                Convert.ToString(HighRange ?? DateTime.MaxValue)));
        }

        public override bool Load(DBConnection oDBConnection)
        {
            bool bReturn = false;
            // This guard keeps repeated Load calls from adding a second current value.
            if (0 == Values.Count)
            {
                // Only the first reading is used, and only when it is not history; a list that
                // starts with a history reading yields no value and returns false.
                if ((Readings.Count > 0) && (!Readings[0].IsHistory))
                {
                    PointDataParamReadingDateTimeModel oPointDataValue =
                        new PointDataParamReadingDateTimeModel(this, Readings[0], IsAlarmActive, IsReadOnly);
                    // The reading model is kept only when its own Load succeeds.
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
            // IsHistoryLoaded is set after the loop whether or not every reading loaded, so a
            // second call returns true without loading again.
            if (!IsHistoryLoaded)
            {
                foreach (PointDataReadingModel oReading in Readings)
                {
                    if (oReading.IsHistory)
                    {
                        PointDataParamReadingDateTimeModel oPointDataValue =
                            new PointDataParamReadingDateTimeModel(this, oReading, IsAlarmActive, true);
                        if (oPointDataValue.Load(oDBConnection))
                        {
                            Values.Add(oPointDataValue);
                        }
                        else
                        {
                            // Loading stops at the first failed reading; the values already added
                            // stay in Values.
                            bReturn = false;
                            break;
                        }
                    }
                }
                IsHistoryLoaded = true;
            }
            return bReturn;
        }
    }
}

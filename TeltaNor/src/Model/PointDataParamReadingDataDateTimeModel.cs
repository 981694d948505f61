/*
 * Holds the date-and-time answer for one date parameter inside one reading. It reaches the reading
 * through Parent and the parameter through the reading's Parent. Validation and its error text
 * come from the reading, and defaults come from the parameter. Load reads the stored row for an
 * existing reading or may apply the default to a new one. Save inserts, updates or deletes that
 * row depending on whether the value is null and whether PK is set. Load and Save return false if
 * either parent has the wrong type or the connection is null or closed.
 */
using System;
using System.Collections.Generic;
using TeltaNor.Resources.RESX;
using TeltaNor.Service;

namespace TeltaNor.Model
{
    /// <summary>
    /// Stores a date value. An unset value is reported as null.
    /// </summary>
    internal class PointDataParamReadingDataDateTimeModel : PointDataParamReadingDataBaseModel
    {
        /// <summary>
        /// Starts null, so a new entry stays unset until Load, Reset or SetValue gives it a value.
        /// </summary>
        private DateTime? m_dtValue = null;

        public PointDataParamReadingDataDateTimeModel(PointDataParamReadingDateTimeModel oParent, bool bAlarmActive = true, bool bIsReadOnly = false) :
            base(oParent, Guid.Empty, string.Empty, bAlarmActive, bIsReadOnly)
        {
        }

        public override object GetValue() { return m_dtValue; }

        /// <summary>
        /// Convert.ToDateTime accepts a DateTime or text it can parse. Other types and unparsable
        /// text throw instead of clearing the value.
        /// </summary>
        protected override void DoSetValue(object oValue)
        {
            // Null marks the value as unset.
            m_dtValue = oValue != null ? Convert.ToDateTime(oValue) : (DateTime?)null;
        }

        /// <summary>
        /// Defaults go through SetValue, so they are range-checked and mark the point as changed.
        /// </summary>
        protected override void DoSetValueFromDefault(object oValue)
        {
            SetValue(oValue);
        }

        public override string ToString()
        {
            // The pattern uses a 24-hour clock and fixed field order, so for example 2:07 PM gives
            // a time part of 14:07:00. An unset value returns null, not empty text.
            return m_dtValue?.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Range checks belong to the parent reading. Without that parent, every value fails.
        /// </summary>
        public override bool Validate(object oValue)
        {
            bool bReturn = false;
            PointDataParamReadingDateTimeModel oParamReading = Parent as PointDataParamReadingDateTimeModel;
            if (null != oParamReading)
            {
                bReturn = oParamReading.Validate(oValue);
            }
            return bReturn;
        }

        protected override string GetValidationErrorMsg()
        {
            // Empty text is returned when the parent is not a date reading, which is the same case
            // in which Validate rejects every value.
            string strValue = string.Empty;
            PointDataParamReadingDateTimeModel oParamReading = Parent as PointDataParamReadingDateTimeModel;
            if (null != oParamReading)
            {
                strValue = oParamReading.ValidationErrorMsg;
            }
            return strValue;
        }

        /// <summary>
        /// With bUseDefaults set and a default defined, the default is used. Otherwise the value is
        /// cleared to null.
        /// </summary>
        public override void Reset(bool bUseDefaults = false)
        {
            if (bUseDefaults)
            {
                PointDataParamReadingDateTimeModel oParamReading = Parent as PointDataParamReadingDateTimeModel;
                if (null != oParamReading)
                {
                    PointDataParamDateTimeModel oParam = oParamReading.Parent as PointDataParamDateTimeModel;
                    // A parameter with no default falls through to clearing, just as when
                    // bUseDefaults is false.
                    if (( null != oParam ) && ( !oParam.IsNullDefaultValue()))
                    {
                        // The early return keeps the value from being cleared right after the
                        // default is applied.
                        SetValueFromDefault(oParam.GetDefaultValue());
                        return;
                    }
                }
            }
            SetValue(null);
        }

        public override bool Load(DBConnection oDBConnection)
        {
            bool bReturn = false;
            PointDataParamReadingDateTimeModel oParamReading = Parent as PointDataParamReadingDateTimeModel;
            if (null != oParamReading)
            {
                PointDataParamDateTimeModel oParam = oParamReading.Parent as PointDataParamDateTimeModel;
                if ((null != oParam) && (null != oDBConnection) && (oDBConnection.IsOpen()))
                {
                    // Existing readings load their stored row. New readings take the default only
                    // when autofill is on or the value is read-only.
                    if (Guid.Empty != oParamReading.PK)
                    {
                        // Rows are matched on both the reading key and this parameter's key. If no
                        // row matches, PK and the value stay as they were.
                        var oList = new RecReadingDataDateTime(oDBConnection).GetItems(" WHERE gReading = $0 AND gReadingParamDateTime = $1",
                            oParamReading.PK.ToString(), oParam.PK.ToString());
                        foreach (tblReadingDataDateTimeModel oRefModel in oList)
                        {
                            // Only the first matching row is used.
                            PK = oRefModel.gPK;
                            DoSetValue(oRefModel.datValue);
                            break;
                        }
                    }
                    else if (AppReg.AutofillUserDefinedForms || IsReadOnly)
                    {
                        // With no default the value stays unset, and the load still counts as a
                        // success.
                        if (!oParam.IsNullDefaultValue())
                        {
                            // An out-of-range default throws here through SetValue.
                            SetValueFromDefault(oParam.GetDefaultValue());
                        }
                    }
                    // True here only means both parents and the connection were usable. A reading
                    // with no stored row or default also returns true.
                    bReturn = true;
                }
            }
            return bReturn;
        }

        public override bool Save(DBConnection oDBConnection, bool bValidate = true)
        {
            bool bReturn = false;
            PointDataParamReadingDateTimeModel oParamReading = Parent as PointDataParamReadingDateTimeModel;
            if (null != oParamReading)
            {
                PointDataParamDateTimeModel oParam = oParamReading.Parent as PointDataParamDateTimeModel;
                if ((null != oParam) && (null != oDBConnection) && (oDBConnection.IsOpen()))
                {
                    // Saving is skipped and reported as success until the reading has a key.
                    if (Guid.Empty != oParamReading.PK)
                    {
                        RecReadingDataDateTime oRec = new RecReadingDataDateTime(oDBConnection);
                        if (IsNullValue())
                        {
                            if (Guid.Empty != PK)
                            {
                                tblReadingDataDateTimeModel oModel = new tblReadingDataDateTimeModel { gPK = PK };
                                // PK is not cleared after the delete. A later save with a value
                                // finds no row under that key and adds one again with the same
                                // key.
                                bReturn = oRec.DeleteItem(oModel);
                            }
                            else
                            {
                                bReturn = true;
                            }
                        }
                        else if (!bValidate || Validate(GetValue()))
                        {
                            tblReadingDataDateTimeModel oModel = new tblReadingDataDateTimeModel
                            {
                                gPK = PK,
                                gReading = oParamReading.PK,
                                gReadingParamDateTime = oParam.PK,
                                datValue = Convert.ToDateTime(GetValue()),
                            };
                            // A new key is kept only if the insert works.
                            if (Guid.Empty == PK)
                            {
                                oModel.gPK = Guid.NewGuid();
                                bReturn = oRec.AddItem(oModel);
                                if (bReturn)
                                {
                                    PK = oModel.gPK;
                                }
                            }
                            else if (oRec.FindItem(PK))
                            {
                                // The key is known and its row was found, so that row is
                                // overwritten in place.
                                bReturn = oRec.UpdateItem(oModel);
                            }
                            else
                            {
                                // The key is known but no row exists under it, as after an earlier
                                // delete, so the row is inserted again under that same key.
                                bReturn = oRec.AddItem(oModel);
                            }
                        }
                        else
                        {
                            // The reading's error text is passed to the point, if there is one,
                            // and the save returns false without touching the database.
                            Point?.AddValidationError(ValidationErrorMsg);
                        }
                    }
                    else
                    {
                        bReturn = true;
                    }
                }
            }

            return bReturn;
        }
    }
}

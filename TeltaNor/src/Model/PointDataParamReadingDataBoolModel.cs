/*
 * Stores one boolean reading value as a bool?, where null means unset. The model must sit under a
 * PointDataParamReadingBoolModel whose parent is a PointDataParamBoolModel. Load, Save and
 * GetAlarmStatus follow that chain to find the reading PK, the parameter PK and the statuses for
 * selected and not selected. Load reads the matching row through RecReadingDataBool, and Save
 * deletes, inserts or updates that row depending on the value and the stored PK.
 */
using System;
using System.Collections.Generic;
using TeltaNor.Resources.RESX;
using TeltaNor.Service;
using TeltaNor.Utility;

namespace TeltaNor.Model
{
    public class PointDataParamReadingDataBoolModel : PointDataParamReadingDataBaseModel
    {
        private bool? m_bValue;

        public PointDataParamReadingDataBoolModel(PointDataParamReadingBoolModel oParent, bool bAlarmActive = true, bool bIsReadOnly = false) :
            base(oParent, Guid.Empty, string.Empty, bAlarmActive, bIsReadOnly)
        {
        }

        public override object GetValue() { return m_bValue; }
        /// <summary>
        /// Convert.ToBoolean accepts bools and strings such as "true"; a null input clears the
        /// value.
        /// </summary>
        protected override void DoSetValue(object oValue) { m_bValue = oValue != null ? Convert.ToBoolean(oValue) : (bool?)null; }

        public override string ToString()
        {
            // An unset value shows as null; otherwise the localized true or false text is shown.
            return IsNullValue() ? null : ( m_bValue.Value ? TeltaNorRes.IDS_True : TeltaNorRes.IDS_False );
        }

        /// <summary>
        /// An unset value counts as unchecked.
        /// </summary>
        public virtual bool IsChecked() { return m_bValue ?? false; }

        public override Guid GetAlarmStatus()
        {
            // StatusUndetermined is returned when the parent chain is not a bool reading under a
            // bool parameter.
            Guid gStatus = ObjDefUtility.StatusUndetermined;
            PointDataParamReadingBoolModel oParamReadingBool = Parent as PointDataParamReadingBoolModel;
            if (null != oParamReadingBool)
            {
                PointDataParamBoolModel oParamBool = oParamReadingBool.Parent as PointDataParamBoolModel;
                if (null != oParamBool)
                {
                    // A set value maps to the parameter's StatusSelected or StatusNotSelected; an
                    // unset one falls back to the base status.
                    gStatus = IsNullValue() ? base.GetAlarmStatus() : ( m_bValue.Value ? oParamBool.StatusSelected : oParamBool.StatusNotSelected );
                }
            }
            return gStatus;
        }

        public override bool Load(DBConnection oDBConnection)
        {
            bool bReturn = false;
            PointDataParamReadingBoolModel oParamReading = Parent as PointDataParamReadingBoolModel;
            if (null != oParamReading)
            {
                PointDataParamBoolModel oParam = oParamReading.Parent as PointDataParamBoolModel;
                // With the wrong parent types, or without an open connection, Load returns false.
                if ((null != oParam) && (null != oDBConnection) && (oDBConnection.IsOpen()))
                {
                    // A reading without a PK has no stored data yet, so Load returns true and
                    // leaves the value as it was.
                    if (Guid.Empty != oParamReading.PK)
                    {
                        // The row is matched on both the reading PK and the parameter PK, and only
                        // the first match is used.
                        var oList = new RecReadingDataBool(oDBConnection).GetItems(" WHERE gReading = $0 AND gReadingParamBool = $1",
                            oParamReading.PK.ToString(), oParam.PK.ToString());
                        foreach (tblReadingDataBoolModel oRefModel in oList)
                        {
                            // Taking the row's PK makes a later Save update this row instead of
                            // inserting; DoSetValue bypasses the validation and the Point.Current
                            // stamp done by SetValue.
                            PK = oRefModel.gPK;
                            DoSetValue(oRefModel.bValue);
                            break;
                        }
                    }
                    bReturn = true;
                }
            }
            return bReturn;
        }

        public override bool Save(DBConnection oDBConnection, bool bValidate = true)
        {
            bool bReturn = false;
            PointDataParamReadingBoolModel oParamReading = Parent as PointDataParamReadingBoolModel;
            if (null != oParamReading)
            {
                PointDataParamBoolModel oParam = oParamReading.Parent as PointDataParamBoolModel;
                if ((null != oParam) && (null != oDBConnection) && (oDBConnection.IsOpen()))
                {
                    if (Guid.Empty != oParamReading.PK)
                    {
                        RecReadingDataBool oRec = new RecReadingDataBool(oDBConnection);
                        // Clearing the value deletes the stored row when one has a PK; with no PK
                        // there is nothing to delete, and that counts as success.
                        if (IsNullValue())
                        {
                            if (Guid.Empty != PK)
                            {
                                tblReadingDataBoolModel oModel = new tblReadingDataBoolModel { gPK = PK };
                                bReturn = oRec.DeleteItem(oModel);
                            }
                            else
                            {
                                bReturn = true;
                            }
                        }
                        else if (!bValidate || Validate(GetValue()))
                        {
                            tblReadingDataBoolModel oModel = new tblReadingDataBoolModel
                            {
                                gPK = PK,
                                gReading = oParamReading.PK,
                                gReadingParamBool = oParam.PK,
                                bValue = Convert.ToBoolean(GetValue()),
                            };
                            // A new row gets a fresh Guid, and the model takes it as its PK only
                            // when the insert succeeds.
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
                                bReturn = oRec.UpdateItem(oModel);
                            }
                            else
                            {
                                bReturn = oRec.AddItem(oModel);
                            }
                        }
                        else
                        {
                            // A failed validation records the message on the Point, and Save
                            // returns false.
                            Point?.AddValidationError(ValidationErrorMsg);
                        }
                    }
                    else
                    {
                        // A reading without a PK has nothing to attach the row to, so nothing is
                        // written and Save reports success.
                        bReturn = true;
                    }
                }
            }

            return bReturn;
        }
    }
}

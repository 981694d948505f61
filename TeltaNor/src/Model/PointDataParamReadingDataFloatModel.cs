/*
 * Holds one nullable float reading value and moves it between memory and the reading-data float
 * table. It reaches its settings through two levels of parent. The owning
 * PointDataParamReadingFloatModel gives validation and the saved reading key. That reading's
 * parent, PointDataParamFloatModel, gives the decimal places, alarm limits and default value. Load
 * fills the value, key and stored alarm status from the first matching row, or from the default.
 * Save deletes, inserts or updates that row, and the parent reading must be saved first because
 * every row is keyed by its PK.
 */
using System;

using TeltaNor.Service;
using TeltaNor.Utility;

namespace TeltaNor.Model
{
   public class PointDataParamReadingDataFloatModel : PointDataParamReadingDataBaseModel
   {
      #region Properties
      /// <summary>
      /// Null when no value has been given; Reset with no usable default sets it back to null
      /// through SetValue.
      /// </summary>
      private float? m_fValue = null;

      /// <summary>
      /// Starts as StatusNone, is overwritten by CalculateAlarmStatus and by the status stored in a
      /// loaded row, and is written to the row on Save.
      /// </summary>
      protected Guid AlarmStatus { get; set; } = ObjDefUtility.StatusNone;

      #endregion

      #region Constructor(s)
      /// <summary>
      /// Passes an empty key and an empty name to the base; the key stays empty until Load finds a
      /// row or Save inserts one.
      /// </summary>
      public PointDataParamReadingDataFloatModel(PointDataParamReadingFloatModel oParent, bool bAlarmActive = true, bool bIsReadOnly = false)
         : base(oParent, Guid.Empty, string.Empty, bAlarmActive, bIsReadOnly)
      { }
      #endregion

      public override object GetValue()
      {
         return m_fValue;
      }

      /// <summary>
      /// Non-null input goes through Convert.ToSingle, so an int 3 becomes 3f and a string is
      /// parsed with the current culture; input that cannot convert throws instead of being stored.
      /// </summary>
      protected override void DoSetValue(object oValue)
      {
         m_fValue = (oValue != null) ? (float?)Convert.ToSingle(oValue) : null;
      }
      
      /// <summary>
      /// A default takes the normal SetValue path, so it is converted the same way as an entered
      /// value.
      /// </summary>
      protected override void DoSetValueFromDefault(object oValue)
      {
         SetValue(oValue); //the same for this data value
      }

      /// <summary>
      /// Returns null when the value is null or either parent is missing. The format string comes
      /// from DecPlaces: with 2 places it is "F2", so 3.14159 prints as "3.14".
      /// </summary>
      public override string ToString()
      {
         string strValue = null;

         if (!IsNullValue())
         {
            PointDataParamReadingFloatModel oParamReadingFloat = Parent as PointDataParamReadingFloatModel;

            if (oParamReadingFloat != null)
            {
               PointDataParamFloatModel oParamFloat = oParamReadingFloat.Parent as PointDataParamFloatModel;

               if (oParamFloat != null)
               {
                  strValue = Convert.ToSingle(GetValue()).ToString(String.Format("F{0:D}", oParamFloat.DecPlaces));
               }
            }
         }
         
         return strValue;
      }

      /// <summary>
      /// The rule lives on the owning reading, so without a float reading parent the value is never
      /// valid.
      /// </summary>
      public override Boolean Validate(object oValue)
      {
         Boolean bValid = false;

         PointDataParamReadingFloatModel oParamReadingFloat = Parent as PointDataParamReadingFloatModel;

         if (oParamReadingFloat != null)
            bValid = oParamReadingFloat.Validate(oValue);
         return bValid;
      }

      /// <summary>
      /// Reads the message from the same parent that Validate asks, so the rule and its message
      /// stay in step; without that parent it is empty.
      /// </summary>
      protected override string GetValidationErrorMsg()
      {
         string strError = string.Empty;

         PointDataParamReadingFloatModel oParamReadingFloat = Parent as PointDataParamReadingFloatModel;

         if (oParamReadingFloat != null)
            strError = oParamReadingFloat.ValidationErrorMsg;

         return strError;
      }

      public override Guid GetAlarmStatus()
      {
         return AlarmStatus;
      }

      protected override void SetAlarmStatus(Guid gStatus)
      {
         AlarmStatus = gStatus;
      }

      /// <summary>
      /// Runs only when alarms are active for this value; otherwise the current status is kept as
      /// it is. With both parents present, the status comes from the value checked against the
      /// alarm type and the four limits. If either parent is missing, the status becomes
      /// StatusUndetermined.
      /// </summary>
      public override void CalculateAlarmStatus()
      {
         if (IsAlarmActive)
         {
            PointDataParamReadingFloatModel oParamReadingFloat = Parent as PointDataParamReadingFloatModel;

            if (oParamReadingFloat != null)
            {
               PointDataParamFloatModel oParamFloat = oParamReadingFloat.Parent as PointDataParamFloatModel;

               if (oParamFloat != null)
               {
                  AlarmStatus = StatusCalculations.CalculateAlarmStatus(m_fValue,
                                                                 oParamFloat.AlarmType,
                                                                 oParamFloat.LowAlarmCritical,
                                                                 oParamFloat.LowAlarmCaution,
                                                                 oParamFloat.HighAlarmCaution,
                                                                 oParamFloat.HighAlarmCritical);
               }
               else
                  AlarmStatus = ObjDefUtility.StatusUndetermined;
            }
            else
               AlarmStatus = ObjDefUtility.StatusUndetermined;
         }
      }

      #region IDataValue Members
      /// <summary>
      /// Uses the float parameter's default only when bUseDefaults is set and a non-null default
      /// exists; every other path clears the value.
      /// </summary>
      public override void Reset(Boolean bUseDefaults = false)
      {
         if (bUseDefaults)
         {
            PointDataParamReadingFloatModel oParamReadingFloat = Parent as PointDataParamReadingFloatModel;

            if (oParamReadingFloat != null)
            {
               PointDataParamFloatModel oParamFloat = oParamReadingFloat.Parent as PointDataParamFloatModel;

               if ((oParamFloat != null) && !oParamFloat.IsNullDefaultValue())
               {
                  SetValueFromDefault(oParamFloat.GetDefaultValue());
                  return;
               }
            }
         }
         //if we haven't been given defaults, or if no default
         //values are specified, reset value to null
         SetValue(null);
      }

      /// <summary>
      /// Returns false when either parent is missing or the connection is not open, and true
      /// otherwise, even when no row matched and the value stays as it was.
      /// </summary>
      public override Boolean Load(DBConnection oDBConnection)
      {
         Boolean bResult = false;

         PointDataParamReadingFloatModel oParamReadingFloat = Parent as PointDataParamReadingFloatModel;

         if (oParamReadingFloat != null)
         {
            PointDataParamFloatModel oParamFloat = oParamReadingFloat.Parent as PointDataParamFloatModel;

            if ((oParamFloat != null) && oDBConnection != null && oDBConnection.IsOpen())
            {
               //FIND LATEST READING DATA VALUE BASED ON PARENT READING PTR
               //AND POINT DATA PARAM PTR
               if (Guid.Empty != oParamReadingFloat.PK)
               {
                  RecReadingDataFloat oRecReadingDataFloat = new RecReadingDataFloat(oDBConnection);
                  // Only the first row of the query is taken; its key, value and stored alarm
                  // status replace the ones in memory, so a later Save updates that row.
                  foreach (tblReadingDataFloatModel oTempItem in oRecReadingDataFloat.GetItems(" WHERE gReading = $0 AND gReadingParamFloat = $1", new object[] { oParamReadingFloat.PK.ToString(), oParamFloat.PK.ToString() }))
                  {
                     PK = oTempItem.gPK;
                     DoSetValue(oTempItem.fValue);
                     SetAlarmStatus(oTempItem.gAlarmStatus);
                     break; //we copy the first one and break out
                  }
               }
               else if (AppReg.AutofillUserDefinedForms || IsReadOnly) //no existing reading value, so check..
               {
                  //if autofilling is allowed then set value based on default value.  
                  //for read-only values, we always autofill
                  if (!oParamFloat.IsNullDefaultValue())
                  {
                     // Reached only when the parent reading has no key yet, so there is no stored
                     // row to prefer over the default.
                     SetValueFromDefault(oParamFloat.GetDefaultValue());
                  }
               }

               bResult = true;
            }
         }

         return bResult;
      }

      /// <summary>
      /// Returns true without touching the table when the parent reading has no key, and false on a
      /// failed validation or a failed table call. A null value deletes the stored row if this
      /// object has a key. A non-null value is inserted under a new Guid when there is no key,
      /// updated when the key is found in the table, and inserted under the existing key when it is
      /// not.
      /// </summary>
      public override Boolean Save(DBConnection oDBConnection, Boolean bValidate = true)
      {
         bool bResult = false;

         PointDataParamReadingFloatModel oParamReadingFloat = Parent as PointDataParamReadingFloatModel;

         if (oParamReadingFloat != null)
         {
            PointDataParamFloatModel oParamFloat = oParamReadingFloat.Parent as PointDataParamFloatModel;

            if ((oParamFloat != null) && oDBConnection != null && oDBConnection.IsOpen())
            {
               //only save if parent reading data saved
               if (Guid.Empty != oParamReadingFloat.PK)
               {
                  RecReadingDataFloat oRecReadingDataFloat = new RecReadingDataFloat(oDBConnection);

                  if (IsNullValue())
                  {
                     if (Guid.Empty != PK) //it is currently stored in db, so delete
                     {
                        tblReadingDataFloatModel oDelItem = new tblReadingDataFloatModel();
                        oDelItem.gPK = PK;
                        bResult = oRecReadingDataFloat.DeleteItem(oDelItem);
                     }
                     else
                     {
                        bResult = true;
                     }
                  }
                  else
                  {
                     // With bValidate false the parent's rule is skipped and the value is written
                     // as it is.
                     if (!bValidate || Validate(GetValue()))
                     {
                        //FIRST SAVE READING DATA VALUE
                        tblReadingDataFloatModel oSaveItem = new tblReadingDataFloatModel();
                        oSaveItem.gPK = PK;
                        oSaveItem.gReading = oParamReadingFloat.PK; //parent must have been saved already!
                        oSaveItem.gReadingParamFloat = oParamFloat.PK;
                        oSaveItem.fValue = Convert.ToSingle(GetValue());
                        // The status written is whatever CalculateAlarmStatus or Load last set; it
                        // is not recomputed here.
                        oSaveItem.gAlarmStatus = GetAlarmStatus();

                        if (Guid.Empty == PK) //new item
                        {
                           oSaveItem.gPK = Guid.NewGuid();
                           bResult = oRecReadingDataFloat.AddItem(oSaveItem);
                           if (bResult)
                           {
                              // The key is kept only after a successful insert, so a failed insert
                              // leaves PK empty and the next Save tries a new insert.
                              PK = oSaveItem.gPK;
                           }
                        }
                        else if (oRecReadingDataFloat.FindItem(PK))
                        {
                           bResult = oRecReadingDataFloat.UpdateItem(oSaveItem);
                        }
                        else
                        {
                           // The key is set but its row is no longer in the table, so the row is
                           // recreated under the same key.
                           bResult = oRecReadingDataFloat.AddItem(oSaveItem);
                        }
                     }
                     else
                     {
                        // The failure is reported to the owning point, if there is one, and Save
                        // returns false.
                        Point?.AddValidationError(ValidationErrorMsg);
                     }
                  }
               }
               else
                  bResult = true; //because we don't have parent to validate so just return true
            }
         }

         return bResult;
      }
      #endregion
   }
}

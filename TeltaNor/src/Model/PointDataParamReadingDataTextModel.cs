/*
 * Holds one text reading value and moves it between memory and the reading-data text table. It
 * reaches its settings through two parents. The owning PointDataParamReadingTextModel gives the
 * saved reading key, and that reading's parent, PointDataParamTextModel, gives the default value.
 * Load takes the first matching row. For a reading with no key, it takes the default instead when
 * autofill is on or the value is read-only. Save deletes, inserts or updates the row once the
 * parent reading has a key.
 */
using System;

using TeltaNor.Service;
using TeltaNor.Utility;

namespace TeltaNor.Model
{
   public class PointDataParamReadingDataTextModel : PointDataParamReadingDataBaseModel
   {
      #region Properties
      /// <summary>
      /// Null means no text has been entered; Save deletes any stored row for a null value.
      /// </summary>
      private string m_strValue;
      #endregion

      #region Constructor(s)
      /// <summary>
      /// Alarms default to off for text values, unlike the float value; the key starts empty until
      /// Load or Save sets it.
      /// </summary>
      public PointDataParamReadingDataTextModel(PointDataParamReadingTextModel oParent, bool bAlarmActive = false, bool bIsReadOnly = false)
         : base(oParent, Guid.Empty, string.Empty, bAlarmActive, bIsReadOnly)
      { }
      #endregion

      public override object GetValue()
      {
         return m_strValue;
      }

      protected override void DoSetValue(object oValue)
      {
         // Convert.ToString turns any non-null input into text, so 42 becomes "42".
         m_strValue = (oValue != null) ? Convert.ToString(oValue) : null;
      }
      
      /// <summary>
      /// A default goes through the same SetValue path as an entered value.
      /// </summary>
      protected override void DoSetValueFromDefault(object oValue)
      {
         SetValue(oValue); //the same for this data value
      }

      /// <summary>
      /// Returns the raw text, or null when none is set.
      /// </summary>
      public override string ToString()
      {
         return m_strValue;
      }

      #region IDataValue Members
      /// <summary>
      /// With bUseDefaults set and a non-null default on the text parameter, the default is
      /// applied; every other path clears the value to null.
      /// </summary>
      public override void Reset(Boolean bUseDefaults = false)
      {
         if (bUseDefaults)
         {
            PointDataParamReadingTextModel oParamReading = Parent as PointDataParamReadingTextModel;

            if (oParamReading != null)
            {
               PointDataParamTextModel oParam = oParamReading.Parent as PointDataParamTextModel;

               if ((oParam != null) && !oParam.IsNullDefaultValue())
               {
                  SetValueFromDefault(oParam.GetDefaultValue());
                  return;
               }
            }
         }
         //if we haven't been given defaults, or if no default
         //values are specified, reset value to null
         SetValue(null);
      }

      /// <summary>
      /// Returns false when either parent is missing or the connection is closed, and true
      /// otherwise, whether or not a row or a default was found.
      /// </summary>
      public override Boolean Load(DBConnection oDBConnection)
      {
         Boolean bResult = false;

         PointDataParamReadingTextModel oParamReadingText = Parent as PointDataParamReadingTextModel;

         if (oParamReadingText != null)
         {
            PointDataParamTextModel oParamText = oParamReadingText.Parent as PointDataParamTextModel;

            if ((oParamText != null) && oDBConnection != null && oDBConnection.IsOpen())
            {
               if (Guid.Empty != oParamReadingText.PK)
               {
                  // Only the first row is copied; its key is kept so Save later updates that row.
                  foreach (tblReadingDataTextModel oItem in new RecReadingDataText(oDBConnection).GetItems(" WHERE gReading = $0 AND gReadingParamText = $1", new object[] { oParamReadingText.PK.ToString(), oParamText.PK.ToString() }))
                  {
                     PK = oItem.gPK;
                     DoSetValue(oItem.szValue);
                     break; //we copy the first one and break out
                  }
               }
               else if (AppReg.AutofillUserDefinedForms || IsReadOnly) //no existing reading value, so check..
               {
                  //if autofilling is allowed, or if read-only and we are on user-defined form, then set value based on default value.
                  //for read-only values, we always autofill
                  if (!oParamText.IsNullDefaultValue())
                  {
                     // Applied only when the parent reading has no key yet, so a stored row always
                     // takes priority over the default.
                     SetValueFromDefault(oParamText.GetDefaultValue());
                  }
               }

               bResult = true;
            }
         }

         return bResult;
      }

      /// <summary>
      /// Returns true without writing until the parent reading has a key. A null value then deletes
      /// the stored row when this value has a key. A non-null value is validated, then inserted
      /// under a new Guid, updated when its key is found, or inserted under the old key when the
      /// row is gone.
      /// </summary>
      public override Boolean Save(DBConnection oDBConnection, Boolean bValidate = true)
      {
         bool bResult = false;

         PointDataParamReadingTextModel oParamReadingText = Parent as PointDataParamReadingTextModel;

         if (oParamReadingText != null)
         {
            PointDataParamTextModel oParamText = oParamReadingText.Parent as PointDataParamTextModel;

            if ((oParamText != null) && oDBConnection != null && oDBConnection.IsOpen())
            {
               //only save if parent reading data saved
               if (Guid.Empty != oParamReadingText.PK)
               {
                  RecReadingDataText oRecReadingDataText = new RecReadingDataText(oDBConnection);

                  if (IsNullValue())
                  {
                     if (Guid.Empty != PK) //it is currently stored in db, so delete
                     {
                        tblReadingDataTextModel oDelItem = new tblReadingDataTextModel();
                        oDelItem.gPK = PK;
                        bResult = oRecReadingDataText.DeleteItem(oDelItem);
                     }
                     else
                     {
                        bResult = true;
                     }
                  }
                  else
                  {
                     // Validate is not overridden here, so the base class rule applies; bValidate
                     // false skips it and writes the text as it is.
                     if (!bValidate || Validate(GetValue()))
                     {
                        //FIRST SAVE READING DATA VALUE
                        tblReadingDataTextModel oSaveItem = new tblReadingDataTextModel();
                        oSaveItem.gPK = PK;
                        oSaveItem.gReading = oParamReadingText.PK; //parent must have been saved already!
                        oSaveItem.gReadingParamText = oParamText.PK;
                        oSaveItem.szValue = Convert.ToString(GetValue());

                        if (Guid.Empty == PK) //new item
                        {
                           oSaveItem.gPK = Guid.NewGuid();
                           bResult = oRecReadingDataText.AddItem(oSaveItem);
                           if (bResult)
                           {
                              // Keeps the new key only after a successful insert.
                              PK = oSaveItem.gPK;
                           }
                        }
                        else if (oRecReadingDataText.FindItem(PK))
                        {
                           bResult = oRecReadingDataText.UpdateItem(oSaveItem);
                        }
                        else
                        {
                           bResult = oRecReadingDataText.AddItem(oSaveItem);
                        }
                     }
                     else
                     {
                        // A failed validation adds the message to the owning point, when there is
                        // one, and Save returns false.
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

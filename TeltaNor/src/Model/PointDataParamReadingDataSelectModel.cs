/*
 * Holds whether one selection option of a PointDataParamSelectModel parameter is chosen in a
 * reading, as a nullable bool. It stores this in the same reading-data selection-option table as
 * the multiple-choice options. Each object carries its option's key, its name and the alarm status
 * used when it is chosen. Load finds the row by reading key, parameter key and option key. Save
 * deletes, inserts or updates that row, but only once the parent reading has a key.
 */
using System;

using TeltaNor.Service;

namespace TeltaNor.Model
{
   public class PointDataParamReadingDataSelectModel : PointDataParamReadingDataBaseModel
   {
      #region Properties
      /// <summary>
      /// Null means not answered; false and true are both stored as rows, while null deletes any
      /// stored row.
      /// </summary>
      private bool? m_bValue = null;

      /// <summary>
      /// Option key, matched along with the reading and parameter keys in both Load and Save.
      /// </summary>
      public Guid SelectionOption { get; set; } = Guid.Empty;
      /// <summary>
      /// Only the selected state has its own status; unlike the multiple-choice value, there is
      /// none for unselected.
      /// </summary>
      public Guid StatusSelected { get; private set; } = Guid.Empty;
      #endregion

      #region Constructor(s)
      public PointDataParamReadingDataSelectModel(PointDataParamReadingSelectModel oParent, Guid gSelectionOption, string strName, Guid gStatusSelected, bool bAlarmActive = true, bool bIsReadOnly = false)
         : base(oParent, Guid.Empty, strName, bAlarmActive, bIsReadOnly)
      {
         SelectionOption = gSelectionOption;
         StatusSelected = gStatusSelected;
      }
      #endregion

      public override object GetValue()
      {
         return m_bValue;
      }

      protected override void DoSetValue(object oValue)
      {
         // Convert.ToBoolean on non-null input, so 0 stores false and any other number stores
         // true.
         m_bValue = (oValue != null) ? (bool?)Convert.ToBoolean(oValue) : null;
      }

      public virtual Boolean IsChecked()
      {
         return m_bValue.GetValueOrDefault();
      }

      /// <summary>
      /// Both false and unanswered fall back to the base status, so only a checked option
      /// contributes StatusSelected.
      /// </summary>
      public override Guid GetAlarmStatus()
      {
         //if it is not checked, we ignore the status
         //and just return None
         if (!IsChecked())
            return base.GetAlarmStatus();
         return StatusSelected;
      }

      #region IDataValue Members
      /// <summary>
      /// Returns false without a select parent, a parameter or an open connection, and true
      /// otherwise, even if no row is found; a reading with no key keeps its current value.
      /// </summary>
      public override Boolean Load(DBConnection oDBConnection)
      {
         Boolean bResult = false;

         PointDataParamReadingSelectModel oParamReadingSelect = Parent as PointDataParamReadingSelectModel;

         if (oParamReadingSelect != null)
         {
            PointDataParamSelectModel oParamSelect = oParamReadingSelect.Parent as PointDataParamSelectModel;

            if ((oParamSelect != null) && oDBConnection != null && oDBConnection.IsOpen())
            {
               if (Guid.Empty != oParamReadingSelect.PK)
               {
                  // Takes the first matching row only; its key is kept so a later Save updates the
                  // row instead of inserting one.
                  foreach (tblReadingDataSelectionOptionModel oItem in new RecReadingDataSelectionOption(oDBConnection).GetItems(" WHERE gReading = $0 AND gReadingParamSelectionGroup = $1 AND gSelectionOption = $2", new object[] { oParamReadingSelect.PK.ToString(), oParamSelect.PK.ToString(), SelectionOption.ToString() }))
                  {
                     PK = oItem.gPK;
                     DoSetValue(oItem.bSelected);
                     break; //we copy the first one and break out
                  }
               }

               bResult = true;
            }
         }

         return bResult;
      }

      /// <summary>
      /// Returns true without writing until the parent reading has a key. Then a null value deletes
      /// the stored row if one is known. A non-null value is inserted under a new Guid, updated
      /// when its key is found, or inserted again under the old key when the row has gone.
      /// </summary>
      public override Boolean Save(DBConnection oDBConnection, Boolean bValidate = true)
      {
         bool bResult = false;

         PointDataParamReadingSelectModel oParamReadingSelect = Parent as PointDataParamReadingSelectModel;

         if (oParamReadingSelect != null)
         {
            PointDataParamSelectModel oParamSelect = oParamReadingSelect.Parent as PointDataParamSelectModel;

            if ((oParamSelect != null) && oDBConnection != null && oDBConnection.IsOpen())
            {
               //only save if parent reading data saved
               if (Guid.Empty != oParamReadingSelect.PK)
               {
                  RecReadingDataSelectionOption oRecReadingDataSelectionOption = new RecReadingDataSelectionOption(oDBConnection);

                  if (IsNullValue())
                  {
                     if (Guid.Empty != PK) //it is currently stored in db, so delete
                     {
                        tblReadingDataSelectionOptionModel oDelItem = new tblReadingDataSelectionOptionModel();
                        oDelItem.gPK = PK;
                        bResult = oRecReadingDataSelectionOption.DeleteItem(oDelItem);
                     }
                     else
                     {
                        bResult = true;
                     }
                  }
                  else
                  {
                     if (!bValidate || Validate(GetValue()))
                     {
                        //FIRST SAVE READING DATA VALUE
                        tblReadingDataSelectionOptionModel oSaveItem = new tblReadingDataSelectionOptionModel();
                        oSaveItem.gPK = PK;
                        oSaveItem.gReading = oParamReadingSelect.PK; //parent must have been saved already!
                        oSaveItem.gReadingParamSelectionGroup = oParamSelect.PK;
                        oSaveItem.gSelectionOption = SelectionOption;
                        // Only the selection is written; the alarm status is worked out from
                        // StatusSelected when asked.
                        oSaveItem.bSelected = Convert.ToBoolean(GetValue());
                        
                        if (Guid.Empty == PK) //new item
                        {
                           oSaveItem.gPK = Guid.NewGuid();
                           bResult = oRecReadingDataSelectionOption.AddItem(oSaveItem);
                           if (bResult)
                           {
                              // The new key is kept only if the insert succeeded, so a failed
                              // insert is retried as new next time.
                              PK = oSaveItem.gPK;
                           }
                        }
                        else if (oRecReadingDataSelectionOption.FindItem(PK))
                        {
                           bResult = oRecReadingDataSelectionOption.UpdateItem(oSaveItem);
                        }
                        else
                        {
                           bResult = oRecReadingDataSelectionOption.AddItem(oSaveItem);
                        }
                     }
                     else
                     {
                        // On a failed validation the owning point, when set, receives the message
                        // and Save returns false.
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

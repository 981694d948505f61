/*
 * Holds whether one option of a multiple-choice list is selected in a reading, as a nullable bool,
 * and stores it as a row in the reading-data selection-option table.
 * PointDataParamReadingMCListModel creates one of these for each option of the list. Each one
 * carries the option's key, its name, and the alarm statuses for the selected and unselected
 * states. Load finds the row by reading key, list parameter key and option key. Save deletes,
 * inserts or updates that row, and it can only write once the parent reading has a key.
 */
using System;

using TeltaNor.Service;

namespace TeltaNor.Model
{
   public class PointDataParamReadingDataMCListModel : PointDataParamReadingDataBaseModel
   {
      #region Properties
      /// <summary>
      /// Null means the option has not been answered, which differs from an explicit false; Save
      /// deletes the row in that case.
      /// </summary>
      private bool? m_bValue = null;

      /// <summary>
      /// Option key, matched together with the reading and list keys to find and write this
      /// option's row.
      /// </summary>
      public Guid SelectionOption { get; set; } = Guid.Empty;
      public Guid StatusSelected { get; private set; } = Guid.Empty;
      public Guid StatusNotSelected { get; private set; } = Guid.Empty;
      #endregion

      #region Constructor(s)
      /// <summary>
      /// Both statuses are fixed at construction; GetAlarmStatus picks between them.
      /// </summary>
      public PointDataParamReadingDataMCListModel(PointDataParamReadingMCListModel oParent, Guid gSelectionOption, string strName, Guid gStatusSelected, Guid gStatusNotSelected, bool bAlarmActive = true, bool bIsReadOnly = false)
         : base(oParent, Guid.Empty, strName, bAlarmActive, bIsReadOnly)
      {
         SelectionOption = gSelectionOption;
         StatusSelected = gStatusSelected;
         StatusNotSelected = gStatusNotSelected;
      }
      #endregion

      public override object GetValue()
      {
         return m_bValue;
      }

      protected override void DoSetValue(object oValue)
      {
         // Non-null input goes through Convert.ToBoolean, so true, "True" and 1 all store true.
         m_bValue = (oValue != null) ? (bool?)Convert.ToBoolean(oValue) : null;
      }

      /// <summary>
      /// An unanswered option counts as not checked.
      /// </summary>
      public virtual Boolean IsChecked()
      {
         return m_bValue.GetValueOrDefault();
      }

      /// <summary>
      /// An answered option reports its own status: StatusSelected when true and StatusNotSelected
      /// when false, so an unchecked answer can still carry an alarm. Only an unanswered option
      /// falls back to the base status.
      /// </summary>
      public override Guid GetAlarmStatus()
      {
         if (!IsNullValue())
         {
            if (!m_bValue.Value)
               return StatusNotSelected;
            return StatusSelected;
         }
         return base.GetAlarmStatus();
      }

      #region IDataValue Members
      /// <summary>
      /// Returns false when either parent is missing or the connection is not open, and true
      /// otherwise, even when no row exists. Unlike the float and text values, there is no default
      /// fill when the reading has no key.
      /// </summary>
      public override Boolean Load(DBConnection oDBConnection)
      {
         Boolean bResult = false;

         PointDataParamReadingMCListModel oParamReadingMCList = Parent as PointDataParamReadingMCListModel;

         if (oParamReadingMCList != null)
         {
            PointDataParamMCListModel oParamMCList = oParamReadingMCList.Parent as PointDataParamMCListModel;

            if ((oParamMCList != null) && oDBConnection != null && oDBConnection.IsOpen())
            {
               if (Guid.Empty != oParamReadingMCList.PK)
               {
                  // Takes only the first row for this reading, list and option; its key is kept so
                  // a later Save updates it.
                  foreach (tblReadingDataSelectionOptionModel oItem in new RecReadingDataSelectionOption(oDBConnection).GetItems(" WHERE gReading = $0 AND gReadingParamSelectionGroup = $1 AND gSelectionOption = $2", new object[] { oParamReadingMCList.PK.ToString(), oParamMCList.PK.ToString(), SelectionOption.ToString() }))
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
      /// Returns true without writing until the parent reading has a key. A null value then deletes
      /// any stored row. A non-null value is inserted under a new Guid, updated when its key is
      /// found, or reinserted under its old key when the row is gone.
      /// </summary>
      public override Boolean Save(DBConnection oDBConnection, Boolean bValidate = true)
      {
         bool bResult = false;

         PointDataParamReadingMCListModel oParamReadingMCList = Parent as PointDataParamReadingMCListModel;

         if (oParamReadingMCList != null)
         {
            PointDataParamMCListModel oParamMCList = oParamReadingMCList.Parent as PointDataParamMCListModel;

            if ((oParamMCList != null) && oDBConnection != null && oDBConnection.IsOpen())
            {
               //only save if parent reading data saved
               if (Guid.Empty != oParamReadingMCList.PK)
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
                        oSaveItem.gReading = oParamReadingMCList.PK; //parent must have been saved already!
                        oSaveItem.gReadingParamSelectionGroup = oParamMCList.PK;
                        oSaveItem.gSelectionOption = SelectionOption;
                        // No alarm status is stored in this row; GetAlarmStatus works it out from
                        // the option's statuses on each call.
                        oSaveItem.bSelected = Convert.ToBoolean(GetValue());
                        
                        if (Guid.Empty == PK) //new item
                        {
                           oSaveItem.gPK = Guid.NewGuid();
                           bResult = oRecReadingDataSelectionOption.AddItem(oSaveItem);
                           if (bResult)
                           {
                              // The key is adopted only after a successful insert, so a failed
                              // insert is tried as new again next time.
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
                        // A failed validation is reported to the owning point, when set, and Save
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

/*
 * Groups one PointDataParamReadingDataMCListModel per selection option of the parent list
 * parameter into a single reading. Load builds and loads the items in option order, and the value
 * is an array of nullable bools in that same order. ToString lists the names of the checked items.
 * The reading keeps its own alarm status, apart from the items'.
 */
using System;

using TeltaNor.Service;
using TeltaNor.Utility;
using TeltaNor.Resources.RESX;

namespace TeltaNor.Model
{
   public class PointDataParamReadingMCListModel : PointDataParamReadingBaseModel
   {
      #region Properties
      protected Guid AlarmStatus { get; set; } = ObjDefUtility.StatusNone;
      #endregion

      #region Constructor(s)
      public PointDataParamReadingMCListModel(PointDataBaseModel oParent, PointDataReadingModel oReading, bool bAlarmActive, bool bIsReadOnly = false)
         : base(oParent, oReading, bAlarmActive, bIsReadOnly)
      { }
      #endregion

      #region Members
      /// <summary>
      /// Unchecked and unanswered options are left out. With options A, B and C where A and C are
      /// checked, the result is "A;C"; with none checked it is empty.
      /// </summary>
      public override string ToString()
      {
         string strValue = string.Empty;

         foreach (PointDataValueBaseModel oValue in Values)
         {
            PointDataParamReadingDataMCListModel oMCListValue = oValue as PointDataParamReadingDataMCListModel;

            if (oMCListValue != null && oMCListValue.IsChecked())
            {
               //only add if value is checked
               if (!string.IsNullOrEmpty(strValue))
               {
                  strValue += ";";
               }
               strValue += oMCListValue.Name;
            }
         }

         return strValue;
      }

      /// <summary>
      /// The state of every option in option order (null where unset), or null when none is set.
      /// </summary>
      public override object GetValue()
      {
         bool?[] arrValue = new bool?[Values.Count];
         for (int i = 0; i < Values.Count; i++)
            arrValue[i] = (bool?)Values[i].GetValue();
         // For three options answered true, unset and false, the result is {true, null, false}; if
         // all three are unset, the result is null.
         return Array.Exists(arrValue, b => b.HasValue) ? arrValue : null;
      }

      /// <summary>
      /// Gives each option its entry of the array, in option order; null clears all options.
      /// </summary>
      protected override void DoSetValue(object oValue)
      {
         // A null or non-array input leaves arrValue null, so every option is set to null.
         bool?[] arrValue = oValue as bool?[];
         for (int i = 0; i < Values.Count; i++)
            Values[i].SetValue(arrValue?[i]);
      }

      public override Guid GetAlarmStatus()
      {
         return AlarmStatus;
      }

      protected override void SetAlarmStatus(Guid gStatus)
      {
         AlarmStatus = gStatus;
      }

      #region IDataValue Members
      /// <summary>
      /// Stops at the first option whose Load fails and returns false, keeping the options already
      /// added. It also returns false when the parent is not a list parameter or has no option
      /// list, or when that list is empty, since the result starts false.
      /// </summary>
      public override Boolean Load(DBConnection oDBConnection)
      {
         Boolean bResult = false;

         PointDataParamMCListModel oParamMCList = Parent as PointDataParamMCListModel;

         if (oParamMCList != null && oParamMCList.SelectionOptions != null)
         {
            foreach (tblSelectionOptionModel tblSelOpt in oParamMCList.SelectionOptions)
            {
               // The last two arguments make each option alarm-active, and read-only when this
               // reading is read-only.
               PointDataParamReadingDataMCListModel oReadingDataOpt = new PointDataParamReadingDataMCListModel(this, tblSelOpt.gPK, tblSelOpt.szDescription, tblSelOpt.gAlarmStatusSelected, tblSelOpt.gAlarmStatusUnselected, true, IsReadOnly);
               bResult = oReadingDataOpt.Load(oDBConnection);
               if (!bResult)
                  return false;
               Values.Add(oReadingDataOpt);
            }
         }

         return bResult;
      }
      #endregion
      #endregion
   }
}

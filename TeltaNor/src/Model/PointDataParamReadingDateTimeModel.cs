/*
 * Wraps a date-time reading as a collection that Load fills with a single
 * PointDataParamReadingDataDateTimeModel. GetValue, ToString and setting the value all go through
 * that first item. Validation and its message come straight from the parent
 * PointDataParamDateTimeModel.
 */
using System;
using System.Linq;

using TeltaNor;
using TeltaNor.Service;
using TeltaNor.Utility;
using TeltaNor.Resources.RESX;

namespace TeltaNor.Model
{
   public class PointDataParamReadingDateTimeModel : PointDataParamReadingBaseModel
   {
      #region Constructor(s)
      public PointDataParamReadingDateTimeModel(PointDataBaseModel oParent, PointDataReadingModel oReading, bool bAlarmActive, bool bIsReadOnly = false)
         : base(oParent, oReading, bAlarmActive, bIsReadOnly)
      { }
      #endregion

      #region IDataValue Members
      public override object GetValue()
      {
         // Before Load has added the item there is nothing to read, so the value is null.
         if (Values.Count <= 0)
            return null;

         return Values[0].GetValue();
      }

      protected override void DoSetValue(object oValue)
      {
         if (Values.Count > 0)
         {
            Values[0].SetValue(oValue);
            return;
         }

         // Setting a value before Load has added the item throws, since there is nothing to hold
         // it.
         throw new ArgumentOutOfRangeException();
      }

      public override string ToString()
      {
         if (Values.Count <= 0)
            return null;

         return Values[0].ToString();
      }

      /// <summary>
      /// Without a date-time parameter parent the value is never valid.
      /// </summary>
      public override Boolean Validate(object oValue)
      {
         Boolean bValid = false;

         PointDataParamDateTimeModel oParamDateTime = Parent as PointDataParamDateTimeModel;

         if (oParamDateTime != null)
            bValid = oParamDateTime.Validate(oValue);
         return bValid;
      }

      protected override string GetValidationErrorMsg()
      {
         string strError = string.Empty;

         PointDataParamDateTimeModel oParamDateTime = Parent as PointDataParamDateTimeModel;

         if (oParamDateTime != null)
            strError = oParamDateTime.ValidationErrorMsg;
         return strError;
      }

      /// <summary>
      /// The item is created alarm-active with this reading's read-only flag, and is added only
      /// when its own Load succeeds; on failure nothing is added and false is returned.
      /// </summary>
      public override Boolean Load(DBConnection oDBConnection)
      {
         //simple DateTime is actually a collection of DateTime values (only of one item)
         PointDataParamReadingDataDateTimeModel oReadingDataDateTime = new PointDataParamReadingDataDateTimeModel(this, true, IsReadOnly);
         Boolean bResult = oReadingDataDateTime.Load(oDBConnection);
         if (bResult)
         {
            Values.Add(oReadingDataDateTime); 
         }
         return bResult;
      }
      #endregion
   }
}

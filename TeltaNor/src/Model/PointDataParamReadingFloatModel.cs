/*
 * Wraps a float reading as a collection that Load fills with a single
 * PointDataParamReadingDataFloatModel, which does the database work. Getting, setting and
 * displaying the value all pass through that first item. Validation and its message come from the
 * parent PointDataParamFloatModel. The reading keeps its own alarm status, separate from the
 * item's.
 */
using System;
using System.Linq;

using TeltaNor;
using TeltaNor.Service;
using TeltaNor.Utility;
using TeltaNor.Resources.RESX;

namespace TeltaNor.Model
{
   public class PointDataParamReadingFloatModel : PointDataParamReadingBaseModel
   {
      #region Properties
      /// <summary>
      /// Starts as StatusNone and only SetAlarmStatus changes it, so it is independent of the
      /// status that the float item calculates.
      /// </summary>
      protected Guid AlarmStatus { get; set; } = ObjDefUtility.StatusNone;
      #endregion

      #region Constructor(s)
      public PointDataParamReadingFloatModel(PointDataBaseModel oParent, PointDataReadingModel oReading, bool bAlarmActive, bool bIsReadOnly = false)
         : base(oParent, oReading, bAlarmActive, bIsReadOnly)
      { }
      #endregion

      #region IDataValue Members
      public override object GetValue()
      {
         if (Values.Count <= 0)
            return null;

         return Values[0].GetValue();
      }

      /// <summary>
      /// Throws when called before Load has added the item.
      /// </summary>
      protected override void DoSetValue(object oValue)
      {
         if (Values.Count > 0)
         {
            Values[0].SetValue(oValue);
            return;
         }

         throw new ArgumentOutOfRangeException();
      }

      public override string ToString()
      {
         if (Values.Count <= 0)
            return null;

         return Values[0].ToString();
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
      /// False when the parent is not a float parameter; the float item delegates its own Validate
      /// to this method.
      /// </summary>
      public override Boolean Validate(object oValue)
      {
         Boolean bValid = false;

         PointDataParamFloatModel oParamFloat = Parent as PointDataParamFloatModel;

         if (oParamFloat != null)
            bValid = oParamFloat.Validate(oValue);

         return bValid;
      }

      protected override string GetValidationErrorMsg()
      {
         string strError = string.Empty;

         PointDataParamFloatModel oParamFloat = Parent as PointDataParamFloatModel;

         if (oParamFloat != null)
            strError = oParamFloat.ValidationErrorMsg;

         return strError;
      }

      /// <summary>
      /// The item gets alarms on and this reading's read-only flag. It joins the collection only
      /// when its Load returns true, so this result is the item's result.
      /// </summary>
      public override Boolean Load(DBConnection oDBConnection)
      {
         //simple float is actually a collection of float values (only of one item)
         PointDataParamReadingDataFloatModel oReadingDataFloat = new PointDataParamReadingDataFloatModel(this, true, IsReadOnly);
         Boolean bResult = oReadingDataFloat.Load(oDBConnection);
         if (bResult)
         {
            Values.Add(oReadingDataFloat);
         }
         return bResult;
      }
      #endregion
   }
}

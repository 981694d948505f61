/*
 * Shows one field of a vibration capture as a read-only value. It stores nothing itself: GetValue
 * asks the parent PointDataParamReadingVibeModel for the field named by Field. ToString turns that
 * raw value into display text according to the field's kind. Keyed settings become resource text,
 * the collection method becomes a fixed resource string, numbers become fixed-point text, and
 * waveform arrays become yes or no. Load only makes sure the database resource tables needed for
 * that text are loaded, Save writes nothing, and setting a value is not supported.
 */
using System;
using System.ComponentModel;

using TeltaNor.Service;
using TeltaNor.Utility;
using TeltaNor.Resources.RESX;

namespace TeltaNor.Model
{
   public class PointDataParamReadingDataVibeModel : PointDataParamReadingDataBaseModel
   {
      #region Properties
      /// <summary>
      /// Has a private setter and is never assigned after initialization in this class, so
      /// FloatToString formats with 2 places here.
      /// </summary>
      public short DecPlaces { get; private set; } = 2;  //This is the number of decimal places to display when we convert the numeric values to string
      #endregion

      #region Constructor(s)
      /// <summary>
      /// The base receives false for alarm-active and true for read-only, in the same argument
      /// order the other value types pass from their constructor parameters.
      /// </summary>
      public PointDataParamReadingDataVibeModel(PointDataParamReadingVibeModel oParent, string strName, PointDataParamReadingVibeModel.EnumField eField)
         : base(oParent, Guid.Empty, strName, false, true)
      {
         Field = eField;
      }
      #endregion

      /// <summary>
      /// Chooses which value GetValue reads from the parent, and how ToString and Load treat that
      /// value.
      /// </summary>
      public PointDataParamReadingVibeModel.EnumField Field { get; set; }

      #region Methods
      /// <summary>
      /// Returns null when the parent is not a vibration reading; otherwise returns whatever the
      /// parent gives for Field, with no conversion.
      /// </summary>
      public override object GetValue()
      {
         object oValue = null;

         PointDataParamReadingVibeModel oParamReadingVibe = Parent as PointDataParamReadingVibeModel;

         if (oParamReadingVibe != null)
            return oParamReadingVibe.GetVibeValue(Field);

         return oValue;
      }

      protected override void DoSetValue(object oValue)
      {
         // Values come only from the parent capture, so any attempt to set one throws
         // NotSupportedException.
         throw new NotSupportedException();
      }

      /// <summary>
      /// Every known field has a case; a Field outside them throws InvalidEnumArgumentException
      /// rather than returning empty text.
      /// </summary>
      public override string ToString()
      {
         string strValue = string.Empty;

         object oValue = GetValue();

         switch (Field)
         {
            case PointDataParamReadingVibeModel.EnumField.eFMaxSel:
            case PointDataParamReadingVibeModel.EnumField.eDataSaveType:
            case PointDataParamReadingVibeModel.EnumField.eFilterType:
            case PointDataParamReadingVibeModel.EnumField.eLinesResolution:
            case PointDataParamReadingVibeModel.EnumField.eWindowType:
            case PointDataParamReadingVibeModel.EnumField.eDetectionType:
            case PointDataParamReadingVibeModel.EnumField.eSaveRawWaveFormType:
            case PointDataParamReadingVibeModel.EnumField.eCalculatedSpeedType:
               // These keyed settings hold a Guid that is looked up as a resource string, which
               // needs the tables that Load fetches for the same field.
               strValue = ResourceToString(oValue);
               break;
            case PointDataParamReadingVibeModel.EnumField.eCollectionMethod:
               strValue = CollectionMethodToString(oValue);
               break;
            case PointDataParamReadingVibeModel.EnumField.eFullScale:
            case PointDataParamReadingVibeModel.EnumField.eCalculatedSpeedHz:
               strValue = FloatToString(oValue);
               break;
            case PointDataParamReadingVibeModel.EnumField.eArrFFT:
            case PointDataParamReadingVibeModel.EnumField.eArrTWF:
               strValue = FloatArrayToString(oValue);
               break;
            default:
               throw new InvalidEnumArgumentException();
         }

         return strValue;
      }

      /// <summary>
      /// Any value that is not a Guid, null included, gives an empty string.
      /// </summary>
      protected string ResourceToString(object oValue)
      {
         string strValue = string.Empty;

         if (oValue is Guid)
         {
            Guid gValue = (Guid)oValue; //resource string key in db

            strValue = DbResourceUtility.GetResourceString(gValue);
         }

         return strValue;
      }

      /// <summary>
      /// Only an Int16 is mapped: each value from 0 to 8 gives a fixed resource string, for example
      /// 2 gives IDS_Vibe_Vel_US. Any other Int16 throws InvalidEnumArgumentException, and a value
      /// of another type, or null, gives an empty string.
      /// </summary>
      protected string CollectionMethodToString(object oValue)
      {
         string strValue = string.Empty;

         if (oValue is Int16)
         {
            Int16 nValue = (Int16)oValue;

            switch (nValue)
            {
               case 0:
                  strValue = TeltaNorRes.IDS_Vibe_Acc_US;
                  break;
               case 1:
                  strValue = TeltaNorRes.IDS_Vibe_Acc_SI;
                  break;
               case 2:
                  strValue = TeltaNorRes.IDS_Vibe_Vel_US;
                  break;
               case 3:
                  strValue = TeltaNorRes.IDS_Vibe_Vel_SIUS;
                  break;
               case 4:
                  strValue = TeltaNorRes.IDS_Vibe_Vel_SISI;
                  break;
               case 5:
                  strValue = TeltaNorRes.IDS_Vibe_Dsp_US;
                  break;
               case 6:
                  strValue = TeltaNorRes.IDS_Vibe_Dsp_SIUS;
                  break;
               case 7:
                  strValue = TeltaNorRes.IDS_Vibe_Dsp_SISI;
                  break;
               case 8:
                  strValue = TeltaNorRes.IDS_Vibe_Brg_GHP;
                  break;
               default:
                  throw new InvalidEnumArgumentException();
            }
         }

         return strValue;
      }

      /// <summary>
      /// Only a float is formatted, using DecPlaces: with 2 places 60.5f prints as "60.50".
      /// Anything else gives an empty string.
      /// </summary>
      protected string FloatToString(object oValue)
      {
         string strValue = string.Empty;

         if (oValue is float)
         {
            strValue = strValue = ((float)oValue).ToString(String.Format("F{0:D}", DecPlaces));
         }
         return strValue;
      }

      /// <summary>
      /// Reports only whether an array is present, not its contents, so null or any non-array value
      /// shows as No.
      /// </summary>
      protected string FloatArrayToString(object oValue)
      {
         if (oValue is float[])
            return TeltaNorRes.IDS_Yes;
         return TeltaNorRes.IDS_No;
      }

      #region IDataValue Members
      /// <summary>
      /// Reads no row of its own; the result comes from the resource table loads for the field's
      /// kind. Several fields need more than one table, joined with &amp;&amp;, so the first
      /// failure skips the later loads and returns false. Fields shown without resource text return
      /// true at once, and an unknown field throws InvalidEnumArgumentException.
      /// </summary>
      public override Boolean Load(DBConnection oDBConnection)
      {
         bool bResult = false;

         //Must lazy load all the resource dependency used for Meter data udf.
         //Lazy load does not work if we wait until Meter data udf is viewed.
                  
         object oValue = GetValue();

         switch (Field)
         {
            case PointDataParamReadingVibeModel.EnumField.eFMaxSel:
               bResult = DbResourceUtility.LoadVibeFrequencyRange(oDBConnection);
               break;
            case PointDataParamReadingVibeModel.EnumField.eDataSaveType:
               bResult = DbResourceUtility.LoadVibeDataSaveType(oDBConnection);
               break;
            case PointDataParamReadingVibeModel.EnumField.eFilterType:
               bResult = DbResourceUtility.LoadVibeFilterType(oDBConnection) && DbResourceUtility.LoadVibeHighPassFilter(oDBConnection);
               break;
            case PointDataParamReadingVibeModel.EnumField.eLinesResolution:
               bResult = DbResourceUtility.LoadVibeLinesResFFT(oDBConnection) && DbResourceUtility.LoadVibeLinesResTime(oDBConnection) && DbResourceUtility.LoadVibeLinesResFT(oDBConnection);
               break;
            case PointDataParamReadingVibeModel.EnumField.eWindowType:
               bResult = DbResourceUtility.LoadVibeWindowType(oDBConnection);
               break;
            case PointDataParamReadingVibeModel.EnumField.eDetectionType:
               bResult = DbResourceUtility.LoadVibeDetectionType(oDBConnection);
               break;
            case PointDataParamReadingVibeModel.EnumField.eSaveRawWaveFormType:
               bResult = DbResourceUtility.LoadVibeSaveRawWaveFormType(oDBConnection);
               break;
            case PointDataParamReadingVibeModel.EnumField.eCalculatedSpeedType:
               bResult = DbResourceUtility.LoadVibeCalculatedSpeedType(oDBConnection);
               break;
            case PointDataParamReadingVibeModel.EnumField.eCollectionMethod:
            case PointDataParamReadingVibeModel.EnumField.eFullScale:
            case PointDataParamReadingVibeModel.EnumField.eCalculatedSpeedHz:
            case PointDataParamReadingVibeModel.EnumField.eArrFFT:
            case PointDataParamReadingVibeModel.EnumField.eArrTWF:
               bResult = true;
               break;
            default:
               throw new InvalidEnumArgumentException();
         }

         return bResult;
      }

      /// <summary>
      /// Nothing to store: the parent PointDataParamReadingVibeModel saves the whole capture.
      /// </summary>
      public override Boolean Save(DBConnection oDBConnection, Boolean bValidate = true)
      {
         return true;
      }

      #endregion

      /// <summary>
      /// Walks up two levels, from reading to parameter, and returns null when either one is not of
      /// the vibration type.
      /// </summary>
      public PointDataParamVibeModel GetParamVibeModel()
      {
         PointDataParamVibeModel retVibe = null;
         PointDataParamReadingVibeModel oParamReadingVibe = Parent as PointDataParamReadingVibeModel;

         if (oParamReadingVibe != null)
         {
            PointDataParamVibeModel oParamVibe = oParamReadingVibe.Parent as PointDataParamVibeModel;

            if (oParamVibe != null)
            {
               retVibe = oParamVibe;
            }
         }

         return retVibe;
      }
      #endregion
   }
}

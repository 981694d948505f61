/*
 * Holds the enumerations that classify point data forms, param selection styles, param value types
 * and vibration collection methods; the form subclasses pass their EnumFormType value to the base
 * form constructor.
 */
using static TeltaNor.Utility.ObjDefUtility;

namespace TeltaNor.Model
{
    public class PointDataDefs
    {
        #region Defines

        /// <summary>
        /// Values are explicit and not contiguous, so code that stores or compares them must use
        /// the members rather than positions. The meter, usage and thermometer forms use
        /// eMeterValue, eUsageValue and eRaytek.
        /// </summary>
        public enum EnumFormType
        {
            eNone = 0,
            eImageNote = 1000,
            eSingleValue = 1200,
            eDualValue = 1300,
            eSelection = 1400,
            eMultiSelect = 1500,
            eMultiCheckList = 1550,
            eFluid = 1600,
            eMeterValue = 1800,
            eUsageValue = 1900,
            eRaytek = 3000,
            eVibePen = 3100,
            eVibeUSB = 3200,
            eUserDefined = 4000
        }

        public enum EnumParamSelectionType
        {
            eList = 0,
            eStatusList,
            eMultiCheckList,
        }

        /// <summary>
        /// Members rely on implicit numbering from eNumeric = 0, so inserting one shifts every
        /// later value.
        /// </summary>
        public enum EnumParamType
        {
            eNumeric = 0,
            eInteger,
            eBool,
            eList,
            eStatusList,
            eMultiCheckList,
            eText,
            eDateTime,
            eImage,
            eAssociatedFile,
            eVibeData,
        }
        public enum EnumVibeCollectionMethod
        { 
            eVibe_Acc_US = 0,
            eVibe_Acc_SI = 1,
            eVibe_Vel_US = 2,
            eVibe_Vel_SIUS = 3,
            eVibe_Vel_SISI = 4,
            eVibe_Dsp_US = 5,
            eVibe_Dsp_SIUS = 6,
            eVibe_Dsp_SISI = 7,
            eVibe_Brg_GHP = 8, // Brg G's, HFD, PeakG

        }
        #endregion
    }
}

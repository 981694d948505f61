/*
 * Builds the parameter model for one route parameter. GetParam switches on the route's parameter
 * type and hands the matching route fields to one helper per type. Each helper reads the
 * parameter's definition record through the open connection and wraps it, together with the shared
 * readings list, in the matching PointData param model. Helpers return null when the connection is
 * null or closed, and GetParam returns null for a type the switch does not handle, so callers must
 * cope with null. The route's bModifiable is inverted into the model's read-only flag, except for
 * vibration parameters, which are always read-only.
 */
using System;
using System.Collections.Generic;
using TeltaNor.Utility;
using TeltaNor.Service;

namespace TeltaNor.Model
{
    public class PointDataModelFactory
    {
        /// <summary>
        /// nParamType is cast straight to EnumParamType. A value with no matching case leaves
        /// oParam null.
        /// </summary>
        public static PointDataParamBaseModel GetParam(DBConnection oDBConnection, PointDataFormBaseModel oForm,
            tblRoute_ParamModel oRouteParam, List<PointDataReadingModel> oListReading)
        {
            PointDataParamBaseModel oParam = null;

            switch ((PointDataDefs.EnumParamType)oRouteParam.nParamType)
            {
                case PointDataDefs.EnumParamType.eNumeric:
                    oParam = GetParamFloat(oDBConnection, oForm, oRouteParam.gParam, oListReading,
                        oRouteParam.fDefault, oRouteParam.szFunction, oRouteParam.nSequence, oRouteParam.bModifiable);
                    break;
                case PointDataDefs.EnumParamType.eBool:
                    oParam = GetParamBool(oDBConnection, oForm, oRouteParam.gParam, oListReading,
                        oRouteParam.szFunction, oRouteParam.nSequence, oRouteParam.bModifiable);
                    break;
                // For both list kinds, the route's gSelectionOption is passed as the default
                // selected entry.
                case PointDataDefs.EnumParamType.eList:
                    // List => No Alarm, e.g. Vibration - Collection Method (Single, Avg T, Avg F)
                    oParam = GetParamList(oDBConnection, oForm, oRouteParam.gParam, oListReading,
                        oRouteParam.gSelectionOption, oRouteParam.nSequence, oRouteParam.bModifiable);
                    break;
                case PointDataDefs.EnumParamType.eStatusList:
                    // StatusList => Has Alarm, e.g. Wear
                    oParam = GetParamStatusList(oDBConnection, oForm, oRouteParam.gParam, oListReading,
                        oRouteParam.gSelectionOption, oRouteParam.nSequence, oRouteParam.bModifiable);
                    break;
                case PointDataDefs.EnumParamType.eMultiCheckList:
                    oParam = GetParamMCList(oDBConnection, oForm, oRouteParam.gParam, oListReading,
                        oRouteParam.nSequence, oRouteParam.bModifiable);
                    break;
                case PointDataDefs.EnumParamType.eText:
                    oParam = GetParamText(oDBConnection, oForm, oRouteParam.gParam, oListReading,
                        oRouteParam.szDefault, oRouteParam.nSequence, oRouteParam.bModifiable);
                    break;
                case PointDataDefs.EnumParamType.eDateTime:
                    oParam = GetParamDateTime(oDBConnection, oForm, oRouteParam.gParam, oListReading,
                        oRouteParam.datDefault, oRouteParam.nSequence, oRouteParam.bModifiable);
                    break;
                case PointDataDefs.EnumParamType.eVibeData:
                    oParam = GetParamVibe(oDBConnection, oForm, oRouteParam.gParam, oListReading,
                        oRouteParam.nSequence, oRouteParam.bModifiable);
                    break;
            }

            return oParam;
        }

        /// <summary>
        /// Builds a numeric parameter with range, decimal places, alarm type and four alarm limits
        /// from the record, plus the route's default and function. Its alarm is always active.
        /// </summary>
        static private PointDataParamBaseModel GetParamFloat(DBConnection oDBConnection, PointDataFormBaseModel oForm,
            Guid gParam, List<PointDataReadingModel> oListReading,
            float? fDefaultValue = null, string strFunction = null, short nSequence = 0, bool bModifiable = true)
        {
            PointDataParamFloatModel oModel = null;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                tblReadingParamFloatModel oParam = new RecReadingParamFloat(oDBConnection).GetItem(gParam);
                // Loaded on every call, before building the model that takes the record's gUnit.
                DbResourceUtility.LoadUnitString(oDBConnection);
                oModel = new PointDataParamFloatModel(oForm, oParam.gPK, oListReading,
                    oParam.szDesc, oParam.gUnit, oParam.szAltUnitDesc,
                    oParam.nDecPlaces, oParam.fLowRange, oParam.fHighRange, (StatusCalculations.enAlarmType?)oParam.nAlarmType,
                    oParam.fCriticalLo, oParam.fCautionLo, oParam.fCautionHi, oParam.fCriticalHi,
                    fDefaultValue, strFunction, nSequence, true, !bModifiable);
            }
            return oModel;
        }
        /// <summary>
        /// Multi-check lists come from a selection-group record and are built with the alarm
        /// active, with no default and no function.
        /// </summary>
        static private PointDataParamBaseModel GetParamMCList(DBConnection oDBConnection, PointDataFormBaseModel oForm,
            Guid gParam, List<PointDataReadingModel> oListReading, short nSequence = 0, bool bModifiable = true)
        {
            PointDataParamMCListModel oModel = null;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                tblReadingParamSelectionGroupModel oParam = new RecReadingParamSelectionGroup(oDBConnection).GetItem(gParam);
                oModel = new PointDataParamMCListModel(oForm, oParam.gPK, oListReading,
                    oParam.gSelectionGroup, nSequence, true, !bModifiable);
            }
            return oModel;
        }
        /// <summary>
        /// Identical to GetParamList except that the alarm flag is true. That flag alone separates
        /// status lists from plain lists here.
        /// </summary>
        static private PointDataParamBaseModel GetParamStatusList(DBConnection oDBConnection, PointDataFormBaseModel oForm,
            Guid gParam, List<PointDataReadingModel> oListReading, Guid? gDefaultValue = null, short nSequence = 0, bool bModifiable = true)
        {
            PointDataParamSelectModel oModel = null;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                tblReadingParamSelectionGroupModel oParam = new RecReadingParamSelectionGroup(oDBConnection).GetItem(gParam);
                oModel = new PointDataParamSelectModel(oForm, oParam.gPK, oListReading,
                    oParam.gSelectionGroup, gDefaultValue, nSequence, true, !bModifiable);
            }
            return oModel;
        }
        /// <summary>
        /// Uses the same record and model type as GetParamStatusList, but with the alarm inactive.
        /// </summary>
        static private PointDataParamBaseModel GetParamList(DBConnection oDBConnection, PointDataFormBaseModel oForm,
            Guid gParam, List<PointDataReadingModel> oListReading, Guid? gDefaultValue = null, short nSequence = 0, bool bModifiable = true)
        {
            PointDataParamSelectModel oModel = null;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                tblReadingParamSelectionGroupModel oParam = new RecReadingParamSelectionGroup(oDBConnection).GetItem(gParam);
                oModel = new PointDataParamSelectModel(oForm, oParam.gPK, oListReading,
                    oParam.gSelectionGroup, gDefaultValue, nSequence, false, !bModifiable);
            }
            return oModel;
        }
        /// <summary>
        /// Takes the alarm statuses for the selected and unselected states from the record. The
        /// alarm is always active.
        /// </summary>
        static private PointDataParamBaseModel GetParamBool(DBConnection oDBConnection, PointDataFormBaseModel oForm,
            Guid gParam, List<PointDataReadingModel> oListReading, string strFunction = null, short nSequence = 0, bool bModifiable = true)
        {
            PointDataParamBoolModel oModel = null;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                tblReadingParamBoolModel oParam = new RecReadingParamBool(oDBConnection).GetItem(gParam);
                oModel = new PointDataParamBoolModel(oForm, oParam.gPK, oListReading,
                    oParam.szDesc,
                    oParam.gAlarmStatusSelected, oParam.gAlarmStatusUnselected,
                    strFunction, nSequence, true /* Active Alarm */, !bModifiable);
            }
            return oModel;
        }
        /// <summary>
        /// Bounded by the record's minimum and maximum dates, with no alarm.
        /// </summary>
        static private PointDataParamBaseModel GetParamDateTime(DBConnection oDBConnection, PointDataFormBaseModel oForm,
            Guid gParam, List<PointDataReadingModel> oListReading, DateTime? datDefaultValue = null, short nSequence = 0, bool bModifiable = true)
        {
            PointDataParamDateTimeModel oModel = null;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                tblReadingParamDateTimeModel oParam = new RecReadingParamDateTime(oDBConnection).GetItem(gParam);
                oModel = new PointDataParamDateTimeModel(oForm, oParam.gPK, oListReading,
                    oParam.szDesc,
                    oParam.dtMin, oParam.dtMax, datDefaultValue,
                    nSequence, false, !bModifiable);
            }
            return oModel;
        }
        /// <summary>
        /// Keeps only the record's description and the route's default, with no alarm.
        /// </summary>
        static private PointDataParamBaseModel GetParamText(DBConnection oDBConnection, PointDataFormBaseModel oForm,
            Guid gParam, List<PointDataReadingModel> oListReading, string strDefaultValue = null, short nSequence = 0, bool bModifiable = true)
        {
            PointDataParamTextModel oModel = null;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                tblReadingParamTextModel oParam = new RecReadingParamText(oDBConnection).GetItem(gParam);
                oModel = new PointDataParamTextModel(oForm, oParam.gPK, oListReading,
                    oParam.szDesc, strDefaultValue, nSequence, false, !bModifiable);
            }
            return oModel;
        }

        /// <summary>
        /// The whole vibe record is handed to the model. The alarm is off and the model is always
        /// read-only, so bModifiable does not affect the result here.
        /// </summary>
        static private PointDataParamBaseModel GetParamVibe(DBConnection oDBConnection, PointDataFormBaseModel oForm,
            Guid gParam, List<PointDataReadingModel> oListReading, short nSequence = 0, bool bModifiable = true)
        {
            PointDataParamVibeModel oModel = null;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                tblReadingParamVibeModel oParam = new RecReadingParamVibe(oDBConnection).GetItem(gParam);
                oModel = new PointDataParamVibeModel(oForm, oParam.gPK, oListReading,
                    oParam,
                    nSequence, false, true);
            }
            return oModel;
        }
    }
}

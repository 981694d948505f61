/*
 * Ranks alarm status GUIDs and derives a status from a value and up to four thresholds.
 * CalculateAlarmStatus starts at Normal, applies the low thresholds and then the high ones, and
 * compares ranks through GetAlarmStatusOrder so a later check can only raise the status.
 */
using System;
using TeltaNor.Utility;

namespace TeltaNor.Utility
{
    public class StatusCalculations
    {
        /// <summary>
        /// Declaration order is the rank: the &lt; comparisons rely on eNone being lowest and
        /// eCritical being above eCaution.
        /// </summary>
        public enum enAlarmStatusOrder
        {
            eNone,
            eUndetermined,
            eNormal,
            eCaution,
            eCritical,
            eAttention
        }

        public enum enAlarmType
        {
            eNone,
            eLow,
            eHigh,
            eLowHigh,
        }

        public static enAlarmStatusOrder GetAlarmStatusOrder(Guid gAlarmStatus)
        {
            enAlarmStatusOrder eOrder = enAlarmStatusOrder.eNone;

            // The checks run from lowest to highest rank, so if a GUID matched several, the
            // highest would win; one that matches none ranks eNone. This method never returns
            // eAttention.
            if (ObjDefUtility.IsStatusUndetermined(gAlarmStatus))
            {
                eOrder = enAlarmStatusOrder.eUndetermined;
            }
            if (ObjDefUtility.IsStatusNormal(gAlarmStatus))
            {
                eOrder = enAlarmStatusOrder.eNormal;
            }
            if (ObjDefUtility.IsStatusCaution(gAlarmStatus))
            {
                eOrder = enAlarmStatusOrder.eCaution;
            }
            if (ObjDefUtility.IsStatusCritical(gAlarmStatus))
            {
                eOrder = enAlarmStatusOrder.eCritical;
            }

            return eOrder;
        }

        //
        // Calculate an alarm status based on the current value and configured thresholds.
        // 
        public static Guid CalculateAlarmStatus(float? fValue, enAlarmType? eAlarmType, 
                                                float? fLowAlarmCritical, float? fLowAlarmCaution, 
                                                float? fHighAlarmCaution, float? fHighAlarmCritical)
        {
            Guid gStatus = ObjDefUtility.StatusNone;

            // No value, no alarm type, or type eNone gives StatusNone; any other type starts at
            // StatusNormal.
            if (fValue != null && eAlarmType != null)
            {
                if (eAlarmType != enAlarmType.eNone)
                {
                    gStatus = ObjDefUtility.StatusNormal;

                    // Thresholds are inclusive, critical is tested before caution, and a null
                    // threshold is skipped. Example with low critical 10, low caution 20, high
                    // caution 80 and high critical 90: 15 or exactly 20 gives Caution, 10 gives
                    // Critical, 50 stays Normal, and 95 gives Critical.
                    if (eAlarmType == enAlarmType.eLow || eAlarmType == enAlarmType.eLowHigh)
                    {
                        // Check low alarm > highest priority first
                        if (fLowAlarmCritical != null
                            && (GetAlarmStatusOrder(gStatus) < GetAlarmStatusOrder(ObjDefUtility.StatusCritical))
                            && fValue <= fLowAlarmCritical)
                        {
                            gStatus = ObjDefUtility.StatusCritical;
                        }
                        else if (fLowAlarmCaution != null
                            && (GetAlarmStatusOrder(gStatus) < GetAlarmStatusOrder(ObjDefUtility.StatusCaution))
                            && fValue <= fLowAlarmCaution)
                        {
                            gStatus = ObjDefUtility.StatusCaution;
                        }
                    }

                    // A low result limits the high checks. After a low Critical both high checks
                    // are skipped, and after a low Caution only high Critical can still raise the
                    // status.
                    if (eAlarmType == enAlarmType.eHigh || eAlarmType == enAlarmType.eLowHigh)
                    {
                        // Check high > highest priority first
                        if (fHighAlarmCritical != null
                            && (GetAlarmStatusOrder(gStatus) < GetAlarmStatusOrder(ObjDefUtility.StatusCritical))
                            && fValue >= fHighAlarmCritical)
                        {
                            gStatus = ObjDefUtility.StatusCritical;
                        }
                        else if (fHighAlarmCaution != null
                            && (GetAlarmStatusOrder(gStatus) < GetAlarmStatusOrder(ObjDefUtility.StatusCaution))
                            && fValue >= fHighAlarmCaution)
                        {
                            gStatus = ObjDefUtility.StatusCaution;
                        }
                    }
                }
            }

            return gStatus;
        }

    }
}

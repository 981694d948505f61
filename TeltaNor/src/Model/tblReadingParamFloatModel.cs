/*
 * Holds a numeric parameter's description, unit link and decimal places, plus an optional graph
 * type, range, alarm type and caution and critical high and low limits, all of which may stay
 * null.
 */
using System;

namespace TeltaNor.Model
{
    public class tblReadingParamFloatModel
    {
        public Guid gPK;
        public string szDesc;
        public Guid gUnit;
        public string szAltUnitDesc;
        public short nDecPlaces;
        public short? nGraphType;
        public float? fLowRange;
        public float? fHighRange;
        public short? nAlarmType;
        public float? fCautionHi;
        public float? fCriticalHi;
        public float? fCautionLo;
        public float? fCriticalLo;
    }
}

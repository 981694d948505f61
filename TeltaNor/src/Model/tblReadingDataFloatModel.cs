/*
 * Holds a float value linked by Guid to a reading, a parameter and an alarm status.
 */
using System;

namespace TeltaNor.Model
{
    public class tblReadingDataFloatModel
    {
        public Guid gPK;
        public Guid gReading;
        public Guid gReadingParamFloat;
        public float fValue;
        public Guid gAlarmStatus;
    }
}

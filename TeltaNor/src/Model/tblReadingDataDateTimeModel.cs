/*
 * Holds two nullable DateTime values and a date-only flag, linked by Guid to a reading and a
 * parameter.
 */
using System;

namespace TeltaNor.Model
{
    public class tblReadingDataDateTimeModel
    {
        public Guid gPK;
        public Guid gReading;
        public Guid gReadingParamDateTime;
        public bool bDateOnly;
        public DateTime? dtValue;
        public DateTime? datValue;
    }
}

/*
 * Holds a description, a date-only flag and optional minimum and maximum DateTime limits.
 */
using System;

namespace TeltaNor.Model
{
    public class tblReadingParamDateTimeModel
    {
        public Guid gPK;
        public string szDesc;
        public bool bDateOnly;
        public DateTime? dtMin;
        public DateTime? dtMax;
    }
}

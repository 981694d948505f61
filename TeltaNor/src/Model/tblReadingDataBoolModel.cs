/*
 * Holds a boolean value linked by Guid to a reading and a parameter.
 */
using System;

namespace TeltaNor.Model
{
    public class tblReadingDataBoolModel
    {
        public Guid gPK;
        public Guid gReading;
        public Guid gReadingParamBool;
        public bool bValue;
    }
}

/*
 * Holds a text value linked by Guid to a reading and a parameter.
 */
using System;

namespace TeltaNor.Model
{
    public class tblReadingDataTextModel
    {
        public Guid gPK;
        public Guid gReading;
        public Guid gReadingParamText;
        public string szValue;
    }
}

/*
 * Holds a Guid key and a description string, and nothing else.
 */
using System;

namespace TeltaNor.Model
{
    public class tblReadingParamTextModel
    {
        public Guid gPK;
        public string szDesc;
    }
}

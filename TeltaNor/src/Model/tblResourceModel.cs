/*
 * Holds a Guid key, a language ID number and a name.
 */
using System;

namespace TeltaNor.Model
{
    public class tblResourceModel
    {
        public Guid gPK;
        public short nLangID;
        public string szName;
    }
}

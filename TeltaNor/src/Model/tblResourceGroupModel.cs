/*
 * Holds a named group with a language ID, a prefix and a base flag.
 */
using System;

namespace TeltaNor.Model
{
    public class tblResourceGroupModel
    {
        public Guid gPK;
        public short nLangID;
        public string szName;
        public string szPrefix;
        public bool bBase;
    }
}

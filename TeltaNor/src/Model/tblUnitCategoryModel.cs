/*
 * Holds a named unit category with a language ID, a prefix and a base flag.
 */
using System;

namespace TeltaNor.Model
{
    public class tblUnitCategoryModel
    {
        public Guid gPK;
        public short nLangID;
        public string szName;
        public string szCatPrefix;
        public bool bBase;
    }
}

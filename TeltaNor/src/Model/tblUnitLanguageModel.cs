/*
 * Holds a unit's name and unit text for one language ID.
 */
using System;

namespace TeltaNor.Model
{
    public class tblUnitLanguageModel
    {
        public Guid gPK;
        public short nLangID;
        public string szName;
        public string szUnit;
    }
}

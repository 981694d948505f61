/*
 * Holds a Guid key, a description and a selection type number.
 */
using System;

namespace TeltaNor.Model
{
    public class tblSelectionGroupModel
    {
        public Guid gPK;
        public string szDescription;
        public short nSelectionType;
    }
}

/*
 * Links a unit to a unit category by Guid, with a sequence number.
 */
using System;

namespace TeltaNor.Model
{
    public class tblUnit_UnitCategoryModel
    {
        public Guid gPK;
        public Guid gUnit;
        public Guid gUnitCategory;
        public short nSequence;
    }
}

/*
 * Holds unit flags, two Double factors and an active flag.
 */
using System;

namespace TeltaNor.Model
{
    public class tblUnitModel
    {
        public Guid gPK;
        public short nFlags;
        public Double dFactor1;
        public Double dFactor2;
        public bool bActive;
    }
}

/*
 * Holds a Guid key and two integer version numbers.
 */
using System;

namespace TeltaNor.Model
{
    public class tblVersionModel
    {
        public Guid gPK;
        public int iMTDBVersion;
        public int iDBVersion;
    }
}

/*
 * Holds a Guid key and a name in two public fields.
 */
using System;

namespace TeltaNor.Model
{
    public class tblOpStateModel
    {

        public Guid gPK;
        public string szOpStateName;
    }
}

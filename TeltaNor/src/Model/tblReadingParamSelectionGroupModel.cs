/*
 * Holds a Guid key and the Guid of a selection group.
 */
using System;

namespace TeltaNor.Model
{
    public class tblReadingParamSelectionGroupModel
    {
        public Guid gPK;
        public Guid gSelectionGroup;
    }
}

/*
 * Holds one option of a selection group, with a description, a sequence number and alarm statuses
 * for selected and unselected.
 */
using System;

namespace TeltaNor.Model
{
    public class tblSelectionOptionModel
    {
        public Guid gPK;
        public Guid gSelectionGroup;
        public string szDescription;
        public short nSequence;
        public Guid gAlarmStatusSelected;
        public Guid gAlarmStatusUnselected;
    }
}

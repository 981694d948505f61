/*
 * Holds a description and two alarm status Guids, one for selected and one for unselected.
 */
using System;

namespace TeltaNor.Model
{
    public class tblReadingParamBoolModel
    {
        public Guid gPK;
        public string szDesc;
        public Guid gAlarmStatusSelected;
        public Guid gAlarmStatusUnselected;
    }
}

/*
 * Records whether one selection option is selected, linked by Guid to a reading and to a parameter
 * group.
 */
using System;

namespace TeltaNor.Model
{
    public class tblReadingDataSelectionOptionModel
    {
        public Guid gPK;
        public Guid gReading;
        public Guid gReadingParamSelectionGroup;
        public Guid gSelectionOption;
        public bool bSelected;
    }
}

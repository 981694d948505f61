/*
 * Holds a flat record of Guid keys, names, a creation time, a firmware version number, a
 * first-day-of-week number and a note in public fields, where the current point and the current op
 * state may be null.
 */
using System;

namespace TeltaNor.Model
{
    public class tblContextModel
    {
        public Guid gPK;
        public string szDatabase;
        public Guid gDatabase;
        public string szRoute;
        public Guid gRoute;
        public DateTime dtCreated;
        public int iFirmwareVersion;
        public Guid gSession;
        public Guid? gCurrentPoint;
        public Guid? gCurrentOpState;
        public int iFirstDayOfWeek;
        public string szNote;
    }
}

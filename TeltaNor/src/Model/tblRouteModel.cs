/*
 * Holds a route record with object and object-type Guids, a hierarchy string and depth, an ID,
 * description, reading type, barcode and user, plus an optional form ID, current and previous
 * times, states, alarm and due statuses, and due and overdue times.
 */
using System;

namespace TeltaNor.Model
{
    public class tblRouteModel
    {
        public Guid gPK;
        public Guid gObj;
        public string szHier;
        public short nDepth;
        public Guid gObjType;
        public string szID;
        public string szDescription;
        public string szReadingType;
        public string szBarcode;
        public string szUser;
        public int? iFormID;
        public DateTime? dtCurrent;
        public DateTime? dtPrevious;
        public short? nPreSkippedState;
        public short? nCollectionState;
        public Guid? gAlarmStatus;
        public Guid? gPrevAlarmStatus;
        public Guid? gDueStatus;
        public DateTime? dtDue;
        public DateTime? dtOverdue;
    }
}

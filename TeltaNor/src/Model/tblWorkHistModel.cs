/*
 * Holds a history entry for an object, with an ID, a description, a progress Guid, a date and a
 * data string.
 */
using System;

namespace TeltaNor.Model
{
    public class tblWorkHistModel
    {
        public Guid gPK;
        public Guid gObj;
        public string szID;
        public string szDescription;
        public Guid gProgress;
        public DateTime dtDate;
        public string szData;
    }
}

/*
 * Holds a reading record with a route link, a history flag, a collection time, a user, and an
 * optional state and op state.
 */
using System;

namespace TeltaNor.Model
{
    public class tblReadingModel
    {
        public Guid gPK;
        public Guid gRoute;
        public bool bHistory;
        public DateTime dtCollected;
        public string szUser;
        public short? nCollectionState;
        public Guid? gOpState;
    }
}

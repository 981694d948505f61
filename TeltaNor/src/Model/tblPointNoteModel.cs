/*
 * Holds a Guid key, a route Guid, a type number and note text.
 */
using System;

namespace TeltaNor.Model
{
    public class tblPointNoteModel
    {
        public Guid gPK;
        public Guid gRoute;
        public short nType;
        public string szNote;
    }
}

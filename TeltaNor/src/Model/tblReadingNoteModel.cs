/*
 * Holds note text linked by Guid to a route record.
 */
using System;

namespace TeltaNor.Model
{
    public class tblReadingNoteModel
    {
        public Guid gPK;
        public Guid gRoute;
        public string szNote;
    }
}

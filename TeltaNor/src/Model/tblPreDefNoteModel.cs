/*
 * Holds a Guid key, an ID string and note text, with no logic.
 */
using System;

namespace TeltaNor.Model
{
    public class tblPreDefNoteModel
    {
        public Guid gPK;
        public string szID;
        public string szNote;
    }
}

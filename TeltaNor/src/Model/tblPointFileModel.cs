/*
 * Holds three Guid fields: its own key, a route link and a file-data link.
 */
using System;

namespace TeltaNor.Model
{
    public class tblPointFileModel
    {
        public Guid gPK;
        public Guid gRoute;
        public Guid gPointFileData;
    }
}

/*
 * Holds a Guid key, a type number, a file name and raw bytes.
 */
using System;

namespace TeltaNor.Model
{
    public class tblPointFileDataModel
    {
        public Guid gPK;
        public short nType;
        public string szFileName;
        public byte[] byData;
    }
}

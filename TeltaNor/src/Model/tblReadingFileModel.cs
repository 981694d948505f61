/*
 * Holds a file name, a type number and raw bytes, attached by Guid to a reading.
 */
using System;

namespace TeltaNor.Model
{
    public class tblReadingFileModel
    {
        public Guid gPK;
        public Guid gReading;
        public short nType;
        public string szFileName;
        public byte[] byData;
    }
}

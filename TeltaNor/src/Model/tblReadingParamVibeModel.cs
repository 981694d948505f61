/*
 * Holds settings for a reading parameter in public fields: its Guid key, eight Guid options, a
 * collection method number and two Single values, with no logic.
 */
using System;

namespace TeltaNor.Model
{
    public class tblReadingParamVibeModel
    {
        public Guid gPK;
        public Guid gFMaxSel;
        public Guid gDataSaveType;
        public Guid gFilterType;
        public Guid gLinesResolution;
        public short nCollectionMethod;
        public Guid gWindowType;
        public Guid gDetectionType;
        public Guid gSaveRawWaveFormType;
        public Guid gCalculatedSpeedType;
        public Single fFullScale;
        public Single fDefinedSpeedHz;
    }
}

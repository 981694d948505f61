/*
 * Holds one reading's settings and results: Guid links to the reading and the parameter, eight
 * Guid settings, a collection method number, four Single values and two Single arrays named arrFFT
 * and arrTWF, with no logic.
 */
using System;

namespace TeltaNor.Model
{
    public class tblReadingDataVibeModel
    {
        public Guid gPK;
        public Guid gReading;
        public Guid gReadingParamVibe;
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
        public Single fCalculatedSpeedHz;
        public Single fRealSampleRate;
        public Single fRealFMax;
        public Single[] arrFFT;
        public Single[] arrTWF;
    }
}

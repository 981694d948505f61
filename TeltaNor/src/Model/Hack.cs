/*
 * Static lookups that turn vibration-setting codes and Guids into units and numbers.
 * CollectionMethodToUnits maps a collection-method code to a localized unit label. GetResolutionF
 * and GetResolutionT map a resolution Guid to a count, FMaxSelToXLast maps a frequency-range Guid
 * to Hz, and GetEndingTime combines the two into the waveform length in seconds. Unknown inputs
 * give an empty string or zero instead of an exception.
 */
using System;
using TeltaNor.Resources.RESX;
using RalreTec;

namespace TeltaNor.Model
{
    public static class Hack
    {
        public static string CollectionMethodToUnits(short nCollectionMethod)
        {
            // Codes 3 and 4 share the mm/s label, as do 6 and 7 the micrometre label; anything
            // outside 0 to 8 gives an empty string.
            switch (nCollectionMethod)
            {
                case 0:
                    return TeltaNorRes.IDS_Unit_Gs;
                case 1:
                    return TeltaNorRes.IDS_Unit_m_s2;
                case 2:
                    return TeltaNorRes.IDS_Unit_ips;
                case 3:
                    return TeltaNorRes.IDS_Unit_mm_s;
                case 4:
                    return TeltaNorRes.IDS_Unit_mm_s;
                case 5:
                    return TeltaNorRes.IDS_Unit_mils;
                case 6:
                    return TeltaNorRes.IDS_Unit_micrometers;
                case 7:
                    return TeltaNorRes.IDS_Unit_micrometers;
                case 8:
                    return TeltaNorRes.IDS_Unit_gHP;
            }
            return string.Empty;
        }


        public static int GetResolutionF(Guid gLinesResolution)
        {
            // Three Guids map to each count, and for every one of them GetResolutionT returns 2.56
            // times this value (400 and 1024, up to 6400 and 16384), the same ratio
            // VibU.CalcSizeFFT uses.
            if (gLinesResolution == ResG.VIBLRFT_400_1024 ||
                gLinesResolution == ResG.VIBLRF_400 ||
                gLinesResolution == ResG.VIBLRT_1024)
                return 400;
            else if (gLinesResolution == ResG.VIBLRFT_800_2048 ||
                     gLinesResolution == ResG.VIBLRF_800 ||
                     gLinesResolution == ResG.VIBLRT_2048)
                return 800;
            else if (gLinesResolution == ResG.VIBLRFT_1600_4096 ||
                     gLinesResolution == ResG.VIBLRF_1600 ||
                     gLinesResolution == ResG.VIBLRT_4096)
                return 1600;
            else if (gLinesResolution == ResG.VIBLRFT_3200_8192 ||
                     gLinesResolution == ResG.VIBLRF_3200 ||
                     gLinesResolution == ResG.VIBLRT_8192)
                return 3200;
            else if (gLinesResolution == ResG.VIBLRFT_6400_16384 ||
                     gLinesResolution == ResG.VIBLRF_6400 ||
                     gLinesResolution == ResG.VIBLRT_16384)
                return 6400;
            // An unrecognized Guid gives 0, which makes GetEndingTime return 0.
            return 0;
        }

        public static int GetResolutionT(Guid gLinesResolution)
        {
            if (gLinesResolution == ResG.VIBLRFT_400_1024 ||
                gLinesResolution == ResG.VIBLRF_400 ||
                gLinesResolution == ResG.VIBLRT_1024)
                return 1024;
            else if (gLinesResolution == ResG.VIBLRFT_800_2048 ||
                     gLinesResolution == ResG.VIBLRF_800 ||
                     gLinesResolution == ResG.VIBLRT_2048)
                return 2048;
            else if (gLinesResolution == ResG.VIBLRFT_1600_4096 ||
                     gLinesResolution == ResG.VIBLRF_1600 ||
                     gLinesResolution == ResG.VIBLRT_4096)
                return 4096;
            else if (gLinesResolution == ResG.VIBLRFT_3200_8192 ||
                     gLinesResolution == ResG.VIBLRF_3200 ||
                     gLinesResolution == ResG.VIBLRT_8192)
                return 8192;
            else if (gLinesResolution == ResG.VIBLRFT_6400_16384 ||
                     gLinesResolution == ResG.VIBLRF_6400 ||
                     gLinesResolution == ResG.VIBLRT_16384)
                return 16384;
            // An unrecognized Guid gives 0 here as well.
            return 0;
        }


        public static double FMaxSelToXLast(Guid gFMaxSel)
        {
            // Each Guid name also states 60 times the returned Hz value in CPM, for example 100 Hz
            // and 6k CPM.
            if (gFMaxSel == ResG.VIBFREQUENCYRANGE_100Hz6kCPM) return 100.0;
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_250Hz15kCPM) return 250.0;
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_500Hz30kCPM) return 500.0;
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_750Hz45kCPM) return 750.0;
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_1kHz60kCPM) return 1000.0;
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_1_5kHz90kCPM) return 1500.0;
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_2kHz120kCPM) return 2000.0;
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_2_5kHz150kCPM) return 2500.0;
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_3kHz180kCPM) return 3000.0;
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_4kHz240kCPM) return 4000.0;
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_5kHz300kCPM) return 5000.0;
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_7_5kHz450kCPM) return 7500.0;
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_10kHz600kCPM) return 10000.0;
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_12_5kHz750kCPM) return 12500.0;
            else if (gFMaxSel == ResG.VIBFREQUENCYRANGE_15kHz900kCPM) return 15000.0;
            // Unknown ranges give 0.0, which GetEndingTime checks before dividing.
            return 0.0;
        }
        /// <summary>
        /// TWF Duration:
        /// Second = (Resolution/XLast)
        /// gLinesResolution/gFMaxSel
        /// </summary>
        public static double GetEndingTime(Guid gFMaxSel, Guid gLinesResolution)
        {
            // The count divided by the upper frequency gives seconds: 400 at 1000 Hz gives 0.4 s,
            // and 3200 at 100 Hz gives 32 s.
            int nRes = GetResolutionF(gLinesResolution);
            double dXLast = FMaxSelToXLast(gFMaxSel);
            // The guard avoids a division by zero for an unknown range; an unknown resolution
            // still gives 0 through nRes.
            if (dXLast > 0.0d)
                return (nRes / dXLast);
            return 0.0d;
        }
    }
}

/*
 * Holds fixed Guid identifiers for selectable options: languages, raw waveform types and several
 * families of vibration settings. Each family shares the first four fields of its Guid, and its
 * members differ only in the last field. Two values are therefore equal only when both parts
 * match. The fields are static readonly, so they are built once when the class is first touched.
 * For that reason they can't serve as switch case labels or attribute arguments, so compare them
 * with == or Equals.
 */
using System;

namespace TeltaNor.Model
{
    public static class ResG
    {
        /// <summary>
        /// Seven language entries share one prefix. English is first, and the last fields rise
        /// steadily through the list down to Korean.
        /// </summary>
        public static readonly Guid LANG_English = new Guid("{B5534B2C-4479-4174-0000-000000000032}");
        public static readonly Guid LANG_FrenchFranaisCanada = new Guid("{B5534B2C-4479-4174-0000-000000000064}");
        public static readonly Guid LANG_Russian = new Guid("{B5534B2C-4479-4174-0000-000000000096}");
        public static readonly Guid LANG_Chinese = new Guid("{B5534B2C-4479-4174-0000-0000000000C8}");
        public static readonly Guid LANG_SpanishEspaol = new Guid("{B5534B2C-4479-4174-0000-0000000000FA}");
        public static readonly Guid LANG_PolishPolski = new Guid("{B5534B2C-4479-4174-0000-00000000012C}");
        public static readonly Guid LANG_Korean = new Guid("{B5534B2C-4479-4174-0000-00000000015E}");
        /// <summary>
        /// The raw waveform type family has two entries, Gs and m_s2, under a prefix of their own.
        /// </summary>
        public static readonly Guid RAWWAVEFORMTYPE_Gs = new Guid("{93AF504D-CB95-4225-0000-000000000032}");
        public static readonly Guid RAWWAVEFORMTYPE_m_s2 = new Guid("{93AF504D-CB95-4225-0000-000000000064}");
        /// <summary>
        /// The bandpass filter family has a single entry, None, and no other bandpass choice is
        /// defined in this class.
        /// </summary>
        public static readonly Guid VIBBANDPASSFILTER_None = new Guid("{49E51A69-70A6-40BD-0000-000000000032}");
        /// <summary>
        /// Three VIBDT_ entries, Peak, PeaktoPeak and RMS, listed in rising order of their last
        /// field.
        /// </summary>
        public static readonly Guid VIBDT_Peak = new Guid("{DC33AF07-9E07-4DA1-0000-000000000096}");
        public static readonly Guid VIBDT_PeaktoPeak = new Guid("{DC33AF07-9E07-4DA1-0000-0000000000C8}");
        public static readonly Guid VIBDT_RMS = new Guid("{DC33AF07-9E07-4DA1-0000-0000000000FA}");
        /// <summary>
        /// Two VIBFT_ entries, 50Hz1kHz and 500Hz10kHz, share their own prefix.
        /// </summary>
        public static readonly Guid VIBFT_50Hz1kHz = new Guid("{D5155DE7-B9CE-4084-0000-000000000096}");
        public static readonly Guid VIBFT_500Hz10kHz = new Guid("{D5155DE7-B9CE-4084-0000-0000000000C8}");
        /// <summary>
        /// Thirty-three frequency range entries in rising order. Each name pairs a value in Hz with
        /// the same value in CPM, which is 60 times larger, and an underscore stands for a decimal
        /// point. For example, 25 Hz pairs with 1_5k, that is 1,500 CPM, and 1_2kHz pairs with 72k
        /// CPM.
        /// </summary>
        public static readonly Guid VIBFREQUENCYRANGE_25Hz1_5kCPM = new Guid("{F47F18FF-8187-44AD-0000-000000000032}");
        public static readonly Guid VIBFREQUENCYRANGE_50Hz3kCPM = new Guid("{F47F18FF-8187-44AD-0000-000000000064}");
        public static readonly Guid VIBFREQUENCYRANGE_100Hz6kCPM = new Guid("{F47F18FF-8187-44AD-0000-000000000096}");
        public static readonly Guid VIBFREQUENCYRANGE_125Hz7_5kCPM = new Guid("{F47F18FF-8187-44AD-0000-0000000000C8}");
        public static readonly Guid VIBFREQUENCYRANGE_150Hz9kCPM = new Guid("{F47F18FF-8187-44AD-0000-0000000000FA}");
        public static readonly Guid VIBFREQUENCYRANGE_200Hz12kCPM = new Guid("{F47F18FF-8187-44AD-0000-00000000012C}");
        public static readonly Guid VIBFREQUENCYRANGE_250Hz15kCPM = new Guid("{F47F18FF-8187-44AD-0000-00000000015E}");
        public static readonly Guid VIBFREQUENCYRANGE_300Hz18kCPM = new Guid("{F47F18FF-8187-44AD-0000-000000000190}");
        public static readonly Guid VIBFREQUENCYRANGE_400Hz24kCPM = new Guid("{F47F18FF-8187-44AD-0000-0000000001C2}");
        public static readonly Guid VIBFREQUENCYRANGE_500Hz30kCPM = new Guid("{F47F18FF-8187-44AD-0000-0000000001F4}");
        public static readonly Guid VIBFREQUENCYRANGE_600Hz36kCPM = new Guid("{F47F18FF-8187-44AD-0000-000000000226}");
        public static readonly Guid VIBFREQUENCYRANGE_750Hz45kCPM = new Guid("{F47F18FF-8187-44AD-0000-000000000258}");
        public static readonly Guid VIBFREQUENCYRANGE_800Hz48kCPM = new Guid("{F47F18FF-8187-44AD-0000-00000000028A}");
        public static readonly Guid VIBFREQUENCYRANGE_1kHz60kCPM = new Guid("{F47F18FF-8187-44AD-0000-0000000002BC}");
        public static readonly Guid VIBFREQUENCYRANGE_1_2kHz72kCPM = new Guid("{F47F18FF-8187-44AD-0000-0000000002EE}");
        public static readonly Guid VIBFREQUENCYRANGE_1_25kHz75kCPM = new Guid("{F47F18FF-8187-44AD-0000-000000000320}");
        public static readonly Guid VIBFREQUENCYRANGE_1_5kHz90kCPM = new Guid("{F47F18FF-8187-44AD-0000-000000000352}");
        public static readonly Guid VIBFREQUENCYRANGE_1_6kHz96kCPM = new Guid("{F47F18FF-8187-44AD-0000-000000000384}");
        public static readonly Guid VIBFREQUENCYRANGE_2kHz120kCPM = new Guid("{F47F18FF-8187-44AD-0000-0000000003B6}");
        public static readonly Guid VIBFREQUENCYRANGE_2_5kHz150kCPM = new Guid("{F47F18FF-8187-44AD-0000-0000000003E8}");
        public static readonly Guid VIBFREQUENCYRANGE_3kHz180kCPM = new Guid("{F47F18FF-8187-44AD-0000-00000000041A}");
        public static readonly Guid VIBFREQUENCYRANGE_4kHz240kCPM = new Guid("{F47F18FF-8187-44AD-0000-00000000044C}");
        public static readonly Guid VIBFREQUENCYRANGE_5kHz300kCPM = new Guid("{F47F18FF-8187-44AD-0000-00000000047E}");
        public static readonly Guid VIBFREQUENCYRANGE_6kHz360kCPM = new Guid("{F47F18FF-8187-44AD-0000-0000000004B0}");
        public static readonly Guid VIBFREQUENCYRANGE_7_5kHz450kCPM = new Guid("{F47F18FF-8187-44AD-0000-0000000004E2}");
        public static readonly Guid VIBFREQUENCYRANGE_8kHz480kCPM = new Guid("{F47F18FF-8187-44AD-0000-000000000514}");
        public static readonly Guid VIBFREQUENCYRANGE_10kHz600kCPM = new Guid("{F47F18FF-8187-44AD-0000-000000000546}");
        public static readonly Guid VIBFREQUENCYRANGE_12_5kHz750kCPM = new Guid("{F47F18FF-8187-44AD-0000-000000000578}");
        public static readonly Guid VIBFREQUENCYRANGE_15kHz900kCPM = new Guid("{F47F18FF-8187-44AD-0000-0000000005AA}");
        public static readonly Guid VIBFREQUENCYRANGE_16kHz960kCPM = new Guid("{F47F18FF-8187-44AD-0000-0000000005DC}");
        public static readonly Guid VIBFREQUENCYRANGE_20kHz1200kCPM = new Guid("{F47F18FF-8187-44AD-0000-00000000060E}");
        public static readonly Guid VIBFREQUENCYRANGE_30kHz1800kCPM = new Guid("{F47F18FF-8187-44AD-0000-000000000640}");
        public static readonly Guid VIBFREQUENCYRANGE_40kHz2400kCPM = new Guid("{F47F18FF-8187-44AD-0000-000000000672}");
        /// <summary>
        /// Two frequency unit entries, CPM and Hz, which are the two units named in the frequency
        /// range entries above.
        /// </summary>
        public static readonly Guid VIBFREQUENCYTYPE_CPM = new Guid("{507660C3-1F8B-4301-0000-000000000032}");
        public static readonly Guid VIBFREQUENCYTYPE_Hz = new Guid("{507660C3-1F8B-4301-0000-000000000064}");
        /// <summary>
        /// The high-pass filter family has two entries, 2Hz and 10Hz.
        /// </summary>
        public static readonly Guid VIBHIGHPASSFILTER_2Hz = new Guid("{EE226A8B-5B76-4F0A-0000-000000000096}");
        public static readonly Guid VIBHIGHPASSFILTER_10Hz = new Guid("{EE226A8B-5B76-4F0A-0000-00000000012C}");
        /// <summary>
        /// Five VIBLRF_ entries run from 400 to 6400, each double the one before. The same numbers
        /// reappear as the first number in VIBLRFT_ names.
        /// </summary>
        public static readonly Guid VIBLRF_400 = new Guid("{2C424041-A845-4526-0000-000000000096}");
        public static readonly Guid VIBLRF_800 = new Guid("{2C424041-A845-4526-0000-0000000000C8}");
        public static readonly Guid VIBLRF_1600 = new Guid("{2C424041-A845-4526-0000-0000000000FA}");
        public static readonly Guid VIBLRF_3200 = new Guid("{2C424041-A845-4526-0000-00000000012C}");
        public static readonly Guid VIBLRF_6400 = new Guid("{2C424041-A845-4526-0000-00000000015E}");
        /// <summary>
        /// Eight VIBLRFT_ entries, each naming two numbers where the second is 2.56 times the
        /// first: 100 pairs with 256, and 12800 with 32768. Every second number matches a VIBLRT_
        /// entry.
        /// </summary>
        public static readonly Guid VIBLRFT_100_256 = new Guid("{25066DED-0CF5-441A-0000-000000000032}");
        public static readonly Guid VIBLRFT_200_512 = new Guid("{25066DED-0CF5-441A-0000-000000000064}");
        public static readonly Guid VIBLRFT_400_1024 = new Guid("{25066DED-0CF5-441A-0000-000000000096}");
        public static readonly Guid VIBLRFT_800_2048 = new Guid("{25066DED-0CF5-441A-0000-0000000000C8}");
        public static readonly Guid VIBLRFT_1600_4096 = new Guid("{25066DED-0CF5-441A-0000-0000000000FA}");
        public static readonly Guid VIBLRFT_3200_8192 = new Guid("{25066DED-0CF5-441A-0000-00000000012C}");
        public static readonly Guid VIBLRFT_6400_16384 = new Guid("{25066DED-0CF5-441A-0000-00000000015E}");
        public static readonly Guid VIBLRFT_12800_32768 = new Guid("{25066DED-0CF5-441A-0000-000000000190}");
        /// <summary>
        /// Eight VIBLRT_ entries, the powers of two from 256 to 32768.
        /// </summary>
        public static readonly Guid VIBLRT_256 = new Guid("{FBEE905A-53ED-4785-0000-000000000032}");
        public static readonly Guid VIBLRT_512 = new Guid("{FBEE905A-53ED-4785-0000-000000000064}");
        public static readonly Guid VIBLRT_1024 = new Guid("{FBEE905A-53ED-4785-0000-000000000096}");
        public static readonly Guid VIBLRT_2048 = new Guid("{FBEE905A-53ED-4785-0000-0000000000C8}");
        public static readonly Guid VIBLRT_4096 = new Guid("{FBEE905A-53ED-4785-0000-0000000000FA}");
        public static readonly Guid VIBLRT_8192 = new Guid("{FBEE905A-53ED-4785-0000-00000000012C}");
        public static readonly Guid VIBLRT_16384 = new Guid("{FBEE905A-53ED-4785-0000-00000000015E}");
        public static readonly Guid VIBLRT_32768 = new Guid("{FBEE905A-53ED-4785-0000-000000000190}");
        /// <summary>
        /// Three VIBWT_ entries: Flattop, Hanning and Rectangular.
        /// </summary>
        public static readonly Guid VIBWT_Flattop = new Guid("{25EC2C2E-5C60-475A-0000-000000000064}");
        public static readonly Guid VIBWT_Hanning = new Guid("{25EC2C2E-5C60-475A-0000-000000000096}");
        public static readonly Guid VIBWT_Rectangular = new Guid("{25EC2C2E-5C60-475A-0000-00000000012C}");
    }
}

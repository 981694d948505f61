/*
 * Builds and checks product keys derived from a device identifier, with an optional trial encoded
 * into the key. GenerateProductKey salts and upper-cases the identifier, hashes it with MD5, and
 * turns ten overlapping byte pairs into five letters and five digits. A trial key swaps the two
 * halves to digits then letters and appends three letters for duration, stale year and stale
 * month; those letters also enter the salt. GetValidTrialInfoFromProductKey reads the three
 * letters back through the Decode methods, which mirror the Encode methods over the same tables
 * and alphabet. Trial supplies the issued state and dates, and Trial in turn calls
 * IsValidTrialDuration.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace RalreTec
{
    public static class DeviceLicense
    {
        /// <summary>
        /// These are the allowed trial lengths in days, paired by index with
        /// ARR_TrialDurationLetters, so both arrays must keep the same length and order. For
        /// example, 30 sits at index 1 and encodes as 'Q'.
        /// </summary>
        public static readonly Int32[] ARR_TrialDurations = { 7, 30, 60, 90, 180, 365 };
        static readonly char[] ARR_TrialDurationLetters = { 'V', 'Q', 'K', 'X', 'H', 'J' };

        // Validation Functions

        public static bool IsValidTrialDuration(Int32 nDuration)
        {
            return Array.FindIndex(ARR_TrialDurations, item => item == nDuration) >= 0;
        }

        /// <summary>
        /// A normal key is exactly ten characters, five letters then five digits, which is the
        /// group order GenerateProductKey uses when no trial is encoded.
        /// </summary>
        public static bool IsValidFormat_ProductKeyNormal(string strKey)
        {
            if (strKey == null || strKey.Length != STRLEN_ProductKeyNormal)
            {
                return false;
            }

            string strKeyStarHalf = strKey.Substring(0, STRLEN_HalfNormal);
            string strKeyEndHalf = strKey.Substring(STRLEN_HalfNormal);

            bool bStarHalfIsCorrect = strKeyStarHalf.All(char.IsLetter);
            bool bEndHalfIsCorrect = strKeyEndHalf.All(char.IsDigit);

            return bStarHalfIsCorrect && bEndHalfIsCorrect;
        }

        /// <summary>
        /// A trial key is thirteen characters: five digits, then the five hash letters and the
        /// three trial-info letters, checked together as one run of letters.
        /// </summary>
        public static bool IsValidFormat_ProductKeyTrial(string strKey)
        {
            if (strKey == null || strKey.Length != STRLEN_ProductKeyTrial)
            {
                return false;
            }

            string strKeyStarHalf = strKey.Substring(0, STRLEN_HalfNormal);
            string strKeyEndHalf = strKey.Substring(STRLEN_HalfNormal);

            bool bStarHalfIsCorrect = strKeyStarHalf.All(char.IsDigit);
            bool bEndHalfIsCorrect = strKeyEndHalf.All(char.IsLetter);

            return bStarHalfIsCorrect && bEndHalfIsCorrect;
        }

        /// <summary>
        /// Both outputs are reset first, so on any false return the caller sees DateTime.MinValue
        /// and 0. The stale date is always day 1 of the decoded month. A year letter at alphabet
        /// index 2 gives year 2000 + 19 + 2 = 2021, and a month letter at index 21 gives month 24 -
        /// 21 = 3.
        /// </summary>
        public static bool GetValidTrialInfoFromProductKey(string strKey, out DateTime oStaleDate, out Int32 nDuration)
        {
            oStaleDate = DateTime.MinValue;
            nDuration = 0;

            if (!IsValidFormat_ProductKeyTrial(strKey))
            {
                return false;
            }

            // Skips the ten hash characters and upper-cases the three info letters, so lower-case
            // input decodes the same way.
            string strEncodedInfo = strKey.Substring(STRLEN_ProductKeyNormal).ToUpper();

            if (strEncodedInfo.Length != STRLEN_EncodedTrialInfo)
            {
                return false;
            }

            var cEncodedDuration = strEncodedInfo[0];
            var cEncodedStaleYear = strEncodedInfo[1];
            var cEncodedStaleMonth = strEncodedInfo[2];

            // Find Duration

            nDuration = DecodeTrialDuration(cEncodedDuration);

            // Find StaleDate = (YY & MM)

            int nYear = DecodeTrialStaleYear(cEncodedStaleYear);
            int nMonth = DecodeTrialStaleMonth(cEncodedStaleMonth);

            // Any letter not found in its table makes its decoder return STALE_WRONG, which
            // rejects the key before a date is built.
            if (nDuration == STALE_WRONG || nYear == STALE_WRONG || nMonth == STALE_WRONG)
            {
                return false;
            }

            // The DateTime constructor throws for an out-of-range value, and the catch turns that
            // into false. The decoders already limit months to 1..12 and years to 2019..2042.
            try
            {
                oStaleDate = new DateTime(nYear, nMonth, STALE_DAY);
            }
            catch
            {
                // Wrong Year or Month specified, so false
                return false;
            }

            return true;
        }

        /// <summary>
        /// The identifier is salted and upper-cased before hashing, so the key ignores its letter
        /// case. A trial key is made only when the Trial is issued and not expired. An issued trial
        /// that has not yet started counts, because IsExpired stays false until a start date is
        /// set. Otherwise, including for a null trial, a normal key is produced.
        /// </summary>
        public static string GenerateProductKey(string strUuid, Trial oTrial)
        {
            string strSalt = STR_SALT;
            bool bIsTrialProductKey = oTrial != null && oTrial.IsIssued() && !oTrial.IsExpired();

            // Check validity of Trial info

            string shortEncodedTrialInfo = null;

            if (bIsTrialProductKey)
            {
                shortEncodedTrialInfo = EncodeTrialInfo(oTrial);
                // Appending the encoded trial to the salt makes the hash, and so all ten hash
                // characters, depend on the trial terms; changing the duration or stale month
                // changes the whole key.
                strSalt += shortEncodedTrialInfo;
            }

            string syntheticKey = (strSalt + strUuid).ToUpper();

            // Compute MD5 of syntheticKey

            string medProductKey = string.Empty;

            using (MD5 md5Hash = MD5.Create())
            {
                byte[] md5Hashed = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(syntheticKey));

                var itH = 0; // hash iterator

                // The key has two groups of five characters. For a trial key group 1 is digits and
                // group 2 is letters; for a normal key it is the reverse, matching the two
                // IsValidFormat checks.
                for (int nGroup = 1; nGroup <= 2; nGroup++)
                {
                    var bDigitGroup = bIsTrialProductKey ? nGroup == 1 : nGroup == 2;

                    // Digits use modulo STRLEN_ProductKeyNormal, which is 10, so they cover '0' to
                    // '9'. Letters use modulo 26 counted from 'A'.
                    var nModulo = bDigitGroup ? STRLEN_ProductKeyNormal : LEN_MOD_REGULAR_ALPHABET;
                    var cFirstLetter = bDigitGroup ? CHR_BASE_DIGIT_ALPHABET : CHR_BASE_REGULAR_ALPHABET;

                    for (int itR = 0; itR < STRLEN_HalfNormal; itR++, itH++)
                    {
                        // Adjacent hash bytes are summed, and itH keeps counting across both
                        // groups, so the ten characters use the byte pairs (0,1) through (9,10) of
                        // the 16-byte digest. For bytes 200 and 100 the sum is 300: 300 % 26 = 14
                        // gives the letter 'O', and 300 % 10 = 0 gives the digit '0'.
                        long lrSum = md5Hashed[itH] + md5Hashed[itH + 1];
                        long lRemainder = lrSum % nModulo;
                        char chKey = (char)(cFirstLetter + lRemainder);

                        medProductKey += chKey.ToString();
                    }
                }
            }

            // Add Trial Info to ProductKey

            if (bIsTrialProductKey)
            {
                // The three trial letters are appended outside the hash, and
                // GetValidTrialInfoFromProductKey reads them back from position 10.
                medProductKey += shortEncodedTrialInfo;
            }

            return medProductKey.ToUpper();
        }

        // Generate Product Key Functions

        static string EncodeTrialInfo(Trial oTrial)
        {
            return string.Empty +
                   EncodeTrialDuration(oTrial.Duration).ToString() +
                   EncodeTrialStaleDate(oTrial.StaleDate);
        }

        /// <summary>
        /// Returns the letter at the same index as the duration, or '?' for a duration not in the
        /// table.
        /// </summary>
        public static char EncodeTrialDuration(Int32 nDuration)
        {
            var nIndex = Array.FindIndex(ARR_TrialDurations, item => item == nDuration);

            return (nIndex < 0 ? STALE_WRONG_CHR : ARR_TrialDurationLetters[nIndex]);
        }

        /// <summary>
        /// Encodes the year as an offset from 2019 and the month as a position counted back from
        /// the alphabet's end. Years 2019..2042 use indexes 0..23, and months use indexes 23
        /// (January) down to 12 (December). For year 2021 and month 3, the year index is 21 - 19 =
        /// 2 and the month index is 24 - 1 - 2 = 21. Values out of range give "??".
        /// </summary>
        public static string EncodeTrialStaleDate(DateTime oStaleDate)
        {
            string strStaleDate = STALE_WRONG_STR;

            var nStaleYear = oStaleDate.Year % 2000 - STALE_YYMin;

            if (0 > nStaleYear || nStaleYear >= STALE_Alphabet.Length)
            {
                return strStaleDate;
            }

            var nStaleMonth = oStaleDate.Month - 1;

            if (0 > nStaleMonth || nStaleMonth >= MONTHS_PER_YEAR)
            {
                return strStaleDate;
            }

            return string.Empty +
                   STALE_Alphabet[nStaleYear] +
                   STALE_Alphabet[STALE_Alphabet.Length - 1 - nStaleMonth];
        }

        /// <summary>
        /// This is the inverse of EncodeTrialDuration: the letter's index picks the day count, or
        /// STALE_WRONG if the letter is not in the table.
        /// </summary>
        static Int32 DecodeTrialDuration(char cEncodedDuration)
        {
            var nIndex = Array.FindIndex(ARR_TrialDurationLetters, item => item == cEncodedDuration);

            return (nIndex < 0 ? STALE_WRONG : ARR_TrialDurations[nIndex]);
        }

        /// <summary>
        /// Every alphabet letter is a valid year, with index i mapping to 2019 + i, so index 2
        /// gives 2021.
        /// </summary>
        static Int32 DecodeTrialStaleYear(char cEncodedStaleYear)
        {
            var nStaleYear = STALE_Alphabet.IndexOf(cEncodedStaleYear);

            return nStaleYear < 0 ? STALE_WRONG : 2000 + STALE_YYMin + nStaleYear;
        }

        /// <summary>
        /// Accepts only indexes 12..23, the range EncodeTrialStaleDate produces for months, and
        /// maps index i to month 24 - i. Index 21 gives month 3, and index 12 gives month 12.
        /// </summary>
        static Int32 DecodeTrialStaleMonth(char cEncodedStaleMonth)
        {
            var nStaleMonth = STALE_Alphabet.IndexOf(cEncodedStaleMonth);

            if (nStaleMonth < 0)
            {
                return STALE_WRONG;
            }
            if (MONTHS_PER_YEAR > nStaleMonth || nStaleMonth > 2 * MONTHS_PER_YEAR - 0x01)
            {
                return STALE_WRONG;
            }

            var nInverse = STALE_Alphabet.Length - nStaleMonth;

            return 0x01 <= nInverse && nInverse <= MONTHS_PER_YEAR ? nInverse : STALE_WRONG;
        }

        // PRIVATE STUFF

        const int STRLEN_HalfNormal = 5;
        const int STRLEN_ProductKeyNormal = STRLEN_HalfNormal * 2;
        const int STRLEN_EncodedTrialInfo = 3;
        const int STRLEN_ProductKeyTrial = STRLEN_ProductKeyNormal + STRLEN_EncodedTrialInfo;
        const int STRLEN_Hash = 16;
        const string STR_SALT = "SALT_PLACEHOLDER";
        /// <summary>
        /// Year and month decoding both depend on this length, which equals 2 * MONTHS_PER_YEAR.
        /// Changing the letters or their order changes every encoded date.
        /// </summary>
        const string STALE_Alphabet = "CUQYBFMKZVLNGJESDHXTAPRW"; // Should be 24 letters long
        const int STALE_YYMin = 19;
        const int MONTHS_PER_YEAR = 12;
        const int STALE_WRONG = -0x01;
        const string STALE_WRONG_STR = "??";
        const char STALE_WRONG_CHR = '?';
        const int STALE_DAY = 0x01;
        const int LEN_MOD_REGULAR_ALPHABET = 26;
        const char CHR_BASE_REGULAR_ALPHABET = 'A';
        const char CHR_BASE_DIGIT_ALPHABET = '0';
    }
}

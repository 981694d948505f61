/*
 * Tracks a trial through three states: blank; issued, with a stale date and a duration in days;
 * and defined, once it is started on a given day. Issue requires a blank trial and a stale date
 * after today. Start requires an issued trial that has not yet started, on a day before its stale
 * date. Expiry falls Duration days after the start date. ToString and Parse convert a defined
 * trial to and from a fixed 19-character text, and DeviceLicense uses IsIssued and IsExpired to
 * decide whether a product key carries trial terms.
 */
using System;
using System.Globalization;

using System.Security.Cryptography;

namespace RalreTec
{
    #region Trial

    public class Trial
    {
        static readonly DateTime DTMin = DateTime.MinValue;

        const string FORMAT_Date = "yyyyMMdd";
        const string FORMAT_Number = "{0:000}";
        const int STRLEN_Date = 8;
        const int STRLEN_Number = 3;

        private DateTime _StaleDate;
        private DateTime _StartDate;
        private Int32 _Duration;

        public Trial()
        {
            Clear();
        }

        public void Clear()
        {
            _StaleDate = DTMin;
            _StartDate = DTMin;
            _Duration = 0;
        }

        /// <summary>
        /// The setters keep only the date part, so a time of day never affects the comparisons
        /// against DateTime.Today.
        /// </summary>
        public DateTime StaleDate
        {
            get { return _StaleDate; }
            private set { _StaleDate = value.Date; }
        }

        public DateTime StartDate
        {
            get { return _StartDate; }
            private set { _StartDate = value.Date; }
        }

        public Int32 Duration
        {
            get { return _Duration; }
            // A duration not in DeviceLicense.ARR_TrialDurations is stored as 0, which leaves the
            // trial not issued.
            private set { _Duration = DeviceLicense.IsValidTrialDuration(value) ? value : 0; }
        }

        /// <summary>
        /// Returns false and changes nothing unless the trial is blank, the stale date is after
        /// today and the duration is in the allowed table. StartDate stays unset.
        /// </summary>
        public bool Issue(DateTime oStale, Int32 nDuration)
        {
            if (!IsBlank())
            {
                return false;
            }

            if (oStale <= DateTime.Today)
            {
                return false;
            }

            if (!DeviceLicense.IsValidTrialDuration(nDuration))
            {
                return false;
            }

            StaleDate = oStale;
            Duration = nDuration;

            return true;
        }

        /// <summary>
        /// Sets the start to today, so ExpiryDate becomes today plus Duration, for example 30 days
        /// later for a 30-day trial.
        /// </summary>
        public bool Start()
        {
            if (!CanStart())
            {
                return false;
            }

            StartDate = DateTime.Today;

            return true;
        }

        public bool IsBlank()
        {
            return StaleDate == DTMin && Duration == 0 && StartDate == DTMin;
        }

        public bool IsIssued()
        {
            return StaleDate > DTMin && Duration > 0;
        }

        public bool IsDefined()
        {
            return StaleDate > DTMin && Duration > 0 && StartDate > DTMin;
        }

        /// <summary>
        /// An issued trial can start only up to the day before its stale date; on or after that day
        /// it can no longer start.
        /// </summary>
        public bool CanStart()
        {
            if (!IsIssued())
            {
                return false;
            }
            if (DateTime.Today >= StaleDate)
            {
                return false;
            }
            return StartDate == DTMin;
        }

        /// <summary>
        /// A trial counts as expired from its expiry date onward, including that day itself. An
        /// issued trial that was never started is never expired.
        /// </summary>
        public bool IsExpired()
        {
            if (!IsDefined())
            {
                return false;
            }

            return DateTime.Today >= ExpiryDate();
        }

        public DateTime ExpiryDate()
        {
            if (!IsDefined())
            {
                return DateTime.MinValue;
            }

            return StartDate.AddDays(Duration);
        }

        /// <summary>
        /// The layout is the stale date and then the start date, each as yyyyMMdd, followed by
        /// Duration padded to three digits. For example, 7 becomes 007, giving 8 + 8 + 3 = 19
        /// characters.
        /// </summary>
        public override string ToString()
        {
            if (!IsDefined())
            {
                return string.Empty;
            }

            string strStaleDate = StaleDate.ToString(FORMAT_Date);
            string strStartDate = StartDate.ToString(FORMAT_Date);
            string strDuration = string.Format(FORMAT_Number, Duration);

            return strStaleDate + strStartDate + strDuration;
        }

        /// <summary>
        /// Clears the trial first, so text of the wrong length leaves it blank. Unparsable dates
        /// become DateTime.MinValue, and an unparsable or disallowed duration becomes 0. As a
        /// result, partial input can leave the trial issued or blank rather than defined.
        /// </summary>
        public void Parse(string strTrial)
        {
            Clear();

            const int nStringLength = STRLEN_Date * 2 + STRLEN_Number;

            if (strTrial.Length != nStringLength)
            {
                return;
            }

            string strStaleDate = strTrial.Substring(0, 8);
            string strStartDate = strTrial.Substring(8, 8);
            string strDuration = strTrial.Substring(16);

            StaleDate = ParseDate(strStaleDate);
            StartDate = ParseDate(strStartDate);
            Duration = ParseNumber(strDuration);
        }

        DateTime ParseDate(string strDate)
        {
            try
            {
                return DateTime.ParseExact(strDate, FORMAT_Date, CultureInfo.InvariantCulture);
            }
            catch (Exception) { }

            return DTMin;
        }

        int ParseNumber(string strNumber)
        {
            Int32 nNumber;

            if (Int32.TryParse(strNumber, out nNumber))
            {
                return nNumber;
            }

            return 0;
        }
    }

    #endregion
}

/*
 * Works out the app's license status from the stored product key and an encrypted trial record.
 * DetermineStatus first lets an iOS key equal to APPLE_KEY count as active for APPLE_DURATION days
 * after first launch. Otherwise it loads the trial from settings, generates the expected key from
 * the device identifier and that trial, and classifies the stored key by its format as normal or
 * trial. StoreTrial and LoadTrial encrypt and decrypt the trial with a cipher chosen per platform:
 * UWP or all others.
 */
using System;
using Xamarin.Forms;
using RalreTec;
using TeltaNor.Utility;

namespace TeltaNor.Model
{
    public static class License
    {
        public enum Status
        {
            None = 0,
            TrialActive,
            TrialExpired,
            NormalActive,
            NormalExpired,
            Error,
        }

        private const string PASS_PHRASE = "<PASS_PHRASE>";
        public static string APPLE_KEY { get { return "<REVIEW_PRODUCT_KEY>"; } }
        public static int APPLE_DURATION { get { return 3; } } // 3 days

        public static bool IsAppleReview(string strProdKey)
        {
            if(Device.RuntimePlatform=="iOS" && 
                string.Equals( strProdKey, APPLE_KEY, StringComparison.InvariantCultureIgnoreCase))
            {
                // Inclusive day comparison: with first launch on day D, the key counts through day
                // D+3, because Today is a midnight value and AddDays keeps any launch time.
                if(DateTime.Today <= AppReg.FirstLaunch.AddDays( APPLE_DURATION))
                    return true;
            }
            return false;
        }

        public static bool IsKeyMatch(string key1, string key2)
        {
            return key1.ToUpper() == key2.ToUpper();
        }

        public static bool IsActive()
        {
            string strDesc;
            var status = DetermineStatus(out strDesc);
            return status == Status.TrialActive || status == Status.NormalActive;
        }

        public static string DetermineStatusDescription()
        {
            string strDesc;
            DetermineStatus( out strDesc);
            return strDesc;
        }

        public static void StoreTrial(Trial oTrial)
        {
            // A null or undefined trial clears the stored value instead of encrypting it.
            if ((oTrial != null) && oTrial.IsDefined())
            {
                if (Device.RuntimePlatform == "UWP")
                    AppReg.EncryptedTrial = StringCipherUWP.Encrypt(oTrial.ToString(), PASS_PHRASE);
                else
                    AppReg.EncryptedTrial = StringCipher.Encrypt(oTrial.ToString(), PASS_PHRASE);
            }
            else
            {
                AppReg.EncryptedTrial = string.Empty;
            }
        }

        public static Trial LoadTrial()
        {
            var oTrial = new Trial();

            var strEncrypted = AppReg.EncryptedTrial;
            // No stored trial yields a fresh Trial as constructed.
            if (string.IsNullOrWhiteSpace(strEncrypted))
                return oTrial;

            string strOut = Decrypt(strEncrypted);
            // An unreadable record is wiped from settings so that later loads start from an empty
            // trial.
            if (strOut == string.Empty)
            {
                AppReg.EncryptedTrial = string.Empty;
                return oTrial;
            }

            oTrial.Parse(strOut);

            return oTrial;
        }

        /// <summary>
        /// Returns an empty string when decryption throws, which LoadTrial treats as an unreadable
        /// record.
        /// </summary>
        private static string Decrypt(string strEncrypted)
        {
            try
            {
                if (Device.RuntimePlatform == "UWP")
                    return StringCipherUWP.Decrypt(strEncrypted, PASS_PHRASE);

                return StringCipher.Decrypt(strEncrypted, PASS_PHRASE);
            }
            catch (Exception) { }
            return string.Empty;
        }

        public static Status DetermineStatus()
        {
            string strDesc;
            return DetermineStatus(out strDesc);
        }

        private static Status DetermineStatus(out string strDesc)
        {
            if (IsAppleReview(AppReg.ProductKey))
            {
                strDesc = Resources.RESX.TeltaNorRes.IDS_LicenseStatus_NormalActive;
                return Status.NormalActive;
            }

            var nStatus = Status.Error;

            var oTrial = LoadTrial();

            // The expected key is generated from the device identifier and the loaded trial.
            var strLicenseKeyExpected = DeviceLicense.GenerateProductKey(DependencyService.Get<IDeviceInfo>().GetUniqueIdentifier(), oTrial);

            string strLicenseKeyActual = AppReg.ProductKey;

            bool bMatch = IsKeyMatch(strLicenseKeyActual, strLicenseKeyExpected);

            // Format decides the branch. A well-formed normal key is active only when it matches
            // the expected key, a trial-format key depends only on the trial's expiry, and any
            // other key gives None. This path never returns Error.
            if (DeviceLicense.IsValidFormat_ProductKeyNormal(strLicenseKeyActual))
                nStatus = bMatch ? Status.NormalActive : Status.NormalExpired;
            else if (DeviceLicense.IsValidFormat_ProductKeyTrial(strLicenseKeyActual))
                nStatus = oTrial.IsExpired() ? Status.TrialExpired : Status.TrialActive;
            else
                nStatus = Status.None;

            strDesc = FormatStatusDescription(nStatus, oTrial);

            return nStatus;
        }

        /// <summary>
        /// Status.Error has no case, so its description stays empty; only TrialActive appends the
        /// expiry date.
        /// </summary>
        private static string FormatStatusDescription(Status eStatus, Trial oTrial)
        {
            string strDesc = string.Empty;
            switch (eStatus)
            {
                case Status.None:
                    strDesc = Resources.RESX.TeltaNorRes.IDS_LicenseStatus_None;
                    break;
                case Status.TrialActive:
                    strDesc = string.Format("{0}: {1}", Resources.RESX.TeltaNorRes.IDS_LicenseStatus_TrialActive, oTrial.ExpiryDate().ToShortDateString());
                    break;
                case Status.TrialExpired:
                    strDesc = Resources.RESX.TeltaNorRes.IDS_LicenseStatus_TrialExpired;
                    break;
                case Status.NormalActive:
                    strDesc = Resources.RESX.TeltaNorRes.IDS_LicenseStatus_NormalActive;
                    break;
                case Status.NormalExpired:
                    strDesc = Resources.RESX.TeltaNorRes.IDS_LicenseStatus_NormalExpired;
                    break;
            }
            return strDesc;
        }


    }
}

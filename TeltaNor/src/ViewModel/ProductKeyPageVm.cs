using TeltaNor.Model;
using TeltaNor.Resources.RESX;
using RalreTec;
using System;
using System.Diagnostics;
using Xamarin.Forms;

namespace TeltaNor.ViewModel
{
    /// <summary>
    /// View model for the product key page; an accepted key is written to AppReg and to the
    /// ProdKeyVm passed in.
    /// </summary>
    public class ProductKeyPageVm : ViewModelBase
    {
        #region construction/destruction

        public ProductKeyPageVm(ref ProdKeyVm vmKey)
        {
            // The ProdKeyVm is kept so an accepted key and licence status show up on the caller's
            // view at once.
            m_vmKey = vmKey;

            // Upper-cased so the device id shown and the id used to generate keys are in the same
            // form.
            DeviceId = DependencyService.Get<IDeviceInfo>().GetUniqueIdentifier().ToUpper();
            KeyEntered = AppReg.ProductKey;
        }

        #endregion construction/destruction

        #region private fields

        private ProdKeyVm m_vmKey;  // reference to a page retrieved outside the view model

        #endregion private fields

        #region Public Properties

        public string PageTitle
        {
            get { return TeltaNorRes.IDS_PageProductKey_Title; }
        }

        public string DeviceIdLabel
        {
            get { return TeltaNorRes.IDS_PageProductKey_LabelUUID; }
        }

        public string ProductKeyLabel
        {
            get { return TeltaNorRes.IDS_PageProductKey_LabelProductKey; }
        }

        public string TxtBtnRequest
        {
            get { return TeltaNorRes.IDS_Label_RequestKey; }
        }

        public string ImgBtnCopy
        {
            get { return "ic_copy_black.png"; }
        }

        public string ImgBtnCancel
        {
            get { return Constant.IconBtnCancel; }
        }

        public string ImgBtnOkay
        {
            get { return Constant.IconBtnOkay; }
        }

        public string DeviceId { get; private set; }
        public string KeyEntered { get; set; }
        public Guid LaunchersGuid { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Determines whether a Product Key is acceptable for this device.
        /// </summary>
        /// <param name="strProblem">
        /// If the Product Key is not acceptable, returns an explanation of 
        /// the problem with the Product Key.  Otherwise returns 
        /// string.Empty.
        /// </param>
        /// <returns>
        /// True if the Product Key is acceptable, false otherwise.
        /// </returns>
        public bool IsEnteredKeyAccepted(out string strProblem)
        {
            strProblem = string.Empty;
            // Trimmed so pasted keys with spaces or line breaks can still match; a null KeyEntered
            // throws here.
            string keyEntered = KeyEntered.Trim();

            Trial sTrial = License.LoadTrial();
            bool isAppleReview = License.IsAppleReview(keyEntered);
            // Worked out from the stored trial before any checks, so a stored key can be tested
            // against the current trial state.
            string keyRequired = DetermineRequiredKey(DeviceId, sTrial, isAppleReview);

            // Missing input
            if ( string.IsNullOrWhiteSpace(keyEntered) )
            {
                return false;
            }

            // Very common case: enter the correct product key.
            if ( License.IsKeyMatch(keyEntered, AppReg.ProductKey) )
            {
                // The correct key under me, but am I stale?
                if ( !License.IsKeyMatch(keyEntered, keyRequired) )
                {
                    strProblem = TeltaNorRes.IDS_BadProductKey_TrialExpired;
                    return false;
                }

                // Nope, kosher case
                return true;
            }

            // Cleared so the stored trial does not affect how the new key is checked.
            sTrial.Clear();
            if ( !IEKA_GetNextSituation(keyEntered, ref sTrial, out strProblem) )
            {
                // leave sTrial as default
                return false;
            }

            // Expect at least an answer that I might be able to use.
            keyRequired = DetermineRequiredKey(DeviceId, sTrial, isAppleReview);
            if ( !License.IsKeyMatch(keyEntered, keyRequired) )
            {
                // leave sTrial as default
                return false;
            }

            /*  Entry has passed all tests.
                Act on the new situation if appropriate.
             */
            if ( sTrial.CanStart() )
            {
                // start trial
                sTrial.Start();
                License.StoreTrial(sTrial);
            }
            else
            {
                // standard license or expired trial
                License.StoreTrial(null);
            }

            // Saves the generated key, not the typed text, so later matches compare against the
            // canonical form.
            AppReg.ProductKey = keyRequired;
            m_vmKey.ProdKey = keyRequired;
            m_vmKey.LicenseStatus = License.DetermineStatusDescription();

            return true;
        }

        #endregion Public Methods

        #region Private Methods

        // IEKA = Is Entered Key Acceptable

        private static bool IEKA_GetNextSituation(string keyEntered, ref Trial oTrial, out string strProblem)
        {
            // ALWAYS process input, even if indicates no trial, in order to ...
            // (a) detect a stale key (e.g., for an expired trial).
            // (b) clear oTrial if it has been issued previously
            oTrial.Clear();
            strProblem = string.Empty;

            // Trial product key?
            if ( DeviceLicense.IsValidFormat_ProductKeyTrial(keyEntered) )
            {
                DateTime expiration;
                int days;
                if ( !DeviceLicense.GetValidTrialInfoFromProductKey(keyEntered, out expiration, out days) )
                {
                    // formatting? should never happen since we checked earlier
                    return false;
                }

                // trial key, but is it stale?
                if ( DateTime.Today >= expiration )
                {
                    strProblem = TeltaNorRes.IDS_BadProductKey_StaleTrialKey;
                    return false;
                }

                // trial key
                if ( !oTrial.Issue(expiration, days) )
                {
                    return false;
                }
            }
            else if ( DeviceLicense.IsValidFormat_ProductKeyNormal(keyEntered) )
            {
                // Normal, leave oTrial as default
                return true;
            }
            else
            {
                // support/(to report a bad key), leave oTrial as default
                return false;
            }

            return true;    // leave strProblem as default
        }

        /// <summary>
        /// In the review case the fixed key is required whatever the device id or trial state.
        /// </summary>
        private static string DetermineRequiredKey(string strUuid, Trial oTrial, bool isAppleReview)
        {
            return isAppleReview ? License.APPLE_KEY : DeviceLicense.GenerateProductKey(strUuid, oTrial);
        }

        [Conditional("DEBUG")]
        private void DEBUGONLY_EasyActivate(ref string keyEntered, string keyRequired)
        {
            if ( string.Equals(keyEntered, "x", StringComparison.InvariantCultureIgnoreCase) )
            {
                keyEntered = keyRequired;
            }
        }

        #endregion Private Methods
    }
}

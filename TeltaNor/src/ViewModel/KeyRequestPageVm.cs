/*
 * Backs the page for requesting a key. Company, city, state or province, and serial number start
 * from the stored app settings. The instructions add a platform-specific hint on where to find the
 * device serial number. Validate trims the fields, writes them back to the settings and reports
 * the first required field left empty.
 */
namespace TeltaNor.ViewModel
{
    public class KeyRequestPageVm : ViewModelBase
    {
        /// <summary>
        /// Initial values are read once, when the object is created; later changes in AppReg are
        /// not picked up.
        /// </summary>
        public string Company { get; set; } = AppReg.Company;

        public string City { get; set; } = AppReg.City; 

        public string StateProv { get; set; } = AppReg.StateProv;

        public string SerialNumber { get; set; } = AppReg.SerialNumber;

        public string UUID { get; set; } = string.Empty;

        public KeyRequestPageVm()
        {
            // Instructions is built once here and is not recomputed.
            this.Instructions = FormatInstructions();
        }

        public string PageTitle { get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_Label_RequestKey; } }
        public string Intro { get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_Instruct_EnterFollowing; } }
        public string LabelCompany { get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_Label_Company; } }
        public string LabelCity { get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_Label_City; } }
        public string LabelStateProv { get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_Label_StateProv; } }
        public string LabelSerialNumber { get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_Label_DeviceSerialNumber; } }
        public string Instructions { get; private set; }
        public string ImgBtnCancel { get { return Constant.IconBtnCancel; } }
        public string ImgBtnOkay { get { return Constant.IconBtnOkay; } }
        private string FormatInstructions()
        {
            string ret = string.Empty;
            ret +=  Util.Newlines() + SerialNumberLocation();
            return ret;
        }
        public string SerialNumberLocation() 
        {
            switch (Xamarin.Forms.Device.RuntimePlatform)
            {
                case Xamarin.Forms.Device.Android: return TeltaNor.Resources.RESX.TeltaNorRes.IDS_SNLocation_Droid;
                case Xamarin.Forms.Device.iOS: return TeltaNor.Resources.RESX.TeltaNorRes.IDS_SNLocation_iOS;
                case Xamarin.Forms.Device.UWP: return string.Empty;//No help for UWP
                // An unrecognised platform also yields an empty hint.
                default: Fx.Attn(); return string.Empty;
            }
        }
        /// <summary>
        /// Trimmed values are saved to AppReg before the checks, so they persist even when
        /// validation fails. Company is checked before SerialNumber, so when both are empty the
        /// company message is returned. City and state or province may be left empty.
        /// </summary>
        public string Validate()
        {
            //Null for pass; else return fail description
            //==================================================
            //Trim all fields
            AppReg.Company = Company = Company.Trim();
            AppReg.City = City = City.Trim();
            AppReg.StateProv = StateProv = StateProv.Trim();
            AppReg.SerialNumber = SerialNumber = SerialNumber.Trim();

            if (string.IsNullOrEmpty(Company))
            {
                return TeltaNor.Resources.RESX.TeltaNorRes.IDS_Enter_Company;
            }
            if (string.IsNullOrEmpty(SerialNumber))
            {
                return TeltaNor.Resources.RESX.TeltaNorRes.IDS_Enter_DeviceSerialNumber;
            }
            return null;
        }

    }
}

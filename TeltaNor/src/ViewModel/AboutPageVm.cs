using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TeltaNor.ViewModel
{
    public class AboutPageVm : ViewModelBase
    {
        public const int WebServiceVersion = 1203;
        
        public string DebugOnly_Text { get; private set; } = String.Empty;

        public AboutPageVm()
        {
            #if DEBUG
            DebugOnly_AssignTextValue();
            #endif
        }

        public string PageTitle { get { return Resources.RESX.TeltaNorRes.IDS_PageAbout_Title; } }

        public double PageTitleFontSize { get { return Device.GetNamedSize(NamedSize.Large, typeof(Label)); } }

        public string ImageBtnClose { get { return Constant.IconBtnOkay; } }

        public string App
        {
            get
            {
                return AppInfo.Name;
            }
        }
        
        public string AppVersion
        {
            get
            {
                return FormatPair(Resources.RESX.TeltaNorRes.IDS_About_Version, GetVersionString());
            }
        }

        public string WebService
        {
            get
            {
                return FormatPair(Resources.RESX.TeltaNorRes.IDS_About_WebService, WebServiceVersion);
            }
        }

        string GetVersionString()
        {
            string buildNumber;
            if ( Device.RuntimePlatform == Device.iOS )
            {
                // Required to include the CFBundle version at the end of bundle version, e.g "98.1.79.0003".
                buildNumber = AppInfo.BuildString;
            }
            else
            {
                buildNumber = $"{AppInfo.Version.Build:D4}"; // The build portion of version after the 2nd period '.' character.
            }
            string label = $"{AppInfo.Version.Major}.{AppInfo.Version.Minor}.{buildNumber}";
            return String.Format( $"{label}" );
        }

        string FormatPair(string strLabel, object oValue)
        {
            return String.Format($"{strLabel}: {oValue}");
        }

        [System.Diagnostics.Conditional("DEBUG")]
        void DebugOnly_AssignTextValue()
        {
            DebugOnly_Text = "(DEBUG)";
        }

    } //Class AboutPageVm
} //Namespace TeltaNor.ViewModel

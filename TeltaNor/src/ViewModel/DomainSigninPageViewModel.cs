using System.Threading.Tasks;
using TeltaNor.Model;
using Xamarin.Forms;

namespace TeltaNor.ViewModel
{
    /// <summary>
    /// View model for web service sign-in form
    /// </summary>
    public class DomainSigninPageViewModel : ViewModelBase
    {
		public string UserLabel { get; private set; } = Resources.RESX.TeltaNorRes.IDS_Stg_WebServiceLogin;
		public string PasswordLabel { get; private set; } = Resources.RESX.TeltaNorRes.IDS_Stg_WebServicePassword;
		public string DomainLabel { get; private set; } = Resources.RESX.TeltaNorRes.IDS_Stg_WebServiceDomain;
		public string WebURLLabel { get; private set; } = Resources.RESX.TeltaNorRes.IDS_Stg_WebServiceUrl;
		public string RememberCredentialsLabel { get; private set; } = Resources.RESX.TeltaNorRes.IDS_Stg_RememberLogin;
		public string CancelText { get; private set; } = Resources.RESX.TeltaNorRes.IDS_Cancel;
		public string OKText { get; private set; } = Resources.RESX.TeltaNorRes.IDS_OK;
		public string PageTitle { get; private set; } = Resources.RESX.TeltaNorRes.IDS_PageTitle_WebServiceLogin;
        /// <summary>
        /// The model is created here so every property below can use it without a null check.
        /// </summary>
        public DomainSigninPageViewModel()
        {
            Model = new DomainSigninModel();
        }

		/// <summary>
		/// Data model.
		/// </summary>
		public DomainSigninModel Model { get; private set; }

		/// <summary>
		/// User name.
		/// </summary>
		public string User
        {
            get => Model.User;

            set
            {
                // Trims the value before storing it, so stray spaces typed around the user name,
                // domain or URL are never sent. A null value throws here.
                Model.User = value.Trim();
                SetPropertyNotify();
            }
        }

		/// <summary>
		/// Password.
		/// </summary>
		public string Password
        {
            get => Model.Password;

            set
            {
                // The password is stored as entered, with no trimming, because spaces can be part
                // of it.
                Model.Password = value;
                SetPropertyNotify();
            }
        }

		/// <summary>
		/// Domain.
		/// </summary>
		public string Domain
        {
            get => Model.Domain;

            set
            {
                Model.Domain = value.Trim();
                SetPropertyNotify();
            }
        }

		/// <summary>
		/// WS URL.
		/// </summary>
		public string WebURL
        {
            get => Model.Url;

            set
            {
                Model.Url = value.Trim();
                SetPropertyNotify();
            }
        }

		/// <summary>
		/// Flag value for 'Remember my login credentials?'.
		/// </summary>
		public bool RememberCredentials
        {
            get => Model.RememberCredentials;
            set
            {
                Model.RememberCredentials = value;
                SetPropertyNotify();
            }
        }

		/// <summary>
		/// Flag value for 'Use Windows Credentials?"
		/// </summary>
        public bool UseWindowsCredentials
        {
            get => Model.UseWindowsCredentials;
            set
            {
                Model.UseWindowsCredentials = value;
                SetPropertyNotify();
            }
        }

		/// <summary>
		/// Load login credentials.
		/// </summary>
		/// <returns></returns>
        public async Task LoadCredentials()
        {
            await Model.LoadCredentials();
            this.User = Model.User;
            this.Password = Model.Password;
            this.Domain = Model.Domain;
            this.WebURL = Model.Url;
        }

		/// <summary>
		/// Access web service to connect.
		/// </summary>
		/// <returns></returns>
        public async Task<bool> Connect()
        {
            return await Model.Connect();
        }

		/// <summary>
		/// Access web service to login.
		/// </summary>
		/// <param name="strDatabase"></param>
		/// <returns></returns>
        public async Task<bool> Login(string strDatabase)
        {
            return await Model.Login(strDatabase);
        }

		/// <summary>
		/// Cleanup.
		/// </summary>
		/// <returns></returns>
        public async Task UnInitialize()
        {
            await Model.UnInitialize();
        }

		/// <summary>
		/// Return TRUE if any of the mandatory fields is blank. This is used to disable 
		/// the 'Update' button.
		/// </summary>
        public bool IsCredentialsBlank        
        {
            get => Model.IsUserBlank;
        }

		/// <summary>
		/// Image for Cancel button.
		/// </summary>
		public string CancelButtonImage
		{
			get { return Constant.IconBtnCancel; }
		}

		/// <summary>
		/// Image for OK button.
		/// </summary>
		public string OKButtonImage
		{
			get { return Constant.IconBtnOkay; }
		}

		/// <summary>
		/// Flag that indiciates whether or not TRUE if websevice Login succeeded.
		/// </summary>
        public bool IsConnected
        {
            get => Model.IsConnected;
        }
    }
}

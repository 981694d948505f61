/*
 * Holds one message string for a progress-message page; setting it raises a change notification
 * through SetProperty.
 */
namespace TeltaNor.ViewModel
{
    public class ProgressMsgPageViewModel : ViewModelBase
    {
        #region construction/destruction

        public ProgressMsgPageViewModel()
        {
        }

        #endregion construction/destruction

        #region private fields

        private string m_strMessage = string.Empty;

        #endregion private fields

        #region public properties

        public string Message
        {
            get { return m_strMessage; }
            set { SetProperty(ref m_strMessage, value); }
        }

        #endregion public properties
    }
}

/*
 * Holds the state a progress page binds to: a numeric progress value, a message, and visibility
 * flags for the cancel button and progress bar. Each of these raises a change notification when it
 * is set, and the cancel caption comes from the string resources.
 */
using TeltaNor.Resources.RESX;

namespace TeltaNor.ViewModel
{
    public class ProgressPageViewModel : ViewModelBase
    {
        #region construction/destruction

        public ProgressPageViewModel()
        {
        }

        #endregion construction/destruction

        #region private fields

        /// <summary>
        /// No range is enforced on Progress; any value that is set is stored and published. Both
        /// visibility flags start as true.
        /// </summary>
        private double m_dProgress = 0;
        private string m_strMessage = string.Empty;
        private bool m_bIsCancelVisible = true;
        private bool m_bIsProgressBarVisible = true;

        #endregion private fields

        #region public properties

        public double Progress
        {
            get { return m_dProgress; }
            set { SetProperty(ref m_dProgress, value); }
        }

        public string Message
        {
            get { return m_strMessage; }
            set { SetProperty(ref m_strMessage, value); }
        }

        public string CancelButtonTitle
        {
            get { return TeltaNorRes.IDS_Cancel; }
        }

        public bool IsCancelVisible
        {
            get { return m_bIsCancelVisible; }
            set { SetProperty(ref m_bIsCancelVisible, value); }
        }

        public bool IsProgressBarVisible
        {
            get { return m_bIsProgressBarVisible; }
            set { SetProperty(ref m_bIsProgressBarVisible, value); }
        }

        #endregion public properties
    }
}

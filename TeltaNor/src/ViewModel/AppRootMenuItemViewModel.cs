/*
 * Holds one root-menu entry: its command ID, display title, the page type to open and the icon
 * path. Each of these raises a change notification through SetProperty when set.
 */
using System;
using System.Runtime.CompilerServices;


namespace TeltaNor.ViewModel
{
    public class AppRootMenuItemViewModel
        : ViewModelBase
    {
        /// <summary>
        /// This form leaves ID at 0 and the title and image empty, and sets the target to the
        /// detail page type.
        /// </summary>
        public AppRootMenuItemViewModel()
        {
            TargetType = typeof(AppRootDetailPage);
        }

        public AppRootMenuItemViewModel(int iId, string strTitle, Type oTargetType, string strImageSource)
        {
            ID = iId;
            Title = strTitle;
            TargetType = oTargetType;
            ImageSource = strImageSource;
        }

        private int     m_iID;
        public int      ID
        {
            get { return m_iID; }
            set { SetProperty(ref m_iID, value); }
        }       // ID

        private string  m_strTitle = string.Empty;
        public string   Title
        {
            get { return m_strTitle; }
            set { SetProperty(ref m_strTitle, value); }
        }       // Title

        /// <summary>
        /// Can be null; the master menu passes null for its SignOut and Exit entries.
        /// </summary>
        private Type    m_oTargetType;
        public Type     TargetType
        {
            get { return m_oTargetType; }
            set { SetProperty(ref m_oTargetType, value); }
        }       // TargetType

        private string  m_strImageSource = string.Empty;
        public string   ImageSource
        {
            get { return m_strImageSource; }
            set { SetProperty(ref m_strImageSource, value); }
        }       // ImageSource

    }       // class AppRootMenuItemViewModel
}       // namespace TeltaNor.ViewModel

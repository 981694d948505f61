/*
 * Wraps one predefined-note record for list display. Its key, ID and note text are read straight
 * from the record, and a selection flag raises change notifications when it changes.
 */
using TeltaNor.Model;

namespace TeltaNor.ViewModel
{
    public class PreDefinedNoteViewModel : ViewModelBase
    {
        #region construction/destruction

        /// <summary>
        /// bIsSelected lets the page's UpdateListItem build a replacement copy that keeps the
        /// current selection.
        /// </summary>
        public PreDefinedNoteViewModel(tblPreDefNoteModel oModel, bool bIsSelected = false)
        {
            m_oModel = oModel;
            IsSelected = bIsSelected;
        }

        #endregion construction/destruction

        #region private fields

        private tblPreDefNoteModel m_oModel = null;
        private bool m_bIsSelected = false;

        #endregion private fields

        #region public properties

        public tblPreDefNoteModel Model
        {
            get { return m_oModel; }
            set { SetProperty(ref m_oModel, value); }
        }

        /// <summary>
        /// PK, ID and Note read m_oModel on every get, so a null record makes them throw. Replacing
        /// Model raises a notification only for Model, not for these three.
        /// </summary>
        public System.Guid PK
        {
            get { return m_oModel.gPK; }
        }

        public string ID
        {
            get { return m_oModel.szID; }
        }

        public string Note
        {
            get { return m_oModel.szNote; }
        }

        public bool IsSelected
        {
            get { return m_bIsSelected; }
            set { SetProperty(ref m_bIsSelected, value); }
        }

        #endregion public properties
    }
}

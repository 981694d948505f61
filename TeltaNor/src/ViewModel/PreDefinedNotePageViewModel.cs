/*
 * Backs a page where the user picks predefined notes from a list and builds one note text from
 * them. Load reads the note records from the route database on a background thread under
 * App.LockDbConn and wraps each record in a PreDefinedNoteViewModel in ListSource. Each tap goes
 * through OnSelectPreDefinedNote, which toggles the item, swaps it in the list for a fresh copy,
 * and rebuilds Note from every selected item in list order. Add sends the built Note and then a
 * page-close request through the app's messaging; Cancel empties Note first.
 */
using TeltaNor.Model;
using TeltaNor.Resources.RESX;
using TeltaNor.Service;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace TeltaNor.ViewModel
{
    public class PreDefinedNotePageViewModel : ViewModelBase
    {
        #region construction/destruction

        public PreDefinedNotePageViewModel()
        {
            // Both commands end in OnClose; they differ only in whether Note is cleared before it
            // is sent.
            AddTappedCommand = new Command(OnAdd);
            CancelTappedCommand = new Command(OnCancel);
        }

        #endregion construction/destruction

        #region private fields

        /// <summary>
        /// Populate clears and refills this same instance, so a view bound to ListSource sees the
        /// changes without the property being replaced.
        /// </summary>
        private ObservableCollection<PreDefinedNoteViewModel> m_oListViewModel = new ObservableCollection<PreDefinedNoteViewModel>();
        private PreDefinedNoteViewModel m_oItem = null;
        private string m_strNote = string.Empty;

        #endregion private fields

        #region public properties

        public ICommand AddTappedCommand { get; private set; }
        public ICommand CancelTappedCommand { get; private set; }

        public ObservableCollection<PreDefinedNoteViewModel> ListSource
        {
            get { return m_oListViewModel; }
            set { SetProperty(ref m_oListViewModel, value); }
        }

        public PreDefinedNoteViewModel Item
        {
            get { return m_oItem; }
            set
            {
                // Assigns only when the new item differs from the current one by object.Equals.
                if ( !Equals(m_oItem, value) )
                {
                    SetProperty(ref m_oItem, value);
                }
            }
        }

        public string Note
        {
            get { return m_strNote; }
            set { SetProperty(ref m_strNote, value); }
        }

        // REGION ADDITIONAL PROPERTIES

        public String PageTitle
        {
            get { return TeltaNorRes.IDS_PreDefinedNotePage_Title; }
        }

        public double PageTitleFontSize
        {
            // Takes the platform's Large named font size for a Label, so the value differs per
            // device platform.
            get { return Device.GetNamedSize(NamedSize.Large, typeof( Label )); }
        }

        public string Cancel
        {
            get { return TeltaNorRes.IDS_Cancel.ToUpper(); }
        }

        public string Add
        {
            get { return TeltaNorRes.IDS_ActionItem_Add.ToUpper(); }
        }

        public string CancelButtonImage
        {
            get { return Constant.IconBtnCancel; }
        }

        public string AddButtonImage
        {
            get { return "ic_outline_add_black.png"; }
        }

        #endregion public properties

        #region public methods

        /// <summary>
        /// Returns false and logs if Populate throws. Populate also catches its own exceptions, so
        /// this is a second guard.
        /// </summary>
        public async Task<bool> Load()
        {
            bool bRet = false;

            try
            {
                bRet = await Populate();
            }
            catch ( Exception oEx )
            {
                bRet = false;

                App.Logger.LogException(oEx);
            }

            return bRet;
        }

        /// <summary>
        /// The list is cleared before the read, so on any failure ListSource is left empty. The
        /// result is true only when the connection opened and a list came back; an empty list of
        /// notes still gives true, while an unopened database leaves listRoutes null and gives
        /// false.
        /// </summary>
        private async Task<bool> Populate()
        {
            bool bRet = false;

            try
            {
                ListSource.Clear();

                List<tblPreDefNoteModel> listModel = await Task.Run(() =>
                {
                    // Database access is serialised with every other user of App.LockDbConn, and
                    // the connection is opened and closed while the lock is held.
                    lock ( App.LockDbConn )
                    {
                        List<tblPreDefNoteModel> listRoutes = null;

                        using ( DBConnection oConn = App.OpenRouteDB(AppReg.RouteFolder, false) )
                        {
                            if ( ( oConn != null ) && oConn.IsOpen() )
                            {
                                try
                                {
                                    listRoutes = PreDefinedNoteModel.GetPreDefinedNotes(oConn);
                                }
                                finally
                                {
                                    // Closes the connection even if reading the notes throws; the
                                    // using block then disposes it.
                                    oConn.SafeClose();
                                }
                            }
                        }

                        return listRoutes;
                    }
                } );

                if ( listModel != null )
                {
                    foreach ( tblPreDefNoteModel oModel in listModel )
                    {
                        ListSource.Add(
                            new PreDefinedNoteViewModel(oModel)
                        );
                    }

                    bRet = true;
                }
            }
            catch ( Exception oEx )
            {
                bRet = false;

                App.Logger.LogException(oEx);
            }

            return bRet;
        }

        /// <summary>
        /// Replaces the item at its index with a new view model carrying the same record and
        /// selection. Setting the slot to null first means two replace notifications are raised for
        /// that index. An item not in the list (index -1) is ignored. Afterwards the passed oItem
        /// is no longer in ListSource.
        /// </summary>
        public void UpdateListItem(PreDefinedNoteViewModel oItem)
        {
            int nIndex = ListSource.IndexOf(oItem);
            if ( nIndex > -1 )
            {
                ListSource[nIndex] = null;

                ListSource[nIndex] = new PreDefinedNoteViewModel(oItem.Model, oItem.IsSelected);
            }
        }

        public void OnSelectPreDefinedNote(PreDefinedNoteViewModel oItem)
        {
            // update selection status of target
            if ( oItem != null )
            {
                // The toggle happens before UpdateListItem so the replacement copy is built with
                // the new selection state.
                oItem.IsSelected = !oItem.IsSelected;

                UpdateListItem(oItem);
            }

            // update note text to reflect the current selections
            UpdateNote();
        }

        /// <summary>
        /// Walks the list in order and joins the selected notes with newline separators. Example:
        /// items "A" (selected), "B" (not), "C" (selected) give "A\nC". Each append goes through
        /// the Note property, so every step raises a change notification.
        /// </summary>
        public void UpdateNote()
        {
            Note = string.Empty;

            foreach ( PreDefinedNoteViewModel oItem in m_oListViewModel )
            {
                if ( oItem.IsSelected )
                {
                    if ( Note.Length > 0 )
                    {
                        Note += "\n";
                    }
                    Note += oItem.Note;
                }
            }
        }

        #endregion public methods

        #region private methods

        /// <summary>
        /// Note already reflects the current selections, so Add only needs to send it and close.
        /// </summary>
        private void OnAdd()
        {
            OnClose();
        }

        private void OnCancel()
        {
            // reset note value
            Note = string.Empty;

            OnClose();
        }

        /// <summary>
        /// The note message is sent before the close message, so a listener receives the text
        /// before the page-close request.
        /// </summary>
        private void OnClose()
        {
            App sApp = (App)Application.Current;

            // send new note
            sApp.OnMessagingCenterNotify(new MCNotifierInfoPredefinedNotePageUpdate(Note));

            // close the page
            sApp.OnMessagingCenterNotify(new MCNotifierInfoPageClose());
        }

        #endregion private methods
    }
}

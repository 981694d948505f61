/*
 * Backs a note-editing page. It holds the note text plus opaque caller and data objects. On OK or
 * Cancel it posts two app messages: one closes the page, the other carries the return code, the
 * note and those objects back to the opener. OK first runs an optional non-blank check; if that
 * fails it posts an alert and leaves the page open. Cancel empties the note before reporting.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace TeltaNor.ViewModel 
{
    public class EditNotePageViewModel : ViewModelBase
    {
        public ICommand OKTappedCommand { get; private set; }
        public ICommand CancelTappedCommand { get; private set; }

        public EditNotePageViewModel()
        {
            //-Empty
        }
        /// <summary>
        /// By its own comment this is the read-only variant. Validation stays off because
        /// IsEnabledValidation keeps its default of false, so OK always closes the page. CallerID
        /// and Data are returned untouched in the update message, so the opener can tell which
        /// request the result belongs to.
        /// </summary>
        public EditNotePageViewModel(string strNote, object oCallerID = null, object oData = null)
        {
            //Note this itializer creates a page that is NOT editable(no validation)
            OKTappedCommand = new Command(OnOK);
            CancelTappedCommand = new Command(OnCancel);
            this.Note = strNote;
            this.CallerID = oCallerID;
            this.Data = oData;
        }


        /// <summary>
        /// With bIsEnabledValidation true, OK is refused for a blank or whitespace-only note, and
        /// strValidationErrorAlert becomes the body of the alert shown.
        /// </summary>
        public EditNotePageViewModel(string strNote, bool bIsEnabledValidation, string strValidationErrorAlert, object oCallerID = null, object oData = null)
        {
            //Note this itializer creates a page that is editable(has validation)
            OKTappedCommand = new Command(OnOK);
            CancelTappedCommand = new Command(OnCancel);
            this.Note = strNote;
            IsEnabledValidation = bIsEnabledValidation;
            ValidationErrorAlert = strValidationErrorAlert;
            this.CallerID = oCallerID;
            this.Data = oData;
        }




        public object CallerID { get; protected set; }

        public object Data { get; protected set; }

        public string ValidationErrorAlert { get; protected set; } = string.Empty;


        private string m_strNote = string.Empty;
        public bool IsEnabledValidation { get; protected set; }
        /// <summary>
        /// A null assignment is stored as an empty string. Note is therefore never null, and string
        /// checks elsewhere need no null case.
        /// </summary>
        public string Note { get { return m_strNote; } set { SetProperty(ref m_strNote, value == null ? string.Empty : value); } }

        public string PageTitle
        {
            get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_EditNotePage_Title; }
        }

        public string Cancel
        {
            // The button captions are upper-cased from the resource text on each read.
            get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_Cancel.ToUpper(); }
        }
        public string OK
        {
            get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK.ToUpper(); }
        }
        /// <summary>
        /// The note is cleared first, so the Cancel update message always carries an empty string
        /// rather than the edited text.
        /// </summary>
        public void OnCancel()
        {
            this.Note = string.Empty;
            OnClose(MCNotifierInfoEditNotePageUpdate.EnumReturnCode.Cancel);
        }
        /// <summary>
        /// Appends a predefined note on its own line. With Note "Check belt" and strNote "Oil low",
        /// the result is "Check belt\nOil low". An empty Note gets no leading newline, and a null
        /// or empty strNote leaves Note unchanged.
        /// </summary>
        public void OnAddedPreDefinedNote(string strNote)
        {
            if (string.IsNullOrEmpty(strNote) == false)
            {
                if (string.IsNullOrEmpty(Note) == false)
                {
                    Note += "\n";
                }
                Note += strNote;
            }
        }
        private void OnOK()
        {
            if (Validate() == false) 
            {
                ((App)App.Current).OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNor.Resources.RESX.TeltaNorRes.IDS_ValidationError_Error, this.ValidationErrorAlert, TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK));
                return ;//Keep page open for correction
            }
            OnClose(MCNotifierInfoEditNotePageUpdate.EnumReturnCode.OK);
        }

        /// <summary>
        /// The close message is posted before the update message, so the page-close request goes
        /// out ahead of the result.
        /// </summary>
        private void OnClose(MCNotifierInfoEditNotePageUpdate.EnumReturnCode eReturnCode)
        {
            //- Notify to close page
            App oApp = (App)App.Current;
            oApp.OnMessagingCenterNotify(new MCNotifierInfoPageClose());
            oApp.OnMessagingCenterNotify(new MCNotifierInfoEditNotePageUpdate(eReturnCode, this.Note, this.CallerID, this.Data));
        }
        /// <summary>
        /// With validation off every note passes, including an empty one.
        /// </summary>
        private bool Validate()
        {
            //Returns TRUE if valid; FALSE if invalid
            var ret = true;
            if (IsEnabledValidation)
            {
                ret = !string.IsNullOrWhiteSpace(Note);
            }            
            return ret;
        }
        public string ToolbarItemBarcodeLabel
        {
            get { return ""; }
        }
        public string ToolbarItemBarcodeIcon
        {
            get { return "ic_barcode_white.png"; }
        }
        public string ToolbarItemAddPredefinedLabel
        {
            get { return ""; }
        }
        public string ToolbarItemAddPredefinedIcon
        {
            get { return "ic_outline_note_add_white.png"; }
        }
        public string CancelButtonImage { get { return Constant.IconBtnCancel; } }
        public string OKButtonImage { get { return Constant.IconBtnOkay; } }

    }      

}

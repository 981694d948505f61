namespace TeltaNor.ViewModel
{
    using System;
    using TeltaNor.Model;
    using TeltaNor.Utility;

    /// <summary>
    /// WorkReq item detail view model.
    /// </summary>
    public class WorkReqViewModell : ViewModelBase
    {
        /// <summary>
        /// WorkReq model instance.
        /// </summary>
        private tblWorkReqModel m_oModel;

        /// <summary>
        /// Flag indicating if this item is selected.
        /// </summary>
        private bool m_bIsSelected;

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkReqViewModell"/> class.
        /// </summary>
        /// <param name="oModel">WorkReq model.</param>
        /// <param name="bIsSelected">Whether the item is selected.</param>
        public WorkReqViewModell(tblWorkReqModel oModel, bool bIsSelected = false)
        {
            this.Model = oModel;
            // Building a new instance with the old flag is how UpdateListItem keeps the selection
            // when it swaps rows.
            this.IsSelected = bIsSelected;
        }

        /// <summary>
        /// Gets or sets Model instance.
        /// </summary>
        public tblWorkReqModel Model
        {
            get
            {
                return this.m_oModel;
            }

            set
            {
                this.SetProperty(ref this.m_oModel, value, nameof(this.Model));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the item is selected.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.m_bIsSelected;
            }

            set
            {
                this.SetProperty(ref this.m_bIsSelected, value, nameof(this.IsSelected));
            }
        }

        /// <summary>
        /// Gets the WorkReq Title string which is szWorkID and szWorkDesc.
        /// </summary>
        public string Title
        {
            get
            {
                // Trim drops the separating space when either part is empty; for example an ID
                // "W1" with a null description gives "W1".
                return (this.Model.szWorkID + " " + this.Model.szWorkDesc).Trim();
            }
        }

        /// <summary>
        /// Gets the WorkReq Subtitle string.
        /// </summary>
        public string Subtitle
        {
            get
            {
                const string ccFormat = "{0}\n{1}\nRequired {2}";

                string strUserID = this.Model.szUserID ?? string.Empty;
                // A null priority is looked up as Guid.Empty, so the text shown is whatever the
                // resource table gives for that key.
                string strPriority = DbResourceUtility.GetResourceString(this.Model.gPriority != null ? (System.Guid)this.Model.gPriority : System.Guid.Empty);
                // A null required date gives a null string, which string.Format shows as empty;
                // for example "u1\nHigh\nRequired " after Trim becomes "u1\nHigh\nRequired".
                string strDate = this.Model.datRequired?.ToString("yyyy-MM-dd");
                // Trim only removes whitespace at the ends, so the inner newlines always stay and
                // every subtitle has three lines.
                return string.Format(ccFormat, strUserID, strPriority, strDate).Trim();
            }
        }
    }
}

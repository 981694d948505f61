/*
 * Backs a popup picker page: PickerPageItemViewModel wraps one choice (its Data object, Name and
 * IsSelected flag), and PickerPageViewModel holds the list, the selected item and the caller's
 * identifiers. The constructor takes the list as given and selects the first item already flagged.
 * UpdateObjects then moves the flag to the item the user taps. OKTapped reports the selected Data
 * with the caller's ID and data through the app's messaging notifier and then asks for the popup
 * to close.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

using Xamarin.Forms;

using TeltaNor.Resources.RESX;
using TeltaNor.Model;

namespace TeltaNor.ViewModel
{
    public class PickerPageItemViewModel : ViewModelBase
    {
        private bool m_bIsSelected = false;
        private string m_strName = string.Empty;
        /// <summary>
        /// Every row has the same fixed height of 40 absolute units; GridHeight has no setter, so
        /// the height cannot be changed per item.
        /// </summary>
        private GridLength m_oGridHeight = new GridLength(40, GridUnitType.Absolute);

        public PickerPageItemViewModel(object oData, string strName, bool bIsSelected = false)
        {
            Data = oData;
            Name = strName;
            IsSelected = bIsSelected;
        }

        public object Data { get; set; } = null;

        public bool IsSelected
        {
            get { return this.m_bIsSelected; }
            set
            {
                this.SetProperty(ref m_bIsSelected, value);
            }
        }

        public string Name
        {
            get { return this.m_strName; }
            set
            {
                this.SetProperty(ref m_strName, value);
            }
        }

        public GridLength GridHeight
        {
            get { return m_oGridHeight; }
        }
    }

    public class PickerPageViewModel : ViewModelBase
    {
        //------------------------------------------------------------
        // Properties
        //------------------------------------------------------------
        public ICommand OKTappedCommand { get; private set; }

        /// <summary>
        /// The constructor assigns the caller's collection itself, not a copy, so selection changes
        /// made here are seen through the caller's reference too.
        /// </summary>
        private ObservableCollection<PickerPageItemViewModel> m_oListViewModel = new ObservableCollection<PickerPageItemViewModel>();
        public ObservableCollection<PickerPageItemViewModel> ListSource
        {
            get { return this.m_oListViewModel; }
            set
            {
                this.SetProperty(ref m_oListViewModel, value);
            }
        }

        private PickerPageItemViewModel m_oItem = null;
        public PickerPageItemViewModel SelectedItem
        {
            get { return m_oItem; }
            set
            {
                // The check skips SetProperty when the same item is set again, so reselecting the
                // current item raises no change.
                if (!object.Equals(m_oItem, value))
                {
                    this.SetProperty(ref m_oItem, value);
                }
            }
        }

        private object m_oCallerID = null;
        public object CallerID
        {
            get { return m_oCallerID; }
            // CallerID and CallerData are set only by the constructor and are passed back
            // untouched in the OK notification.
            private set
            {
                this.SetProperty(ref m_oCallerID, value);
            }
        }

        private object m_oCallerData = null;
        public object CallerData
        {
            get { return m_oCallerData; }
            private set
            {
                this.SetProperty(ref m_oCallerData, value);
            }
        }

        private string m_strDetailMessage = string.Empty;
        public string DetailMessage 
        {
            get { return m_strDetailMessage; }
            set
            {
                this.SetProperty(ref m_strDetailMessage, value);
            }
        }

        private string m_strPageTitle = string.Empty;
        public string PageTitle
        {
            get { return m_strPageTitle; }
            set
            {
                this.SetProperty(ref m_strPageTitle, value);
            }
        }
        public double PageTitleFontSize
        {
            get { return Device.GetNamedSize(NamedSize.Large, typeof(Label)); }
        }

        private bool m_bIsShowDetail = false;
        public bool IsShowDetail
        {
            // Both conditions must hold: a page built with bIsShowDetail true but an empty detail
            // message reports false.
            get { return (m_bIsShowDetail && (DetailMessage.Length > 0)); }
        }

        public string Detail
        {
            // Button captions are upper-cased from the resource text on every read rather than
            // stored.
            get { return TeltaNorRes.IDS_Detail.ToUpper(); }
        }
        public string Cancel
        {
            get { return TeltaNorRes.IDS_Cancel.ToUpper(); }
        }
        public string OK
        {
            get { return TeltaNorRes.IDS_OK.ToUpper(); }
        }
        public string DetailImage
        {
            get { return "ic_outline_info_black.png"; }
        }
        public string CancelImage
        {
            get { return Constant.IconBtnCancel; }
        }
        public string OKImage
        {
            get { return Constant.IconBtnOkay; }
        }

        //------------------------------------------------------------
        // Constructors
        //------------------------------------------------------------
        public PickerPageViewModel(ObservableCollection<PickerPageItemViewModel> oListViewModel, string strPageTitle, string strDetailMessage, bool bIsShowDetail, object oCallerID = null, object oCallerData = null) : base()
        {
            OKTappedCommand = new Command(OKTapped);
            ListSource = oListViewModel;
            PageTitle = strPageTitle;
            DetailMessage = strDetailMessage;
            m_bIsShowDetail = bIsShowDetail;
            CallerID = oCallerID;
            CallerData = oCallerData;
            // Only the first preselected item becomes SelectedItem; if none is flagged,
            // SelectedItem stays null and OK reports null data.
            foreach (PickerPageItemViewModel item in ListSource)
            {
                if (item.IsSelected)
                {
                    SelectedItem = item;
                    break;
                }
            }
        }

        //------------------------------------------------------------
        // Methods
        //------------------------------------------------------------
        public void UpdateObjects(PickerPageItemViewModel oUpdateItem)
        {
            // One pass clears every other flagged item and flags the given one. Example: with A
            // selected and B not, UpdateObjects(B) leaves A false, B true and SelectedItem set to
            // B. If the given item is already selected nothing changes; if it is not in the list,
            // all flags are cleared but SelectedItem keeps its old value.
            foreach (PickerPageItemViewModel item in ListSource)
            {
                if (item.IsSelected && (!object.Equals(item, oUpdateItem)))
                {
                    item.IsSelected = false;
                }
                else if ((!item.IsSelected) && object.Equals(item, oUpdateItem))
                {
                    item.IsSelected = true;
                    SelectedItem = item;
                }
            }
        }

        public void OKTapped()
        {
            App oApp = (App)Application.Current;
            // The update message goes out before the close message; Data is null when nothing is
            // selected.
            oApp.OnMessagingCenterNotify(new MCNotifierInfoPickerPageUpdate(MCNotifierInfoPickerPageUpdate.EnumReturnCode.OK, (SelectedItem == null) ? null : SelectedItem.Data, CallerID, CallerData));
            oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());
        }
    }
}

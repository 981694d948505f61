/*
 * Presents one node of a route hierarchy to a list view. The node is a route, equipment,
 * component, subcomponent or point, as the model's flags report. Most properties pass straight
 * through to a RouteHierObjectModel. Derived members choose icons, an alarm colour, an action menu
 * and an indent width from the hierarchy level. Skip, Resume and Reset each run on a background
 * thread under App.LockDbConn: they open the route database, call the matching model method, close
 * the connection, and return false when the database cannot be opened. OnActionExecute maps a
 * chosen menu caption back to one of these.
 */
using TeltaNor.Model;
using TeltaNor.Resources.RESX;
using TeltaNor.Service;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TeltaNor.ViewModel
{
    public class RouteHierObjectViewModel : ViewModelBase
    {
        #region construction/destruction

        /// <summary>
        /// Builds a new model from a raw table row. Selection stays false, and the indent is
        /// computed straight away.
        /// </summary>
        public RouteHierObjectViewModel(tblRouteModel oTblRouteObject)
        {
            // --- construct as new
            m_oModel = new RouteHierObjectModel(oTblRouteObject);   // construct new

            UpdateHierOffset();
        }

        /// <summary>
        /// Wraps an existing model, optionally keeping a selection state, and recomputes the indent
        /// from its level.
        /// </summary>
        public RouteHierObjectViewModel(RouteHierObjectModel oModel, bool bIsSelected = false)
        {
            m_oModel = oModel;
            IsSelected = bIsSelected;

            UpdateHierOffset();
        }

        #endregion construction/destruction

        #region private fields

        private RouteHierObjectModel m_oModel = null;
        private bool m_bIsSelected = false;

        #endregion private fields

        #region public properties
        public RouteHierObjectModel ObjectModel
        {
            get { return m_oModel; }
            set { SetProperty(ref m_oModel, value); }
        }

        // encapsulate model for MVVM
        public string PK
        {
            // The "B" format gives the braced hyphenated form, e.g.
            // {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}, upper-cased here; ObjectType and AlarmStatus
            // below are formatted the same way.
            get { return m_oModel.PK.ToString("B").ToUpper(); }
        }

        public string ObjectType
        {
            get { return m_oModel.ObjectType.ToString("B").ToUpper(); }
        }

        public string AlarmStatus
        {
            get { return m_oModel.AlarmStatus.ToString("B").ToUpper(); }
        }

        /// <summary>
        /// The setter writes through to the model and always raises a notification for
        /// CollectionState, even when the value is unchanged; ProgressImageSource, which is derived
        /// from it, gets no notification of its own.
        /// </summary>
        public short CollectionState
        {
            get { return m_oModel.CollectionState; }
            set
            {
                m_oModel.CollectionState = value;

                SetPropertyNotify("CollectionState");
            }
        }

        // REGION ADDITIONAL PROPERTIES
        public bool IsStatusVisible
        {
            // Status and progress indicators show only for point nodes.
            get { return IsPoint ? true : false; }
        }

        public bool IsProgressVisible
        {
            get { return IsPoint ? true : false; }
        }

        /// <summary>
        /// Written only by UpdateHierOffset, which both constructors call. It is not recomputed
        /// when ObjectModel is replaced.
        /// </summary>
        public double HierOffsetSize { get; private set; }

        public string ID
        {
            get { return m_oModel.ID; }
        }

        public string Description
        {
            get { return m_oModel.Description; }
        }

        public string Title
        {
            get { return m_oModel.Title; }
        }

        public string HierId
        {
            get { return m_oModel.HierId; }
        }

        public short HierLevel
        {
            get { return m_oModel.HierLevel; }
        }

        public virtual void UpdateAlarmStatus()
        {
        }

        public virtual void UpdateHierOffset()
        {
            // Levels 1 to 3 get no indent; each level below that adds one App.RouteHierOffsetSize.
            // Example: level 5 gives 5 - 3 = 2, so the indent is 2 * App.RouteHierOffsetSize, and
            // level 2 gives -1, which becomes 0.
            int nOffset = HierLevel - 3;

            if ( nOffset > 0 )
            {
                HierOffsetSize = nOffset * App.RouteHierOffsetSize;
            }
            else
            {
                HierOffsetSize = 0;
            }
        }

        public bool IsSelected
        {
            get { return m_bIsSelected; }
            set { SetProperty(ref m_bIsSelected, value); }
        }

        public string ProgressImageSource
        {
            get { return GetProgressImageSource(); }
        }

        public string IsSelectedImageSource
        {
            get { return GetIsSelectedImageSource(); }
        }

        public string MoreActionImageSource
        {
            get { return "ic_more_vert_black.png"; }
        }

        public bool IsCollectionStateNotDone
        {
            get { return m_oModel.IsCollectionStateNotDone; }  // not collected
        }

        public bool IsCollectionStateCompleted
        {
            get { return m_oModel.IsCollectionStateCompleted; }  // completed
        }

        public bool IsCollectionStateSkipped
        {
            get { return m_oModel.IsCollectionStateSkipped; }  // skipped
        }

        public bool IsCollectionStateIncompleted
        {
            get { return m_oModel.IsCollectionStateIncompleted; }  // partial
        }

        public bool IsStatusNone
        {
            get { return m_oModel.IsStatusNone; }
        }

        public bool IsStatusNormal
        {
            get { return m_oModel.IsStatusNormal; }
        }

        public bool IsStatusCaution
        {
            get { return m_oModel.IsStatusCaution; }
        }

        public bool IsStatusCritical
        {
            get { return m_oModel.IsStatusCritical; }
        }

        public bool IsStatusAttention
        {
            get { return m_oModel.IsStatusAttention; }
        }

        public bool IsRoute
        {
            get { return m_oModel.IsRoute; }
        }

        public bool IsEquipment
        {
            get { return m_oModel.IsEquipment; }
        }

        public bool IsComponent
        {
            get { return m_oModel.IsComponent; }
        }

        public bool IsSubcomponent
        {
            get { return m_oModel.IsSubcomponent; }
        }

        public bool IsPoint
        {
            get { return m_oModel.IsPoint; }
        }

        /// <summary>
        /// Delegates the ancestry test to the model, which receives the other node's HierId string.
        /// </summary>
        public bool IsDescendant(string strHierId)
        {
            return m_oModel.IsDescendant(strHierId);
        }

        #endregion public properties

        #region public methods

        /// <summary>
        /// Checks run in the order normal, caution, critical. Any other state, including none and
        /// attention, leaves the colour white.
        /// </summary>
        public Color GetAlarmStatusColor()
        {
            var statusColor = Color.White;  // treat value 0 (no status) as white

            if ( IsStatusNormal )
            {
                statusColor = Color.Green;
            }
            else if ( IsStatusCaution )
            {
                statusColor = Color.Yellow;
            }
            else if ( IsStatusCritical )
            {
                statusColor = Color.Red;
            }
            return statusColor;
        }

        public string GetProgressImageSource()
        {
            // individual point status
            string strImageSource = "ic_do_not_disturb_alt_black.png";

            // A state of 1 gives the okay icon and 2 gives the redo icon; 0 or any other value
            // keeps the do-not-disturb icon.
            switch ( CollectionState )
            {
                // completed
                case 1:
                    strImageSource = Constant.IconBtnOkay;
                    break;

                // incomplete
                case 2:
                    strImageSource = "ic_redo_black.png";
                    break;
            }

            return strImageSource;
        }

        public string GetIsSelectedImageSource()
        {
            return ( IsSelected ) ? "ic_check_box_black.png" : "ic_check_box_outline_blank_black.png";
        }

        /// <summary>
        /// Points get three single-target actions. Equipment and components get the all-for-target
        /// actions plus work request and work history. Routes, subcomponents and anything else get
        /// only the three all-for-target actions. The caption the user chooses is meant to be
        /// passed back to OnActionExecute.
        /// </summary>
        public string[] GetActionList()
        {
            string[] actions = null;

            if ( IsPoint )
            {
                actions = new string[] {
                    TeltaNorRes.IDS_ActionItem_Skip,
                    TeltaNorRes.IDS_ActionItem_Resume,
                    TeltaNorRes.IDS_ActionItem_Reset
                };
            }
            else if ( IsEquipment || IsComponent )
            {
                actions = new string[] {
                    TeltaNorRes.IDS_ActionItem_SkipAllForTarget,
                    TeltaNorRes.IDS_ActionItem_ResumeAllForTarget,
                    TeltaNorRes.IDS_ActionItem_ResetAllForTarget,
                    TeltaNorRes.IDS_ActionItem_WorkRequest,
                    TeltaNorRes.IDS_ActionItem_WorkHistory
                };
            }
            else
            {
                actions = new string[] {
                    TeltaNorRes.IDS_ActionItem_SkipAllForTarget,
                    TeltaNorRes.IDS_ActionItem_ResumeAllForTarget,
                    TeltaNorRes.IDS_ActionItem_ResetAllForTarget
                };
            }

            return actions;
        }

        /// <summary>
        /// Only the three single-point captions are handled; any other caption does nothing. Skip
        /// is called without a note. Being async void, it gives callers nothing to await, and the
        /// boolean results are dropped.
        /// </summary>
        public async void OnActionExecute(string strAction)
        {
            if ( TeltaNorRes.IDS_ActionItem_Skip == strAction )
            {
                await OnActionExecuteSkip();
            }
            else if ( TeltaNorRes.IDS_ActionItem_Resume == strAction )
            {
                await OnActionExecuteResume();
            }
            else if ( TeltaNorRes.IDS_ActionItem_Reset == strAction )
            {
                await OnActionExecuteReset();
            }
        }

        public async Task<bool> OnActionExecuteResume()
        {
            // Task.Run keeps the database work off the caller's thread, and the lock is held for
            // the whole open, call and close sequence.
            return await Task.Run(() =>
            {
                bool bRet = false;

                lock ( App.LockDbConn )
                {
                    using ( DBConnection oConn = App.OpenRouteDB(AppReg.RouteFolder, false) )
                    {
                        if ( ( oConn != null ) && oConn.IsOpen() )
                        {
                            try
                            {
                                bRet = m_oModel.Resume(oConn);
                            }
                            finally
                            {
                                oConn.SafeClose();
                            }
                        }
                    }
                }

                return bRet;
            } );
        }

        /// <summary>
        /// strNote is passed unchanged to the model's Skip; the menu path through OnActionExecute
        /// passes null.
        /// </summary>
        public async Task<bool> OnActionExecuteSkip(string strNote = null)
        {
            return await Task.Run(() =>
            {
                bool bRet = false;

                lock ( App.LockDbConn )
                {
                    using ( DBConnection oConn = App.OpenRouteDB(AppReg.RouteFolder, false) )
                    {
                        if ( ( oConn != null ) && oConn.IsOpen() )
                        {
                            try
                            {
                                bRet = m_oModel.Skip(oConn, strNote);
                            }
                            finally
                            {
                                oConn.SafeClose();
                            }
                        }
                    }
                }

                return bRet;
            } );
        }

        public async Task<bool> OnActionExecuteReset()
        {
            return await Task.Run(() =>
            {
                bool bRet = false;

                lock ( App.LockDbConn )
                {
                    using ( DBConnection oConn = App.OpenRouteDB(AppReg.RouteFolder, false) )
                    {
                        if ( ( oConn != null ) && oConn.IsOpen() )
                        {
                            try
                            {
                                bRet = m_oModel.Reset(oConn);
                            }
                            finally
                            {
                                oConn.SafeClose();
                            }
                        }
                    }
                }

                return bRet;
            } );
        }

        /// <summary>
        /// Toggles the flag and raises its notification; the checkbox image is read again through
        /// IsSelectedImageSource.
        /// </summary>
        public void OnActionExecuteSelect()
        {
            IsSelected = !IsSelected;
        }

        #endregion public methods
    }
}

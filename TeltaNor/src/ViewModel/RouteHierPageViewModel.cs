using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using TeltaNor.Model;
using TeltaNor.Service;
using TeltaNor.Utility;
using TeltaNor.Resources.RESX;

namespace TeltaNor.ViewModel
{
    /// <summary>
    /// Page model of RouteHierPage: every object of the current route (RouteHierModel), shown as
    /// RouteHierObjectViewModel rows filtered by search text, search target and collection state.
    /// </summary>
    public class RouteHierPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Ordinals stored in AppReg.RouteHierPageSearchTarget (Default.cs: POINT 0, LOCATION 2,
        /// ASSET 4). This route data has no task, location or department objects, so 2 searches
        /// every object by name.
        /// </summary>
        public enum SearchTargetEnum
        {
            FilterPoint = 0,
            FilterCommonName = 2,
            FilterAsset = 4
        }

        /// <summary>
        /// Filter options 0 to 3 are the collection states of ObjDefUtility; 4 shows them all.
        /// </summary>
        public static readonly int FilterOptionAll = 4;

        public enum EnumActionItem
        {
            ContextSkipAllForTarget
        }

        public enum EnumPickerPageOption
        {
            OpState,
            SearchTarget
        }

        #region ListHeader

        public class Header : ViewModelBase
        {
            private RouteModel m_oModel = null;
            private RouteHierObjectViewModel m_oRouteObject = null;
            private int m_iSearchTarget = (int)SearchTargetEnum.FilterCommonName;
            private string m_strSearch = string.Empty;
            private PickerItemViewModel m_oFilterOption = null;
            private bool m_bIsExpanded = false;

            public int SearchTarget
            {
                get { return m_iSearchTarget; }
                set
                {
                    if (SetProperty(ref m_iSearchTarget, value))
                    {
                        SetPropertyNotify(nameof(SearchTitle));
                    }
                }
            }

            public string Search
            {
                get { return m_strSearch; }
                set { SetProperty(ref m_strSearch, value); }
            }

            public PickerItemViewModel FilterOption
            {
                get { return m_oFilterOption; }
                set { SetProperty(ref m_oFilterOption, value); }
            }

            public List<PickerItemViewModel> FilterOptions { get; } = new List<PickerItemViewModel>()
            {
                new PickerItemViewModel(ObjDefUtility.CollectionStateNotDone, TeltaNorRes.IDS_CollectionState_NotDone),
                new PickerItemViewModel(ObjDefUtility.CollectionStateCompleted, TeltaNorRes.IDS_CollectionState_Completed),
                new PickerItemViewModel(ObjDefUtility.CollectionStateSkipped, TeltaNorRes.IDS_CollectionState_Skipped),
                new PickerItemViewModel(ObjDefUtility.CollectionStateIncompleted, TeltaNorRes.IDS_CollectionState_Incompleted),
                new PickerItemViewModel(FilterOptionAll, TeltaNorRes.IDS_PickerOption_Filter_All)
            };

            public bool IsExpanded
            {
                get { return m_bIsExpanded; }
                set { SetProperty(ref m_bIsExpanded, value); }
            }

            public string FilterTitle { get { return TeltaNorRes.IDS_PickerTitle_FilterPoints; } }
            public string SearchTitle { get { return GetSearchTargetName(m_iSearchTarget); } }

            public string Name { get { return m_oRouteObject?.ID ?? m_oModel?.Route; } }
            public string Description { get { return m_oRouteObject?.Description; } }
            public string Database { get { return m_oModel?.Database; } }
            public string User { get; private set; }

            public string TotalCountTitle { get { return $"{TeltaNorRes.IDS_ObjectName_Point}: {m_oModel?.Statistics.PointCount}"; } }
            public string CompletedTitle { get { return $"{TeltaNorRes.IDS_CollectionState_Completed}: {m_oModel?.Completion}%"; } }

            public int StatusNoneCount { get { return m_oModel?.Statistics.StatusNoneCount ?? 0; } }
            public int StatusNormalCount { get { return m_oModel?.Statistics.StatusNormalCount ?? 0; } }
            public int StatusCautionCount { get { return m_oModel?.Statistics.StatusCautionCount ?? 0; } }
            public int StatusCriticalCount { get { return m_oModel?.Statistics.StatusCriticalCount ?? 0; } }
            public int StatusAttentionCount { get { return m_oModel?.Statistics.StatusAttentionCount ?? 0; } }

            /// <summary>
            /// Takes the saved search settings; an unknown filter option falls back to All.
            /// </summary>
            public void LoadSearchFilters()
            {
                SearchTarget = AppReg.RouteHierPageSearchTarget;
                Search = AppReg.RouteHierPageSearch;
                FilterOption = FilterOptions.Find(o => (int)o.Value == AppReg.RouteHierPageFilterOption) ?? FilterOptions.Last();
            }

            public void Update(RouteModel oModel, RouteHierObjectViewModel oRouteObject)
            {
                m_oModel = oModel;
                m_oRouteObject = oRouteObject;
                App oApp = (App)Application.Current;
                User = oApp.User == null ? string.Empty : oApp.User.CollectedBy;
                // An empty name tells the bindings that every property may have changed.
                SetPropertyNotify(string.Empty);
            }
        }

        #endregion ListHeader

        /// <summary>
        /// Static like PointPageViewModel's, so one running command blocks the others.
        /// </summary>
        static System.Threading.SemaphoreSlim m_oSemaphoreCommandIU = new System.Threading.SemaphoreSlim(1);
        public System.Threading.SemaphoreSlim SemaphoreCommandIU { get { return m_oSemaphoreCommandIU; } }

        /// <summary>
        /// Every object of the route in hierarchy order; ListObject holds those passing the filters.
        /// </summary>
        private List<RouteHierObjectViewModel> m_listAll = new List<RouteHierObjectViewModel>();
        private ObservableCollection<RouteHierObjectViewModel> m_oListObject = new ObservableCollection<RouteHierObjectViewModel>();
        private RouteHierObjectViewModel m_oItem = null;

        public RouteHierPageViewModel()
        {
            SearchPointsCommand = new Command<string>(OnSearchPoints);
        }

        /// <summary>
        /// Set while the page is hidden; the filtered list is then not rebuilt.
        /// </summary>
        public bool SuspendRefresh { get; set; }

        public Header ListHeader { get; } = new Header();

        public ObservableCollection<RouteHierObjectViewModel> ListObject
        {
            get { return m_oListObject; }
            set { SetProperty(ref m_oListObject, value); }
        }

        public RouteHierObjectViewModel Item
        {
            get { return m_oItem; }
            set { SetProperty(ref m_oItem, value); }
        }

        public ICommand SearchPointsCommand { get; private set; }

        public string PageTitle { get { return TeltaNorRes.IDS_PageTitle_RouteHier; } }
        public string ToolbarItemUpload { get { return TeltaNorRes.IDS_ActionItem_Upload; } }
        public string ToolbarItemNewSession { get { return TeltaNorRes.IDS_ActionItem_NewSession; } }
        public string ToolbarItemReset { get { return TeltaNorRes.IDS_ActionItem_Reset; } }
        public string ToolbarItemOperatingState { get { return TeltaNorRes.IDS_ActionItem_OpState; } }
        public string ToolbarItemSearchTarget { get { return TeltaNorRes.IDS_ActionItem_SearchTarget; } }
        public string ToolbarItemScrollToLastPoint { get { return TeltaNorRes.IDS_ActionItem_ScrollToLastPoint; } }
        public string ToolbarItemRefresh { get { return TeltaNorRes.IDS_ActionItem_Refresh; } }

        public static string GetSearchTargetName(int iSearchTarget)
        {
            switch ((SearchTargetEnum)iSearchTarget)
            {
                case SearchTargetEnum.FilterPoint:
                    return TeltaNorRes.IDS_RouteHier_SearchTarget_Point;
                case SearchTargetEnum.FilterAsset:
                    return TeltaNorRes.IDS_RouteHier_SearchTarget_Asset;
                default:
                    return TeltaNorRes.IDS_RouteHier_SearchTarget_All;
            }
        }

        /// <summary>
        /// Runs oAction on a pool thread under App.LockDbConn with the route database open;
        /// default(T) when it cannot be opened.
        /// </summary>
        internal static async Task<T> RunOnRouteDB<T>(Func<DBConnection, T> oAction, string strRouteFolder = null)
        {
            return await Task.Run(() =>
            {
                lock (App.LockDbConn)
                    using (var oDB = App.OpenRouteDB(!string.IsNullOrEmpty(strRouteFolder) ? strRouteFolder : AppReg.RouteFolder))
                        if (oDB != null && oDB.IsOpen())
                        {
                            try
                            {
                                return oAction(oDB);
                            }
                            finally
                            {
                                oDB.SafeClose();
                            }
                        }

                return default(T);
            });
        }

        /// <summary>
        /// bSearchFilters true takes the saved search settings into the header; false keeps the
        /// page's current ones.
        /// </summary>
        public async Task<bool> Load(bool bSearchFilters)
        {
            bool bRet = false;
            try
            {
                RouteModel oRouteModel = new RouteModel(AppReg.RouteFolder);
                List<RouteHierObjectModel> listModel = await RunOnRouteDB(oDB => oRouteModel.Load(oDB) ? RouteHierModel.GetRouteHierObjects(oDB) : null);
                if (listModel != null)
                {
                    // Ordinal order of the hierarchy ids puts each object right before its subtree.
                    m_listAll = listModel.OrderBy(o => o.HierId, StringComparer.Ordinal).Select(o => new RouteHierObjectViewModel(o)).ToList();
                    if (bSearchFilters)
                    {
                        ListHeader.LoadSearchFilters();
                    }
                    ListHeader.Update(oRouteModel, m_listAll.Find(o => o.IsRoute));
                    OnFilterPoints();
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                App.Logger.LogException(ex);
            }

            return bRet;
        }

        private bool IsSearchMatch(RouteHierObjectViewModel oViewModel)
        {
            if (string.IsNullOrEmpty(ListHeader.Search))
            {
                return true;
            }

            switch ((SearchTargetEnum)ListHeader.SearchTarget)
            {
                case SearchTargetEnum.FilterPoint:
                    if (!oViewModel.IsPoint) return false;
                    break;
                case SearchTargetEnum.FilterAsset:
                    if (!(oViewModel.IsEquipment || oViewModel.IsComponent || oViewModel.IsSubcomponent)) return false;
                    break;
            }

            return oViewModel.Title.IndexOf(ListHeader.Search, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// A matching object brings its subtree; points must also pass the collection state filter.
        /// Other objects are shown when the filter is All, and always above a shown point.
        /// </summary>
        public void OnFilterPoints()
        {
            if (SuspendRefresh)
            {
                return;
            }

            int iFilter = ListHeader.FilterOption == null ? FilterOptionAll : Convert.ToInt32(ListHeader.FilterOption.Value);
            List<string> listMatchHier = new List<string>();
            bool[] arrShown = new bool[m_listAll.Count];
            for (int i = 0; i < m_listAll.Count; i++)
            {
                RouteHierObjectViewModel oViewModel = m_listAll[i];
                bool bHit = IsSearchMatch(oViewModel) || listMatchHier.Exists(s => oViewModel.IsDescendant(s));
                if (bHit && !oViewModel.IsPoint)
                {
                    listMatchHier.Add(oViewModel.HierId);
                }
                arrShown[i] = bHit && (FilterOptionAll == iFilter || (oViewModel.IsPoint && oViewModel.CollectionState == iFilter));
            }

            // Backwards, the nearest shown row after an object lies in its subtree when any does.
            string strNextShown = null;
            for (int i = m_listAll.Count - 1; i >= 0; i--)
            {
                arrShown[i] |= strNextShown != null && strNextShown.StartsWith(m_listAll[i].HierId, StringComparison.OrdinalIgnoreCase);
                if (arrShown[i])
                {
                    strNextShown = m_listAll[i].HierId;
                }
            }

            ListObject = new ObservableCollection<RouteHierObjectViewModel>(m_listAll.Where((o, i) => arrShown[i]));
        }

        private void OnSearchPoints(string strSearch)
        {
            ListHeader.Search = strSearch;
            OnFilterPoints();
        }

        public void OnSearchTargetUpdated(int iSearchTarget)
        {
            ListHeader.SearchTarget = iSearchTarget;
            OnFilterPoints();
        }

        public void UpdateSearchFilters()
        {
            AppReg.RouteHierPageSearchTarget = ListHeader.SearchTarget;
            AppReg.RouteHierPageSearch = ListHeader.Search;
            if (ListHeader.FilterOption != null)
            {
                AppReg.RouteHierPageFilterOption = Convert.ToInt32(ListHeader.FilterOption.Value);
            }
        }

        /// <summary>
        /// Rebuilds the filtered list, so changed rows are drawn anew; an item needs no more.
        /// </summary>
        public void UpdateObjects(object oItem)
        {
            OnFilterPoints();
        }

        /// <summary>
        /// The points of the shown list, in list order, for paging on the point page.
        /// </summary>
        public List<Guid> GetListPointPK()
        {
            return ListObject.Where(o => o.IsPoint).Select(o => o.ObjectModel.PK).ToList();
        }

        /// <summary>
        /// The shown row of the point last opened (Context.gCurrentPoint, set by PointModel).
        /// </summary>
        public async Task<RouteHierObjectViewModel> FindScrollToTarget()
        {
            Guid? gPoint = await RunOnRouteDB(oDB => RouteHierModel.GetCurrentPoint(oDB));
            return gPoint == null ? null : ListObject.FirstOrDefault(o => o.ObjectModel.PK == gPoint.Value);
        }

        public string[] GetActionList(RouteHierObjectViewModel oViewModel)
        {
            return oViewModel.GetActionList();
        }

        /// <summary>
        /// Point actions go to the row itself, target actions to every point beneath it; the list
        /// is reloaded afterwards. Work request and history are opened by the page.
        /// </summary>
        public async Task OnActionExecute(RouteHierObjectViewModel oViewModel, string strAction)
        {
            if (TeltaNorRes.IDS_ActionItem_ResetAllForTarget == strAction)
            {
                await ResetAllForTarget(oViewModel);
                return;
            }

            if (TeltaNorRes.IDS_ActionItem_SkipAllForTarget == strAction)
            {
                await SkipAllForTarget(oViewModel, null);
            }
            else if (TeltaNorRes.IDS_ActionItem_ResumeAllForTarget == strAction)
            {
                await RunOnRouteDB(oDB => GetPointsForTarget(oDB, oViewModel).Count(o => !o.Resume(oDB)) == 0);
            }
            else if (TeltaNorRes.IDS_ActionItem_Skip == strAction)
            {
                await oViewModel.OnActionExecuteSkip();
            }
            else if (TeltaNorRes.IDS_ActionItem_Resume == strAction)
            {
                await oViewModel.OnActionExecuteResume();
            }
            else if (TeltaNorRes.IDS_ActionItem_Reset == strAction)
            {
                await oViewModel.OnActionExecuteReset();
            }
            else
            {
                return;
            }

            await Load(false);
        }

        /// <summary>
        /// The points under the target, or the target itself when it is a point, read anew from the
        /// route database.
        /// </summary>
        private static List<RouteHierObjectModel> GetPointsForTarget(DBConnection oDB, RouteHierObjectViewModel oTarget)
        {
            return new RecRoute(oDB).GetItems(" WHERE szHier LIKE $1 AND gObjType = $0", ObjDefUtility.ObjectPoint.ToString(), oTarget.HierId + "%")
                .Select(o => new RouteHierObjectModel(o)).ToList();
        }

        /// <summary>
        /// The caller reloads the list afterwards.
        /// </summary>
        public async Task SkipAllForTarget(RouteHierObjectViewModel oViewModel, string strNote)
        {
            await RunOnRouteDB(oDB => GetPointsForTarget(oDB, oViewModel).Count(o => !o.Skip(oDB, strNote)) == 0);
        }

        /// <summary>
        /// A null target resets every point of the route. The list is reloaded.
        /// </summary>
        public async Task<bool> ResetAllForTarget(object oTarget)
        {
            RouteHierObjectViewModel oViewModel = oTarget as RouteHierObjectViewModel;
            bool bRet = await RunOnRouteDB(oDB => oViewModel == null ? RouteHierModel.Reset(oDB) : GetPointsForTarget(oDB, oViewModel).Count(o => !o.Reset(oDB)) == 0);
            return await Load(false) && bRet;
        }

        /// <summary>
        /// Null when the route cannot be loaded.
        /// </summary>
        public async Task<RouteViewModel> GetRouteViewModel()
        {
            RouteViewModel oRouteViewModel = new RouteViewModel(AppReg.RouteFolder);
            return await RunOnRouteDB(oDB => oRouteViewModel.Load(oDB)) ? oRouteViewModel : null;
        }

        /// <summary>
        /// Gives the route a fresh session id (Context.gSession); the points keep their state.
        /// </summary>
        public async Task StartNewSession()
        {
            await RunOnRouteDB(oDB => RouteModel.SetSession(oDB, Guid.NewGuid()));
        }

        /// <summary>
        /// The route's operating states after a None entry (Guid.Empty), the current one selected.
        /// </summary>
        public Task<PickerPageViewModel> GetRouteOpStatePickerPageViewModel()
        {
            return GetRouteOpStatePickerPageViewModel(null, EnumPickerPageOption.OpState);
        }

        /// <summary>
        /// The operating state picker of the route in strRouteFolder (null: the current route).
        /// </summary>
        internal static async Task<PickerPageViewModel> GetRouteOpStatePickerPageViewModel(string strRouteFolder, object oCallerID)
        {
            ObservableCollection<PickerPageItemViewModel> oListViewModel = await RunOnRouteDB(oDB =>
            {
                Guid gCurrent = OpStateModel.GetCurrentOpState(oDB) ?? Guid.Empty;
                ObservableCollection<PickerPageItemViewModel> oList = new ObservableCollection<PickerPageItemViewModel>()
                {
                    new PickerPageItemViewModel(Guid.Empty, TeltaNorRes.IDS_OpState_None, Guid.Empty == gCurrent)
                };
                foreach (tblOpStateModel oOpState in OpStateModel.GetOpStateObjects(oDB))
                {
                    oList.Add(new PickerPageItemViewModel(oOpState.gPK, oOpState.szOpStateName, oOpState.gPK == gCurrent));
                }
                return oList;
            }, strRouteFolder) ?? new ObservableCollection<PickerPageItemViewModel>();

            return new PickerPageViewModel(oListViewModel, TeltaNorRes.IDS_OpStatePage_Title, string.Empty, false, oCallerID);
        }

        /// <summary>
        /// Guid.Empty (None) clears the operating state.
        /// </summary>
        public Task SetRouteOpState(Guid gOpState)
        {
            return SetRouteOpState(null, gOpState);
        }

        /// <summary>
        /// Sets the operating state of the route in strRouteFolder (null: the current route); false
        /// when its database does not open.
        /// </summary>
        internal static Task<bool> SetRouteOpState(string strRouteFolder, Guid gOpState)
        {
            return RunOnRouteDB(oDB => OpStateModel.SetCurrentOpState(oDB, Guid.Empty == gOpState ? (Guid?)null : gOpState), strRouteFolder);
        }

        /// <summary>
        /// The picker hands the chosen target back as an int.
        /// </summary>
        public PickerPageViewModel GetSearchTargetPickerPageViewModel()
        {
            ObservableCollection<PickerPageItemViewModel> oListViewModel = new ObservableCollection<PickerPageItemViewModel>();
            foreach (int iSearchTarget in Enum.GetValues(typeof(SearchTargetEnum)))
            {
                oListViewModel.Add(new PickerPageItemViewModel(iSearchTarget, GetSearchTargetName(iSearchTarget), iSearchTarget == ListHeader.SearchTarget));
            }

            return new PickerPageViewModel(oListViewModel, TeltaNorRes.IDS_SearchTargetPage_Title, string.Empty, false, EnumPickerPageOption.SearchTarget);
        }

        /// <summary>
        /// As PointPageViewModel.SearchBarcode, in strRouteFolder or the current route; null when
        /// no point matches. The point page loads the model.
        /// </summary>
        public async Task<PointPageViewModel> SearchBarcode(string strBarcode, string strRouteFolder)
        {
            BarcodeSearchModel oBarcodeModel = await RunOnRouteDB(oDB => BarcodeSearchViewModel.GetPointsForBarcode(strBarcode, oDB), strRouteFolder);
            return (oBarcodeModel != null && oBarcodeModel.IsValid) ? new PointPageViewModel(oBarcodeModel) : null;
        }

        public async Task<PickerPageViewModel> GetSearchBarcodeRoutePickerPageViewModel(string strBarcode, EnumMCNotifier eID)
        {
            return await BarcodeSearchViewModel.GetSearchBarcodeRoutePickerPageViewModel(strBarcode, eID);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using Xamarin.Forms;

using TeltaNor.Model;
using TeltaNor.Service;
using TeltaNor.Utility.FileAccess;
using TeltaNor.Resources.RESX;

namespace TeltaNor.ViewModel
{
    /// <summary>
    /// View model for RouteListPage: the routes stored under the app data folder, filtered by the
    /// header's search text and ordered by its sort option.
    /// </summary>
    public class RouteListPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Stored in AppReg.RouteListPageSortOption, so the values must stay as they are.
        /// </summary>
        public enum PageSortOptionEnum { Id, IdDescending, CompletionHighest, CompletionLowest }

        /// <summary>
        /// Every loaded route; ListSource holds those passing the search, in sort order.
        /// </summary>
        private List<RouteViewModel> m_oListRoute = new List<RouteViewModel>();
        private ObservableCollection<RouteViewModel> m_oListViewModel = new ObservableCollection<RouteViewModel>();
        private RouteViewModel m_oItem;
        private Header m_oHeader = new Header();

        public RouteListPageViewModel()
        {
            SearchRoutesCommand = new Command<string>(OnSearchRoutes);
            SelectedTappedCommand = new Command<string>(OnSelectedTapped);
        }

        public ICommand SearchRoutesCommand { get; private set; }

        /// <summary>
        /// Toggles the selection of the route whose PK is the parameter.
        /// </summary>
        public ICommand SelectedTappedCommand { get; private set; }

        public ObservableCollection<RouteViewModel> ListSource
        {
            get { return m_oListViewModel; }
            set { SetProperty(ref m_oListViewModel, value, nameof(ListSource)); }
        }

        public RouteViewModel Item
        {
            get { return m_oItem; }
            set { SetProperty(ref m_oItem, value, nameof(Item)); }
        }

        public Header ListHeader
        {
            get { return m_oHeader; }
            set { SetProperty(ref m_oHeader, value, nameof(ListHeader)); }
        }

        public string PageTitle => TeltaNorRes.IDS_PageTitle_RouteList;
        public string ToolbarItemUpload => TeltaNorRes.IDS_ActionItem_Upload;
        public string ToolbarItemDownload => TeltaNorRes.IDS_ActionItem_Download;
        public string ToolbarItemReset => TeltaNorRes.IDS_ActionItem_Reset;
        public string ToolbarItemDelete => TeltaNorRes.IDS_ActionItem_Delete;

        /// <summary>
        /// Reads the Context and Version of every route folder. A route whose database does not
        /// open is still listed, greyed, so that it can be deleted.
        /// </summary>
        public async Task<bool> Load()
        {
            bool bRet = false;
            try
            {
                m_oListRoute = await Task.Run(() =>
                {
                    lock (App.LockDbConn)
                    {
                        List<RouteViewModel> oList = new List<RouteViewModel>();
                        DataAccess oDataAccess = new DataAccess();
                        foreach (string strFolder in oDataAccess.GetRouteFolderList(oDataAccess.AppDataPath))
                        {
                            RouteViewModel oRoute = new RouteViewModel(strFolder);
                            using (DBConnection oDb = App.OpenRouteDB(strFolder))
                            {
                                if (oDb != null && oDb.IsOpen())
                                {
                                    try
                                    {
                                        oRoute.Load(oDb);
                                    }
                                    finally
                                    {
                                        oDb.SafeClose();
                                    }
                                }
                            }
                            oList.Add(oRoute);
                        }
                        return oList;
                    }
                });
                PopulateRouteList();
                bRet = true;
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }
            return bRet;
        }

        /// <summary>
        /// A route matches when the search text occurs in its name or database name, ignoring
        /// case; an empty search matches every route.
        /// </summary>
        private void PopulateRouteList()
        {
            string strSearch = ListHeader.Search ?? string.Empty;
            IEnumerable<RouteViewModel> oRoutes = m_oListRoute.Where(o => o.Title.IndexOf(strSearch, StringComparison.OrdinalIgnoreCase) >= 0
                                                                       || o.Database.IndexOf(strSearch, StringComparison.OrdinalIgnoreCase) >= 0);
            switch ((PageSortOptionEnum)(ListHeader.SortOption == null ? 0 : ListHeader.SortOption.Value))
            {
                case PageSortOptionEnum.IdDescending:
                    oRoutes = oRoutes.OrderByDescending(o => o.Title, StringComparer.CurrentCultureIgnoreCase);
                    break;
                case PageSortOptionEnum.CompletionHighest:
                    oRoutes = oRoutes.OrderByDescending(o => o.Completion).ThenBy(o => o.Title, StringComparer.CurrentCultureIgnoreCase);
                    break;
                case PageSortOptionEnum.CompletionLowest:
                    oRoutes = oRoutes.OrderBy(o => o.Completion).ThenBy(o => o.Title, StringComparer.CurrentCultureIgnoreCase);
                    break;
                default:
                    oRoutes = oRoutes.OrderBy(o => o.Title, StringComparer.CurrentCultureIgnoreCase);
                    break;
            }
            ListSource = new ObservableCollection<RouteViewModel>(oRoutes);
        }

        public void OnSortRoutes()
        {
            PopulateRouteList();
        }

        private void OnSearchRoutes(string strSearch)
        {
            ListHeader.Search = strSearch;
            PopulateRouteList();
        }

        private void OnSelectedTapped(string strPK)
        {
            RouteViewModel oRoute = ListSource.FirstOrDefault(o => o.PK == strPK);
            if (oRoute != null)
            {
                oRoute.IsSelected = !oRoute.IsSelected;
                UpdateListItem(oRoute);
            }
        }

        /// <summary>
        /// Setting the slot to null and back makes the list view rebind the row, so its check box
        /// and subtitle are redrawn.
        /// </summary>
        private void UpdateListItem(RouteViewModel oRoute)
        {
            int iIndex = ListSource.IndexOf(oRoute);
            if (iIndex > -1)
            {
                ListSource[iIndex] = null;
                ListSource[iIndex] = oRoute;
            }
        }

        private void RemoveListItem(RouteViewModel oRoute)
        {
            m_oListRoute.Remove(oRoute);
            ListSource.Remove(oRoute);
        }

        /// <summary>
        /// After an upload the rows are rebuilt from the loaded routes, keeping their selection.
        /// </summary>
        public void UpdateObjects()
        {
            PopulateRouteList();
        }

        /// <summary>
        /// Called when routes have been downloaded: the list is read again from the route folders.
        /// </summary>
        public async Task OnRouteDownload()
        {
            await Load();
        }

        /// <summary>
        /// The current operating state starts selected; "None" (Guid.Empty) clears it. An error
        /// is logged and gives an empty picker.
        /// </summary>
        public async Task<PickerPageViewModel> GetRouteOpStatePickerPageViewModel(string strFolder)
        {
            try
            {
                return await RouteHierPageViewModel.GetRouteOpStatePickerPageViewModel(strFolder, null);
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                return new PickerPageViewModel(new ObservableCollection<PickerPageItemViewModel>(), TeltaNorRes.IDS_OpStatePage_Title, string.Empty, false);
            }
        }

        /// <summary>
        /// False when the route's database does not open; an error is logged.
        /// </summary>
        public async Task<bool> SetRouteOpState(string strFolder, Guid gOpState)
        {
            try
            {
                return await RouteHierPageViewModel.SetRouteOpState(strFolder, gOpState);
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                return false;
            }
        }

        public string[] GetActionList(RouteViewModel oRoute)
        {
            return oRoute.GetActionList();
        }

        /// <summary>
        /// A deleted route leaves the list; a reset one is redrawn with its new completion.
        /// </summary>
        public async Task<bool> OnActionExecute(RouteViewModel oRoute, string strAction)
        {
            bool bRet = false;
            try
            {
                bRet = await oRoute.OnActionExecute(strAction);
                if (bRet)
                {
                    if (TeltaNorRes.IDS_ActionItem_Delete == strAction)
                    {
                        RemoveListItem(oRoute);
                    }
                    else
                    {
                        UpdateListItem(oRoute);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }
            return bRet;
        }

        /// <summary>
        /// Resets the selected routes shown in the list. Only an exception makes it false.
        /// </summary>
        public async Task<bool> OnResetRoute()
        {
            bool bRet = false;
            try
            {
                foreach (RouteViewModel oRoute in ListSource.Where(o => o.IsSelected).ToList())
                {
                    if (await oRoute.Reset())
                    {
                        UpdateListItem(oRoute);
                    }
                }
                bRet = true;
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }
            return bRet;
        }

        /// <summary>
        /// Deletes the selected routes shown in the list, then closes the progress popup the page
        /// opened before calling. Only an exception makes it false.
        /// </summary>
        public async Task<bool> OnDeleteRoute()
        {
            bool bRet = false;
            try
            {
                foreach (RouteViewModel oRoute in ListSource.Where(o => o.IsSelected).ToList())
                {
                    await Task.Run(() => oRoute.Delete());
                    RemoveListItem(oRoute);
                }
                bRet = true;
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }
            ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());
            return bRet;
        }

        /// <summary>
        /// One sort choice of the header picker; Value is a PageSortOptionEnum.
        /// </summary>
        public class SortOptionItem
        {
            public SortOptionItem(PageSortOptionEnum eValue, string strDisplayName)
            {
                Value = (int)eValue;
                DisplayName = strDisplayName;
            }

            public int Value { get; private set; }

            public string DisplayName { get; private set; }
        }

        /// <summary>
        /// Header view model: sort picker and search bar, starting from the values kept in AppReg.
        /// </summary>
        public class Header : ViewModelBase
        {
            private SortOptionItem m_oSortOption;
            private string m_strSearch;

            public Header()
            {
                SortOptions = new List<SortOptionItem>
                {
                    new SortOptionItem(PageSortOptionEnum.Id, TeltaNorRes.IDS_PickerOption_Sort_Ascending),
                    new SortOptionItem(PageSortOptionEnum.IdDescending, TeltaNorRes.IDS_PickerOption_Sort_Descending),
                    new SortOptionItem(PageSortOptionEnum.CompletionHighest, TeltaNorRes.IDS_PickerOption_Sort_CompletionHighest),
                    new SortOptionItem(PageSortOptionEnum.CompletionLowest, TeltaNorRes.IDS_PickerOption_Sort_CompletionLowest)
                };
                int iSortOption = AppReg.RouteListPageSortOption;
                m_oSortOption = SortOptions.Find(o => o.Value == iSortOption);
                m_strSearch = AppReg.RouteListPageSearch;
            }

            public List<SortOptionItem> SortOptions { get; private set; }

            public SortOptionItem SortOption
            {
                get { return m_oSortOption; }
                set { SetProperty(ref m_oSortOption, value, nameof(SortOption)); }
            }

            public string SortTitle => TeltaNorRes.IDS_PickerTitle_SortRoutes;

            public string Search
            {
                get { return m_strSearch; }
                set { SetProperty(ref m_strSearch, value, nameof(Search)); }
            }

            public string SearchTitle => TeltaNorRes.IDS_Filter;
        }
    }
}

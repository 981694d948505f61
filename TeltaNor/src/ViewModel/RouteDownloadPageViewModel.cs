/*
 * Drives the route download page. It builds its own sign-in view model, a RouteDownloadModel on
 * that sign-in model plus the given statistics model, and a RouteCriteriaViewModel on the same
 * sign-in view model. PopulateRouteMap fetches routes matching the current group and
 * responsibility keys into a dictionary. PopulateRouteList then copies the entries that pass the
 * text filter into the bound ObservableCollection, and only that filtered collection is used by
 * selection counts and Download. Tapping a cell toggles its selection and swaps in a new row
 * object. Download walks the filtered list on a worker task, downloading each selected route in
 * turn and posting progress to the main thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;

using Xamarin.Essentials;
using Xamarin.Forms;

using TeltaNor.BRALEFENDataClient;
using TeltaNor.Model;
using TeltaNor.Utility;
using TeltaNor.Resources.RESX;

namespace TeltaNor.ViewModel
{
  public class RouteDownloadPageViewModel : ViewModelBase
  {

    private RouteDownloadModel m_oModel;

    private ServerRouteViewModel m_oItem;

    private Color m_oFilterColorRoute = Color.Black;

    private String m_strFilterRoute = String.Empty;

    /// <summary>
    /// Keys are the route PK formatted with "B" and upper-cased, for example
    /// "{XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX}". Tapped-cell parameters must use this same form.
    /// </summary>
    private Dictionary<string, ServerRouteViewModel> m_oMapViewModel = new Dictionary<string, ServerRouteViewModel>();
    /// <summary>
    /// This collection is bound as ListSource and holds only the rows that pass the current filter.
    /// </summary>
    private ObservableCollection<ServerRouteViewModel> m_oListViewModel = new ObservableCollection<ServerRouteViewModel>();

    public RouteDownloadPageViewModel(TransferStatisticsModel oTransferStatisticsModel) 
    {
      SigninPageViewModel = new DomainSigninPageViewModel();

      m_oModel = new RouteDownloadModel(SigninPageViewModel.Model, oTransferStatisticsModel);

      // Shares SigninPageViewModel, so the download model and the criteria model are both built on
      // the same sign-in model.
      RouteCriteriaPageViewModel = new RouteCriteriaViewModel(SigninPageViewModel);

      // Initialize the commands.
      ListCellTappedCommand = new Command<String>(OnListCellTapped);
      FilterRouteCommand = new Command(OnFilterRoute);

      m_oFilterColorRoute = AppColor.EnabledSearchBarColor;
    }

    #region Label and data-binding

    public String DatabaseName
    {
      get { return m_oModel.DatabaseName; }
    }

    public Guid DownloadRoute_RouteGroup
    {
      get { return m_oModel.DownloadRoute_RouteGroup; }
    }

    public Guid DownloadRoute_Responsibility
    {
      get { return m_oModel.DownloadRoute_Responsibility; }
    }

    public string PageTitle
    {
      get { return TeltaNorRes.IDS_PageTitle_RouteDownload; }
    }

    public String SearchBarTitleRoute
    {
      get { return TeltaNorRes.IDS_Filter; }
    }

    public String ButtonTitleDownloadEmptyRoutes
    {
      get { return TeltaNorRes.IDS_Setting_DownloadEmptyRoutes; }
    }

    public Boolean DownloadEmptyRoutes
    {
      get { return m_oModel.DownloadEmptyRoutes; }
      set { m_oModel.DownloadEmptyRoutes = value; }
    }

    #endregion

    #region ViewModel Properties

    public DomainSigninPageViewModel SigninPageViewModel { get; private set; }

    public RouteCriteriaViewModel RouteCriteriaPageViewModel { get; private set; }

    public Color FilterColorRoute
    {
      get { return m_oFilterColorRoute; }
      set
      {
        SetProperty(ref m_oFilterColorRoute, value, "FilterColorRoute");
      }
    }

    /// <summary>  Filter the iRoute list  </summary>
    public String FilterRoute
    {
      get { return m_strFilterRoute; }
      set
      {
        SetProperty(ref m_strFilterRoute, value, "FilterRoute");
      }
    }

    /// <summary>  The toolbar download item.  </summary>
    public string ToolbarItemDownload
    {
      get { return "ic_download_white.png"; }
    }

    /// <summary>  The toolbar route criteria request item.  </summary>
    public string ToolbarItemRouteCriteria
    {
      get { return TeltaNorRes.IDS_PageTitle_RouteCriteria; }
    }

    #endregion

    #region Commands

    /// <summary>
    /// Method to invoke whenever a row item is tapped
    /// </summary>
    public System.Windows.Input.ICommand ListCellTappedCommand { get; private set; }

    /// <summary>
    /// Command to invoke whenever the user clicks the iRoute search bar.
    /// </summary>
    public System.Windows.Input.ICommand FilterRouteCommand { get; private set; }

    #endregion

    #region ListViewModel binding

    /// <summary>
    /// List of ServerRouteViewModels used as a data source
    /// </summary>
    public ObservableCollection<ServerRouteViewModel> ListSource
    {
      get { return m_oListViewModel; }
      set
      {
        SetProperty(ref m_oListViewModel, value, "ListSource");
      }
    }

    /// <summary>
    /// The selected item has been changed
    /// </summary>
    public ServerRouteViewModel Item
    {
      get { return m_oItem; }
      set
      {
        object oItem = m_oItem;
        if (!object.Equals(oItem, value))
        {
          SetProperty(ref m_oItem, value, "Item");
        }
      }
    }

    /// <summary>
    /// Transform the downloaded web service data into a format that the page can work with.
    /// </summary>
    public async Task<Boolean> PopulateRouteMap()
    {
      bool bResult = true;

      m_oMapViewModel.Clear();

      // When the all option is chosen, null is passed to GetRouteList instead of the all-option
      // constant.
      object RouteGroupPK = null;
      Guid RouteGroup = DownloadRoute_RouteGroup;
      if (!RouteGroup.Equals(RouteCriteriaModel.PickerOption_RouteGroup_All))
      {
        RouteGroupPK = RouteGroup;
      }

      object RouteResponsibilityPK = null;
      Guid RouteResponsibility = DownloadRoute_Responsibility;
      if (!RouteResponsibility.Equals(RouteCriteriaModel.PickerOption_RouteResponsibility_All))
      {
        RouteResponsibilityPK = RouteResponsibility;
      }


      List<RalreTec.BRALEFENWebServiceDataTypes.PointRoute> oList = await m_oModel.GetRouteList(RouteGroupPK, RouteResponsibilityPK);
      // A null list yields false and leaves the dictionary empty. The bound list is not cleared
      // here; it keeps its old rows until PopulateRouteList runs.
      bResult = oList != null;
      if(bResult)
      {
        foreach (var oValue in oList)
        {
          // Dictionary.Add throws if two routes share a PK, and the exception propagates out of
          // this method.
          m_oMapViewModel.Add(oValue.PK.ToString("B").ToUpper(), new ServerRouteViewModel(oValue.PK, oValue.ID, oValue.Description, oValue.RouteGroup, oValue.RouteResponsibility));
        }
      }

      return bResult;
    }

    /// <summary>
    /// Rows follow the dictionary's enumeration order. A null or empty filter lets every route
    /// through.
    /// </summary>
    public void PopulateRouteList()
    {
      m_oListViewModel.Clear();
      foreach (var oEntry in m_oMapViewModel)
      {
        if (string.IsNullOrEmpty(FilterRoute) || TestFilterCriteria(oEntry.Value))
        {
          m_oListViewModel.Add(oEntry.Value);
        }
      }
    }

    /// <summary>
    /// Case-insensitive substring match, first on the route ID and then on the description. For
    /// example, the filter "nor" matches an ID of "North-1".
    /// </summary>
    private Boolean TestFilterCriteria(ServerRouteViewModel oValue)
    {
      string strCriteria = FilterRoute ?? string.Empty;
      Boolean bResult = oValue.RouteID.IndexOf(strCriteria, StringComparison.OrdinalIgnoreCase) >= 0 ? true : false;
      if (!bResult)
      {
        bResult = oValue.RouteDescription.IndexOf(strCriteria, StringComparison.OrdinalIgnoreCase) >= 0 ? true : false;
      }

      return bResult;
    }

    /// <summary>
    /// With an item, the matching map entry and list row are replaced by a new object built from
    /// the item. Assigning by index makes the ObservableCollection raise a replace notification, so
    /// the bound cell redraws. An item that is not in the filtered list is ignored. With no
    /// argument, the whole filtered list is rebuilt.
    /// </summary>
    public void UpdateObjects(ServerRouteViewModel oItem = null)
    {
      if (oItem != null)
      {
        int nIndex = m_oListViewModel.IndexOf(oItem);
        if (nIndex > -1)
        {
          var strKey = oItem.PK.ToString("B").ToUpper(); ;
          m_oMapViewModel[strKey] = null;
          m_oMapViewModel[strKey] = new ServerRouteViewModel(oItem);
          m_oListViewModel[nIndex] = null;
          m_oListViewModel[nIndex] = m_oMapViewModel[strKey];
        }
      }
      else
      {
        PopulateRouteList();
      }
    }

    /// <summary>
    /// Method called upon a list cell tapped event
    /// </summary>
    /// <param name="strParameter">PK key of list item that was tapped</param>
    public void OnListCellTapped(string strParameter)
    {
      // strParameter must be a key in the map; otherwise the indexer throws KeyNotFoundException.
      var oViewModel = m_oMapViewModel[strParameter];
      if (oViewModel != null)
      {
        // The flag is toggled on the existing object, which UpdateObjects then uses to build its
        // replacement.
        oViewModel.IsSelected = !oViewModel.IsSelected;
        UpdateObjects(oViewModel);
      }
    }

    /// <summary>
    /// Method called upon by the iRoute search bar text field when a new char has been entered into the text field.
    /// </summary>
    private void OnFilterRoute()
    {
      // Does nothing until PopulateRouteMap has filled the map.
      if (m_oMapViewModel.Count > 0)
      {
        PopulateRouteList();
      }
    }

    #endregion

    #region Basic operation

    public Boolean IsCredentialsBlank
    {
      get { return m_oModel.IsCredentialsBlank; }
    }

    public async Task<Boolean> Connect()
    {
      Boolean bResult = await m_oModel.Connect();
      return bResult;
    }

    public async Task<Boolean> Login()
    {
      Boolean bResult = await m_oModel.Login();
      return bResult;
    }

    private readonly BRALEFENDataClient.BRALEFENDataClient webClient = new BRALEFENDataClient.BRALEFENDataClient();

    /// <summary>
    /// Downloads the selected routes from the server.
    /// </summary>
    /// <param name="oCancelToken">Cancellation token</param>
    /// <param name="nSelectedRoutes">Number of routes selected for download</param>
    public async Task Download(CancellationToken oCancelToken, int nSelectedRoutes)
    {     
      // Task.Run moves the loop off the UI thread, and progress updates are marshalled back
      // through MainThread. Exceptions are logged and not rethrown, so the caller's await always
      // completes normally.
      await Task.Run(async () =>
      {
        try
        {
          // Statistics from any earlier run are cleared, so DidAnyDownloadSucceded and
          // GetDownloadStatisticsModel reflect only this run.
          m_oModel.DownloadStatisticsModel.RouteTransferStatistics.Clear();

          // Cancellation does not stop the loop. Once the token is seen, each remaining selected
          // route is recorded as Cancelled with an empty message and 0 instead of being
          // downloaded. The token is checked both before and after each row.
          Boolean bCancelled = false;
          int nRoute = 0;

          foreach (var oViewModel in m_oListViewModel)
          {
            if (oCancelToken.IsCancellationRequested)
            {
              bCancelled = true;
            }

            if (oViewModel.IsSelected)
            {
              ++nRoute;
              App oApp = (App)Application.Current;

              // nSelectedRoutes comes from the caller and is used as the progress denominator, so
              // it should equal NumberOfSelectedRoutes.
              if (nSelectedRoutes == 1)
              {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                  oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(
                    0.0, 
                    TeltaNorRes.IDS_WebServiceProgress_DownloadRoute1)
                  );
                });
              }
              else
              {
                // Progress counts the routes finished before this one. For example, with 4
                // selected routes, the third shows 2/4 = 0.5, and the message is formatted with 3
                // and 4.
                double dProgress = ((double)(nRoute - 1)) / ((double)nSelectedRoutes);

                String strMessage = string.Format(TeltaNorRes.IDS_WebServiceProgress_DownloadRouteN, nRoute, nSelectedRoutes);

                MainThread.BeginInvokeOnMainThread(() =>
                {
                  oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(
                    dProgress,
                    strMessage)
                  );
                });
              }

              if (bCancelled)
              {
                m_oModel.DownloadStatisticsModel.RouteTransferStatistics.Add(new TransferStatisticsModel.TransferStatistics(DatabaseName, oViewModel.PK, oViewModel.RouteID, TransferStatisticsModel.TransferStatistics.RouteTransferState.Cancelled, "", 0));
              }
              else
              {
                await m_oModel.DownloadRoute(oViewModel.PK, oViewModel.RouteID);
              }
            }

            if (oCancelToken.IsCancellationRequested)
            {
              bCancelled = true;
            }
          }
        }
        catch (Exception e)
        {
          App.Logger.LogException(e);
        }

      });
    }

    #endregion

    #region Derived properties and methods

    /// <summary>
    /// Counts only the filtered rows, not every route in the map.
    /// </summary>
    public int NumberOfRoutes
    {
      get { return m_oListViewModel.Count; }
    }

    public Boolean HasSelectedRoute()
    {
      Boolean bResult = false;
      if (NumberOfRoutes > 0)
      {
        foreach (var oViewModel in m_oListViewModel)
        {
          if (oViewModel.IsSelected)
          {
            bResult = true;
            break;
          }
        }
      }

      return bResult;
    }

    /// <summary>
    /// Selected routes hidden by the current filter are not counted, and they are also skipped by
    /// Download.
    /// </summary>
    public int NumberOfSelectedRoutes()
    {
      int nResult = 0;
      foreach (var oViewModel in m_oListViewModel)
      {
        if (oViewModel.IsSelected)
        {
          nResult++;
        }
      }

      return nResult;
    }

    public Boolean DidAnyDownloadSucceded()
    {
      return m_oModel.DidAnyDownloadSucceded();
    }

    public TransferStatisticsModel GetDownloadStatisticsModel
    {
      get { return m_oModel.DownloadStatisticsModel; }
    }

    #endregion

    #region Call from the view

    /// <summary>
    /// Loads the web service credentials.
    /// </summary>
    public async Task LoadWebServiceCredentials()
    {
      await SigninPageViewModel.LoadCredentials();
    }

    public async Task UnInitialize()
    {      
      await m_oModel.UnInitialize();
    }

    public void LoadRouteCriteria()
    {
      m_oModel.LoadRouteCriteria();
    }

    public Boolean HasRouteCriteria
    {
      // True once the model holds a non-empty database name, which the criteria page sets whenever
      // a non-empty database list loads.
      get { return DatabaseName.Length > 0 ? true : false; }
    }


    #endregion

  }
}

/*
 * Drives a route download session: it signs in through DomainSigninModel, lists routes, downloads
 * each route through DataManager and records the outcome of every attempt in the
 * TransferStatisticsModel passed to the constructor. Criteria come from AppReg only when
 * LoadRouteCriteria is called; until then DatabaseName is empty and is passed that way to Login,
 * GetRouteList and DownloadRoute. DidAnyDownloadSucceded reads the collected statistics to tell
 * whether at least one route arrived.
 */
using Xamarin.Essentials;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using RalreTec.BRALEFENWebServiceDataTypes;

using TeltaNor.WebClient;

namespace TeltaNor.Model
{
    public class RouteDownloadModel
    {
        /// <summary>
        /// Private setters mean these change only through LoadRouteCriteria.
        /// </summary>
        public string DatabaseName { get; private set; } = string.Empty;
        public Guid DownloadRoute_RouteGroup { get; private set; } = Guid.Empty;
        public Guid DownloadRoute_Responsibility { get; private set; } = Guid.Empty;

        readonly DataManager m_dataManager = new DataManager();
        DomainSigninModel m_oDomainSigninModel = null;
        readonly BRALEFENDataClient.BRALEFENDataClient m_oDataClient = new BRALEFENDataClient.BRALEFENDataClient();

        public RouteDownloadModel(DomainSigninModel oSigninModel, TransferStatisticsModel oTransferStatisticsModel)
        {
            m_oDomainSigninModel = oSigninModel;
            DownloadStatisticsModel = oTransferStatisticsModel;
        }

        /// <summary>
        /// The caller's instance, so statistics accumulate across DownloadRoute calls and stay
        /// visible to whoever else holds it.
        /// </summary>
        public TransferStatisticsModel DownloadStatisticsModel { get; private set; }
        public bool IsCredentialsBlank { get => m_oDomainSigninModel.IsUserBlank; }

        public bool DownloadEmptyRoutes
        {
            // Read and written straight through AppReg, so a change is stored immediately without
            // a save step.
            get { return AppReg.DownloadEmptyRoute; }
            set { AppReg.DownloadEmptyRoute = value; }
        }

        public string Setting_DatabaseName
        {
            get => AppReg.DatabaseName;
        }

        public Guid Setting_DownloadRoute_RouteGroup
        {
            get
            {
                // Same read-with-write-back as RouteCriteriaModel: an empty stored GUID is
                // replaced by the 'All' option both in the return value and in AppReg.
                Guid gRouteGroup = AppReg.DownloadRoute_RouteGroup;
                if (gRouteGroup.Equals(Guid.Empty))
                {
                    // When no route group is stored, the selection defaults to "All".
                    gRouteGroup = RouteCriteriaModel.PickerOption_RouteGroup_All;
                    AppReg.DownloadRoute_RouteGroup = RouteCriteriaModel.PickerOption_RouteGroup_All;
                }
                return gRouteGroup;
            }
        }

        public Guid Setting_DownloadRoute_Responsibility
        {
            get
            {
                Guid gResponsibility = AppReg.DownloadRoute_Responsibility;
                if (gResponsibility.Equals(Guid.Empty))
                {
                    // When no route responsibility is stored, the selection defaults to "All".
                    gResponsibility = RouteCriteriaModel.PickerOption_RouteResponsibility_All;
                    // As above, the 'All' default is also stored back in AppReg.
                    AppReg.DownloadRoute_Responsibility = RouteCriteriaModel.PickerOption_RouteResponsibility_All;
                }
                return gResponsibility;
            }
        }

        public async Task<bool> Connect()
        {
            return await m_oDomainSigninModel.Connect();
        }

        public async Task<bool> Login()
        {
            return await m_oDomainSigninModel.Login(DatabaseName);
        }

        public async Task<List<PointRoute>> GetRouteList(object oRouteGroup, object oRouteResponsibility)
        {
            return await m_oDomainSigninModel.GetRouteList(DatabaseName, oRouteGroup, oRouteResponsibility);
        }

        public async Task<bool> DownloadRoute(Guid gRoute, string strRouteID)
        {
            // A statistics entry is added for every attempt: the one DataManager returns, or, when
            // DownloadRoute throws, one built here with state Failed and the exception message.
            // The result is true only when the returned state is Downloaded.
            bool bDownloaded = false;
            try
            {
                TransferStatisticsModel.TransferStatistics oTransferStatistics = await m_dataManager.DownloadRoute(DatabaseName, gRoute, strRouteID);
                bDownloaded = TransferStatisticsModel.TransferStatistics.RouteTransferState.Downloaded == oTransferStatistics.TransferState;
                DownloadStatisticsModel.RouteTransferStatistics.Add(oTransferStatistics);
            }
            catch (Exception ex)
            {
                bDownloaded = false;
                App.Logger.LogException(ex);
                DownloadStatisticsModel.RouteTransferStatistics.Add(
                    new TransferStatisticsModel.TransferStatistics(
                        DatabaseName, gRoute, strRouteID, TransferStatisticsModel.TransferStatistics.RouteTransferState.Failed, ex.Message, 0));
            }
            return bDownloaded;
        }

        public bool DidAnyDownloadSucceded()
        {
            bool bDidAnyDownloadSucceded = false;
            // Checks every entry in the shared statistics, including any added before this model
            // was created, and stops at the first Downloaded state; an empty list gives false.
            foreach (TransferStatisticsModel.TransferStatistics oTransferStatistics in DownloadStatisticsModel.RouteTransferStatistics)
            {
                if (oTransferStatistics.TransferState == TransferStatisticsModel.TransferStatistics.RouteTransferState.Downloaded)
                {
                    bDidAnyDownloadSucceded = true;
                    break;
                }
            }
            return bDidAnyDownloadSucceded;
        }

        public async Task UnInitialize()
        {
            await m_oDomainSigninModel.UnInitialize();
        }

        public void LoadRouteCriteria()
        {
            // Must run before Login, GetRouteList and DownloadRoute, since they all use
            // DatabaseName; the Setting_ getters also store the 'All' defaults in AppReg when the
            // route values are empty.
            DatabaseName = Setting_DatabaseName;
            DownloadRoute_RouteGroup = Setting_DownloadRoute_RouteGroup;
            DownloadRoute_Responsibility = Setting_DownloadRoute_Responsibility;
        }
    }
}

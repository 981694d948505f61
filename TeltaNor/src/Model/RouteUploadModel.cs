/*
 * Uploads routes and records one outcome per route in the TransferStatisticsModel passed to the
 * constructor, which DidAnyUploadSucceded later scans. UploadRoute hands the work to DataManager
 * and stores the returned statistics. When the upload succeeded or imported new work requests, it
 * also stamps the route database's unsent work requests as uploaded. The credential check, Connect
 * and UnInitialize pass straight through to the DomainSigninModel. LoadFirstDayOfWeek reads the
 * week start from a database's context table.
 */
using TeltaNor.BRALEFENDataClient;
using TeltaNor.Resources.RESX;
using TeltaNor.Service;
using TeltaNor.Utility;
using TeltaNor.ViewModel;
using TeltaNor.WebClient;
using RalreTec.BRALEFENWebServiceDataTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZXing.Net.Mobile.Forms;

namespace TeltaNor.Model
{
    public class RouteUploadModel
    {
        DomainSigninModel m_oDomainSigninModel = null;

        /// <summary>
        /// This object is shared with the caller. Each UploadRoute call appends exactly one entry,
        /// on success or failure, so entries accumulate across routes.
        /// </summary>
        public TransferStatisticsModel UploadStatisticsModel { get; private set; } = null;

        readonly DataManager m_dataManager = new DataManager();
        readonly BRALEFENDataClient.BRALEFENDataClient m_oDataClient = new BRALEFENDataClient.BRALEFENDataClient();

        public RouteUploadModel(DomainSigninModel oSigninModel, TransferStatisticsModel oTransferStatisticsModel)
        {
            m_oDomainSigninModel = oSigninModel;
            this.UploadStatisticsModel = oTransferStatisticsModel;
        }

        public bool IsCredentialsBlank => m_oDomainSigninModel.IsUserBlank;

        public async Task<bool> Connect()
        {
            return await m_oDomainSigninModel.Connect();
        }

        /// <summary>
        /// Returns true at the first entry in the Uploaded state. An empty list, or one holding
        /// only other states, gives false.
        /// </summary>
        public bool DidAnyUploadSucceded()
        {
            bool bResults = false;

            foreach( var oStatistics in this.UploadStatisticsModel.RouteTransferStatistics )
            {
                if( TransferStatisticsModel.TransferStatistics.RouteTransferState.Uploaded == oStatistics.TransferState )
                {
                    bResults = true;
                    break;
                }
            }

            return bResults;
        }

        public async Task<bool> UploadRoute(
            RouteViewModel oRoute,
            bool bUpdateDueStatus,
            bool bGenerateWork,
            string strGenPeriodStart,
            string strGenPeriodEnd)
        {
            bool bSuccess = false;
            Guid gRoute = Guid.Empty;
            // If RoutePK isn't a valid Guid, gRoute stays Guid.Empty, and that value is still used
            // in the failure entry below.
            Guid.TryParse(oRoute.ObjectModel.RoutePK, out gRoute);
            string strDatabase = oRoute.Database;
            string strRouteID = oRoute.Title;

            try
            {
                // Any exception from this point is logged and turned into a Failed entry carrying
                // its message. The caller then gets false rather than an exception.
                TransferStatisticsModel.TransferStatistics oResults = await m_dataManager.UploadRoute(oRoute, bUpdateDueStatus, bGenerateWork, strGenPeriodStart, strGenPeriodEnd);
                bSuccess = TransferStatisticsModel.TransferStatistics.RouteTransferState.Uploaded == oResults.TransferState;
                // Work requests are stamped even when the state isn't Uploaded, as long as the
                // result message reports newly imported work requests.
                if( bSuccess || oResults.ImportedNewWorkRequests() )
                {
                    UpdateWorkReq( oRoute );
                }
                UploadStatisticsModel.RouteTransferStatistics.Add(oResults);
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                UploadStatisticsModel.RouteTransferStatistics.Add(new TransferStatisticsModel.TransferStatistics(strDatabase, gRoute, strRouteID, TransferStatisticsModel.TransferStatistics.RouteTransferState.Failed, ex.Message));
            }

            return bSuccess;
        }

        /// <summary>
        /// Returns Sunday when the connection is null or closed, or when GetItems doesn't return
        /// this list type. It throws instead when the context table has no rows.
        /// </summary>
        public DayOfWeek LoadFirstDayOfWeek(DBConnection oDBConnection)
        {
            DayOfWeek eResults = DayOfWeek.Sunday;

            if( null != oDBConnection && oDBConnection.IsOpen( ) )
            {
                RecContext recContext = new RecContext(oDBConnection);
                List<tblContextModel> items = recContext.GetItems("", new object[] { }) as List<tblContextModel>;
                if(null != items)
                {
                    if( 0 == items.Count )
                    {
                        throw new Exception("Context table doesn't contain a record.");
                    }

                    foreach( var rec in items )
                    {
                        // Only the first record is read. The stored value is one-based while
                        // DayOfWeek is zero-based, so 1 maps to Sunday and 2 to Monday.
                        eResults = (DayOfWeek)(rec.iFirstDayOfWeek - 1);
                        break;
                    }
                }
            }

            return eResults;
        }

        public void UpdateWorkReq( RouteViewModel oRoute )
        {
            // The app-wide lock is held across the open, update and close, so other code taking
            // App.LockDbConn waits until the stamping finishes.
            lock (App.LockDbConn)
            {
                // The time is taken once before the loop, so every row stamped in this call gets
                // the same dtUploaded value.
                DateTime now = DateTime.Now;
                //Open the route database
                using (DBConnection conn = App.OpenRouteDB(oRoute.Folder, false))
                {
                    if (null != conn && conn.IsOpen())
                    {
                        try
                        {
                            RecWorkReq recWorkReq = new RecWorkReq(conn);
                            using (var trans = conn.BeginSafeTransaction())
                            {
                                // Only rows whose dtUploaded is still null are touched, so rows
                                // stamped by an earlier upload keep their first time.
                                foreach (var oRec in recWorkReq.GetItems(" WHERE dtUploaded IS NULL", new object[] { }) as List<tblWorkReqModel>)
                                {
                                    oRec.dtUploaded = now;
                                    recWorkReq.UpdateItem(oRec);
                                }
                                // All the stamps are committed together. An exception before this
                                // point is logged, and nothing is committed.
                                trans.Commit();
                            }
                        }
                        catch (Exception ex)
                        {
                            App.Logger.LogException(ex);
                        }
                        finally
                        {
                            conn.SafeClose();
                        }
                    }
                }
            }
        }

        public async Task UnInitialize()
        {
            await m_oDomainSigninModel.UnInitialize();
        }
    }
}

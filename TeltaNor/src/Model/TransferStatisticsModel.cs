/*
 * Collects one TransferStatistics entry per route for a download or upload pass, tagged with the
 * mode given at construction. Each entry is fixed once built: route key, ID, database, state,
 * optional message and route version.
 */
using TeltaNor.Service;
using System;
using System.Collections.Generic;

namespace TeltaNor.Model
{
    public class TransferStatisticsModel
    {
        public enum TransferMode
        {
            None,
            Download,
            Upload
        }
        public TransferMode RouteTransferMode { get; private set; } = TransferMode.None;
        public List<TransferStatistics> RouteTransferStatistics { get; private set; } = new List<TransferStatistics>();


        public TransferStatisticsModel(TransferMode oMode)
        {
            RouteTransferMode = oMode;
        }

        public class TransferStatistics
        {
            public Guid RoutePK { get; private set; } = Guid.Empty;
            public string RouteID { get; private set; } = string.Empty;
            public string Database { get; private set; } = string.Empty;
            public string Message { get; private set; } = string.Empty;

            /// <summary>
            /// The message is kept only for the Failed and Uploaded states. Any other state
            /// discards it and leaves Message empty.
            /// </summary>
            public TransferStatistics(string strDatabase, Guid gRoute, string strRouteID, RouteTransferState oTransferState, string strMessage = "", long lRouteVersion = 0)
            {
                this.RoutePK = gRoute;
                this.RouteID = strRouteID;
                this.Database = strDatabase;
                this.TransferState = oTransferState;
                this.RouteVersion = lRouteVersion;
                if (this.TransferState.Equals(RouteTransferState.Failed) || this.TransferState.Equals(RouteTransferState.Uploaded))
                {
                    this.Message = strMessage;
                }
            }

            public enum RouteTransferState
            {
                None,
                Downloaded,
                Uploaded,
                Failed,
                Cancelled,
                NoPoints
            }

            public RouteTransferState TransferState { get; private set; } = RouteTransferState.None;
            public long RouteVersion { get; private set; } = -1;
            /// <summary>
            /// Convert.ToInt32 throws OverflowException when RouteVersion lies outside the int
            /// range. Otherwise the result is true when VersionDBInspectMT says the version isn't
            /// current.
            /// </summary>
            public bool IsConvertable()
            {
                return !VersionDBInspectMT.IsCurrent(System.Convert.ToInt32(this.RouteVersion));
            }

            /// <summary>
            /// Splits the message on commas and needs at least 17 fields. The ninth field, index 8,
            /// must parse as a count above zero. For 0,0,0,0,0,0,0,0,3 followed by eight more
            /// fields the result is true, while an empty message splits into a single field and
            /// gives false.
            /// </summary>
            public bool ImportedNewWorkRequests()
            {
                string[] accessLog = this.Message.Split(',');
                int newWR = 0;
                return accessLog.Length >= 17 && int.TryParse(accessLog[8], out newWR) && newWR > 0;
            }
        }
    }
}

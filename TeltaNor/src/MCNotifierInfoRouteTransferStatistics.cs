/*
 * Notification payload telling listeners whether route statistics relate to a download or an
 * upload, tagged with the RouteTransferStatistics kind.
 */
namespace TeltaNor
{
    public class MCNotifierInfoRouteTransferStatistics : MCNotifierInfo
    {
        /// <summary>
        /// Downloaded is 0 and Uploaded 1, which differs from the same-named enum in
        /// MCNotifierInfoRouteTransferUpdate, so the two must not be cast into each other.
        /// </summary>
        public enum TransferState { Downloaded, Uploaded };
        public MCNotifierInfoRouteTransferStatistics.TransferState RouteTransferState { get; private set; }

        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.RouteTransferStatistics;

        public MCNotifierInfoRouteTransferStatistics(MCNotifierInfoRouteTransferStatistics.TransferState oState)
        {
            NotifierType = NotifierID;
            RouteTransferState = oState;
        }
    }
}

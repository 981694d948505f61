/*
 * Notification payload reporting a route transfer state, which may be none, downloaded or
 * uploaded, tagged with the RouteTransferUpdate kind.
 */
namespace TeltaNor
{
    public class MCNotifierInfoRouteTransferUpdate : MCNotifierInfo
    {
        /// <summary>
        /// Because None takes 0, Downloaded is 1 and Uploaded is 2. A default-initialized value
        /// therefore reads as None.
        /// </summary>
        public enum TransferState { None, Downloaded, Uploaded };
        public MCNotifierInfoRouteTransferUpdate.TransferState RouteTransferState { get; private set; }

        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.RouteTransferUpdate;

        public MCNotifierInfoRouteTransferUpdate(MCNotifierInfoRouteTransferUpdate.TransferState oState)
        {
            NotifierType = NotifierID;
            RouteTransferState = oState;
        }
    }
}

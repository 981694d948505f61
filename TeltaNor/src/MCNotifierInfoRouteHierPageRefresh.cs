/*
 * Notification payload with no data fields; its RouteHierPageRefresh kind is the whole message, so
 * receiving it is the signal.
 */
namespace TeltaNor
{
    public class MCNotifierInfoRouteHierPageRefresh : MCNotifierInfo
    {
        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.RouteHierPageRefresh;

        public MCNotifierInfoRouteHierPageRefresh()
        {
            NotifierType = NotifierID;
        }
    }
}

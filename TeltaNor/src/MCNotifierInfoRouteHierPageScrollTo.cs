/*
 * Notification payload with no data fields; its RouteHierPageScrollTo kind is the whole message,
 * so receiving it is the signal.
 */
namespace TeltaNor
{
    public class MCNotifierInfoRouteHierPageScrollTo : MCNotifierInfo
    {
        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.RouteHierPageScrollTo;

        public MCNotifierInfoRouteHierPageScrollTo()
        {
            NotifierType = NotifierID;
        }
    }
}

/*
 * Notification payload carrying one integer search target, tagged with the
 * RouteHierSearchTargetUpdate kind.
 */
namespace TeltaNor
{
    public class MCNotifierInfoRouteHierSearchTargetUpdate : MCNotifierInfo
    {
        public int SearchTarget { get; protected set; } = 2;

        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.RouteHierSearchTargetUpdate;

        public MCNotifierInfoRouteHierSearchTargetUpdate(int iSearchTarget)
        {
            NotifierType = NotifierID;
            // The constructor argument always replaces the initializer value of 2.
            SearchTarget = iSearchTarget;
        }
    }
}

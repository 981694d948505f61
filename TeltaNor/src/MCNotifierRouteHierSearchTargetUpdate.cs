/*
 * Adapter that publishes search-target payloads through MessagingCenter with this notifier as the
 * sender.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierRouteHierSearchTargetUpdate : IMCNotifier
    {
        public MCNotifierRouteHierSearchTargetUpdate()
        {
        }

        public void Notify(MCNotifierInfo oArg)
        {
            MCNotifierInfoRouteHierSearchTargetUpdate oMarg = oArg as MCNotifierInfoRouteHierSearchTargetUpdate;

            if (oMarg != null)
            {
                // A listener must use this sender type, this payload type and the
                // RouteHierSearchTargetUpdate text as key, or it will not be called.
                MessagingCenter.Send(this, MCNotifierInfoRouteHierSearchTargetUpdate.NotifierID.ToString(), oMarg);
            }
        }
    }
}

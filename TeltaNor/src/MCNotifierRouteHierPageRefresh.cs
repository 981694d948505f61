/*
 * Adapter from the notifier interface to MessagingCenter for route-hierarchy refresh signals. The
 * key is the enum text of the payload's NotifierID.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierRouteHierPageRefresh : IMCNotifier
    {
        public MCNotifierRouteHierPageRefresh()
        {
        }

        public void Notify(MCNotifierInfo oArg)
        {
            MCNotifierInfoRouteHierPageRefresh oMarg = oArg as MCNotifierInfoRouteHierPageRefresh;

            // The as-cast yields null for other payload types, and those are ignored.
            if (oMarg != null)
            {
                MessagingCenter.Send(this, MCNotifierInfoRouteHierPageRefresh.NotifierID.ToString(), oMarg);
            }
        }
    }
}

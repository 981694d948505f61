/*
 * Adapter from the notifier interface to MessagingCenter for route-hierarchy scroll signals. The
 * key is the enum text of the payload's NotifierID.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierRouteHierPageScrollTo : IMCNotifier
    {
        public MCNotifierRouteHierPageScrollTo()
        {
        }

        public void Notify(MCNotifierInfo oArg)
        {
            MCNotifierInfoRouteHierPageScrollTo oMarg = oArg as MCNotifierInfoRouteHierPageScrollTo;

            if (oMarg != null)
            {
                // MessagingCenter runs matching callbacks on the calling thread, so Notify returns
                // only after they finish.
                MessagingCenter.Send(this, MCNotifierInfoRouteHierPageScrollTo.NotifierID.ToString(), oMarg);
            }
        }
    }
}

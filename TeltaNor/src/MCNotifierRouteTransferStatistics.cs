/*
 * Adapter that publishes route-statistics payloads through MessagingCenter, keyed by their
 * NotifierID text.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierRouteTransferStatistics : IMCNotifier
    {
        public MCNotifierRouteTransferStatistics()
        {
        }

        public void Notify(MCNotifierInfo oArg)
        {
            MCNotifierInfoRouteTransferStatistics oMarg = oArg as MCNotifierInfoRouteTransferStatistics;

            // A null argument or a payload of the wrong type is dropped without error.
            if (oMarg != null)
            {
                MessagingCenter.Send(this, MCNotifierInfoRouteTransferStatistics.NotifierID.ToString(), oMarg);
            }
        }
    }
}

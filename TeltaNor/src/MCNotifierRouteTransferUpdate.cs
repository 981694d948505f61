/*
 * Adapter that publishes route-transfer state payloads through MessagingCenter, keyed by their
 * NotifierID text.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierRouteTransferUpdate : IMCNotifier
    {
        public MCNotifierRouteTransferUpdate()
        {
        }

        public void Notify(MCNotifierInfo oArg)
        {
            MCNotifierInfoRouteTransferUpdate oMarg = oArg as MCNotifierInfoRouteTransferUpdate;

            // Any payload that is not a MCNotifierInfoRouteTransferUpdate is ignored.
            if (oMarg != null)
            {
                MessagingCenter.Send(this, MCNotifierInfoRouteTransferUpdate.NotifierID.ToString(), oMarg);
            }
        }

    }
}

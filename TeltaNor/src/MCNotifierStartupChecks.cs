/*
 * Adapter that passes startup-check signals to MessagingCenter with this notifier as the sender.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierStartupChecks : IMCNotifier
    {
        public MCNotifierStartupChecks()
        {
        }

        public void Notify(MCNotifierInfo oArg)
        {
            MCNotifierInfoStartupChecks oMarg = oArg as MCNotifierInfoStartupChecks;

            // The as-cast filters out null and foreign payload types, so nothing is sent for them.
            if (oMarg != null)
            {
                MessagingCenter.Send(this, MCNotifierInfoStartupChecks.NotifierID.ToString(), oMarg);
            }
        }
    }
}

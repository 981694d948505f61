/*
 * Adapter that passes startup-check results to MessagingCenter, keyed by the StartupChecksUpdate
 * enum text.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierStartupChecksUpdate : IMCNotifier
    {
        public MCNotifierStartupChecksUpdate()
        {
        }

        public void Notify(MCNotifierInfo oArg)
        {
            MCNotifierInfoStartupChecksUpdate oMarg = oArg as MCNotifierInfoStartupChecksUpdate;

            if (oMarg != null)
            {
                // Subscribers on the calling thread run before Notify returns. Any user-interface
                // work they do must therefore suit that thread.
                MessagingCenter.Send(this, MCNotifierInfoStartupChecksUpdate.NotifierID.ToString(), oMarg);
            }
        }
    }
}

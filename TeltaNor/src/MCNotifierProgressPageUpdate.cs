/*
 * Forwards progress-page payloads to Xamarin.Forms MessagingCenter, keyed by the text of the
 * payload's NotifierID enum value.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierProgressPageUpdate : IMCNotifier
    {
        public MCNotifierProgressPageUpdate()
        {
        }

        public void Notify(MCNotifierInfo oArg)
        {
            MCNotifierInfoProgressPageUpdate oMarg = oArg as MCNotifierInfoProgressPageUpdate;

            if (oMarg != null)
            {
                // A subscriber receives this only if it subscribed with this sender type,
                // MCNotifierInfoProgressPageUpdate as argument type, and the same key.
                MessagingCenter.Send(this, MCNotifierInfoProgressPageUpdate.NotifierID.ToString(), oMarg);
            }
        }
    }
}

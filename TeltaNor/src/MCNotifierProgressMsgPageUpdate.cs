/*
 * Forwards progress-message payloads to Xamarin.Forms MessagingCenter, keyed by the payload
 * class's NotifierID text, with this notifier as the sender.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierProgressMsgPageUpdate : IMCNotifier
    {
        public MCNotifierProgressMsgPageUpdate()
        {
        }

        public void Notify(MCNotifierInfo oArg)
        {
            MCNotifierInfoProgressMsgPageUpdate oMarg = oArg as MCNotifierInfoProgressMsgPageUpdate;

            // A null argument or any other payload type is dropped silently.
            if (oMarg != null)
            {
                MessagingCenter.Send(this, MCNotifierInfoProgressMsgPageUpdate.NotifierID.ToString(), oMarg);
            }
        }
    }
}

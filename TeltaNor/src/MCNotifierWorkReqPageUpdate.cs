/*
 * Adapter that forwards work-request page results to MessagingCenter, keyed by the
 * WorkReqPageUpdate enum text.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierWorkReqPageUpdate : IMCNotifier
    {
        public MCNotifierWorkReqPageUpdate()
        {
        }

        public void Notify(MCNotifierInfo oArg)
        {
            MCNotifierInfoWorkReqPageUpdate oMarg = oArg as MCNotifierInfoWorkReqPageUpdate;

            // Only MCNotifierInfoWorkReqPageUpdate payloads pass; anything else is dropped without
            // error.
            if (oMarg != null)
            {
                MessagingCenter.Send(this, MCNotifierInfoWorkReqPageUpdate.NotifierID.ToString(), oMarg);
            }
        }
    }
}

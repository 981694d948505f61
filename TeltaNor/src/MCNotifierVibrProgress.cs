/*
 * Adapter that forwards vibration progress payloads to MessagingCenter. The key is the
 * VibrProcProgress enum text, not the class name.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierVibrProgress : IMCNotifier
    {
        public MCNotifierVibrProgress()
        {
        }

        public void Notify(MCNotifierInfo oArg)
        {
            MCNotifierInfoVibrProgress oMarg = oArg as MCNotifierInfoVibrProgress;

            // A null argument or a foreign payload type is ignored silently.
            if (oMarg != null)
            {
                MessagingCenter.Send(this, MCNotifierInfoVibrProgress.NotifierID.ToString(), oMarg);
            }
        }
    }
}

/*
 * Passes MCNotifierInfoCancelOperation payloads to MessagingCenter under their ID text; any other
 * argument type produces no message.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierCancelOperation : IMCNotifier
    {
        public void Notify(MCNotifierInfo oArg)
        {
            if (oArg is MCNotifierInfoCancelOperation oInfo)
            {
                MessagingCenter.Send(this, MCNotifierInfoCancelOperation.NotifierID.ToString(), oInfo);
            }
        }
    }
}

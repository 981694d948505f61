/*
 * Republishes route-criteria results through MessagingCenter with this notifier as the sender.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierRouteCriteria : IMCNotifier
    {
        public void Notify(MCNotifierInfo oArg)
        {
            MCNotifierInfoRouteCriteria oMarg = oArg as MCNotifierInfoRouteCriteria;

            // A mismatched payload type or a null argument sends nothing.
            if (oMarg != null)
            {
                MessagingCenter.Send(this, MCNotifierInfoRouteCriteria.NotifierID.ToString(), oMarg);
            }
        }
    }
}

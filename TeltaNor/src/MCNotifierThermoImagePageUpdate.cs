/*
 * Adapter that passes thermo-image document payloads to MessagingCenter with this notifier as the
 * sender.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierThermoImagePageUpdate : IMCNotifier
    {
        public MCNotifierThermoImagePageUpdate()
        {
        }

        public void Notify(MCNotifierInfo oArg)
        {
            MCNotifierInfoThermoImagePageUpdate oMarg = oArg as MCNotifierInfoThermoImagePageUpdate;

            // A listener gets the payload object itself, so it shares the DocData array with every
            // other listener.
            if (oMarg != null)
            {
                MessagingCenter.Send(this, MCNotifierInfoThermoImagePageUpdate.NotifierID.ToString(), oMarg);
            }
        }
    }
}

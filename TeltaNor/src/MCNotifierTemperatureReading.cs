/*
 * Adapter that publishes copied temperature readings through MessagingCenter, keyed by their
 * NotifierID text.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierTemperatureReading : IMCNotifier
    {
        public MCNotifierTemperatureReading()
        {
        }

        public void Notify(MCNotifierInfo oArg)
        {
            MCNotifierInfoTemperatureReading oMarg = oArg as MCNotifierInfoTemperatureReading;

            // A null argument or a payload of another type produces no message.
            if (oMarg != null)
            {
                MessagingCenter.Send(this, MCNotifierInfoTemperatureReading.NotifierID.ToString(), oMarg);
            }
        }
    }
}

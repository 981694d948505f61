/*
 * Forwards only MCNotifierInfoBarcodeReading arguments to MessagingCenter, using the notifier ID
 * text as the message name.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierBarcodeReading : IMCNotifier
    {
        public void Notify(MCNotifierInfo oArg)
        {
            if (oArg is MCNotifierInfoBarcodeReading oInfo)
            {
                MessagingCenter.Send(this, MCNotifierInfoBarcodeReading.NotifierID.ToString(), oInfo);
            }
        }
    }
}

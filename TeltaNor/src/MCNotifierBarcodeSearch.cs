/*
 * Sends only MCNotifierInfoBarcodeSearch payloads through MessagingCenter under their ID text;
 * arguments of any other type are ignored.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierBarcodeSearch : IMCNotifier
    {
        public void Notify(MCNotifierInfo oArg)
        {
            if (oArg is MCNotifierInfoBarcodeSearch oInfo)
            {
                MessagingCenter.Send(this, MCNotifierInfoBarcodeSearch.NotifierID.ToString(), oInfo);
            }
        }
    }
}

/*
 * Forwards MCNotifierInfoDataServiceCmd payloads to MessagingCenter using the notifier ID's text
 * as the message name; other types are ignored.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierDataServiceCmd : IMCNotifier
    {
        public void Notify(MCNotifierInfo oArg)
        {
            if (oArg is MCNotifierInfoDataServiceCmd oInfo)
            {
                MessagingCenter.Send(this, MCNotifierInfoDataServiceCmd.NotifierID.ToString(), oInfo);
            }
        }
    }
}

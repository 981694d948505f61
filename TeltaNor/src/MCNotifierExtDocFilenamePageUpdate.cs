/*
 * Sends MCNotifierInfoExtDocFilenamePageUpdate payloads through MessagingCenter under their ID
 * text; arguments of other types produce no message.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierExtDocFilenamePageUpdate : IMCNotifier
    {
        public void Notify(MCNotifierInfo oArg)
        {
            if (oArg is MCNotifierInfoExtDocFilenamePageUpdate oInfo)
            {
                MessagingCenter.Send(this, MCNotifierInfoExtDocFilenamePageUpdate.NotifierID.ToString(), oInfo);
            }
        }
    }
}

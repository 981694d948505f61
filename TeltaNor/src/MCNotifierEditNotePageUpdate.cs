/*
 * Forwards only MCNotifierInfoEditNotePageUpdate payloads to MessagingCenter, using the notifier
 * ID text as the message name.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierEditNotePageUpdate : IMCNotifier
    {
        public void Notify(MCNotifierInfo oArg)
        {
            if (oArg is MCNotifierInfoEditNotePageUpdate oInfo)
            {
                MessagingCenter.Send(this, MCNotifierInfoEditNotePageUpdate.NotifierID.ToString(), oInfo);
            }
        }
    }
}

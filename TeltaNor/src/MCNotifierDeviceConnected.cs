/*
 * Publishes MCNotifierInfoDeviceConnected payloads through MessagingCenter under their ID text;
 * subscribers must declare this class as sender and that payload type.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierDeviceConnected : IMCNotifier
    {
        #region IMCNotifier

        public void Notify(MCNotifierInfo oArg)
        {
            if (oArg is MCNotifierInfoDeviceConnected oInfo)
            {
                MessagingCenter.Send(this, MCNotifierInfoDeviceConnected.NotifierID.ToString(), oInfo);
            }
        }
        #endregion
    }
}

/*
 * Sends only MCNotifierInfoColorPickerPageLaunch payloads through MessagingCenter; subscribers
 * must use this class as sender type and that payload type.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    class MCNotifierColorPickerPageLaunch : IMCNotifier
    {
        public void Notify(MCNotifierInfo oArg)
        {
            if (oArg is MCNotifierInfoColorPickerPageLaunch oInfo)
            {
                MessagingCenter.Send(this, MCNotifierInfoColorPickerPageLaunch.NotifierID.ToString(), oInfo);
            }
        }
    }
}

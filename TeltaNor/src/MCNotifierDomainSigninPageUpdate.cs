/*
 * Sends MCNotifierInfoDomainSigninPageUpdate payloads through MessagingCenter, named by their ID
 * text; an argument of any other type is silently dropped.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierDomainSigninPageUpdate : IMCNotifier
    {
        public void Notify(MCNotifierInfo oArg)
        {
            if (oArg is MCNotifierInfoDomainSigninPageUpdate oInfo)
            {
                MessagingCenter.Send(this, MCNotifierInfoDomainSigninPageUpdate.NotifierID.ToString(), oInfo);
            }
        }
    }
}

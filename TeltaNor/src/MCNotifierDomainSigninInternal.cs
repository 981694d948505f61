/*
 * Forwards MCNotifierInfoDomainSigninInternal payloads to MessagingCenter under their ID text; an
 * argument of any other type is silently dropped.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierDomainSigninInternal : IMCNotifier
    {
        public void Notify(MCNotifierInfo oArg)
        {
            if (oArg is MCNotifierInfoDomainSigninInternal oInfo)
            {
                MessagingCenter.Send(this, MCNotifierInfoDomainSigninInternal.NotifierID.ToString(), oInfo);
            }
        }
    }
}

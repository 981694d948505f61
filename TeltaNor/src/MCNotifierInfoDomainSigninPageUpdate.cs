/*
 * Carries a Cancel or OK result under the DomainSigninPageUpdate ID. Its enum is distinct from the
 * one in MCNotifierInfoDomainSigninInternal despite matching members, so values cannot be compared
 * directly across them.
 */
namespace TeltaNor
{
    public class MCNotifierInfoDomainSigninPageUpdate : MCNotifierInfo
    {
        #region Definition of the type and its properties

        public enum EnumReturnCode { Cancel, OK };
        public MCNotifierInfoDomainSigninPageUpdate(EnumReturnCode enReturnCode)
        {
            NotifierType = NotifierID;
            ReturnCode = enReturnCode;
        }

        public EnumReturnCode ReturnCode { get; protected set; }

        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.DomainSigninPageUpdate;

        #endregion
    }
}

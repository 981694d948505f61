/*
 * Carries a Cancel or OK result under the DomainSigninInternal ID. Its enum is a separate type
 * from the identically named one in MCNotifierInfoDomainSigninPageUpdate, so comparing values
 * across the two needs a conversion.
 */
namespace TeltaNor
{
    public class MCNotifierInfoDomainSigninInternal : MCNotifierInfo
    {
        #region Definition of the type and its properties

        public enum EnumReturnCode { Cancel, OK };
        public MCNotifierInfoDomainSigninInternal(EnumReturnCode enReturnCode)
        {
            NotifierType = NotifierID;
            ReturnCode = enReturnCode;
        }

        public EnumReturnCode ReturnCode { get; protected set; }

        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.DomainSigninInternal;

        #endregion
    }
}

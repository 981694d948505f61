/*
 * Notification payload reporting whether the work-request page step ended in Cancel or OK, tagged
 * with the WorkReqPageUpdate kind.
 */
namespace TeltaNor
{
    public class MCNotifierInfoWorkReqPageUpdate : MCNotifierInfo
    {
        public enum EnumReturnCode { Cancel, OK };
        public MCNotifierInfoWorkReqPageUpdate.EnumReturnCode ReturnCode { get; protected set; }

        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.WorkReqPageUpdate;

        /// <summary>
        /// The code has no default here, unlike the startup-checks payload, so every caller must
        /// choose Cancel or OK.
        /// </summary>
        public MCNotifierInfoWorkReqPageUpdate(MCNotifierInfoWorkReqPageUpdate.EnumReturnCode enReturnCode)
        {
            NotifierType = NotifierID;
            ReturnCode = enReturnCode;
        }
    }
}

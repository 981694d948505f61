/*
 * Notification payload reporting how a route-criteria step ended, as a result code tagged with the
 * RouteCriteria kind.
 */
namespace TeltaNor
{
    public class MCNotifierInfoRouteCriteria : MCNotifierInfo
    {
        /// <summary>
        /// Unknown is an alias of None: both equal 0 and compare equal.
        /// </summary>
        public enum ResultCode { None, Cancel, OK, Unknown = None };
        public MCNotifierInfoRouteCriteria.ResultCode Code { get; private set; }

        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.RouteCriteria;

        public MCNotifierInfoRouteCriteria(MCNotifierInfoRouteCriteria.ResultCode eCode)
        {
            NotifierType = NotifierID;
            Code = eCode;
        }
    }
}

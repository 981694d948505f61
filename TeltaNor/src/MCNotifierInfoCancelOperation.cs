/*
 * Carries no data beyond NotifierType, which the constructor sets to the CancelOperation ID.
 */
namespace TeltaNor
{
    public class MCNotifierInfoCancelOperation : MCNotifierInfo
    {
        public MCNotifierInfoCancelOperation()
        {
            NotifierType = NotifierID;
        }
        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.CancelOperation;
    }
}

/*
 * Notification payload with no data fields, tagged with the StartupChecks kind; sending it is the
 * entire message.
 */
namespace TeltaNor
{
    public class MCNotifierInfoStartupChecks : MCNotifierInfo
    {
        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.StartupChecks;

        public MCNotifierInfoStartupChecks()
        {
            NotifierType = NotifierID;
        }
    }
}

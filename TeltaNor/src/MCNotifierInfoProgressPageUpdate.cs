/*
 * Notification payload holding a progress value and a message text, stamped with the
 * ProgressPageUpdate kind so listeners can recognise it.
 */
using System;

namespace TeltaNor
{
    public class MCNotifierInfoProgressPageUpdate : MCNotifierInfo
    {
        public double Progress { get; protected set; }
        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.ProgressPageUpdate;

        public string Message { get; protected set; } = string.Empty;

        public MCNotifierInfoProgressPageUpdate(double dProgress, string strMessage)
        {
            NotifierType = NotifierID;

            Progress = dProgress;
            // A null strMessage overrides the empty-string initializer, so Message can still be
            // null.
            Message = strMessage;
        }
    }
}

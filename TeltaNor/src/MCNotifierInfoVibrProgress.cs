/*
 * Notification payload wrapping one vibration process-info object. Its kind is VibrProcProgress, a
 * name that differs from this class's name, so listeners must key on that enum member.
 */
namespace TeltaNor
{
    public class MCNotifierInfoVibrProgress : MCNotifierInfo
    {
        public TeltaNor.Model.VibrationProcessInfo ProcessInfo { get; protected set; }
        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.VibrProcProgress;

        public MCNotifierInfoVibrProgress(TeltaNor.Model.VibrationProcessInfo oProcInfo)
        {
            NotifierType = NotifierID;
            ProcessInfo = oProcInfo;
        }
    }
}

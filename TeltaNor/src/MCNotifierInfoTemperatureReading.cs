/*
 * Notification payload holding a temperature reading, tagged with the TemperatureReading kind. The
 * reading is held as a new TemperatureData built from the caller's object.
 */
namespace TeltaNor
{
    public class MCNotifierInfoTemperatureReading : MCNotifierInfo
    {
        public TeltaNor.Model.TemperatureData TempData { get; protected set; }
        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.TemperatureReading;

        public MCNotifierInfoTemperatureReading(TeltaNor.Model.TemperatureData oData)
        {
            NotifierType = NotifierID;

            // Builds a fresh object instead of keeping oData, so later reassignment of the
            // caller's members leaves this payload unchanged. Only these five members carry over,
            // and a null oData throws NullReferenceException.
            TempData = new TeltaNor.Model.TemperatureData(oData.Temperature, oData.TemperatureUnit)
            {
                ResultCode = oData.ResultCode,
                ErrorCode = oData.ErrorCode,
                Diagnostic = oData.Diagnostic
            };
        }
    }
}

/*
 * Notification payload carrying a Cancel/OK code plus a document's filename, short type code and
 * raw bytes, tagged with the ThermoImagePageUpdate kind.
 */
namespace TeltaNor
{
    public class MCNotifierInfoThermoImagePageUpdate : MCNotifierInfo
    {
        public enum EnumReturnCode { Cancel, OK };
        public string Filename { get; protected set; } = string.Empty;
        public short DocType { get; protected set; }
        public byte[] DocData { get; protected set; }
        public MCNotifierInfoThermoImagePageUpdate.EnumReturnCode ReturnCode { get; protected set; }

        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.ThermoImagePageUpdate;

        public MCNotifierInfoThermoImagePageUpdate(MCNotifierInfoThermoImagePageUpdate.EnumReturnCode enReturnCode,
            short nType, string strFilename, byte[] byData)
        {
            NotifierType = NotifierID;

            ReturnCode = enReturnCode;
            // A null strFilename overrides the empty-string initializer.
            Filename = strFilename;
            DocType = nType;
            // Stores the caller's array reference rather than a copy. Any write to byData after
            // construction shows through DocData to every listener.
            DocData = byData;
        }
    }
}

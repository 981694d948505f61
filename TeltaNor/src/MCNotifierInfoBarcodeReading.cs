/*
 * Carries a barcode scan result: success or failure, the barcode text and which input produced it.
 * IsAcceptedScan checks the source against the current AppReg settings, so the same instance can
 * be accepted or rejected depending on when it is called.
 */
namespace TeltaNor
{
    public class MCNotifierInfoBarcodeReading : MCNotifierInfo
    {
        public enum EnumResultCode { Failure, Success };

        public enum ScanSource
        {
            None,
            Laser,
            Nfc,
            Camera,
            SoftwareButton,
        }

        /// <summary>
        /// The constructor overwrites this default, so passing null leaves BarcodeID null.
        /// </summary>
        public string BarcodeID { get; protected set; } = string.Empty;
        public MCNotifierInfoBarcodeReading(EnumResultCode enResultCode, string strBarcodeID, ScanSource eSrc)
        {
            NotifierType = NotifierID;
            ResultCode = enResultCode;
            BarcodeID = strBarcodeID;
            Source = eSrc;
        }
        /// <summary>
        /// Copies the three data properties from another instance; NotifierType comes from the
        /// static NotifierID, not from the source.
        /// </summary>
        public MCNotifierInfoBarcodeReading(MCNotifierInfoBarcodeReading oInfo)
        {
            NotifierType = NotifierID;
            ResultCode = oInfo.ResultCode;
            BarcodeID = oInfo.BarcodeID;
            Source = oInfo.Source;
        }

        public EnumResultCode ResultCode { get; protected set; }

        public ScanSource Source { get; protected set; }

        /// <summary>
        /// Returns true if scanning is enabled for the input selection and false otherwise.
        /// </summary>
        public bool IsAcceptedScan()
        {
            // Laser and Nfc read their own AppReg switches, while Camera and SoftwareButton both
            // read SoftButtonScannerType, accepting only Camera and Wedge respectively.
            bool bConfigured = false;
            switch (Source)
            {
                case ScanSource.Camera:
                    bConfigured = AppReg.SoftButtonScannerType.Equals(Constant.SoftButtonScannerType.Camera);
                    break;

                case ScanSource.Laser:
                    bConfigured = AppReg.EnableDeviceScanButton;
                    break;

                case ScanSource.Nfc:
                    bConfigured = AppReg.EnableNfcRfid;
                    break;

                case ScanSource.SoftwareButton:
                    bConfigured = AppReg.SoftButtonScannerType.Equals(Constant.SoftButtonScannerType.Wedge);
                    break;

                // None, or any value outside the enum, throws instead of returning false.
                default:
                    throw new System.Exception("Invalid scan source type.");
            }
            return bConfigured;
        }
        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.BarcodeReading;
    }
}

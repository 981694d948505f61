/*
 * Supplies the localised scan prompt for the barcode page; it keeps no state and raises no change
 * notifications.
 */
namespace TeltaNor.ViewModel
{
    public class BarcodePageViewModel
        : ViewModelBase
    {
        public BarcodePageViewModel()
        {
        }       // ctor

        public string  ScanPrompt
        {
            get
            {
                return Resources.RESX.TeltaNorRes.IDS_Barcode_BarcodeScanPrompt;
            }
        }       // ScanPrompt

    }       // class BarcodePageViewModel
}       // namespace TeltaNor.ViewModel

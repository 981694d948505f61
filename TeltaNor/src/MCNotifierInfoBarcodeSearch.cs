/*
 * Carries a searched barcode ID. The constructor stamps NotifierType with the shared BarcodeSearch
 * ID and stores the given text, so a null argument stays null rather than empty.
 */
namespace TeltaNor
{
    class MCNotifierInfoBarcodeSearch : MCNotifierInfo
    {
        public string BarcodeID { get; protected set; } = string.Empty;

        /// <summary>Constructor</summary>
        public MCNotifierInfoBarcodeSearch(string strBarcodeID)
        {
            NotifierType = NotifierID;
            BarcodeID = strBarcodeID;
        }
        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.BarcodeSearch;
    }
}

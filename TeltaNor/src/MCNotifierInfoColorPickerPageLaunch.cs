/*
 * Carries a PickerPageViewModel reference for the color picker launch message. The constructor
 * stores the reference as given, null included, and sets NotifierType to the ColorPickerPageLaunch
 * ID.
 */
namespace TeltaNor
{
    public class MCNotifierInfoColorPickerPageLaunch : MCNotifierInfo
    {
        public MCNotifierInfoColorPickerPageLaunch(ViewModel.PickerPageViewModel oViewModel)
        {
            NotifierType = NotifierID;
            ViewModel = oViewModel;
        }
        public ViewModel.PickerPageViewModel ViewModel { get; protected set; }
        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.ColorPickerPageLaunch;
    }
}

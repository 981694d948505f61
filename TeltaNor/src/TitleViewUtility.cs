/*
 * Holds shared font sizes, text colour, image scales, priority and image file names for title-bar
 * command buttons as static values and constants.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class TitleViewUtility
    {
        /// <summary>
        /// Both font sizes come from the platform's named Title size for a Label, so they hold the
        /// same value.
        /// </summary>
        public static double CmdFontSize { get; } = Xamarin.Forms.Device.GetNamedSize(Xamarin.Forms.NamedSize.Title, typeof(Label));
        public static double FontSize { get; } = Device.GetNamedSize(NamedSize.Title, typeof(Label));
        public static Color TextColor { get; } = Color.White;

        #region - common/default values for icon buttons. -
        public const double   CmdImgScale   = 0.5;
        public const double   CmdBtnScaleX  = 1;
        #endregion

        #region - for contents page -
        public const int      CmdGoBackPriority = -1;
        public const double   CmdGoBackImgScale = 0.8;
        #endregion

        #region - (common/default) image source. -
        public const string CmdGoBackImgSource = "ic_outline_goback_white.png";
        public const string CmdActionImgSource = "ic_more_vert_black.png";
        #endregion
    }
}

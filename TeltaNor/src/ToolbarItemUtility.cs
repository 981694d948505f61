/*
 * Holds the default action image file name for toolbar items, the same file as
 * TitleViewUtility.CmdActionImgSource.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class ToolbarItemUtility
    {
        #region - (common/default) image source. -
        public const string ActionImgSource = "ic_more_vert_black.png";
        #endregion
        public ToolbarItemUtility() { }
    }
}

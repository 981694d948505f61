using MinspMobileReal.RouteHier;
using MInspCommon;
using Plugin.Media;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    public partial class RouteHierPage : ExPage
    {
        /// <summary>
        /// Member order sets each toolbar command's priority value, starting at zero for Barcode;
        /// reordering members changes their values.
        /// </summary>
        private enum EnumToolbarItemPriority
        {
            Barcode,
            Action,
            Upload,
            NewSession,
            Reset,
            OpState,
            SearchTarget,
            ScrollToLastPoint,
            Refresh
        }
    }
}

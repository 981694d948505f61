using System;
using System.Collections.ObjectModel;

using Xamarin.Forms;

using TeltaNor.Resources.RESX;

namespace TeltaNor.ViewModel
{
    /// <summary>
    /// Builds the popup picker over the app's colour palette, the colours AppReg can store.
    /// </summary>
    public class ColorPickerViewModel
    {
        private static readonly Color[] s_arrPalette =
        {
            Color.Black, Color.Blue, Color.Brown, Color.Crimson, Color.Cyan, Color.DarkBlue, Color.DarkGray, Color.DarkGreen,
            Color.DarkTurquoise, Color.DimGray, Color.Gray, Color.Green, Color.LightSkyBlue, Color.Lime, Color.Magenta, Color.Orange,
            Color.Orchid, Color.Plum, Color.Red, Color.SandyBrown, Color.SlateBlue, Color.White, Color.Yellow
        };

        /// <summary>
        /// Each row's Data is the Color, and the current colour starts selected. The caller's Id
        /// goes back as CallerID, so only the cell that opened the picker takes the reply.
        /// </summary>
        public static PickerPageViewModel GetColorPickerPageViewModel(Color? crCurrent, Guid gCallerID)
        {
            ObservableCollection<PickerPageItemViewModel> oListViewModel = new ObservableCollection<PickerPageItemViewModel>();
            foreach (Color crColor in s_arrPalette)
            {
                oListViewModel.Add(new PickerPageItemViewModel(crColor, AppReg.GetAppColorName(crColor), crColor == crCurrent));
            }
            return new PickerPageViewModel(oListViewModel, TeltaNorRes.IDS_ColorPickerPage_Title, string.Empty, false, gCallerID);
        }
    }
}

/*
 * Computes label opacity: fully opaque when enabled, and when disabled 0.25 for black labels and
 * 0.45 for any other color.
 */
using Xamarin.Forms;
using SkiaSharp;
using SkiaSharp.Extended.Svg;
using SkiaSharp.Views.Forms;
using TeltaNor;
using TeltaNor.Utility;
using TeltaNor.ViewModel;

namespace TeltaNor
{
	public static class ViewUtil
	{
		public static double LabelOpacity(Color clr, bool isEnabled)
		{
			if (isEnabled) { return 1.0; } else { return clr == Color.Black ? 0.25 : 0.45; }
		}
	}
}

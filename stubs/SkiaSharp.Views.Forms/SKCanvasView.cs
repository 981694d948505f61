// Replacement for SkiaSharp.Views.Forms (SKCanvasView, SKPaintSurfaceEventArgs, Extensions.ToSKColor):
// the view paints on a real SkiaSharp raster surface of its own size.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
	public class SKCanvasView : View
	{
		public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

		// Raises PaintSurface at once with a surface of Width x Height (at least 1x1, as before layout).
		public void InvalidateSurface()
		{
			var oInfo = new SKImageInfo(Math.Max(1, (int)Math.Ceiling(Width)), Math.Max(1, (int)Math.Ceiling(Height)));
			using (var oSurface = SKSurface.Create(oInfo))
				PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(oSurface, oInfo));
		}

		protected override void OnSizeAllocated(double dWidth, double dHeight)
		{
			base.OnSizeAllocated(dWidth, dHeight);
			InvalidateSurface();
		}
	}

	public class SKPaintSurfaceEventArgs : EventArgs
	{
		public SKPaintSurfaceEventArgs(SKSurface oSurface, SKImageInfo oInfo)
		{
			Surface = oSurface;
			Info = oInfo;
		}

		public SKSurface Surface { get; }
		public SKImageInfo Info { get; }
	}

	public static class Extensions
	{
		public static SKColor ToSKColor(this Color oColor) =>
			new SKColor((byte)(oColor.R * 255), (byte)(oColor.G * 255), (byte)(oColor.B * 255), (byte)(oColor.A * 255));
	}
}

/*
 * Provides static SkiaSharp paint-surface handlers that draw small icons for point-data rows. Each
 * handler clears the canvas first. If the sending canvas view is bound to a
 * PointDataValueBaseViewModel, it then draws either an alarm status through
 * UtilitySkia.DrawAlarmStatus or an SVG, loaded as an embedded resource from the App assembly and
 * rendered by UtilitySkia.DrawPictureSvg. The check-box handler takes its state as an argument
 * instead of reading a view model.
 */
using System.IO;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using TeltaNor.ViewModel;

namespace TeltaNor
{
	public class PointDataBaseViewImpl
	{
		public static void DrawAlarmStatusView(object sender, SKPaintSurfaceEventArgs args)
		{
			SKImageInfo info = args.Info;
			SKSurface surface = args.Surface;
			SKCanvas canvas = surface.Canvas;

			// Clearing before the binding check means a false flag or another binding context
			// leaves the surface blank and erases any earlier icon.
			canvas.Clear();

			if ((sender as SKCanvasView).BindingContext is PointDataValueBaseViewModel viewModel)
			{
				UtilitySkia.DrawAlarmStatus(info, canvas, viewModel.AlarmStatus);
			}
		}

		public static void DrawHistoryView(object sender, SKPaintSurfaceEventArgs args)
		{
			SKImageInfo info = args.Info;
			SKSurface surface = args.Surface;
			SKCanvas canvas = surface.Canvas;

			canvas.Clear();

			if ((sender as SKCanvasView).BindingContext is PointDataValueBaseViewModel viewModel)
			{
				if (viewModel.IsShowHistory)
                {
					// The resource is reopened on every paint and disposed after drawing. A
					// resource name not found in the assembly yields null, and nothing is drawn.
					using (Stream stream = ((App)Application.Current).GetType().Assembly.GetManifestResourceStream(UtilitySkia.GetShowHistorySvg()))
					{
						if (stream != null)
						{
							UtilitySkia.DrawPictureSvg(info, canvas, stream);
						}
					}
				}
            }
		}

		public static void DrawGraphView(object sender, SKPaintSurfaceEventArgs args)
		{
			SKImageInfo info = args.Info;
			SKSurface surface = args.Surface;
			SKCanvas canvas = surface.Canvas;

			canvas.Clear();

			if ((sender as SKCanvasView).BindingContext is PointDataValueBaseViewModel viewModel)
			{
				if (viewModel.IsShowGraph)
				{
					using (Stream stream = ((App)Application.Current).GetType().Assembly.GetManifestResourceStream(UtilitySkia.GetShowChartSvg()))
					{
						if (stream != null)
						{
							UtilitySkia.DrawPictureSvg(info, canvas, stream);
						}
					}
				}
			}
		}

		public static void DrawCheckBoxView(SKPaintSurfaceEventArgs args, bool? bValue)
		{
			SKImageInfo info = args.Info;
			SKSurface surface = args.Surface;
			SKCanvas canvas = surface.Canvas;

			canvas.Clear();

			// Three-way choice: null picks the indeterminate SVG, true the checked SVG and false
			// the unchecked SVG.
			string checkBoxSvg = bValue == null ? UtilitySkia.GetCheckBoxIndeterminateSvg() : bValue == true ? UtilitySkia.GetCheckBoxCheckedSvg() : UtilitySkia.GetCheckBoxUncheckedSvg();

			using (Stream stream = ((App)Application.Current).GetType().Assembly.GetManifestResourceStream(checkBoxSvg))
			{
				if (stream != null)
				{
					UtilitySkia.DrawPictureSvg(info, canvas, stream);
				}
			}
		}

		public static void DrawEditView(object sender, SKPaintSurfaceEventArgs args)
		{
			SKImageInfo info = args.Info;
			SKSurface surface = args.Surface;
			SKCanvas canvas = surface.Canvas;

			canvas.Clear();

			if ((sender as SKCanvasView).BindingContext is PointDataValueBaseViewModel viewModel)
			{
				// Unlike the history and graph handlers, no flag is checked here, so any matching
				// view model gets the edit icon.
				using (Stream stream = ((App)Application.Current).GetType().Assembly.GetManifestResourceStream(UtilitySkia.GetEditSvg()))
				{
					if (stream != null)
					{
						UtilitySkia.DrawPictureSvg(info, canvas, stream);
					}
				}
			}
		}
	}
}

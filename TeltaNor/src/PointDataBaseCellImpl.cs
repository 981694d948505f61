/*
 * Static SkiaSharp paint handlers that draw the small icons in a data point cell. Each handler
 * clears its canvas first, then draws only when its condition holds. Most read the painted
 * canvas's binding context as a PointDataValueBaseViewModel and use its flags or alarm status to
 * decide what to draw. The SVG icons are read as embedded resources from the assembly that holds
 * the running App type. The handlers share no state, so they can be attached to any number of
 * canvases in any order.
 */
using Xamarin.Forms;
using SkiaSharp;
using SkiaSharp.Views.Forms;

using Newtonsoft.Json;

using TeltaNor.ViewModel;

namespace TeltaNor
{
    public class PointDataBaseCellImpl
    {
        public static void DrawAlarmStatusView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            // Clearing first makes a repaint blank when there is no view model or its flag is off,
            // instead of keeping the previous drawing.
            canvas.Clear();
            // The handler expects to be attached to an SKCanvasView; a binding context of any
            // other type leaves the canvas cleared.
            PointDataValueBaseViewModel viewModel = (sender as SKCanvasView).BindingContext as PointDataValueBaseViewModel;
            if (viewModel != null)
            {
                UtilitySkia.DrawAlarmStatus(info, canvas, viewModel.AlarmStatus);
            }
        }

        public static void DrawHistoryView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();
            PointDataValueBaseViewModel viewModel = (sender as SKCanvasView).BindingContext as PointDataValueBaseViewModel;
            // The view model must be bound and IsShowHistory must be true; in any other case the
            // canvas stays empty.
            if (viewModel!=null && viewModel.IsShowHistory)
            {
                // The using block disposes the resource stream once the SVG has been drawn.
                using (var resourceStream = ((App)Xamarin.Forms.Application.Current).GetType().Assembly.GetManifestResourceStream(UtilitySkia.GetShowHistorySvg()))
                {
                    // A resource name that matches no embedded resource gives a null stream, and
                    // the icon is skipped without an error.
                    if (resourceStream != null)
                    {
                        UtilitySkia.DrawPictureSvg(info, canvas, resourceStream);
                    }
                }
            }
        }

        public static void DrawGraphView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();
            PointDataValueBaseViewModel viewModel = (sender as SKCanvasView).BindingContext as PointDataValueBaseViewModel;
            // This follows the same steps as the history icon but is shown only when IsShowGraph
            // is true.
            if (viewModel != null && viewModel.IsShowGraph)
            {
                using (var resourceStream = ((App)Xamarin.Forms.Application.Current).GetType().Assembly.GetManifestResourceStream(UtilitySkia.GetShowChartSvg()))
                {
                    if (resourceStream != null)
                    {
                        UtilitySkia.DrawPictureSvg(info, canvas, resourceStream);
                    }
                }
            }
        }

        /// <summary>
        /// The caller passes the check state directly, so no sender or view model is read here.
        /// </summary>
        public static void DrawCheckBoxView(SKPaintSurfaceEventArgs args, bool? bValue)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();

            string resourceName;
            // This maps three states to icons: null gives indeterminate, true gives checked and
            // false gives unchecked.
            if (bValue==null)
            {
                resourceName = UtilitySkia.GetCheckBoxIndeterminateSvg();
            }
            else if (bValue == true)
            {
                resourceName = UtilitySkia.GetCheckBoxCheckedSvg();
            }
            else
            {
                resourceName = UtilitySkia.GetCheckBoxUncheckedSvg();
            }
            using (var resourceStream = ((App)Xamarin.Forms.Application.Current).GetType().Assembly.GetManifestResourceStream(resourceName))
            {
                if (resourceStream != null)
                {
                    UtilitySkia.DrawPictureSvg(info, canvas, resourceStream);
                }
            }
        }

        public static void DrawEditView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;

            canvas.Clear();

            PointDataValueBaseViewModel viewModel = (sender as SKCanvasView).BindingContext as PointDataValueBaseViewModel;
            // The edit icon needs no flag and is drawn whenever any matching view model is bound.
            if (viewModel != null)
            {
                using (var resourceStream = ((App)Xamarin.Forms.Application.Current).GetType().Assembly.GetManifestResourceStream(UtilitySkia.GetEditSvg()))
                {
                    if (resourceStream != null)
                    {
                        UtilitySkia.DrawPictureSvg(info, canvas, resourceStream);
                    }
                }
            }
        }
    }
}

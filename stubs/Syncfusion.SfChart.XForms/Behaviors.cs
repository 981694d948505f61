// Plain stand-in for the paid Syncfusion.SfChart.XForms behaviors and annotations: the zoom and pan
// behavior sets the zoom state of the chart's axes; annotations hold what they are given.
using System;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public enum ZoomMode { X, Y, XY }

    public abstract class ChartBehavior : Element
    {
        internal SfChart Chart => Parent as SfChart;

        protected internal virtual void OnTouchDown(float pointX, float pointY) { }
        protected internal virtual void OnTouchMove(float pointX, float pointY) { }
        protected internal virtual void OnTouchUp(float pointX, float pointY) { }
        protected internal virtual void DoubleTap(float pointX, float pointY) { }
    }

    /// <summary>
    /// No touch handler is overridden, so pinch, pan, double tap and selection zooming do nothing
    /// here. Only the calls below change the zoom, unlike SfChart, where those gestures zoom and
    /// pan.
    /// </summary>
    public class ChartZoomPanBehavior : ChartBehavior
    {
        public ZoomMode ZoomMode { get; set; } = ZoomMode.XY;
        public bool EnableDoubleTap { get; set; } = true;
        public bool EnableSelectionZooming { get; set; }

        // Halves (ZoomIn) or doubles (ZoomOut) the visible span around its centre.
        public void ZoomIn() => Scale(0.5);
        public void ZoomOut() => Scale(2);

        public void Reset()
        {
            Chart?.PrimaryAxis?.SetZoom(1, 0);
            Chart?.SecondaryAxis?.SetZoom(1, 0);
        }

        public void ZoomByRange(ChartAxis axis, double start, double end) => axis.ZoomTo(start, end);

        public void ZoomByRange(DateTimeAxis axis, DateTime start, DateTime end) => axis.ZoomTo(start.ToOADate(), end.ToOADate());

        void Scale(double dScale)
        {
            if (ZoomMode != ZoomMode.Y)
                Scale(Chart?.PrimaryAxis, dScale);
            if (ZoomMode != ZoomMode.X)
                Scale(Chart?.SecondaryAxis, dScale);
        }

        static void Scale(ChartAxis oAxis, double dScale)
        {
            if (oAxis != null)
                oAxis.SetZoom(oAxis.ZoomFactor * dScale, oAxis.ZoomPosition + oAxis.ZoomFactor * (1 - dScale) / 2);
        }
    }

    public abstract class ChartAnnotation : Element
    {
        public string Text { get; set; }
    }

    public abstract class ShapeAnnotation : ChartAnnotation
    {
        public static readonly BindableProperty StrokeWidthProperty = BindableProperty.Create(nameof(StrokeWidth), typeof(double), typeof(ShapeAnnotation), 1.0);

        public Color StrokeColor { get; set; }

        public double StrokeWidth
        {
            get => (double)GetValue(StrokeWidthProperty);
            set => SetValue(StrokeWidthProperty, value);
        }
    }

    public abstract class LineAnnotation : ShapeAnnotation
    {
        public static readonly BindableProperty Y1Property = BindableProperty.Create(nameof(Y1), typeof(double), typeof(LineAnnotation), 0.0);

        public double Y1
        {
            get => (double)GetValue(Y1Property);
            set => SetValue(Y1Property, value);
        }
    }

    public class HorizontalLineAnnotation : LineAnnotation { }
}

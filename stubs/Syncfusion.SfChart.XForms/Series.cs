// Plain stand-in for the paid Syncfusion.SfChart.XForms series and data markers: they hold their data
// source, binding paths and look; no drawing.
using System;
using System.Collections;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public enum DataMarkerType { Ellipse, Square }
    public enum ChartScatterShapeType { Ellipse, Rectangle, Square }

    public class ChartDataMarkerLabelCreatedEventArgs : EventArgs { }

    public class ChartDataMarker
    {
        public bool ShowLabel { get; set; } = true;
        public bool ShowMarker { get; set; }
        public DataMarkerType MarkerType { get; set; }
        public double MarkerHeight { get; set; }
        public double MarkerWidth { get; set; }
    }

    public abstract class ChartSeries : Element
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ChartSeries), null);

        // Never raised here: no labels are drawn.
        public event EventHandler<ChartDataMarkerLabelCreatedEventArgs> DataMarkerLabelCreated { add { } remove { } }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public string XBindingPath { get; set; }
        public string YBindingPath { get; set; }
        public Color Color { get; set; }
        public double StrokeWidth { get; set; } = 1;
        public bool EnableTooltip { get; set; }
        public bool EnableDataPointSelection { get; set; }
        public Color SelectedDataPointColor { get; set; }
        /// <summary>
        /// Setting this here only stores the index: nothing is highlighted and no SelectionChanged
        /// is raised. SfChart instead marks that point with SelectedDataPointColor.
        /// </summary>
        public int SelectedDataPointIndex { get; set; } = -1;
        public bool ListenPropertyChange { get; set; }
        public ChartDataMarker DataMarker { get; set; }
    }

    public class LineSeries : ChartSeries { }
    public class FastLineSeries : ChartSeries { }

    public class ScatterSeries : ChartSeries
    {
        public Color StrokeColor { get; set; }
        public ChartScatterShapeType ShapeType { get; set; }
        public double ScatterHeight { get; set; }
        public double ScatterWidth { get; set; }
    }
}

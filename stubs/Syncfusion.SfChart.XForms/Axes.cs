// Plain stand-in for the paid Syncfusion.SfChart.XForms axes: each keeps its zoom state (factor and
// position over its range); the range is Minimum/Maximum where set, else the range of the series data.
using System;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public enum NumericalPadding { Auto, None, Round }
    public enum DateTimeRangePadding { Auto, Additional }

    public class ChartAxisTitle : Element
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ChartAxisTitle), null);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }

    public abstract class ChartAxis : Element
    {
        ChartAxisTitle m_oTitle;

        protected ChartAxis()
        {
            Title = new ChartAxisTitle();
        }

        public ChartAxisTitle Title
        {
            get => m_oTitle;
            set { m_oTitle = value; if (value != null) value.Parent = this; }
        }

        public bool IsVisible { get; set; } = true;

        /// <summary>
        /// Only the zoom calls in these stubs change ZoomFactor, and ZoomPosition is not public.
        /// SfChart exposes both as settable axis properties.
        /// </summary>
        public double ZoomFactor { get; internal set; } = 1;

        internal double ZoomPosition { get; set; }

        public double VisibleMinimum
        {
            get { GetRange(out double dLo, out double dHi); return dLo + ZoomPosition * (dHi - dLo); }
        }

        public double VisibleMaximum
        {
            get { GetRange(out double dLo, out double dHi); return dLo + (ZoomPosition + ZoomFactor) * (dHi - dLo); }
        }

        internal virtual double? RangeMinimum => null;
        internal virtual double? RangeMaximum => null;

        internal void GetRange(out double dLo, out double dHi)
        {
            double[] aValues = (Parent as SfChart)?.DataValues(this).ToArray() ?? new double[0];
            dLo = RangeMinimum ?? (aValues.Length > 0 ? aValues.Min() : 0);
            dHi = RangeMaximum ?? (aValues.Length > 0 ? aValues.Max() : 1);
            if (dHi <= dLo)
                dHi = dLo + 1;
        }

        // Shows start to end of the range.
        internal void ZoomTo(double dStart, double dEnd)
        {
            GetRange(out double dLo, out double dHi);
            SetZoom((dEnd - dStart) / (dHi - dLo), (dStart - dLo) / (dHi - dLo));
        }

        internal void SetZoom(double dFactor, double dPosition)
        {
            ZoomFactor = Math.Min(1, Math.Max(1e-6, dFactor));
            ZoomPosition = Math.Min(1 - ZoomFactor, Math.Max(0, dPosition));
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (Title != null)
                SetInheritedBindingContext(Title, BindingContext);
        }
    }

    public abstract class RangeAxisBase : ChartAxis { }

    public class NumericalAxis : RangeAxisBase
    {
        public double? Minimum { get; set; }
        public double? Maximum { get; set; }
        public NumericalPadding RangePadding { get; set; }

        internal override double? RangeMinimum => Minimum;
        internal override double? RangeMaximum => Maximum;
    }

    /// <summary>
    /// This axis has no Minimum or Maximum here, so its range always comes from the data. SfChart's
    /// logarithmic axis accepts both.
    /// </summary>
    public class LogarithmicAxis : RangeAxisBase { }

    public class DateTimeAxis : RangeAxisBase
    {
        public DateTimeRangePadding RangePadding { get; set; }
    }
}

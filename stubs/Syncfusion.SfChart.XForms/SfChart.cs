// Plain stand-in for the paid Syncfusion.SfChart.XForms SfChart: holds its axes, series, behaviors and
// annotations and hands its BindingContext on to them; no drawing. Axis values map linearly to the
// chart's size over each axis' visible range. SendTap is the host's touch on the chart.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public class ChartSeriesCollection : ObservableCollection<ChartSeries> { }
    public class ChartBehaviorCollection : ObservableCollection<ChartBehavior> { }
    public class ChartAnnotationCollection : ObservableCollection<ChartAnnotation> { }

    /// <summary>
    /// Only the index is carried here. SfChart's selection arguments also carry the selected series
    /// and the previous index.
    /// </summary>
    public class ChartSelectionEventArgs : EventArgs
    {
        internal ChartSelectionEventArgs(int iIndex)
        {
            SelectedDataPointIndex = iIndex;
        }

        public int SelectedDataPointIndex { get; }
    }

    public class SfChart : View
    {
        ChartAxis m_oPrimaryAxis;
        RangeAxisBase m_oSecondaryAxis;

        public SfChart()
        {
            Series.CollectionChanged += OnChildrenChanged;
            ChartBehaviors.CollectionChanged += OnChildrenChanged;
            ChartAnnotations.CollectionChanged += OnChildrenChanged;
        }

        public event EventHandler<ChartSelectionEventArgs> SelectionChanged;

        public ChartAxis PrimaryAxis
        {
            get => m_oPrimaryAxis;
            set { m_oPrimaryAxis = value; Adopt(value); }
        }

        public RangeAxisBase SecondaryAxis
        {
            get => m_oSecondaryAxis;
            set { m_oSecondaryAxis = value; Adopt(value); }
        }

        public ChartSeriesCollection Series { get; } = new ChartSeriesCollection();
        public ChartBehaviorCollection ChartBehaviors { get; } = new ChartBehaviorCollection();
        public ChartAnnotationCollection ChartAnnotations { get; } = new ChartAnnotationCollection();

        /// <summary>
        /// The mapping spans the whole view, Width by Height. SfChart maps over its plot area
        /// inside the axes, so the values differ from the real chart's near the edges.
        /// </summary>
        public double PointToValue(ChartAxis axis, Point point)
        {
            double dFraction = axis == SecondaryAxis ? 1 - point.Y / Height : point.X / Width;
            return axis.VisibleMinimum + dFraction * (axis.VisibleMaximum - axis.VisibleMinimum);
        }

        public double ValueToPoint(ChartAxis axis, double value)
        {
            double dFraction = (value - axis.VisibleMinimum) / (axis.VisibleMaximum - axis.VisibleMinimum);
            return axis == SecondaryAxis ? (1 - dFraction) * Height : dFraction * Width;
        }

        // The host's tap at (x, y): the behaviors get the touch, and each series that allows
        // selection selects its data point nearest to the tap.
        public void SendTap(float x, float y)
        {
            foreach (ChartBehavior oBehavior in ChartBehaviors.ToList())
            {
                oBehavior.OnTouchDown(x, y);
                oBehavior.OnTouchUp(x, y);
            }
            foreach (ChartSeries oSeries in Series.Where(s => s.EnableDataPointSelection).ToList())
            {
                int iBest = -1, i = 0;
                double dBest = double.PositiveInfinity;
                foreach (object oItem in oSeries.ItemsSource ?? new object[0])
                {
                    double dX = ValueToPoint(PrimaryAxis, ValueOf(oItem, oSeries.XBindingPath)) - x;
                    double dY = ValueToPoint(SecondaryAxis, ValueOf(oItem, oSeries.YBindingPath)) - y;
                    if (dX * dX + dY * dY < dBest)
                    {
                        dBest = dX * dX + dY * dY;
                        iBest = i;
                    }
                    i++;
                }
                // The nearest point is chosen however far from the tap it is. SfChart selects a
                // point only when the touch hits it.
                if (iBest >= 0)
                {
                    oSeries.SelectedDataPointIndex = iBest;
                    SelectionChanged?.Invoke(this, new ChartSelectionEventArgs(iBest));
                }
            }
        }

        // The values the series give this axis: X for the primary axis, Y for the secondary one.
        internal IEnumerable<double> DataValues(ChartAxis oAxis)
        {
            foreach (ChartSeries oSeries in Series)
                foreach (object oItem in oSeries.ItemsSource ?? new object[0])
                    yield return ValueOf(oItem, oAxis == SecondaryAxis ? oSeries.YBindingPath : oSeries.XBindingPath);
        }

        static double ValueOf(object oItem, string strPath)
        {
            object oValue = oItem?.GetType().GetProperty(strPath)?.GetValue(oItem);
            return oValue is DateTime dt ? dt.ToOADate() : Convert.ToDouble(oValue, CultureInfo.InvariantCulture);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (Element oChild in new Element[] { PrimaryAxis, SecondaryAxis }.Concat(Series).Concat(ChartBehaviors).Concat(ChartAnnotations))
                if (oChild != null)
                    SetInheritedBindingContext(oChild, BindingContext);
        }

        void OnChildrenChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (Element oChild in e.NewItems ?? new Element[0])
                Adopt(oChild);
        }

        void Adopt(Element oChild)
        {
            if (oChild != null)
                oChild.Parent = this;
        }
    }
}

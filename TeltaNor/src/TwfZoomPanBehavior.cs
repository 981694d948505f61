/*
 * Extends the chart zoom/pan behaviour so that a tap selects a point on the TWF chart. OnTouchDown
 * records the start point, and OnTouchUp calls FindNearestDataPointAndSetCurrentIndex only when
 * the finger moved 20 units or less on each axis. TheChart must be assigned before any touch ends.
 */
using System;
using Syncfusion.SfChart.XForms;


namespace TeltaNor
{
    public class TwfZoomPanBehavior : ChartZoomPanBehavior
    {
        public TwfChart TheChart { get; set; }



        private float m_downX;
        private float m_downY;

        protected override void OnTouchDown(float pointX, float pointY)
        {
            base.OnTouchDown(pointX, pointY);

            m_downX = pointX;
            m_downY = pointY;
        }

        protected override void OnTouchMove(float pointX, float pointY)
        {
            base.OnTouchMove(pointX, pointY);
        }

        protected override void OnTouchUp(float pointX, float pointY)
        {
            base.OnTouchUp(pointX, pointY);

            // Both differences must be within 20; a down at (10,10) and an up at (30,31) passes on
            // X (20) but fails on Y (21), so no point is selected.
            if (Math.Abs(m_downX - pointX) <= 20 && Math.Abs(m_downY - pointY) <= 20)
            {
                TheChart.FindNearestDataPointAndSetCurrentIndex(pointX, pointY);
            }
        }

        protected override void DoubleTap(float pointX, float pointY)
        {
            base.DoubleTap(pointX, pointY);
        }
    }
}

/*
 * Wraps one FftCoord X:Y pair for binding. Each setter writes through to the wrapped coord and
 * raises a change notification every time, even when the value is unchanged. FftChartVm moves its
 * cursor point through these setters.
 */
using System;

namespace TeltaNor.ViewModel
{
    public class FftCoordViewModel
        : ViewModelBase
    {
        public Double  ValueX
        {
            get
            {
                return m_oModel.ValueX;
            }
            set
            {
                m_oModel.ValueX = value;
                SetPropertyNotify("ValueX");
            }
        }       // ValueX

        public double  ValueY
        {
            get
            {
                return m_oModel.ValueY;
            }
            set
            {
                m_oModel.ValueY = value;
                SetPropertyNotify("ValueY");
            }
        }       // ValueY

        /// <summary>
        /// Created with the wrapper, so the getters and setters always have a coord to read and
        /// write.
        /// </summary>
        private Model.FftCoord  m_oModel = new Model.FftCoord();

    }       // class FftCoordViewModel
}       // namespace TeltaNor.ViewModel

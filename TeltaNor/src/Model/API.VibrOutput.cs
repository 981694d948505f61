/*
 * Holds the results of one vibration collection (waveform, spectrum, averaged spectrum and their
 * overall values) and can write them to test files.
 */
using System;
using TeltaNor.Resources.RESX;
using TeltaNor.ViewModel;
using RalreTec;

namespace TeltaNor.Model
{
    public class VibOutput
    {
        public double[] m_arrTWF;
        public double m_dOverall;
        public double[] m_arrFFT;
        public double[] m_arrFFTAvg;
        public double m_dOverallAvg;

        public void Init(UInt16 wSampleSize)
        {
            // Spectrum arrays get the sample count divided by 2.56, truncated: 1024 samples give
            // 400 entries.
            UInt16 wSizeFFT = VibU.CalcSizeFFT(wSampleSize);
            m_dOverall = 0.0;
            m_dOverallAvg = 0.0;

            m_arrTWF = new double[wSampleSize];
            m_arrFFT = new double[wSizeFFT];
            m_arrFFTAvg = new double[wSizeFFT];
        }

        public void Dump()
        {
            // Init must run first, because the arrays are null before it and dumping a null array
            // throws.
            TeltaNor.Model.VibU.DBG_DumpVectorDouble("80_Waveform.txt", m_arrTWF);
            TeltaNor.Model.VibU.DBG_DumpDouble("85_Overall.txt", m_dOverall);
            TeltaNor.Model.VibU.DBG_DumpVectorDouble("90_FFT.txt", m_arrFFT);
            TeltaNor.Model.VibU.DBG_DumpVectorDouble("95_FFTAvg.txt", m_arrFFTAvg);
            TeltaNor.Model.VibU.DBG_DumpDouble("99_OverallAvg.txt", m_dOverallAvg);
        }

    }
}

using System;
using TeltaNor.Utility;

namespace TeltaNor.Model
{
    /// <summary>
    /// FIR tap tables of the time waveform high-pass filter (TimeWaveForm.GetFIRFilterTaps), one per
    /// FMax index 0-14, named by that FMax's sample rate (2.56 x FMax, VibrationData's sample rate
    /// table). Low: the 2 Hz filter (TWFFilter 1), High: the 10 Hz filter (TWFFilter 2).
    /// Hamming-windowed sinc, worked out once; each instance gets its own copies.
    /// </summary>
    public class FIRCoeff
    {
        static readonly double[] s_arrSampleRate = { 256, 640, 1280, 1920, 2560, 3840, 5120, 6400, 7680, 10240, 12800, 19200, 25600, 32000, 38400 };
        static readonly double[][] s_arrLow = Array.ConvertAll(s_arrSampleRate, fs => HighPass(fs, 2.0));
        static readonly double[][] s_arrHigh = Array.ConvertAll(s_arrSampleRate, fs => HighPass(fs, 10.0));

        public readonly double[] sfTaps256Low = Copy(s_arrLow, 0), sfTaps256High = Copy(s_arrHigh, 0);
        public readonly double[] sfTaps640Low = Copy(s_arrLow, 1), sfTaps640High = Copy(s_arrHigh, 1);
        public readonly double[] sfTaps1280Low = Copy(s_arrLow, 2), sfTaps1280High = Copy(s_arrHigh, 2);
        public readonly double[] sfTaps1920Low = Copy(s_arrLow, 3), sfTaps1920High = Copy(s_arrHigh, 3);
        public readonly double[] sfTaps2560Low = Copy(s_arrLow, 4), sfTaps2560High = Copy(s_arrHigh, 4);
        public readonly double[] sfTaps3840Low = Copy(s_arrLow, 5), sfTaps3840High = Copy(s_arrHigh, 5);
        public readonly double[] sfTaps5120Low = Copy(s_arrLow, 6), sfTaps5120High = Copy(s_arrHigh, 6);
        public readonly double[] sfTaps6400Low = Copy(s_arrLow, 7), sfTaps6400High = Copy(s_arrHigh, 7);
        public readonly double[] sfTaps7680Low = Copy(s_arrLow, 8), sfTaps7680High = Copy(s_arrHigh, 8);
        public readonly double[] sfTaps10240Low = Copy(s_arrLow, 9), sfTaps10240High = Copy(s_arrHigh, 9);
        public readonly double[] sfTaps12800Low = Copy(s_arrLow, 10), sfTaps12800High = Copy(s_arrHigh, 10);
        public readonly double[] sfTaps19200Low = Copy(s_arrLow, 11), sfTaps19200High = Copy(s_arrHigh, 11);
        public readonly double[] sfTaps25600Low = Copy(s_arrLow, 12), sfTaps25600High = Copy(s_arrHigh, 12);
        public readonly double[] sfTaps32000Low = Copy(s_arrLow, 13), sfTaps32000High = Copy(s_arrHigh, 13);
        public readonly double[] sfTaps38400Low = Copy(s_arrLow, 14), sfTaps38400High = Copy(s_arrHigh, 14);

        static double[] Copy(double[][] arrTables, int nIndex)
        {
            return (double[])arrTables[nIndex].Clone();
        }

        // High pass = unit impulse less a unit-DC-gain low pass cut at sfCutOff. The odd length
        // makes the transition about sfCutOff wide, but at most 255 taps (a quarter of the
        // shortest 1024-sample record), so at high sample rates the cut-off is set by the length.
        static double[] HighPass(double sfSampleRate, double sfCutOff)
        {
            int nLength = Math.Min(255, (int)(3.3 * sfSampleRate / sfCutOff) | 1);
            int nMid = nLength / 2;
            double sfWc = 2.0 * sfCutOff / sfSampleRate;
            double sfSum = 0.0;
            double[] sfTaps = new double[nLength];

            SigMath.GetCoeffs_Window(sfTaps, (int)Window_t.SIGLIB_HAMMING, 0.0, nLength);
            for (int i = 0; i < nLength; i++)
            {
                sfTaps[i] *= (i == nMid) ? sfWc : Math.Sin(Math.PI * sfWc * (i - nMid)) / (Math.PI * (i - nMid));
                sfSum += sfTaps[i];
            }
            for (int i = 0; i < nLength; i++)
            {
                sfTaps[i] = -sfTaps[i] / sfSum;
            }
            sfTaps[nMid] += 1.0;
            return sfTaps;
        }
    }
}

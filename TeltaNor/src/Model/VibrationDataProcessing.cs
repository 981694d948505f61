/*
 * Turns one block of packed three-byte vibration samples into a processed time waveform, an
 * overall value and an FFT with its average, and hands out copies of the results. ProcessData
 * decodes the bytes into dRaw, then m_TWF converts, filters or integrates according to the reading
 * type. The overall value is computed from that waveform, and the processed waveform is then
 * passed to m_FFT. Each stage runs only while the previous one returned 0. Buffers, engines and
 * m_dOverallAvg persist between calls, so the averages rely on calls with NoIterration counting up
 * from 1. Results are read afterwards through the Get overloads, and GetError turns codes into
 * text.
 */
using System;


namespace TeltaNor.Model
{
    /// <summary>
    /// vibration data processing using vibration meter model
    /// </summary>
    public class VibrationDataProcessing
    {
        /// error
        public enum CalcError
        {
            /// <summary>
            /// Zero is the success code every stage returns; ProcessData passes back the nonzero
            /// members, and GetError turns them into resource text.
            /// </summary>
            None = 0,
            ConvAmplType = 1,
            ConvScaleFactorType = 2,
            ConvFreqType = 3,
            FIRFltr = 4,
            WindowType = 5,
            FFTArray = 6,
            InvalidSampleSize = 7,
            AmplitudeUnitType = 8,
            ReadingType = 9
        }

        //-----------------------------------------------------
        /// time waveform
        private TimeWaveForm m_TWF;

        //-----------------------------------------------------
        /// fft
        private FFT m_FFT;

        //-----------------------------------------------------
        /// raw data buffer
        double[] dRaw;

        //-----------------------------------------------------
        /// time waveform data buffer
        double[] dTWF;

        //-----------------------------------------------------
        /// time waveform data for processing buffer
        double[] dTWFProcY;

        //-----------------------------------------------------
        /// time waveform time buffer
        double[] dTWF_X;

        //-----------------------------------------------------
        /// fft data buffer
        double[] dFFT;

        //-----------------------------------------------------
        /// fft averaged data buffer
        double[] dFFTAverageY;

        //-----------------------------------------------------
        /// process progress
        VibrProgress.VibrProcProgress m_eProc;

        //---------------------------------------------------------
        public VibrationDataProcessing() : base()
        {
            // Both engines are kept while the sample size stays the same, so buffers are reused
            // by later calls of the same size.
            m_TWF = new TimeWaveForm();
            m_FFT = new FFT();
            // Both overall values start at zero; a call with NoIterration 1 replaces the average
            // outright.
            m_dOverall = 0;
            m_dOverallAvg = 0;
        }

        //---------------------------------------------------------
        /// <summary>
        /// gets overall value
        /// </summary>
        public double m_dOverall { get; protected set; }
        //---------------------------------------------------------
        /// <summary>
        /// gets overall averaged value
        /// </summary>
        public double m_dOverallAvg { get; protected set; }

        //---------------------------------------------------------
        /// <summary>
        /// get time waveform
        /// </summary>
        public bool GetTWF(ref float[] fDest)
        {
            // Returns the waveform filled from Get_RawY, narrowed to float; it returns false and
            // leaves fDest as it was before the first successful ProcessData.
            return GetArray(dTWF, ref fDest);
        }

        //---------------------------------------------------------
        /// <summary>
        /// get fast fourier transform
        /// </summary>
        public bool GetFFT(ref float[] fDest)
        {
            // Returns the FFT of the latest call; dFFT is filled only when the FFT stage ended
            // with code 0.
            return GetArray(dFFT, ref fDest);
        }

        //---------------------------------------------------------
        /// <summary>
        /// get fast fourier transform averaged
        /// </summary>
        public bool GetFFTAvg(ref float[] fDest)
        {
            // Returns the averaged spectrum that m_FFT has built across iterations up to the
            // latest call.
            return GetArray(dFFTAverageY, ref fDest);
        }
        

        //---------------------------------------------------------
        /// <summary>
        /// get time waveform
        /// </summary>
        public bool GetTWF(ref double[] dDest)
        {
            // Same as the float overload but without narrowing, reusing dDest when its length
            // already matches.
            return GetArray(dTWF, ref dDest);
        }

        //---------------------------------------------------------
        /// <summary>
        /// get fast fourier transform
        /// </summary>
        public bool GetFFT(ref double[] dDest)
        {
            return GetArray(dFFT, ref dDest);
        }

        //---------------------------------------------------------
        /// <summary>
        /// get fast fourier transform averaged
        /// </summary>
        public bool GetFFTAvg(ref double[] dDest)
        {
            return GetArray(dFFTAverageY, ref dDest);
        }
        

        //---------------------------------------------------------
        /// <summary>
        /// gets error
        /// </summary>
        public string GetError(int ErrCode)
        {
            string strErr = "";

            // The int is cast straight to CalcError; None and any code outside the enum, such as
            // the -1 from a refused FFT average, give an empty string.
            switch ((CalcError)ErrCode)
            {
                case CalcError.None:
                    strErr = "";
                    break;
                case CalcError.ConvAmplType:
                    strErr = TeltaNor.Resources.RESX.TeltaNorRes.IDS_VibrCalc_AmplType;
                    break;
                case CalcError.ConvFreqType:
                    strErr = TeltaNor.Resources.RESX.TeltaNorRes.IDS_VibrCalc_FreqType;
                    break;
                case CalcError.ConvScaleFactorType:
                    strErr = TeltaNor.Resources.RESX.TeltaNorRes.IDS_VibrCalc_ScaleFactorType;
                    break;
                case CalcError.FIRFltr:
                    strErr = TeltaNor.Resources.RESX.TeltaNorRes.IDS_VibrCalc_Fltr;
                    break;
                case CalcError.WindowType:
                    strErr = TeltaNor.Resources.RESX.TeltaNorRes.IDS_VibrCalc_Window;
                    break;
                case CalcError.FFTArray:
                    strErr = TeltaNor.Resources.RESX.TeltaNorRes.IDS_VibrCalc_FFTArray;
                    break;
                case CalcError.InvalidSampleSize:
                    strErr = TeltaNor.Resources.RESX.TeltaNorRes.IDS_VibrCalc_SampleSize;
                    break;
                case CalcError.AmplitudeUnitType:
                    strErr = TeltaNor.Resources.RESX.TeltaNorRes.IDS_VibrCalc_AmplUnitType;
                    break;
                case CalcError.ReadingType:
                    strErr = TeltaNor.Resources.RESX.TeltaNorRes.IDS_VibrCalc_ReadingType;
                    break;
                default:
                    strErr = "";
                    break;
            }

            return strErr;
        }


        //---------------------------------------------------------
        /// <summary>
        /// get array
        /// </summary>
        private bool GetArray(double[] dSrc, ref double[] dDest)
        {
            // False for a null or empty source, and the destination is then untouched; otherwise
            // the whole source is copied, so callers never hold the internal buffer.
            bool bRet = true;
            if (dSrc == null)
            {
                bRet = false;
            }
            else if (dSrc.Length == 0)
            {
                bRet = false;
            }
            else
            {
                // A destination of another length is replaced, so the ref argument can come back
                // as a new array: for example, a 1024-element array is swapped for a new
                // 2048-element one after the sample size changes.
                if (dDest == null || dDest.Length != dSrc.Length)
                {
                    dDest = null;
                    dDest = new double[dSrc.Length];
                }
                Array.Copy(dSrc, dDest, dSrc.Length);
            }
            return bRet;
        }

        //---------------------------------------------------------
        /// <summary>
        /// get array
        /// </summary>
        private bool GetArray(double[] dSrc, ref float[] fDest)
        {
            bool bRet = true;
            if (dSrc == null)
            {
                bRet = false;
            }
            else if (dSrc.Length == 0)
            {
                bRet = false;
            }
            else
            {
                if (fDest == null || fDest.Length != dSrc.Length)
                {
                    fDest = null;
                    fDest = new float[dSrc.Length];
                }
                for (int i = 0; i < dSrc.Length; i++)
                {
                    // Each double is narrowed to float, which keeps about seven significant
                    // digits.
                    fDest[i] = (float)dSrc[i];
                }
            }
            return bRet;
        }

        //---------------------------------------------------------
        /// <summary>
        /// notifies process progress
        /// </summary>
        private void NotifyProcProgress(int Iteration, int Progr, bool bShow)
        {
            VibrationProcessInfo oInfo = new VibrationProcessInfo((int)m_eProc, Iteration, Progr, bShow);
            ((App)Xamarin.Forms.Application.Current).OnMessagingCenterNotify(new MCNotifierInfoVibrProgress(oInfo));
        }

        //---------------------------------------------------------
        /// <summary>
        /// process data
        /// </summary>
        public int ProcessData(VibrationData Args)
        {
            // Records the stage that NotifyProcProgress reports with each progress message.
            m_eProc = VibrProgress.VibrProcProgress.DataProcessing;
            int nRet = 0;

            //-------------
            // raw data

            if (dRaw == null || dRaw.Length != Args.SampleSize)
            {
                // Allocated on the first call and again whenever SampleSize changes. The engines
                // keep the size of their first call, so they start afresh with the new size.
                dRaw = new double[Args.SampleSize];
                m_TWF = new TimeWaveForm();
                m_FFT = new FFT();
            }
            // Args.bRaw must hold at least three bytes per sample; each sample takes three
            // consecutive bytes, the first being the most significant.
            for (uint i = 0; i < Args.SampleSize; i++)
            {
                int iLong = (Args.bRaw[i * 3] << 24);
                uint nB = ((uint)Args.bRaw[i * 3 + 1] << 16);
                uint nC = ((uint)Args.bRaw[i * 3 + 2] << 8);
                int sign = iLong | (int)nB | (int)nC;
                // The bytes sit in the top 24 bits of an int, and the arithmetic shift right by 8
                // carries the sign down: bytes FF FF FE give 0xFFFFFE00 >> 8 = -2, and 00 00 05
                // give 5, before scaling by ScaleFactorForChannel.
                double dValue = (sign >> 8) * Args.ScaleFactorForChannel;
                // Only RawWaveformType 1 applies the extra 9.8067 factor; type 0 keeps the scaled
                // value.
                if (Args.RawWaveformType == 1)
                {
                    dValue *= 9.8067;
                }
                dRaw[i] = dValue;
            }
            //-------------
            // Time waveform

            if (dTWF == null || dTWF.Length != Args.SampleSize)
            {
                // The three waveform buffers follow SampleSize and are reallocated only when it
                // changes, so the engines' Get_ calls always write into arrays of the sample
                // count.
                dTWF = new double[Args.SampleSize];
            }
            if (dTWFProcY == null || dTWFProcY.Length != Args.SampleSize)
            {
                dTWFProcY = new double[Args.SampleSize];
            }
            if (dTWF_X == null || dTWF_X.Length != Args.SampleSize)
            {
                dTWF_X = new double[Args.SampleSize];
            }
            // The order is fixed: the overall value is read from m_TWF's processed waveform, and
            // the FFT consumes the same engine's processed Y and X, so each stage needs the one
            // before it.
            nRet = Go_CalcWaveform(Args, dRaw);
            if (nRet != 0)
            {
                return nRet;
            }
            //-------------
            // Overall

            nRet = Go_CalcOverall(Args);
            if (nRet != 0)
            {
                return nRet;
            }
            //-------------
            // FFT
            nRet = Go_CalcFFT(Args);

            // Returns 0 on success, a CalcError value, or -1 when SetAverage refuses the iteration
            // number.
            return nRet;
        }

        //---------------------------------------------------------
        /// <summary>
        /// calculates fft
        /// </summary>
        private int Go_CalcFFT(VibrationData Args)
        {
            int nRet = 0;
            // m_nSize is the FFT length chosen by InitDataSets, which can differ from SampleSize,
            // so the spectrum buffers are sized from it and not from the sample count.
            if (m_FFT.InitDataSets(Args.SampleSize))
            {
                if (m_FFT.m_nSize > 0)
                {
                    if (dFFT == null || dFFT.Length != m_FFT.m_nSize)
                    {
                        // Sized from the FFT size, and sized again whenever the FFT size changes.
                        dFFT = new double[m_FFT.m_nSize];
                    }
                    if (dFFTAverageY == null || dFFTAverageY.Length != m_FFT.m_nSize)
                    {
                        dFFTAverageY = new double[m_FFT.m_nSize];
                    }
                    int nWin = VibU.MapWindowToFFTWindowUnit(Args.WindowType);
                    // Window runs before Get_ProcY and Get_X re-read the waveform, so the arrays
                    // passed to Generate reflect whatever Window changed.
                    if (m_TWF.Window(nWin))
                    {
                        m_TWF.Get_ProcY(dTWFProcY);
                        m_TWF.Get_X(dTWF_X);
                        m_FFT.Generate(m_TWF.m_sfSampleRate, 
                                       (int)m_TWF.m_nSampleSize, m_TWF.m_nSampleLogSize, 
                                       dTWF_X, dTWFProcY,
                                       m_TWF.GetProcAmplitudeUnitType());
                        m_FFT.ConvertScale(11); // psd .. must be set to psd
                        // The later conversions follow the fixed first one: the scale follows the
                        // detection type, then the frequency axis follows the chosen frequency
                        // unit.
                        m_FFT.ConvertScale(VibU.MapDetectionTypeToFFTScalingUnit(Args.DetectionType));
                        m_FFT.ConvertFrequency(VibU.MapFrequencyTypeToFFTFrequencyUnit(Args.FrequencyUnitType));
                        // SetAverage receives the iteration number; a false return becomes -1, and
                        // the result arrays are then not refreshed.
                        if (!m_FFT.SetAverage(Args.NoIterration))
                        {
                            nRet = -1;
                        }
                    }
                    else
                    {
                        nRet = (int)CalcError.WindowType;
                    }
                }
                else
                {
                    nRet = (int)CalcError.FFTArray;
                }
            }
            // A window, FFTArray or averaging failure leaves dFFT and dFFTAverageY holding the
            // previous call's values.
            if (nRet == 0)
            {
                m_FFT.Get_Y(dFFT);
                m_FFT.GetAverage_Y(dFFTAverageY);
            }
            return nRet;
        }

        //---------------------------------------------------------
        /// <summary>
        /// calculates overall
        /// </summary>
        private int Go_CalcOverall(VibrationData Args)
        {
            // The overall value comes from the processed waveform, with the detection type
            // choosing how m_TWF computes it.
            double dOvr = m_TWF.CalculateOverallValue(VibU.MapDetectionTypeToTWFOverallType(Args.DetectionType));
            m_dOverall = dOvr;
            int nIter = Args.NoIterration;
            if (nIter == 1)
            {
                m_dOverallAvg = dOvr;
            }
            else
            {
                // A running mean that needs NoIterration to rise by one per call. With a previous
                // average of 2.0, a new value of 5.0 and nIter 3, the result is (2.0 × 2 + 5.0) /
                // 3 = 3.0. An nIter of 0 divides by zero and yields infinity or NaN.
                m_dOverallAvg = (m_dOverallAvg * (nIter - 1) + dOvr) / nIter;
            }
            // This stage has no failure path, so ProcessData always goes on to the FFT after it.
            return 0;
        }
        //---------------------------------------------------------
        /// <summary>
        /// calculates waveform
        /// </summary>
        private int Go_CalcWaveform(VibrationData Args, double[] aInput)
        {
            int nRet = 0;

            // A sample size the engine rejects is reported as InvalidSampleSize, and no waveform
            // is set.
            if (m_TWF.InitDataSets(Args.SampleSize))
            {
                // RawWaveformType 0 selects code 10 for Set, and every other value selects 11.
                int nType = Args.RawWaveformType == 0 ? 10 : 11;
                // A false return from Set is reported as AmplitudeUnitType.
                if (m_TWF.Set(Args.ActualSampleRate, aInput, (ushort)nType, 10))
                {
                    switch (Args.ReadingType)
                    {
                        case 0: // displacement
                            m_TWF.ConvertAmplitude(10);
                            break;

                        case 1: // acceleration
                            m_TWF.ConvertAmplitude(11);
                            break;

                        case 2: // velocity (from displacement)
                            // In each case that integrates, DC removal and the high-pass filter
                            // run first, because a constant offset would otherwise accumulate into
                            // a ramp. The FMaxSel value is truncated to int for the filter.
                            m_TWF.RemoveDC();
                            m_TWF.FIRHighPassFilter((int)Args.FMaxSel, VibU.MapFilterToTWFFilterUnit(Args.TWFFilter));
                            m_TWF.Integrate(20);
                            break;

                        case 4: // velocity (from acceleration)
                            m_TWF.ConvertAmplitude(11);
                            m_TWF.RemoveDC();
                            m_TWF.FIRHighPassFilter((int)Args.FMaxSel, VibU.MapFilterToTWFFilterUnit(Args.TWFFilter));
                            m_TWF.Integrate(21);
                            break;
                        case 5: // acceleration (from displacement)

                            m_TWF.RemoveDC();
                            m_TWF.FIRHighPassFilter((int)Args.FMaxSel, VibU.MapFilterToTWFFilterUnit(Args.TWFFilter));
                            m_TWF.Integrate(31);
                            break;
                        case 7: // acceleration (from acceleration)
                            m_TWF.ConvertAmplitude(11);
                            m_TWF.RemoveDC();
                            m_TWF.FIRHighPassFilter((int)Args.FMaxSel, VibU.MapFilterToTWFFilterUnit(Args.TWFFilter));
                            m_TWF.Integrate(32);
                            break;
                        case 8: // velocity 
                            // Case 8 only removes the offset and converts; it neither filters nor
                            // integrates.
                            m_TWF.RemoveDC();
                            m_TWF.ConvertAmplitude(40);
                            break;

                        case 3: // shock pulse
                            m_TWF.ConvertAmplitude(11);
                            m_TWF.RemoveDC();
                            m_TWF.FIRHighPassFilter((int)Args.FMaxSel, VibU.MapFilterToTWFFilterUnit(Args.TWFFilter));
                            m_TWF.Integrate(21);
                            break;

                        case 6: // high frequency acceleration
                            m_TWF.ConvertAmplitude(11);
                            m_TWF.RemoveDC();
                            m_TWF.FIRHighPassFilter((int)Args.FMaxSel, VibU.MapFilterToTWFFilterUnit(Args.TWFFilter));
                            m_TWF.Integrate(32);
                            break;

                        default:
                            // ReadingType values outside 0 to 8 end processing here, and the
                            // buffers below keep their old contents.
                            nRet = (int)CalcError.ReadingType;
                            break;
                    }
                }
                else
                {
                    nRet = (int)CalcError.AmplitudeUnitType;
                }
            }
            else
            {
                nRet = (int)CalcError.InvalidSampleSize;
            }
            if (nRet == 0)
            {
                // dTWF receives the raw-side waveform that GetTWF returns, while ProcY and X are
                // refreshed for the overall and FFT stages that follow.
                m_TWF.Get_RawY(dTWF);
                m_TWF.Get_ProcY(dTWFProcY);
                m_TWF.Get_X(dTWF_X);
            }
            return nRet;
        }


    }
}

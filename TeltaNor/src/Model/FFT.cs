/*
 * Holds one spectrum as three parallel arrays: bin frequencies, magnitudes, and a running average
 * of magnitudes. It also keeps integer codes for the current amplitude, frequency and scaling
 * units. InitDataSets must run first, because it fixes m_nSize and allocates every array the other
 * methods index. Data enters through Set, which takes ready-made magnitudes, or through Generate,
 * which transforms a time waveform with SigMath routines into the same arrays. Unit changes build
 * a code of current type times 1000 plus target type, choose a factor for that pair, rewrite an
 * array in place and then record the new type.
 */
using System;
using TeltaNor.Utility;



namespace TeltaNor.Model
{

    /// <summary>
    /// Instance state lives entirely in the fields below; nothing is static, so each instance keeps
    /// its own arrays and unit codes.
    /// </summary>
    public class FFT
    {
        /// <summary>
        /// Number of spectrum bins kept, fixed by the first InitDataSets call that runs while it is
        /// still zero; every loop in the class runs over this count.
        /// </summary>
        public int m_nSize { get; protected set; }

        /// <summary>
        /// Top frequency of the spectrum, taken from Set or derived from the sample rate in
        /// Generate; GetFMax rescales it for display units.
        /// </summary>
        public double m_sfFMax { get; protected set; }

        /// <summary>
        /// Amplitude codes accepted by SetAmplitudeUnitType; a code not in this table leaves
        /// m_nAmplitudeUnitType at -1.
        /// </summary>
        private ushort[] m_nAmplitudeUnitTable;

        /// <summary>
        /// Current amplitude code, or -1 when none is valid; a -1 here makes the conversion code
        /// negative, so every amplitude conversion then fails.
        /// </summary>
        public int m_nAmplitudeUnitType { get; protected set; } = -1;

        private ushort[] m_nFrequencyUnitTable;

        public int m_nFrequencyUnitType { get; protected set; } = -1;

        private ushort[] m_nScalingUnitTable;

        public int m_nScalingUnitType { get; protected set; } = -1;

        /// <summary>
        /// Frequency of each bin, indexed 0 to m_nSize-1; bin 0 is always frequency 0 after Set or
        /// Generate.
        /// </summary>
        private double[] m_pfFFTX;

        /// <summary>
        /// Magnitude of each bin, rewritten in place by the conversion, differentiation and
        /// integration methods.
        /// </summary>
        private double[] m_pfFFTY;

        /// <summary>
        /// Running mean of magnitudes kept by the SetAverage overloads and reset by ClearAverage.
        /// </summary>
        private double[] m_pfFFTAverageY;


        /// <summary>
        /// Fills the three lookup tables that the private SetXUnitType methods search linearly;
        /// only these listed values can become a current unit type.
        /// </summary>
        public FFT()
        {
            m_nAmplitudeUnitTable = new ushort[11];
            m_nAmplitudeUnitTable[0] = 10;
            m_nAmplitudeUnitTable[1] = 11;
            m_nAmplitudeUnitTable[2] = 12;
            m_nAmplitudeUnitTable[3] = 20;
            m_nAmplitudeUnitTable[4] = 21;
            m_nAmplitudeUnitTable[5] = 22;
            m_nAmplitudeUnitTable[6] = 30;
            m_nAmplitudeUnitTable[7] = 31;
            m_nAmplitudeUnitTable[8] = 32;
            m_nAmplitudeUnitTable[9] = 33;
            m_nAmplitudeUnitTable[10] = 40;


            m_nFrequencyUnitTable = new ushort[3];
            m_nFrequencyUnitTable[0] = 10;
            m_nFrequencyUnitTable[1] = 11;
            m_nFrequencyUnitTable[2] = 12;

            m_nScalingUnitTable = new ushort[4];
            m_nScalingUnitTable[0] = 10;
            m_nScalingUnitTable[1] = 11;
            m_nScalingUnitTable[2] = 12;
            m_nScalingUnitTable[3] = 13;
        }


        /* InitDataSets */
        public bool InitDataSets(int nTWFSize)
        {
            // Sizing happens once: after m_nSize is set, later calls keep the existing arrays and
            // return true, even if nTWFSize differs.
            if (m_nSize > 0)
            {
                return true;
            }

            // Bin count is the waveform length divided by 2.56 and truncated, e.g. 1024 samples
            // give 400 bins.
            m_nSize = (int)(nTWFSize / 2.56);

            m_pfFFTX = new double[m_nSize];
            m_pfFFTY = new double[m_nSize];
            m_pfFFTAverageY = new double[m_nSize];

            return true;
        }

        /* Set */
        public bool Set(double fMax, double[] fY, int nAmplitudeUnitType)
        {
            bool bRet;

            // fY must hold at least m_nSize values; only that many are copied.
            m_sfFMax = fMax;

            for (int i = 0; i < m_nSize; ++i)
            {
                // Bins are spaced evenly from 0 up to just below fMax, e.g. 400 bins and fMax 1000
                // give X[1] = 2.5 and X[399] = 997.5.
                m_pfFFTX[i] = (double)i / (double)m_nSize * m_sfFMax;
                m_pfFFTY[i] = fY[i];
            }

            bRet = SetAmplitudeUnitType(nAmplitudeUnitType);
            // X was just rebuilt in code 10 units, so the frequency type is reset to 10 regardless
            // of any earlier conversion.
            SetFrequencyUnitType(10);

            return bRet;
        }


        /* GetFMax */
        public double GetFMax(int nFreqUnitType)
        {
            // Codes 12 and any unlisted code leave the -1 default, so callers can test for a
            // negative result.
            double fFMax = -1;

            switch (nFreqUnitType)
            {

                case 10:    /* CPS */
                    fFMax = this.m_sfFMax;
                    break;

                case 11:    /* Cpm */
                    // Example: a stored 1000 is returned as 60000 under code 11.
                    fFMax = this.m_sfFMax * 60;
                    break;

                case 12:    /* RPM */
                    break;
            }

            return fFMax;
        }


        /* Get_X */
        public bool Get_X(double[] fX)
        {
            // Caller arrays in Get_X, Get_Y and GetAverage_Y must be at least m_nSize long; the
            // methods return true without checking.
            for (int i = 0; i < m_nSize; i++)
            {
                fX[i] = (double)m_pfFFTX[i];
            }

            return true;
        }


        /* Get_Y */
        public bool Get_Y(double[] fY)
        {
            for (int i = 0; i < m_nSize; ++i)
            {
                fY[i] = (double)m_pfFFTY[i];
            }

            return true;
        }


        /* SetAverage */
        public bool SetAverage(double[] fY, int nInc)
        {
            // Running mean where nInc counts the spectra seen so far, including fY: avg =
            // (avg*(n-1) + y)/n, e.g. avg 2, n 3, y 5 gives (4+5)/3 = 3. With n 1 the old average
            // is multiplied by zero, so the result is simply fY.
            float t = nInc;

            for (int i = 0; i < m_nSize; ++i)
            {
                m_pfFFTAverageY[i] = (m_pfFFTAverageY[i] * (t - 1.0) + fY[i]) / t;
            }

            return true;
        }


        /* SetAverage */
        public bool SetAverage(int nInc)
        {
            bool bRet = true;


            // Values of nInc below 1 leave the average untouched and still return true.
            if (nInc >= 1)
            {
                for (int i = 0; i < m_nSize; ++i)
                {
                    /* Set the value to the average value */
                    if (nInc == 1)
                    {
                        // The first spectrum overwrites the average outright, so any stale
                        // contents are discarded without ClearAverage; later calls apply the
                        // running mean to the stored magnitudes.
                        m_pfFFTAverageY[i] = m_pfFFTY[i];
                    }
                    else
                    {
                        m_pfFFTAverageY[i] = (m_pfFFTAverageY[i] * (nInc - 1.0) + m_pfFFTY[i]) / nInc;
                    }
                }
            }

            return bRet;
        }


        /* ClearAverage */
        public bool ClearAverage()
        {
            double fZero = 0.0;

            // Zeroing lets a following SetAverage with a count of 1 or more start from a known
            // state.
            for (int i = 0; i < m_nSize; ++i)
            {
                m_pfFFTAverageY[i] = fZero;
            }

            return true;
        }


        /* GetAverage_Y */
        public bool GetAverage_Y(double[] fY)
        {
            for (int i = 0; i < m_nSize; i++)
            {
                fY[i] = m_pfFFTAverageY[i];
            }

            return true;
        }


        /* SetAmplitudeUnitType */
        private bool SetAmplitudeUnitType(int nUnitType)
        {

            // Linear search over the table; the first match is stored and true returned.
            for (int i = 0; i < m_nAmplitudeUnitTable.Length; ++i)
            {
                if (nUnitType == m_nAmplitudeUnitTable[i])
                {
                    this.m_nAmplitudeUnitType = nUnitType;
                    return true;
                }
            }

            // An unknown code clears the type to -1 instead of keeping the previous one.
            m_nAmplitudeUnitType = -1;
            return false;
        }


        /* SetFrequencyUnitType */
        private bool SetFrequencyUnitType(int nUnitType)
        {

            // Same search-and-store rule as the amplitude version, against the three frequency
            // codes.
            for (int i = 0; i < m_nFrequencyUnitTable.Length; ++i)
            {
                if (nUnitType == m_nFrequencyUnitTable[i])
                {
                    this.m_nFrequencyUnitType = nUnitType;
                    return true;
                }
            }

            m_nFrequencyUnitType = -1;
            return false;
        }


        /* SetScalingUnitType */
        public bool SetScalingUnitType(int nUnitType)
        {

            // Same rule against the four scaling codes; this one is public, so callers can set the
            // starting scale before ConvertScale.
            for (int i = 0; i < m_nScalingUnitTable.Length; ++i)
            {
                if (nUnitType == m_nScalingUnitTable[i])
                {
                    this.m_nScalingUnitType = nUnitType;
                    return true;
                }
            }
            m_nScalingUnitType = -1;
            return false;
        }

        /* Generate */
        public bool Generate(double sfTWFSampleRate, int nTWFSampleSize, int nTWFSampleLogSize,
                                double[] fTWFX, double[] fTWFY, int nAmplitudeUnitType)
        {
            bool bRet = false;

            // The amplitude type is only recorded once the private transform has filled m_pfFFTX
            // and m_pfFFTY; its own result becomes the return value.
            if (Generate(sfTWFSampleRate, nTWFSampleSize, nTWFSampleLogSize,
                            fTWFX, fTWFY, this.m_pfFFTX, this.m_pfFFTY))
            {
                bRet = SetAmplitudeUnitType(nAmplitudeUnitType);
            }

            return bRet;
        }


        /* ConvertAmplitude */
        public bool ConvertAmplitude(int nConvertToAmplitudeUnitType)
        {
            int nConvertType;

            // Code is current type times 1000 plus target, e.g. current 10 and target 11 give
            // 10011.
            nConvertType = m_nAmplitudeUnitType * 1000 + nConvertToAmplitudeUnitType;

            if (ConvertAmplitude(m_pfFFTY, m_pfFFTY, nConvertType))
            {
                // The new type is only stored after the private conversion accepts the code; on
                // failure the data and type stay as they were.
                SetAmplitudeUnitType(nConvertToAmplitudeUnitType);
                return true;
            }
            else
            {
                return false;
            }
        }


        /* ConvertFrequency */
        public bool ConvertFrequency(int nConvertToFrequencyUnitType)
        {
            int nFreqType;

            // Converts bin frequencies in place, e.g. from code 10 to 11 gives 10011 and
            // multiplies every X by 60.
            nFreqType = m_nFrequencyUnitType * 1000 + nConvertToFrequencyUnitType;

            if (ConvertFrequency(m_pfFFTX, m_pfFFTX, nFreqType))
            {
                SetFrequencyUnitType(nConvertToFrequencyUnitType);
                return true;
            }
            else
            {
                return false;
            }
        }


        /* ConvertScale */
        public bool ConvertScale(int nConvertToScalingUnitType)
        {
            int nScaleType;

            // Uses the scaling type, which Generate sets to 10; after Set alone it may still be
            // -1, making the code negative and the conversion fail.
            nScaleType = m_nScalingUnitType * 1000 + nConvertToScalingUnitType;

            if (ConvertScale(m_pfFFTY, m_pfFFTY, nScaleType))
            {
                SetScalingUnitType(nConvertToScalingUnitType);
                return true;
            }
            else
            {
                return false;
            }
        }


        /* ConvertToDBs */
        private bool ConvertToDBs(double[] psfInput, double[] psfOutput)
        {
            for (int i = 0; i < m_nSize; ++i)
            {
                // Each value is multiplied by one million before 20*log10, e.g. 0.001 becomes 60
                // and 0.000001 becomes 0.
                psfOutput[i] = 20 * Math.Log10(psfInput[i] * 1000000);
            }

            return true;
        }


        /* ConvertToReferencedDBs */
        private bool ConvertToReferencedDBs(double[] psfInput, double[] psfOutput)
        {
            int i;
            double refAmp;

            // Starting at -1 lets any non-negative magnitude replace it, so refAmp ends as the
            // largest input value.
            refAmp = -1.0;
            for (i = 0; i < m_nSize; ++i)
            {
                refAmp = (psfInput[i] > refAmp) ? psfInput[i] : refAmp;
            }

            for (i = 0; i < m_nSize; ++i)
            {
                // Each bin is expressed relative to the largest one: the maximum maps to 0 and a
                // bin at half the maximum to about -6.02.
                psfOutput[i] = -20 * Math.Log10(refAmp / psfInput[i]);
            }

            return true;
        }

        /* Differentiate */
        public bool Differentiate(int nDifferentiateAmplitudeUnitType)
        {
            int nConvertType;

            // Builds the current*1000 + target code and passes it to the private overload, whose
            // switch only accepts codes 1 to 6; the new type is stored only when that overload
            // returns true.
            nConvertType = m_nAmplitudeUnitType * 1000 + nDifferentiateAmplitudeUnitType;

            if (Differentiate(this.m_pfFFTX, this.m_pfFFTY, this.m_pfFFTY, nConvertType))
            {
                SetAmplitudeUnitType(nDifferentiateAmplitudeUnitType);
                return true;
            }
            else
            {
                return false;
            }
        }


        /* Integrate */
        public bool Integrate(int nIntegrateAmplitudeUnitType)
        {
            int nConvertType;

            nConvertType = m_nAmplitudeUnitType * 1000 + nIntegrateAmplitudeUnitType;

            // Passes a fixed cutoff of 4, so bins 0 to 3 are zeroed and the private defaults for
            // negative cutoffs are not used here.
            if (Integrate(m_pfFFTX, m_pfFFTY, m_pfFFTY, nConvertType, 4))
            {
                SetAmplitudeUnitType(nIntegrateAmplitudeUnitType);
                return true;
            }
            else
            {
                return false;
            }
        }


        /* Differentiate */
        private bool Differentiate(double[] psfInputX, double[] psfInputY, double[] psfOutputY, int rtype)
        {
            // Each accepted code picks first or second order and a divisor; input and output may
            // be the same array since each bin is read before it is written.
            switch (rtype)
            {
                case 1:
                    SingleDifferentiate(psfInputX, psfInputY, psfOutputY, 61.44810104370117);
                    break;
                case 2:
                    SingleDifferentiate(psfInputX, psfInputY, psfOutputY, 159.15499877929688);
                    break;
                case 3:
                    SingleDifferentiate(psfInputX, psfInputY, psfOutputY, 159.15499877929688);
                    break;
                case 4:
                    SingleDifferentiate(psfInputX, psfInputY, psfOutputY, 159.15499877929688);
                    break;
                case 5:
                    DoubleDifferentiate(psfInputX, psfInputY, psfOutputY, 9779.76953125);
                    break;
                case 6:
                    DoubleDifferentiate(psfInputX, psfInputY, psfOutputY, 25.330299377441406);
                    break;
                default:
                    return false;
            }
            return true;
        }


        /* SingleDifferentiate */
        private bool SingleDifferentiate(double[] psfInputX, double[] psfInputY, double[] psfOutputY, double sfScale)
        {
            // Result is y * x / scale, so magnitudes grow in proportion to bin frequency and bin 0
            // becomes 0.
            sfScale = 1 / sfScale;

            for (int i = 0; i < m_nSize; ++i)
            {
                psfOutputY[i] = psfInputY[i] * sfScale * psfInputX[i];
            }

            return true;
        }


        /* DoubleDifferentiate */
        private bool DoubleDifferentiate(double[] psfInputX, double[] psfInputY, double[] psfOutputY, double sfScale)
        {
            sfScale = 1 / sfScale;

            for (int i = 0; i < m_nSize; ++i)
            {
                // Result is y * x² / scale, e.g. y 2, x 10, scale 100 gives 2.
                psfOutputY[i] = psfInputY[i] * sfScale * (psfInputX[i] * psfInputX[i]);
            }

            return true;
        }

        /* Integrate */
        private bool Integrate(double[] psfInputX, double[] psfInputY, double[] psfOutputY, int rtype,
                                                int nCutoffBins)
        {
            switch (rtype)
            {
                case 1:
                    // A negative cutoff falls back to 3 bins for first-order codes and 5 for
                    // second-order codes; otherwise the caller's count is kept.
                    nCutoffBins = (nCutoffBins < 0 ? (3) : nCutoffBins);
                    SingleIntegrate(psfInputX, psfInputY, psfOutputY, 61.44810104370117, nCutoffBins);
                    break;
                case 2:
                    nCutoffBins = (nCutoffBins < 0 ? (3) : nCutoffBins);
                    SingleIntegrate(psfInputX, psfInputY, psfOutputY, 159.15499877929688, nCutoffBins);
                    break;
                case 3:
                    nCutoffBins = (nCutoffBins < 0 ? (3) : nCutoffBins);
                    SingleIntegrate(psfInputX, psfInputY, psfOutputY, 159.15499877929688, nCutoffBins);
                    break;
                case 4:
                    nCutoffBins = (nCutoffBins < 0 ? (3) : nCutoffBins);
                    SingleIntegrate(psfInputX, psfInputY, psfOutputY, 159.15499877929688, nCutoffBins);
                    break;
                case 5:
                    nCutoffBins = (nCutoffBins < 0 ? (5) : nCutoffBins);
                    DoubleIntegrate(psfInputX, psfInputY, psfOutputY, 9779.76953125, nCutoffBins);
                    break;
                case 6:
                    nCutoffBins = (nCutoffBins < 0 ? (5) : nCutoffBins);
                    DoubleIntegrate(psfInputX, psfInputY, psfOutputY, 25.330299377441406, nCutoffBins);
                    break;
                default:
                    return false;
            }

            return true;
        }


        /* SingleIntegrate */
        private bool SingleIntegrate(double[] psfInputX, double[] psfInputY, double[] psfOutputY, double sfScale, int nZeroBins)
        {
            int i;

            // Leading bins are zeroed because bin 0 has frequency 0, and dividing by it would give
            // an infinite or undefined value; low bins near zero would also be blown up.
            for (i = 0; i < nZeroBins; ++i)
            {
                psfOutputY[i] = 0.0;
            }

            for (i = nZeroBins; i < m_nSize; ++i)
            {
                psfOutputY[i] = psfInputY[i] * sfScale / psfInputX[i];
            }

            return true;
        }


        /* DoubleIntegrate */
        private bool DoubleIntegrate(double[] psfInputX, double[] psfInputY, double[] psfOutputY,
                                        double sfScale, int nZeroBins)
        {
            int i;

            // Same zeroing as the first-order case, here protecting a divide by x², which grows
            // even faster as x nears zero.
            for (i = 0; i < nZeroBins; ++i)
            {
                psfOutputY[i] = 0.0;
            }

            for (i = nZeroBins; i < m_nSize; ++i)
            {
                psfOutputY[i] = psfInputY[i] * sfScale / (psfInputX[i] * psfInputX[i]);
            }

            return true;
        }

        /* ConvertAmplitude */
        private bool ConvertAmplitude(double[] psfInputY, double[] psfOutputY, int nConvertType)
        {
            int i;
            double fScale;

            // Codes follow current*1000 + target; codes 10040 and 40010 use factor 1, so they only
            // relabel the unit type without changing values.
            switch (nConvertType)
            {
                case 10011:                                /* g to m/sec2 */
                    fScale = 9.8067;
                    break;
                case 11010:                                /* m/sec2 to g */
                    fScale = 0.10197110138986612;
                    break;
                case 20021:
                    fScale = 25.400100708007812;
                    break;
                case 21020:
                    fScale = 0.039369922643052085;
                    break;
                case 31032:
                    fScale = 25.400100708007812;
                    break;
                case 32031:
                    fScale = 0.039369922643052085;
                    break;
                case 10040:
                    fScale = 1;
                    break;
                case 40010:
                    fScale = 1;
                    break;
                default:
                    return false;
            }

            // Any unlisted code returns false before this loop, so the data is never partly
            // scaled.
            for (i = 0; i < m_nSize; ++i)
            {
                psfOutputY[i] = psfInputY[i] * fScale;
            }

            return true;
        }


        /* ConvertFrequency */
        private bool ConvertFrequency(double[] psfInputX, double[] psfOutputX, int nFreqUnitType)
        {
            int i;
            double fScale;

            // Only the two listed pairs convert; code 12 and any other pair return false and leave
            // X unchanged.
            switch (nFreqUnitType)
            {
                case 10011:                                /* CPS to CPM */
                    fScale = 60;
                    break;
                case 11010:                                /* CPM to CPS */
                    fScale = 1.0 / 60;
                    break;
                default:
                    return false;
            }

            for (i = 0; i < m_nSize; ++i)
            {
                psfOutputX[i] = psfInputX[i] * fScale;
            }

            return true;
        }


        /* ConvertScale */
        private bool ConvertScale(double[] psfInputY, double[] psfOutputY, int nScaleType)
        {
            double fConvertScale;

            switch (nScaleType)
            {
                case 10011:                                /* PEAK to RMS */
                    fConvertScale = 1.4142135381698608;
                    break;

                case 11010:                                /* RMS to PEAK */
                    fConvertScale = 0.7071067932881648;
                    break;

                case 11012:                                /* RMS to PEAK_TO_PEAK */
                    fConvertScale = 1.4142135381698608;
                    break;

                case 12011:                                /* PEAK_TO_PEAK to RMS */
                    fConvertScale = 0.7071067932881648;
                    break;

                case 12013:                                /* PEAK_TO_PEAK to CF */
                    fConvertScale = 2.0;
                    break;

                case 13012:                                /* CF to PEAK_TO_PEAK */
                    fConvertScale = 0.5;
                    break;

                case 11013:                                /* RMS to CF */
                    fConvertScale = 2.8284270763397217;
                    break;

                case 13011:                                /* CF to RMS */
                    fConvertScale = 0.3535533966440824;
                    break;

                default:
                    return false;
            }

            // Input and output may be the same array, as the public overload passes, since each
            // bin is read once before its write.
            for (int i = 0; i < m_nSize; ++i)
            {
                psfOutputY[i] = psfInputY[i] * fConvertScale;
            }

            return true;
        }


        /* Generate */
        private bool Generate(double sfSampleRate, int nSampleSize, int nSampleLogSize,
                                double[] psfInputX, double[] psfInputY, double[] psfOutputX, double[] psfOutputY)
        {
            double[] fCosTable = new double[nSampleSize];
            double[] psfImagData = new double[nSampleSize];
            double[] psfRawData;
            double sfTemp;

            // The waveform is copied so the transform, which works on psfRawData and psfImagData,
            // leaves the caller's psfInputY untouched; nSampleSize values are copied.
            psfRawData = new double[nSampleSize];

            System.Array.Copy(psfInputY, psfRawData, nSampleSize);

            /* Calculate FFT coefficents */
            SigMath.GetFFtCoeffs(fCosTable, null, nSampleSize);

            /* Compute FFT */
            SigMath.FFT_Proc(psfRawData, psfImagData, fCosTable, true, null, nSampleSize,
                                nSampleLogSize);

            // Integer division happens before the assignment, so an odd nSampleSize is rounded
            // down, e.g. 1025 gives 512.
            sfTemp = nSampleSize / 2;

            /* The FFT computes a sum instead of a mean: divide by half of the size of the data. */
            for (int j = 0; j < m_nSize; j++)
            {
                // Bin j sits at j*rate/nSampleSize, e.g. 1024 samples at rate 2560 give X[1] =
                // 2.5; the magnitude is the length of the real and imaginary pair scaled by
                // 2/nSampleSize.
                psfOutputX[j] = (j / sfTemp) * sfSampleRate / 2;
                psfOutputY[j] = (double)(Math.Sqrt(psfRawData[j] * psfRawData[j] + psfImagData[j] * psfImagData[j]) / sfTemp);
            }

            // With rate 2560 this gives 1000, matching the 400 kept bins times 2.5 spacing; the
            // stored scale and frequency types are reset to code 10.
            m_sfFMax = sfSampleRate / 2.56;
            SetScalingUnitType(10);
            SetFrequencyUnitType(10);


            return true;
        }


        /* GetRangePosition <Private> */
        private int GetRangePosition(double[] psfInputX, double sfX, int nRangeType)
        {
            // Returns the first bin whose frequency exceeds sfX, or the one before it for type 1.
            // Example: X = 0, 2.5, 5, 7.5 and sfX 5 give 2 for type 1 and 3 for type 2. If no bin
            // exceeds sfX, or the type is neither 1 nor 2, the result is -1.
            for (int i = 0; i < m_nSize; i++)
            {
                if (psfInputX[i] > sfX) /* larger than sfX */
                {
                    if (nRangeType == 1) /* Lower range */
                    {
                        if (i > 0)
                        {
                            return i - 1; /* previous bin */
                        }
                        else
                        {
                            return 0; /* 1st bin */
                        }
                    }
                    else if (nRangeType == 2) /* Higher range */
                    {
                        return i; /* current bin */
                    }
                }
            }

            return -1;
        }


        /* GetMaxPeak */
        private bool GetMaxPeak(double[] psfInputX, double[] psfInputY, ref double sfX, ref double sfY)
        {
            int nLowRange, nHighRange;
            int nBin = 0;

            // Searches the whole spectrum, bins 0 to m_nSize-1.
            nLowRange = 0; /* start of FFT */
            nHighRange = this.m_nSize; /* end of FFT */
            return GetMaxPeak(psfInputX, psfInputY, nLowRange, nHighRange, ref sfX, ref sfY, ref nBin);
        }
        /* GetMaxPeak */
        private bool GetMaxPeak(double[] psfInputX, double[] psfInputY,
                                    double sfLowRange, double sfHighRange, ref double sfX, ref double sfY)
        {
            int nLowRange, nHighRange;
            int nBin = 0;

            // The low edge uses the bin at or below sfLowRange and the high edge the first bin
            // above sfHighRange; that bin is an exclusive limit in the search.
            nLowRange = GetRangePosition(psfInputX, sfLowRange, 1);
            nHighRange = GetRangePosition(psfInputX, sfHighRange, 2);
            return GetMaxPeak(psfInputX, psfInputY, nLowRange, nHighRange, ref sfX, ref sfY, ref nBin);
        }


        /* GetMaxPeak */
        private bool GetMaxPeak(double[] psfInputX, double[] psfInputY,
                                    int nLowRange, int nHighRange, ref double sfX, ref double sfY, ref int nBin)
        {
            // An empty or reversed range, or one past the stored size, fails before any search.
            if (nHighRange <= nLowRange)
            {
                return false;
            }
            if (nHighRange > m_nSize)
            {
                return false;
            }

            // The -999999 start means only values above it can win; nBin stays -1 and the method
            // returns false if every candidate is skipped.
            nBin = -1;
            sfY = -999999.0;
            for (int i = nLowRange; i < nHighRange; i++)
            {
                /* Skip the first bin of the range when it lies on a falling slope */
                if ((i == nLowRange) && (nLowRange > 0) && (psfInputY[i] < psfInputY[i - 1]))
                {
                    continue;
                }

                /* Skip the last bin of the range when it lies on a rising slope */
                if ((i == (nHighRange - 1)) && (nHighRange < this.m_nSize) && (psfInputY[i] < psfInputY[i + 1]))
                {
                    continue;
                }

                {
                    if (psfInputY[i] > sfY)
                    {
                        sfY = psfInputY[i];
                        sfX = psfInputX[i];
                        nBin = i;
                    }
                }
            }

            if (nBin >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /* CorrectRPM */
        private double CorrectRPM(double sfX, double sfY, double sfXGran, double sfYLow, double sfYHigh)
        {
            // Shifts the peak toward the taller neighbour by the neighbour difference over the
            // peak height times the bin width, e.g. x 10, y 4, yLow 1, yHigh 3, width 2.5 gives
            // 11.25.
            return sfX + ((sfYHigh - sfYLow) / sfY) * sfXGran;
        }


        /* FindRPMInRange */
        private double FindRPMInRange(double[] psfInputX, double[] psfInputY,
                                        double sfLowRange, double sfHighRange, double sfNominalRPM, int nRPMType)
        {
            int nLowRange, nHighRange;
            double sfFindRPM = -1.0;
            double sfX = 0.0, sfY = 0.0;
            int nBin = 0;


            // A nominal value outside the requested band returns -1 without searching.
            if (sfNominalRPM < sfLowRange)
            {
                return -1;
            }
            nLowRange = GetRangePosition(psfInputX, sfLowRange, 1);

            if (sfNominalRPM > sfHighRange)
            {
                return -1;
            }
            // Both edges use the type 1 lookup, so the high edge is the bin just below the first
            // bin above sfHighRange and is excluded from the search.
            nHighRange = GetRangePosition(psfInputX, sfHighRange, 1);

            if (GetMaxPeak(psfInputX, psfInputY, nLowRange, nHighRange, ref sfX, ref sfY, ref nBin))
            {
                sfFindRPM = sfNominalRPM;

                if (nRPMType == 1)
                {
                    sfFindRPM = sfX;
                }
                if (nRPMType == 2)
                {
                    // Type 2 refines the peak from its two neighbours using the spacing to the
                    // lower neighbour; type 1 returns the peak's own frequency, and any other type
                    // keeps the nominal value.
                    sfFindRPM = CorrectRPM(sfX, sfY, sfX - psfInputX[nBin - 1],
                                            psfInputY[nBin - 1], psfInputY[nBin + 1]);
                }
            }

            return sfFindRPM;
        }


        /* FindRPM */
        private double FindRPM(double[] psfInputX, double[] psfInputY, double sfNominalRPM, int nRPMType)
        {
            double sfZero = 0.0;



            // Type 0 skips the search and reports 0; every other type searches from 0 up to the
            // nominal value.
            if (nRPMType == 0)
            {
                return sfZero;
            }

            return FindRPMInRange(psfInputX, psfInputY, sfZero, sfNominalRPM, sfNominalRPM, nRPMType);
        }


        /* CalculateOverallValue */
        public double CalculateOverallValue(double[] psfInputX, double[] psfInputY, int nOverallType)
        {
            int nLowRange, nHighRange;

            // Covers all bins from 0 up to m_nSize-1.
            nLowRange = 0;
            nHighRange = this.m_nSize;

            return CalculateOverallValue(psfInputY, nLowRange, nHighRange, nOverallType);
        }


        public double CalculateOverallValue(double[] psfInputX, double[] psfInputY, double sfLowRange, double sfHighRange,
                                                   int nOverallType)
        {
            int nLowRange, nHighRange;

            // Both public overloads pass the full span 0 to m_nSize to the private overload.
            nLowRange = 0;
            nHighRange = this.m_nSize;

            return CalculateOverallValue(psfInputY, nLowRange, nHighRange, nOverallType);
        }


        /* CalculateOverallValue */
        private double CalculateOverallValue(double[] psfInputY, int nLowRange, int nHighRange, int nOverallType)
        {
            double sfOverall = 0;


            // An empty or reversed range returns -1 instead of dividing by zero.
            if (nHighRange <= nLowRange)
            {
                return -1;
            }

            double sfV2, sfSum = 0;

            /* Square and total the sqaure of every datapoint */
            for (int i = nLowRange; i < nHighRange; i++)
            {
                sfV2 = psfInputY[i] * psfInputY[i];
                sfSum += sfV2;
            }

            /* Take the sqaureroot of the mean square.  This is the RMS value */
            sfSum = Math.Sqrt(sfSum / (nHighRange - nLowRange));
            // The RMS is scaled by type: 1 keeps it, 2 multiplies by √2 and 3 by 2√2. Example:
            // values 3 and 4 give RMS √12.5 ≈ 3.536, peak 5 and peak to peak 10; any other type
            // returns 0.
            switch (nOverallType)
            {

                case 1:    /* RMS */
                    sfOverall = sfSum;
                    break;

                case 2:    /* PEAK */
                    sfOverall = 1.4142135381698608 * sfSum;	/* Sqrt of two RMS */
                    break;

                case 3:    /* PEAK_TO_PEAK */
                    sfOverall = 2.8284270763397217 * sfSum;     /* 2.0 * Sqrt(2.0) RMS */
                    break;

            }

            return sfOverall;
        }

	}
}

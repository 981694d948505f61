using System;
using TeltaNor.Utility;

namespace TeltaNor.Model
{
    /// <summary>
    /// Holds one sampled waveform: time axis, raw samples and a processed copy. Every transform
    /// works on the processed copy in place, so a chain of calls builds on the previous result and
    /// the raw copy stays as it was loaded from Set.
    /// </summary>
    internal class TimeWaveForm
    {
        /* sample size options :
         * 128, 256, 512, 1024, 2048, 4096, 8192, 16384, 32768, 65536
        */
        int[] s_ValidSampleSizes = { 128, 256, 512, 1024, 2048, 4096, 8192, 16384, 32768, 65536 };
        /// <summary>
        /// Parallel to s_ValidSampleSizes, each entry being log2 of the size at the same index
        /// (2^10 = 1024). Both arrays must be edited together.
        /// </summary>
        int[] s_ValidSampleLogSizes = { 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 };

        public int m_nSampleLogSize { get; protected set; }
        public ushort m_nSampleSize { get; protected set; }
        public double m_sfSampleRate { get; protected set; }

        /// <summary>
        /// Valid amplitude unit codes. The conversion switches build a key as from*1000 + to, so
        /// codes must stay below 1000 for the key to split cleanly (10 to 12 gives 10012).
        /// </summary>
        ushort[] m_nAmplitudeUnitTable;
        ushort[] m_nTimeUnitTable;

        /// <summary>
        /// Duration of the capture, sample count divided by sample rate: 1024 samples at 2560 Hz
        /// gives 0.4 s.
        /// </summary>
        double m_sfTimeMax; // seconds
        double[] m_pfTWFX;
        double[] m_pfTWFRawY;
        double[] m_pfTWFProcY;
        int m_nRawAmplitudeUnitType;
        int m_nProcAmplitudeUnitType;
        int m_nTimeUnitType;

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm constructor
        // DESCRIPTION   : Default constructor
        // PARAMETERS    : 
        // RETURN VALUES : (initialised object)	
        //------------------------------------------------------------------- 
        public TimeWaveForm()
        {
            m_nAmplitudeUnitTable = new ushort[11];
            m_nAmplitudeUnitTable[0] = (ushort)10;
            m_nAmplitudeUnitTable[1] = (ushort)11;
            m_nAmplitudeUnitTable[2] = (ushort)12;
            m_nAmplitudeUnitTable[3] = (ushort)20;
            m_nAmplitudeUnitTable[4] = (ushort)21;
            m_nAmplitudeUnitTable[5] = (ushort)22;
            m_nAmplitudeUnitTable[6] = (ushort)30;
            m_nAmplitudeUnitTable[7] = (ushort)31;
            m_nAmplitudeUnitTable[8] = (ushort)32;
            m_nAmplitudeUnitTable[9] = (ushort)33;
            m_nAmplitudeUnitTable[10] = (ushort)40;

            m_nTimeUnitTable = new ushort[2];
            m_nTimeUnitTable[0] = (ushort)10;
            m_nTimeUnitTable[1] = (ushort)11;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : InitDataSets
        // DESCRIPTION   : Initialise the sample data arrays.
        // PARAMETERS    : SampleSize : Number of samples in each data set
        // RETURN VALUES : TRUE  : permitted sample size (m_nSampleSize)
        // 				 : FALSE : invalid sample size	
        //------------------------------------------------------------------- 
        public bool InitDataSets(int SampleSize)
        {
            // Once a size is set, later calls return true without reallocating, even for a
            // different size. Call FreeDataSet first to change the size.
            if (m_nSampleSize > 0)
                return true;

            // The size is stored only once it is valid, so an invalid size leaves the data sets
            // unset. Sizes above 65535 wrap on the ushort cast before the check.
            if (ValidSampleSizes((ushort)SampleSize))
            {
                m_nSampleSize = (ushort)SampleSize;
                // Cannot return -1 here because the size has just passed the same table lookup.
                m_nSampleLogSize = CalculateLogSize(m_nSampleSize);

                m_pfTWFX = new double[m_nSampleSize];
                m_pfTWFRawY = new double[m_nSampleSize];
                m_pfTWFProcY = new double[m_nSampleSize];
                return true;
            }
            return false;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : FreeDataSet
        // DESCRIPTION   : Clear the data array memory.
        // PARAMETERS    : 
        // RETURN VALUES : TRUE
        //------------------------------------------------------------------- 
        public bool FreeDataSet()
        {
            m_pfTWFX = null;
            m_pfTWFRawY = null;
            m_pfTWFProcY = null;
            m_nSampleSize = 0;
            return true;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::ValidSampleSizes
        // DESCRIPTION   : Check sample size.
        // PARAMETERS    : nSampleSize : the sample size 
        // RETURN VALUES : TRUE  : valid sample size
        // 				 : FALSE : invalid sample size	
        //------------------------------------------------------------------- 
        private bool ValidSampleSizes(ushort nSampleSize)
        {
            bool bRet = false;

            for (int i = 0; i < s_ValidSampleSizes.Length; i++)
            {
                if (nSampleSize == s_ValidSampleSizes[i])
                {
                    bRet = true;
                    break;
                }
            }

            return bRet;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::CalculateLogSize
        // DESCRIPTION   : 
        // PARAMETERS    : nSampleSize : the sample size 
        // RETURN VALUES : sample size log value : 7 128, 8 256 ... 16 65536, -1 error
        //------------------------------------------------------------------- 
        private int CalculateLogSize(ushort nSampleSize)
        {
            int nLogSize = -1;

            for (int i = 0; i < s_ValidSampleSizes.Length; i++)
            {
                if (nSampleSize == s_ValidSampleSizes[i])
                {
                    nLogSize = s_ValidSampleLogSizes[i];
                    break;
                }
            }

            return nLogSize;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::Set
        // DESCRIPTION   : sets the waveform data in the class
        // PARAMETERS    : fSampleRate : sample rate in Hz
        //               : dRaw[] : input data array
        //               : nAmplitudeUnitType : amplitude units eg g
        //               : nTimeUnitType : time units eg seconds
        // RETURN VALUES : TRUE, FALSE = error
        //------------------------------------------------------------------- 
        public bool Set(double fSampleRate, double[] dRaw, ushort nAmplitudeUnitType, ushort nTimeUnitType)
        {
            bool bRet;
            int i;

            // Every buffer must already hold m_nSampleSize entries, and dRaw must hold at least
            // that many. The loop reads dRaw by index with no length check.
            for (i = 0; i < m_nSampleSize; i++)
            {
                // Time axis in seconds: sample i lies at i / rate, so 2560 Hz gives 0,
                // 0.000390625, ...
                m_pfTWFX[i] = (i / fSampleRate);
                m_pfTWFRawY[i] = dRaw[i];
                m_pfTWFProcY[i] = dRaw[i];
            }

            m_sfSampleRate = fSampleRate;
            // Uses the sample count, not the last sample's time, so the maximum is one period past
            // the final X value.
            m_sfTimeMax = (m_nSampleSize / fSampleRate);

            // The processed unit is only set when the raw unit is valid. On failure the processed
            // unit keeps its previous value and the time unit is left unchanged.
            bRet = SetRawAmplitudeUnitType(nAmplitudeUnitType);

            if (bRet)
            {
                // The processed copy starts equal to the raw data, so it takes the same unit.
                SetProcAmplitudeUnitType(nAmplitudeUnitType);
                bRet = SetTimeUnitType(nTimeUnitType);
            }

            return bRet;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : GetTimeMax
        // DESCRIPTION   : 
        // PARAMETERS    : none
        // RETURN VALUES : maximum time in seconds
        //------------------------------------------------------------------- 
        public double GetTimeMax()
        {
            return (double)m_sfTimeMax;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::Get_X
        // DESCRIPTION   : Gets the time data
        // PARAMETERS    : fX: outputs the data
        // RETURN VALUES : TRUE
        //------------------------------------------------------------------- 
        public bool Get_X(double[] fX)
        {
            // fX must hold at least m_nSampleSize entries. The same rule applies to the other Get_
            // copies.
            for (int i = 0; i < m_nSampleSize; i++)
            {
                fX[i] = (double)m_pfTWFX[i];
            }
            return true;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::Get_RawY
        // DESCRIPTION   : Gets the raw data
        // PARAMETERS    : fY: outputs the data
        // RETURN VALUES : TRUE
        //------------------------------------------------------------------- 
        public bool Get_RawY(double[] fY)
        {
            for (int i = 0; i < m_nSampleSize; i++)
            {
                fY[i] = (double)m_pfTWFRawY[i];
            }
            return true;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::Get_ProcY
        // DESCRIPTION   : Gets the processed data
        // PARAMETERS    : fY: outputs the data
        // RETURN VALUES : TRUE
        //------------------------------------------------------------------- 
        public bool Get_ProcY(double[] fY)
        {
            for (int i = 0; i < m_nSampleSize; i++)
            {
                fY[i] = (double)m_pfTWFProcY[i];
            }
            return true;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::SetRawAmplitudeUnitType
        // DESCRIPTION   : Sets the raw amplitude type
        // PARAMETERS    : nUnitType: the unit type
        // RETURN VALUES : TRUE = success, FALSE = error
        //------------------------------------------------------------------- 
        private bool SetRawAmplitudeUnitType(int nUnitType)
        {
            for (int i = 0; i < m_nAmplitudeUnitTable.Length; i++)
            {
                if (nUnitType == (int)m_nAmplitudeUnitTable[i])
                {
                    m_nRawAmplitudeUnitType = nUnitType;
                    return true;
                }
            }

            // -1 marks an invalid unit. Any later conversion key built from it matches no case.
            m_nRawAmplitudeUnitType = -1;
            return false;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : GetRawAmplitudeUnitType
        // DESCRIPTION   : Gets the raw amplitude type
        // PARAMETERS    : 
        // RETURN VALUES : the raw amplitude type ID
        //------------------------------------------------------------------- 
        public int GetRawAmplitudeUnitType()
        {
            return m_nRawAmplitudeUnitType;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::SetProcAmplitudeUnitType
        // DESCRIPTION   : Sets the proc amplitude type
        // PARAMETERS    : nUnitType: the unit type
        // RETURN VALUES : TRUE = success, FALSE = error
        //------------------------------------------------------------------- 
        private bool SetProcAmplitudeUnitType(int nUnitType)
        {
            for (int i = 0; i < m_nAmplitudeUnitTable.Length; i++)
            {
                if (nUnitType == (int)m_nAmplitudeUnitTable[i])
                {
                    m_nProcAmplitudeUnitType = nUnitType;
                    return true;
                }
            }

            m_nProcAmplitudeUnitType = -1;
            return false;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : GetProcAmplitudeUnitType
        // DESCRIPTION   : Gets the Proc amplitude type
        // PARAMETERS    : 
        // RETURN VALUES : the Proc amplitude type ID
        //------------------------------------------------------------------- 
        public int GetProcAmplitudeUnitType()
        {
            return m_nProcAmplitudeUnitType;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::SetTimeUnitType
        // DESCRIPTION   : Sets the time type
        // PARAMETERS    : nUnitType: the unit type
        // RETURN VALUES : TRUE = success, FALSE = error
        //------------------------------------------------------------------- 
        private bool SetTimeUnitType(int nUnitType)
        {
            for (int i = 0; i < m_nTimeUnitTable.Length; i++)
            {
                if (nUnitType == (int)m_nTimeUnitTable[i])
                {
                    m_nTimeUnitType = nUnitType;
                    return true;
                }
            }

            m_nTimeUnitType = -1;
            return false;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : GetTimeUnitType
        // DESCRIPTION   : Gets the time unit type
        // PARAMETERS    : 
        // RETURN VALUES : the time unit type
        //------------------------------------------------------------------- 
        public int GetTimeUnitType()
        {
            return m_nTimeUnitType;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::GetSampleRate
        // DESCRIPTION   : Gets the sample rate
        // PARAMETERS    : 
        // RETURN VALUES : the sample rate
        //------------------------------------------------------------------- 
        public double GetSampleRate()
        {
            return m_sfSampleRate;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::ConvertAmplitude
        // DESCRIPTION   : Converts the units
        // PARAMETERS    : nConvertToAmplitudeUnitType: the unit type
        // RETURN VALUES : TRUE = success, FALSE = error
        //------------------------------------------------------------------- 
        public bool ConvertAmplitude(int nConvertToAmplitudeUnitType)
        {
            // Key is from*1000 + to. Converting from 11 to 10 gives 11010.
            int nConvertType = (m_nProcAmplitudeUnitType * 1000) + nConvertToAmplitudeUnitType;

            if (ConvertAmplitude(m_pfTWFProcY, m_pfTWFProcY, nConvertType))
            {
                // The unit is updated only after the data has been scaled, so a failed conversion
                // leaves both untouched.
                SetProcAmplitudeUnitType(nConvertToAmplitudeUnitType);
                return true;
            }
            return false;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::ConvertAmplitude
        // DESCRIPTION   : Converts the amplitude units of the data
        // PARAMETERS    : psfInputY: the input data
        //               : psfOutputY: the output data
        //               : nConvertType: the conversion type
        // RETURN VALUES : TRUE = success, FALSE = error
        //------------------------------------------------------------------- 
        private bool ConvertAmplitude(double[] psfInputY, double[] psfOutputY, int nConvertType)
        {
            int i;
            double sfGain;

            switch (nConvertType)
            {
                // Same-unit conversions are kept as explicit cases with unit gain so that they
                // succeed instead of falling to the default false.
                case 10010:
                case 11011:
                case 12012:
                case 20020:
                case 21021:
                case 22022:
                case 30030:
                case 31031:
                case 32032:
                case 33033:
                    sfGain = 1.0;
                    break;
                case 10011:
                    sfGain = 9.8067;
                    break;
                case 11010:
                    sfGain = 1.0 / 9.8067;
                    break;
                case 10012:
                    sfGain = 386.09;
                    break;
                case 12010:
                    sfGain = 1.0 / 386.09;
                    break;
                case 20021:
                    sfGain = 25.4001;
                    break;
                case 21020:
                    sfGain = 1.0 / 25.4001;
                    break;
                case 31032:
                    sfGain = 25.4001;
                    break;
                case 32031:
                    sfGain = 1.0 / 25.4001;
                    break;
                case 22021:
                    sfGain = 1000.0;
                    break;
                case 21022:
                    sfGain = 0.001;
                    break;
                case 30031:
                    sfGain = 1000.0;
                    break;
                case 31030:
                    sfGain = 0.001;
                    break;
                case 33032:
                    sfGain = 1000.0;
                    break;
                case 32033:
                    sfGain = 0.001;
                    break;
                // 10 and 40 convert to each other with unit gain, so only the unit code changes.
                case 10040:
                    sfGain = 1.0;
                    break;
                case 40010:
                    sfGain = 1.0;
                    break;
                default:
                    return false;
            }
            // Input and output may be the same array because each sample is read before it is
            // written at the same index.
            for (i = 0; i < m_nSampleSize; i++)
            {
                psfOutputY[i] = psfInputY[i] * sfGain;
            }

            return true;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::ConvertTimeUnit
        // DESCRIPTION   : Converts the time units
        // PARAMETERS    : nConvertToTimeUnitType: the time type
        // RETURN VALUES : TRUE = success, FALSE = error
        //------------------------------------------------------------------- 
        public bool ConvertTimeUnit(int nConvertToTimeUnitType)
        {
            // The time key follows the same from*1000 + to pattern. Only 10 and 11 exist,
            // converting at a factor of 1000 in either direction.
            int nTimeUnitType = (m_nTimeUnitType * 1000) + nConvertToTimeUnitType;

            if (ConvertTimeUnit(m_pfTWFX, m_pfTWFX, nTimeUnitType))
            {
                SetTimeUnitType(nConvertToTimeUnitType);
                return true;
            }
            return false;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::ConvertTimeUnit
        // DESCRIPTION   : Converts the time units
        // PARAMETERS    : psfInputX: the input data
        //               : psfOutputX: the output data
        //               : nTimeUnitType: the conversion type
        // RETURN VALUES : TRUE = success, FALSE = error
        //------------------------------------------------------------------- 
        private bool ConvertTimeUnit(double[] psfInputX, double[] psfOutputX, int nTimeUnitType)
        {
            int i;
            double sfGain;

            switch (nTimeUnitType)
            {
                case 10011:
                    sfGain = 1000.0;
                    break;
                case 11010:
                    sfGain = 0.001;
                    break;
                default:
                    return false;
            }
            // Only the X axis is rescaled. m_sfTimeMax and the sample rate are left in their
            // original time units.
            for (i = 0; i < m_nSampleSize; i++)
            {
                psfOutputX[i] = psfInputX[i] * sfGain;
            }
            return true;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::Differentiate
        // DESCRIPTION   : Wrapper for differentiation
        // PARAMETERS    : nDifferentiateAmplitudeUnitType: the target unit type
        // RETURN VALUES : TRUE = success, FALSE = error
        //------------------------------------------------------------------- 
        public bool Differentiate(int nDifferentiateAmplitudeUnitType)
        {
            // The key pairs the current processed unit with the target unit. The private overload
            // returns false for keys it does not handle, so an unsupported pair keeps the unit and
            // the data.
            int nDifferentiateType = (m_nProcAmplitudeUnitType * 1000) + nDifferentiateAmplitudeUnitType;

            if (Differentiate(m_pfTWFProcY, m_pfTWFProcY, m_sfSampleRate, nDifferentiateType))
            {
                SetProcAmplitudeUnitType(nDifferentiateAmplitudeUnitType);
                return true;
            }
            return false;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::Differentiate
        // DESCRIPTION   : Transforms differentiated values.
        // PARAMETERS    : psfInputY: the input data
        //               : psfOutputY: the output data
        //               : sfSampleRate: sample rate, Hz
        //               : rtype: the differentiation type
        // RETURN VALUES : TRUE = success, FALSE = unknown type
        //------------------------------------------------------------------- 
        private bool Differentiate(double[] psfInputY, double[] psfOutputY, double sfSampleRate, int rtype)
        {
            //Switch depending on the type of differentiation
            switch (rtype)
            {
                // Differentiation runs first, then the result is scaled with the same gain used
                // for the 12 to 10 conversion.
                case 20010:
                    SingleDifferentiate(psfInputY, psfOutputY, sfSampleRate);
                    ConvertAmplitude(psfOutputY, psfOutputY, 12010);
                    break;
                case 21011:
                    // The input is rescaled into the output buffer first, and the derivative is
                    // then taken of that rescaled buffer.
                    ConvertAmplitude(psfInputY, psfOutputY, 21022);
                    SingleDifferentiate(psfOutputY, psfOutputY, sfSampleRate);
                    break;
                case 31020:
                    ConvertAmplitude(psfInputY, psfOutputY, 31030);
                    // Unlike its neighbours, this case differentiates psfInputY rather than the
                    // converted buffer. When in and out are the same array, which is how the
                    // public wrapper calls it, both read the same data.
                    SingleDifferentiate(psfInputY, psfOutputY, sfSampleRate);
                    break;
                case 32021:
                    ConvertAmplitude(psfInputY, psfOutputY, 32033);
                    SingleDifferentiate(psfOutputY, psfOutputY, sfSampleRate);
                    break;
                case 31010:
                    ConvertAmplitude(psfInputY, psfOutputY, 31030);
                    SingleDifferentiate(psfOutputY, psfOutputY, sfSampleRate);
                    // Two single differentiations are chained here to step two unit levels at
                    // once.
                    SingleDifferentiate(psfOutputY, psfOutputY, sfSampleRate);
                    ConvertAmplitude(psfOutputY, psfOutputY, 12010);
                    break;
                case 32011:
                    ConvertAmplitude(psfInputY, psfOutputY, 32033);
                    SingleDifferentiate(psfOutputY, psfOutputY, sfSampleRate);
                    ConvertAmplitude(psfOutputY, psfOutputY, 21022);
                    SingleDifferentiate(psfOutputY, psfOutputY, sfSampleRate);
                    break;
                default:
                    return false;
            }
            return true;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::SingleDifferentiate
        // DESCRIPTION   : Performs differentiation
        // PARAMETERS    : psfInputY: the input data
        //               : psfOutputY: the output data
        //               : sfSampleRate: sample rate, Hz
        // RETURN VALUES : TRUE
        //------------------------------------------------------------------- 
        private bool SingleDifferentiate(double[] psfInputY, double[] psfOutputY, double sfSampleRate)
        {
            int i;

            // State starts at zero for each call, so the first output sample is taken against an
            // implied previous sample of 0.
            double sfState = 0.0;
            SigMath.Sig_Differentiate(psfInputY, psfOutputY, ref sfState, m_nSampleSize);

            //Post differentiation gain
            for (i = 0; i < m_nSampleSize; i++)
            {
                // Scaling by the rate turns a per-sample difference into a per-second rate: a step
                // of 0.01 at 2560 Hz becomes 25.6.
                psfOutputY[i] = psfOutputY[i] * sfSampleRate;
            }
            return true;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::Integrate
        // DESCRIPTION   : Wrapper for integration
        // PARAMETERS    : nIntegrateAmplitudeUnitType: the target unit type
        // RETURN VALUES : TRUE = success, FALSE = error
        //------------------------------------------------------------------- 
        public bool Integrate(int nIntegrateAmplitudeUnitType)
        {
            // Keys follow the same from*1000 + to pattern. Unhandled pairs return false and keep
            // the unit, as with Differentiate.
            int nIntegrateType = (m_nProcAmplitudeUnitType * 1000) + nIntegrateAmplitudeUnitType;

            if (Integrate(m_pfTWFProcY, m_pfTWFProcY, m_sfSampleRate, nIntegrateType))
            {
                SetProcAmplitudeUnitType(nIntegrateAmplitudeUnitType);
                return true;
            }
            return false;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::Integrate
        // DESCRIPTION   : Transforms integrated values.
        // PARAMETERS    : psfInputY: the input data
        //               : psfOutputY: the output data
        //               : sfSampleRate: sample rate, Hz
        //               : rtype: the integration type
        // RETURN VALUES : TRUE = success, FALSE = unknown type
        //------------------------------------------------------------------- 
        private bool Integrate(double[] psfInputY, double[] psfOutputY, double sfSampleRate, int rtype)
        {
            //Switch depending on the type of integration
            switch (rtype)
            {
                case 10020:
                    // The input is rescaled with the 10 to 12 gain before integrating, so the
                    // integral is taken in the converted unit.
                    ConvertAmplitude(psfInputY, psfOutputY, 10012);
                    SingleIntegrate(psfOutputY, psfOutputY, sfSampleRate);
                    break;
                case 11021:
                    SingleIntegrate(psfInputY, psfOutputY, sfSampleRate);
                    ConvertAmplitude(psfOutputY, psfOutputY, 22021);
                    break;
                case 20031:
                    SingleIntegrate(psfInputY, psfOutputY, sfSampleRate);
                    // The conversion reads psfInputY after integrating into psfOutputY. When both
                    // are the same array, it scales the integrated data.
                    ConvertAmplitude(psfInputY, psfOutputY, 30031);
                    break;
                case 21032:
                    SingleIntegrate(psfInputY, psfOutputY, sfSampleRate);
                    ConvertAmplitude(psfInputY, psfOutputY, 33032);
                    break;
                case 10031:
                    ConvertAmplitude(psfInputY, psfOutputY, 10012);
                    SingleIntegrate(psfOutputY, psfOutputY, sfSampleRate);
                    SingleIntegrate(psfOutputY, psfOutputY, sfSampleRate);
                    ConvertAmplitude(psfOutputY, psfOutputY, 30031);
                    break;
                case 11032:
                    SingleIntegrate(psfInputY, psfOutputY, sfSampleRate);
                    ConvertAmplitude(psfOutputY, psfOutputY, 22021);
                    SingleIntegrate(psfOutputY, psfOutputY, sfSampleRate);
                    ConvertAmplitude(psfOutputY, psfOutputY, 33032);
                    break;
                default:
                    return false;
            }
            return true;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::SingleIntegrate
        // DESCRIPTION   : Performs integration
        // PARAMETERS    : psfInputY: the input data
        //               : psfOutputY: the output data
        //               : sfSampleRate: sample rate, Hz
        // RETURN VALUES : TRUE
        //------------------------------------------------------------------- 
        private bool SingleIntegrate(double[] psfInputY, double[] psfOutputY, double sfSampleRate)
        {
            double sfState = 0.0;
            // Limit and force values passed straight to Sig_Integrate. The running state restarts
            // at zero on every call.
            double sfIntegrator_Maximum = 10000.0;
            double sfIntegrator_Force = 1.0;
            SigMath.Sig_Integrate(psfInputY, psfOutputY, sfIntegrator_Maximum, sfIntegrator_Force, ref sfState, m_nSampleSize);

            //Post Integration Gain
            for (int i = 0; i < m_nSampleSize; i++)
            {
                // Dividing by the rate turns a per-sample sum into a per-second integral: a sum of
                // 2560 at 2560 Hz gives 1.0.
                psfOutputY[i] = psfOutputY[i] * (1.0 / sfSampleRate);
            }

            return true;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::Window
        // DESCRIPTION   : Wrapper for windowing
        // PARAMETERS    : nWindowType: the windowing type
        // RETURN VALUES : TRUE = success, FALSE = error
        //------------------------------------------------------------------- 
        public bool Window(int nWindowType)
        {
            if (Window(m_pfTWFProcY, m_pfTWFProcY, nWindowType))
            {
                return true;
            }
            return false;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::RemoveDC
        // DESCRIPTION   : Remove DC wrapper
        // PARAMETERS    : none
        // RETURN VALUES : TRUE
        //------------------------------------------------------------------- 
        public bool RemoveDC()
        {
            RemoveDC(m_pfTWFProcY, m_pfTWFProcY);
            return true;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::RemoveDC
        // DESCRIPTION   : Removes the dc from the data
        // PARAMETERS    : psfInputY: the input data
        //               : psfOutputY: the output data
        // RETURN VALUES : none
        //------------------------------------------------------------------- 
        private void RemoveDC(double[] psfInputY, double[] psfOutputY)
        {
            // Smoothing coefficient for the DC-removal filter. The filter state is reset to zero
            // on each call, so the start of the record carries the settling transient.
            double sfAlpha = 0.975;
            double sfOldSampleIn = 0;
            double sfOldSampleOut = 0;

            SigMath.Rmv_DC_Offset(psfInputY, psfOutputY, ref sfOldSampleIn
                , ref sfOldSampleOut, sfAlpha, m_nSampleSize);
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::Window
        // DESCRIPTION   : Performs windowing on the data
        // PARAMETERS    : psfInputY: the input data
        //               : psfOutputY: the output data
        //               : wtype: the window type
        // RETURN VALUES : TRUE = success, FALSE = unknown window type
        //------------------------------------------------------------------- 
        private bool Window(double[] psfInputY, double[] psfOutputY, int wtype)
        {
            double[] sfWindow;
            Window_t nWindowType;
            // Window parameter passed to every window type, including those that may not use it.
            double psfWindowParm = 6.0;

            //switch depending on window type
            switch (wtype)
            {
                // Window codes 0 to 2 match the WindowType values set in VibrationData.
                case 0:
                    nWindowType = Window_t.SIGLIB_RECTANGLE;
                    break;
                case 1:
                    nWindowType = Window_t.SIGLIB_FLAT_TOP;
                    break;
                case 2:
                    nWindowType = Window_t.SIGLIB_HANNING;
                    break;
                default:
                    return false;
            }

            // A new coefficient buffer is allocated on every call. It is sized to the record so
            // that the window spans the whole waveform.
            sfWindow = new double[m_nSampleSize];

            SigMath.GetCoeffs_Window(sfWindow, (int)nWindowType, psfWindowParm, m_nSampleSize);

            SigMath.Fltr_Window(psfInputY, psfOutputY, sfWindow, m_nSampleSize);

            return true;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::FIRHighPassFilter
        // DESCRIPTION   : Performs FIR filtering on the data
        // PARAMETERS    : nFilterFMax : the FMax index (0 - 14)
        //                 nFilterSwitch : 1 low pass, 2 high pass
        // RETURN VALUES : TRUE success FALSE failure
        //------------------------------------------------------------------- 
        public bool FIRHighPassFilter(int nFilterFMax, int nFilterSwitch)
        {
            // Only the index range 0 to 14 is checked. A filter switch other than 1 or 2 finds no
            // taps, but this wrapper still returns true because the inner result is ignored.
            if ((nFilterFMax >= 0) && (nFilterFMax <= 14))
            {
                FIRHighPassFilter(m_pfTWFProcY, m_pfTWFProcY, nFilterFMax, nFilterSwitch);
                return true;
            }
            else
            {
                return false;
            }
        }

        public double CalculateOverallValue(int nOverallType)
        {
            return CalculateOverallValue(m_pfTWFProcY, nOverallType);
        }

        public bool CalculateMinMax(ref double sfMin, ref double sfMax)
        {
            return CalculateMinMax(m_pfTWFProcY, ref sfMin, ref sfMax);
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::CalculateOverallValue
        // DESCRIPTION   : Calculates the overall value of the waveform
        // PARAMETERS    : psfInputY: the waveform data
        // RETURN VALUES : the overall value
        //------------------------------------------------------------------- 
        private double CalculateOverallValue(double[] psfInputY, int nOverallType)
        {
            // Min, max and crest values are tracked but not used in the returned result. The
            // -999999 and 999999 seeds assume samples lie inside that range.
            double sfSumSquared = 0.0, sfCrestMax = -999999, sfMin = 999999, sfMax = -999999;
            double sfOverallValue, sfSquared;
            int i, j;

            // The first tenth of the record is skipped, likely to avoid start-up transients from
            // the filters and integrators, which restart from zero state. With 1024 samples, j is
            // 102 and the RMS uses samples 102 to 1023.
            j = m_nSampleSize / 10;
            for (i = j; i < m_nSampleSize; i++)
            {
                sfSquared = psfInputY[i] * psfInputY[i];
                sfSumSquared = sfSumSquared + sfSquared;
                if (sfSquared > sfCrestMax)
                {
                    sfCrestMax = sfSquared;
                }
                if (psfInputY[i] < sfMin)
                {
                    sfMin = psfInputY[i];
                }
                if (psfInputY[i] > sfMax)
                {
                    sfMax = psfInputY[i];
                }
            }
            // RMS over the kept samples. Division by zero is impossible for valid sizes, since at
            // least 116 samples remain at the smallest size.
            sfOverallValue = Math.Sqrt(sfSumSquared / (m_nSampleSize - j));

            //Switch depending on overall to value required
            switch (nOverallType)
            {
                case 2:
                    //Peak
                    sfOverallValue = sfOverallValue * 1.4142135;
                    break;
                case 3:
                    //Peak to Peak
                    sfOverallValue = sfOverallValue * 2.828427;
                    break;
                // Type 1 and any unlisted type return plain RMS.
                case 1:
                    break;
            }

            return sfOverallValue;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::CalculateMinMax
        // DESCRIPTION   : Calculates the waveform min and max
        // PARAMETERS    : psfInputY: the waveform data
        // RETURN VALUES : TRUE if the range spans zero, FALSE otherwise
        //------------------------------------------------------------------- 
        private bool CalculateMinMax(double[] psfInputY, ref double sfMin, ref double sfMax)
        {
            int i;

            // Seeded with sentinels. With zero samples the method returns the sentinels, and the
            // zero-span check then yields false.
            sfMax = -999999.0;
            sfMin = 999999.0;

            for (i = 0; i < m_nSampleSize; i++)
            {
                if (psfInputY[i] < sfMin)
                {
                    sfMin = psfInputY[i];
                }
                if (psfInputY[i] > sfMax)
                {
                    sfMax = psfInputY[i];
                }
            }
            if (sfMax >= 0 && sfMin <= 0)
                return true;
            else
                return false;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::GetFIRFilterTaps
        // DESCRIPTION   : Gets Taps based on FMax
        // PARAMETERS    : nFMaxIndex: the index into the tap arrays
        //                 nFilterSwitch: 1 low pass, 2 high pass
        //                 snFilterLength: receives the number of taps
        // RETURN VALUES : the tap table, null if none
        //------------------------------------------------------------------- 
        private double[] GetFIRFilterTaps(int nFMaxIndex, int nFilterSwitch, ref int snFilterLength)
        {
            // A new coefficient object is created on each call. The arrays returned are that
            // instance's own.
            FIRCoeff coeff = new FIRCoeff();

            if (nFilterSwitch == 1) //low pass
            {
                switch (nFMaxIndex)
                {
                    case 0: //FMax256
                        snFilterLength = coeff.sfTaps256Low.Length;
                        return coeff.sfTaps256Low;
                    case 1: //FMax640
                        snFilterLength = coeff.sfTaps640Low.Length;
                        return coeff.sfTaps640Low;
                    case 2: //FMax1280
                        snFilterLength = coeff.sfTaps1280Low.Length;
                        return coeff.sfTaps1280Low;
                    case 3: //FMax1920
                        snFilterLength = coeff.sfTaps1920Low.Length;
                        return coeff.sfTaps1920Low;
                    case 4: //FMax2560
                        snFilterLength = coeff.sfTaps2560Low.Length;
                        return coeff.sfTaps2560Low;
                    case 5: //FMax3840
                        snFilterLength = coeff.sfTaps3840Low.Length;
                        return coeff.sfTaps3840Low;
                    case 6: //FMax5120
                        snFilterLength = coeff.sfTaps5120Low.Length;
                        return coeff.sfTaps5120Low;
                    case 7: //FMax6400
                        snFilterLength = coeff.sfTaps6400Low.Length;
                        return coeff.sfTaps6400Low;
                    case 8: //FMax7680
                        snFilterLength = coeff.sfTaps7680Low.Length;
                        return coeff.sfTaps7680Low;
                    case 9: //FMax10240
                        snFilterLength = coeff.sfTaps10240Low.Length;
                        return coeff.sfTaps10240Low;
                    case 10: //FMax12800
                        snFilterLength = coeff.sfTaps12800Low.Length;
                        return coeff.sfTaps12800Low;
                    case 11: //FMax19200
                        snFilterLength = coeff.sfTaps19200Low.Length;
                        return coeff.sfTaps19200Low;
                    case 12: //FMax25600
                        snFilterLength = coeff.sfTaps25600Low.Length;
                        return coeff.sfTaps25600Low;
                    case 13: //FMax32000
                        snFilterLength = coeff.sfTaps32000Low.Length;
                        return coeff.sfTaps32000Low;
                    case 14: //FMax38400
                        snFilterLength = coeff.sfTaps38400Low.Length;
                        return coeff.sfTaps38400Low;
                }
            }

            if (nFilterSwitch == 2) // high pass
            {
                switch (nFMaxIndex)
                {
                    case 0: //FMax256
                        snFilterLength = coeff.sfTaps256High.Length;
                        return coeff.sfTaps256High;
                    case 1: //FMax640
                        snFilterLength = coeff.sfTaps640High.Length;
                        return coeff.sfTaps640High;
                    case 2: //FMax1280
                        snFilterLength = coeff.sfTaps1280High.Length;
                        return coeff.sfTaps1280High;
                    case 3: //FMax1920
                        snFilterLength = coeff.sfTaps1920High.Length;
                        return coeff.sfTaps1920High;
                    case 4: //FMax2560
                        snFilterLength = coeff.sfTaps2560High.Length;
                        return coeff.sfTaps2560High;
                    case 5: //FMax3840
                        snFilterLength = coeff.sfTaps3840High.Length;
                        return coeff.sfTaps3840High;
                    case 6: //FMax5120
                        snFilterLength = coeff.sfTaps5120High.Length;
                        return coeff.sfTaps5120High;
                    case 7: //FMax6400
                        snFilterLength = coeff.sfTaps6400High.Length;
                        return coeff.sfTaps6400High;
                    case 8: //FMax7680
                        snFilterLength = coeff.sfTaps7680High.Length;
                        return coeff.sfTaps7680High;
                    case 9: //FMax10240
                        snFilterLength = coeff.sfTaps10240High.Length;
                        return coeff.sfTaps10240High;
                    case 10: //FMax12800
                        snFilterLength = coeff.sfTaps12800High.Length;
                        return coeff.sfTaps12800High;
                    case 11: //FMax19200
                        snFilterLength = coeff.sfTaps19200High.Length;
                        return coeff.sfTaps19200High;
                    case 12: //FMax25600
                        snFilterLength = coeff.sfTaps25600High.Length;
                        return coeff.sfTaps25600High;
                    case 13: //FMax32000
                        snFilterLength = coeff.sfTaps32000High.Length;
                        return coeff.sfTaps32000High;
                    case 14: //FMax38400
                        snFilterLength = coeff.sfTaps38400High.Length;
                        return coeff.sfTaps38400High;
                }
            }

            // Reached for a switch other than 1 or 2. The zero length is what tells the caller
            // that no taps were found.
            snFilterLength = 0;
            return null;
        }

        //-------------------------------------------------------------------
        // FUNCTION      : CTimeWaveForm::FIRHighPassFilter
        // DESCRIPTION   : Performs the FIR on waveform data
        // PARAMETERS    : psfInputY : the input time waveform.
        //                 psfOutputY : the output time waveform.
        //                              Can be the same as psfInputY in
        //                              which case the waveform is overwritten.
        //                 nFMaxIndex : To work out the number of taps
        //                 nFilterSwitch : 1 low pass, 2 high pass
        // RETURN VALUES : TRUE success FALSE no matching tap table
        //------------------------------------------------------------------- 
        private bool FIRHighPassFilter(double[] psfInputY, double[] psfOutputY, int nFMaxIndex, int nFilterSwitch)
        {
            int nFilterLength = 0;
            double[] sfState;
            int nState = 0;
            double[] TapTable;

            TapTable = GetFIRFilterTaps(nFMaxIndex, nFilterSwitch, ref nFilterLength);
            if (nFilterLength > 0)
            {
                if (TapTable.Length == nFilterLength)
                {
                    // The state is sized to the tap count and is fresh on each call, so the filter
                    // starts from rest and every call is independent.
                    sfState = new double[nFilterLength];
                    SigMath.Init_FltrState(sfState, nFilterLength);
                    SigMath.FIR_Filtering(psfInputY, psfOutputY, sfState, TapTable, ref nState, nFilterLength, m_nSampleSize);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

    }
}

/*
 * Block-based signal routines working on caller-supplied double arrays: differentiation, leaky
 * integration, window generation and use, DC removal, FIR filtering and a radix-2 FFT. Nothing is
 * allocated here; the caller sizes every buffer and passes the lengths. State that must carry from
 * one block to the next (last sample, running sum, filter position) travels through ref parameters
 * or caller-owned arrays. GetFFtCoeffs builds the sine table and the optional bit-reversal table
 * that FFT_Proc reads, and Init_FltrState clears the FIR history before the first block.
 */
using System;
using static System.Math;
using TeltaNor.Model;

namespace TeltaNor.Utility
{
    public static class SigMath
    {
        /* Sig_Differentiate() *******************************************/

        /* This routine takes an array of floating point numbers and 
        ** differentiates them.
        */
        public static void Sig_Differentiate(double[] psfInputY, double[] psfOutputY, ref double DiffValue, int SampleLength)
        {
            // Each output is the first difference. DiffValue holds the last sample of the previous
            // block, so consecutive blocks join without a gap. Example: DiffValue 0 and input
            // 3,5,4 give 3,2,-1 and leave DiffValue at 4.
            for (int i = 0; i < SampleLength; i++)
            {
                psfOutputY[i] = psfInputY[i] - DiffValue;
                DiffValue = psfInputY[i];
            }
        }

        /* Sig_Integrate() ***********************************************/

        /* This routine takes an array and performs a running integration.
        */
        public static void Sig_Integrate(double[] psfInputY, double[] psfOutputY, double Reset, double Decay, ref double sfIntegralSum, int m_nSampleSize)
        {
            for (int i = 0; i < m_nSampleSize; i++)
            {
                sfIntegralSum = sfIntegralSum + psfInputY[i];
                // Once the sum leaves the range -Reset..Reset it is zeroed before being output,
                // and Decay shrinks the carried sum after each output. Example: Reset 10, Decay
                // 0.5 and input 4,4 from a zero sum output 4 then 6 and leave the sum at 3.
                if (sfIntegralSum > Reset)
                {
                    sfIntegralSum = 0;
                }
                if (sfIntegralSum < -Reset)
                {
                    sfIntegralSum = 0;
                }

                psfOutputY[i] = sfIntegralSum;
                sfIntegralSum = sfIntegralSum * Decay;
            }
        }

        /* Sig_GetCoeffs_Window() ***********************************************/

        /* This routine calculates an array of window coefficients.
        */
        public static void GetCoeffs_Window(double[]? pWindowCoeffs, int WindowType, double Coeff, int WindowLength)
        {   
            double dTheta,          // Angle
                   dDelta,          // Angle increment
                   dValue;           // Dummy variables

            const double PI = Math.PI;

            // The cosine windows step the angle from 0 to 2*PI across the WindowLength points, so
            // the first and last coefficients match. Example: Hanning with 5 points steps by PI/2
            // and gives 0, 0.5, 1, 0.5, 0.
            dDelta = 2.0 * PI / ((double)WindowLength - 1.0);

            dTheta = 0.0;

            // Which Window method
            switch ((Window_t)WindowType)
            {
                case Window_t.SIGLIB_HANNING:
                    for (int i = 0; i < WindowLength; i++)
                    {
                        pWindowCoeffs[i] = 0.5 * (1.0 - Cos(dTheta));    // Hanning
                        dTheta = dTheta + dDelta;
                    }
                    break;

                case Window_t.SIGLIB_HAMMING:
                    for (int i = 0; i < WindowLength; i++)
                    {
                        pWindowCoeffs[i] = 0.54 - 0.46 * Cos(dTheta);    // Hamming
                        dTheta = dTheta + dDelta;
                    }
                    break;

                case Window_t.SIGLIB_BLACKMAN:
                    for (int i = 0; i < WindowLength; i++)
                    {
                        pWindowCoeffs[i] = 0.42 - 0.50 * Cos(dTheta) + 0.08 * Cos(2.0 * dTheta);    // Blackman
                        dTheta = dTheta + dDelta;
                    }
                    break;

                case Window_t.SIGLIB_BARTLETT:
                case Window_t.SIGLIB_TRIANGLE:
                    // The values rise linearly over the first half and fall over the rest.
                    // Example: length 4 gives 0 and 0.5 from the first loop, then 1 and 0.5 from
                    // the second.
                    for (int i = 0; i < WindowLength / 2; i++)
                    {
                        pWindowCoeffs[i] = (2.0 * i / WindowLength);   // Bartlett & Triangular
                    }
                    for (int i = 0; i < WindowLength - WindowLength / 2; i++)
                    {
                        pWindowCoeffs[i + WindowLength / 2] = (1.0 - 2.0 * i / WindowLength);  // Bartlett & Triangular
                    }
                    break;

                case Window_t.SIGLIB_KAISER:
                    {
                        double dIBeta = I0Bessel(Coeff);   // Pre-calculate as we don't want to do this on every iteration of the following loop
                                                           // Need to use doubles to ensure we get the right answer
                        double dCountdown = -(((double)WindowLength - 1.0) / 2.0); // Start at minus half the length so the window is symmetrical

                        for (int i = 0; i < WindowLength; i++)
                        {
                            // dCountdown runs from -(N-1)/2 to (N-1)/2, so dDenom goes from 1 at
                            // the ends to 0 at the centre. The centre coefficient is therefore 1
                            // and both ends are 1/I0Bessel(Coeff); a larger Coeff gives a steeper
                            // taper.
                            double dDenom = Pow(2.0 * dCountdown / ((double)WindowLength - 1), 2);
                            pWindowCoeffs[i] = I0Bessel(Coeff * Sqrt(1 - dDenom)) / dIBeta; // Kaiser

                            dCountdown = dCountdown + 1.0;
                        }
                    }
                    break;

                case Window_t.SIGLIB_BMAN_HARRIS:
                    for (int i = 0; i < WindowLength; i++)
                    {
                        dValue = 0.35875 - 0.48829 * Cos(dTheta) + 0.14128 * Cos(2.0 * dTheta) - 0.01168 * Cos(3.0 * dTheta); // Blackman-Harris
                        pWindowCoeffs[i] = dValue;
                        dTheta = dTheta + dDelta;
                    }
                    break;

                case Window_t.SIGLIB_RECTANGLE:
                    for (int i = 0; i < WindowLength; i++)
                    {
                        pWindowCoeffs[i] = 1.0; // Rectangle
                    }
                    break;

                case Window_t.SIGLIB_FLAT_TOP:
                    for (int i = 0; i < WindowLength; i++)
                    {
                        dValue = 0.2810638602 - 0.5208971735 * Cos(dTheta) + 0.1980389663 * Cos(2.0 * dTheta); // Flat Top
                        pWindowCoeffs[i] = dValue;
                        dTheta = dTheta + dDelta;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Approximates the zeroth-order modified Bessel function. Below 3.75 it uses a polynomial
        /// in (x/3.75)^2; above, it uses exp(|x|)/sqrt(|x|) times a polynomial in 3.75/|x|. The
        /// result is the same for x and -x.
        /// </summary>
        static double I0Bessel(double x)
        {   
            double dAbs, dDenom, dRet;

            if ((dAbs = Abs(x)) < 3.75)
            {
                dDenom = x / 3.75;
                dDenom *= dDenom;
                dRet = 1.00 + dDenom * (3.5156229 + dDenom * (3.0899424 + dDenom * (1.2067492
                        + dDenom * (0.2659732 + dDenom * (0.0360768 + dDenom * 0.0045813)))));
            }
            else
            {
                dDenom = 3.75 / dAbs;
                dRet = Exp(dAbs) / Sqrt(dAbs) * (0.39894228 + dDenom * (0.01328592
                            + dDenom * (0.00225319 + dDenom * (-0.00157565
                            + dDenom * (0.00916281 + dDenom * (-0.02057706
                            + dDenom * (0.02635537 + dDenom * (-0.01647633
                            + dDenom * 0.00392377))))))));
            }

            return dRet;
        }

        /* Fltr_Window() *************************************************/

        /* This routine applies a preconfigured window function to an array of
        ** data. The window coefficients need calculating prior to use.
        */
        public static void Fltr_Window(double[] InputArray, double[] OutputArray, double[] pWindowCoeffs, int Length)
        {
            // InputArray and OutputArray may be the same array, because each element is read
            // before it is written.
            for (int i = 0; i < Length; i++)
            {
                OutputArray[i] = InputArray[i] * pWindowCoeffs[i];
            }
        }

        /* Init_FltrState() **********************************************/

        /* This routine initialises a filter state array to zero ready for
        ** filtering.
        */
        public static void Init_FltrState(double[] psfFilterState, int FilterLength)
        {          
            // Clear filter state array
            for (int i = 0; i < FilterLength; i++)
            {
                psfFilterState[i] = 0.0;
            }
        }

        /* FIR_Filtering() ***********************************************/

        public static void FIR_Filtering(double[] Src, double[] Dst,
                                       double[] FilterState, double[] Coeffs,
                                       ref int FilterIndex, int FilterLength, int SampleLength)
        {
            int nFltrCount;
            double sfOpSum;
            // FilterState is a circular history of FilterLength samples. FilterIndex must lie in
            // 0..FilterLength-1 and is carried between calls so the history continues across
            // blocks.
            int nIndex = FilterIndex;

            for (int i = 0; i < SampleLength; i++)
            {
                // Each new sample is written one slot below the previous one. The inner loop then
                // walks upward from it with wrap-around, so Coeffs[0] meets the newest sample and
                // Coeffs[k] the sample k steps older. Example with length 3 from index 0: the
                // first sample goes to slot 0 and the loop ends at 2. The second sample then goes
                // to slot 2 and is read with Coeffs[0], and slot 0 is read with Coeffs[1].
                FilterState[nIndex] = Src[i];  // Add input data to the circular buffer
                nIndex--;                           // Decrement memory index

                sfOpSum = 0.0;

                // MAC ( Multiply and accumulates) for FIR filtering
                for (nFltrCount = 0; nFltrCount < FilterLength; nFltrCount++)
                {
                    if (++nIndex == FilterLength)
                        nIndex = 0; // Handle circular buffer indexing

                    sfOpSum = sfOpSum + Coeffs[nFltrCount] * FilterState[nIndex];
                }
                Dst[i] = sfOpSum;         // Pass Data to output buffer
            }

            // After FilterLength increments, nIndex is back one below the newest sample, at the
            // slot holding the oldest one, which the next call overwrites.
            FilterIndex = nIndex; // Store index for next iteration
        }
        /* Rmv_DC_Offset() ***********************************************/
        /* This routine removes the DC offset from a given array of floating 
        ** point values.
        */
        public static void Rmv_DC_Offset(double[] psfInputY, double[] psfOutputY, ref double InPrev, ref double OutPrev, double Alpha, int SampleLength)
        {
            double sfInSample;  // Input sample of data
            double sfOutSample; // Output sample of data

            // InPrev and OutPrev carry the last input and output between blocks, and a constant
            // input dies away by Alpha each sample. Example: Alpha 0.9 with a step from 0 to 5
            // outputs 5, 4.5, 4.05.
            for (int i = 0; i < SampleLength; i++)
            {
                sfInSample = psfInputY[i];

                // Calculate output sample: Yn = Alpha*Yn-1 + (Xn - X(n-1))
                sfOutSample = Alpha * OutPrev + (sfInSample - InPrev);

                // Write output sample into output array
                psfOutputY[i] = sfOutSample;

                // Store input & output sample
                InPrev = sfInSample;
                OutPrev = sfOutSample;
            }
        }

        /* GetFFtCoeffs() ***********************************************/

        public static int GetFFtCoeffs(double[] Coeffs, int[] BitReversalTable, int FFTSize)
        {
            int i = 0;

            // Generate an array of sine coefficients from 0 to 3/2 PI
            for (i = 0; i < ((3 * FFTSize) >> 2); i++)
            {
                // Coeffs needs 3*FFTSize/4 entries. FFT_Proc reads cosines from this same table
                // starting FFTSize/4 entries in, since a sine shifted by a quarter period equals
                // the cosine.
                Coeffs[i] = Sin(i * 2.0 * PI / FFTSize);
            }

            if (BitReversalTable != null)
            {
                // Set initial values for bit-reversal re-ordering
                for (i = 0; i < FFTSize; i++)
                {
                    // Reordering the identity gives each index its bit-reversed partner; for
                    // FFTSize 8 the table becomes 0,4,2,6,1,5,3,7.
                    BitReversalTable[i] = i;
                }

                // Perform bit-reversal re-ordering
                // ********************************
                Sig_IndexBitReverseReorder(BitReversalTable, BitReversalTable, FFTSize); // Performs in-place ordering on index values
            }

            // Always returns 0.
            return (0);
        }
     
        /* Sig_IndexBitReverseReorder() **********************************/

        // This function re-orders the index array for bit-reverse addressing.
        static void Sig_IndexBitReverseReorder(int[] Src, int[] Dst, int FFTSize)
        {
            // j tracks the bit-reversed value of i. Swapping only when i < j exchanges each pair
            // once, which lets Src and Dst be the same array, as GetFFtCoeffs uses it.
            int m = 0;
            int j = 0;

            for (int i = 0; i < FFTSize; i++)
            {
                if (i < j)
                {
                    int nTemp;

                    nTemp = Src[j];
                    Dst[j] = Src[i];
                    Dst[i] = nTemp;
                }
                else if (i == j)
                {
                    Dst[j] = Src[j];
                }
                // Calculate next bit-reverse address
                for (m = FFTSize >> 1; (m >= 1) && (m <= j); j -= m, m >>= 1) { }
                // This is a bit-reversed increment: the loop clears j's set bits from the top down
                // until it reaches a clear bit, which this line then sets. Example for size 8: j 4
                // becomes 2, then 6, then 1.
                j += m;
            }
        }

        /* FFT_Proc(******************************************/

        public static void FFT_Proc(double[] RealData,
                                  double[] ImagData,
                                  double[] Coeffs,
                                  bool bReversal,
                                  int[] BitReverseAddressTable,
                                  int FFTSize,
                                  int Log2Size)
        {
            int i, j, a, m, n, index;

            double fTempR,
                        fCVal,
                        fCVal1,
                        fValI;

            // Initialisation
            int CoeffsPi = 0;
            // Offset of the cosine view into the sine table. The stages below assume FFTSize
            // equals 2^Log2Size.
            int CoeffsPf = CoeffsPi + (FFTSize >> 2);

            int FFTSize2 = FFTSize >> 1;
            m = j = FFTSize2;
            a = index = 0;

            // Handle initial 2 point FFT outside the main loop to simplify access to the array of coeffts (i.e. no Value lookup are required)
            for (i = 0; i < m; i++)
            {
                // The first stage pairs each point with the one FFTSize/2 away. The sum stays in
                // the top half, and the difference times the twiddle cos - j*sin goes to the
                // bottom half. Imaginary input is not read and the top half's imaginary part is
                // set to 0, so the input is taken as purely real. The largest cosine index,
                // FFTSize/4 + FFTSize/2 - 1, is the last entry of the table.
                fCVal1 = Coeffs[CoeffsPf + a];
                fCVal = Coeffs[CoeffsPi + a];
                a++;

                fTempR = RealData[index] - RealData[j];
                RealData[index] = RealData[index] + RealData[j];
                ImagData[index] = 0.0;

                RealData[j] = fCVal1 * fTempR;
                ImagData[j] = -fCVal * fTempR;
                index++;
                j++;
            }

            // Handle other stages of radix-2 FFT
            n = 2;
            // Each middle stage halves the butterfly span m, doubles the twiddle step n, and
            // repeats each butterfly once per group of nStride points. With the first and last
            // stages this makes Log2Size stages in all.
            for (i = 1; i < Log2Size - 1; i++)
            {
                int nStride = m;
                m = m >> 1;
                a = 0;

                for (j = 0; j < m; j++)
                {
                    fCVal1 = Coeffs[CoeffsPf + a];
                    fCVal = Coeffs[CoeffsPi + a];
                    a += n;

                    index = j;
                    int xx = j + m;

                    for (int k = nStride; k <= FFTSize; k += nStride)
                    {
                        fTempR = RealData[index] - RealData[xx];
                        fValI = ImagData[index] - ImagData[xx];
                        RealData[index] = RealData[index] + RealData[xx];
                        ImagData[index] = ImagData[index] + ImagData[xx];

                        // This is the complex product of the difference with cos - j*sin: the real
                        // part is c*tr + s*vi and the imaginary part is c*vi - s*tr.
                        RealData[xx] = fCVal1 * fTempR + fCVal * fValI;
                        ImagData[xx] = fCVal1 * fValI - fCVal * fTempR;

                        index += nStride;
                        xx += nStride;
                    }
                }
                n = n << 1;
            }

            // The last stage pairs adjacent points with a twiddle of 1, so only sums and
            // differences are needed.
            index = 0;
            int il = 1;
            while (index < FFTSize)
            {
                fTempR = RealData[index] - RealData[il];
                fValI = ImagData[index] - ImagData[il];
                RealData[index] = RealData[index] + RealData[il];
                ImagData[index] = ImagData[index] + ImagData[il];

                RealData[il] = fTempR;
                ImagData[il] = fValI;
                index += 2;
                il += 2;
            }

            // Perform bit-reversal re-ordering if required
            // ********************************************
            if (bReversal == true)
            {
                // Without reordering, the results stay in bit-reversed order. With a table, each i
                // is swapped with its partner when i is smaller, and indices 0 and FFTSize-1 map
                // to themselves so they are skipped. Without a table, the partner is computed on
                // the fly with the same increment as Sig_IndexBitReverseReorder.
                if (BitReverseAddressTable != null)
                {
                    for (i = 1; i < FFTSize - 1; i++)
                    {
                        if (i < (j = BitReverseAddressTable[i]))
                        {
                            SDS_Swap(ref RealData[i], ref RealData[j]);
                            SDS_Swap(ref ImagData[i], ref ImagData[j]);
                        }
                    }
                }
                else
                {
                    j = 0;
                    i = 0;
                    for (j = 0; j < FFTSize; j++)
                    {
                        if (j < i)
                        {
                            SDS_Swap(ref RealData[i], ref RealData[j]);
                            SDS_Swap(ref ImagData[i], ref ImagData[j]);
                        }

                        // Calculate next bit-reverse address
                        for (m = FFTSize2; (m >= 1) && (m <= i); i -= m, m >>= 1) { }
                        i += m;
                    }
                }
            }
        }

        static void SDS_Swap(ref double a, ref double b)
        {
            double t = a;
            a = b;
            b = t;
        }
    }

}

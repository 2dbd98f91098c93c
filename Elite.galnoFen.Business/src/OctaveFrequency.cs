/*
 * Maps between an octave-scaled plot axis and frequencies in Hz, and holds the band tables used
 * for smoothing. On the axis, the integer part of X picks an entry of AxisXTick and the fractional
 * part is a log2 step above it; GetDecimalX runs the mapping the other way. SetBandWidth fills the
 * band list with lower, center and upper edges. GetXBandIndex, GetBandCenterFrequency and
 * SetBandWidth share one lock over that list, and the first two fall back to 1-octave bands when
 * it is empty. GetTFBandIndex snaps an X position to the nearest frequency of a measured array.
 */
using System;
using System.Collections.Generic;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 频率等分频程的频率分析点 1/3倍频程的点和1倍频程的点（是近似值），
    /// </summary>
    public class OctaveFrequency
    {
        /// <summary>
        /// Band edges and center, in Hz.
        /// </summary>
        public float Lower;
        public float Center;
        public float Upper;

        /// <summary>
        /// One decimal each, formatted with the current culture, for example "1400.0 2000.0
        /// 2800.0".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0:0.0} {1:0.0} {2:0.0}", Lower, Center, Upper);
        }
    }

    /// <summary>
    /// 二维坐标转换成倍频程的X值
    /// </summary>
    public class OctaveBand
    {
        //编辑区 倍频程坐标 会转换成倍频程坐标的值
        public static float[] AxisXTick = new float[] { 8f, 16f, 31.5f, 63f, 125f, 250f, 500f, 1000f, 2000f, 4000f, 8000f, 16000f, 32000f };
        /// <summary>
        /// Set by SetBandWidth; assigning it directly does not rebuild the band list.
        /// </summary>
        public int BandWidth { get; set; } //1倍频程 1； 1/3倍频程 3

        /// <summary>
        /// Example: x = 7.5 gives 1000 × 2^0.5 ≈ 1414.2 Hz. With fXFrequencys {1000, 1500}, 1500 is
        /// the first value above it and is nearer (85.8 versus 414.2), so the method returns 1. It
        /// sets fXValue to 1500 when IsOutFrequency is true, otherwise to about 7.585. x of 0 or
        /// less, or x of 13 or more, returns -1.
        /// </summary>
        public int GetTFBandIndex(double x, float[] fXFrequencys, out float fXValue, bool IsOutFrequency = false)
        {
            fXValue = -1.0f;
            if (x <= 0)
                return -1;
            int xIndex = (int)Math.Floor(x);
            double xCenL = x - xIndex;
            if (xIndex >= AxisXTick.Length) return -1;
            double xCent = AxisXTick[xIndex] * Math.Pow(2.0D, xCenL);
            if (fXFrequencys == null)
            {
                return -1;
            }
            float f = 0;
            int nIndex = -1;
            // Assumes fXFrequencys is in ascending order. When no value lies above the target, the
            // index stays -1 and f stays 0, so fXValue becomes 0 or, through GetDecimalX, -1.
            for (int i = 0; i < fXFrequencys.Length; i++)
            {
                if (fXFrequencys[i] > xCent)
                {
                    if(i > 0 && Math.Abs(fXFrequencys[i-1]-xCent)< Math.Abs(fXFrequencys[i] - xCent))
                    {
                        f = fXFrequencys[i - 1];
                        nIndex = i-1;
                    }
                    else
                    {
                        f = fXFrequencys[i];
                        nIndex = i;
                    }                
                    break;
                }
            }

            if (IsOutFrequency)
            {
                fXValue = f;
            }
            else
                fXValue = GetDecimalX(f);

            return nIndex;
        }

        /// <summary>
        /// Example with 1/3-octave bands: the first center, 12.5 Hz, gives log2(12.5 / 8) ≈ 0.644,
        /// so index 3 gives 1.644, which is also the X that GetDecimalX returns for 25 Hz.
        /// BandFrequency[0] is read before anything else, so SetBandWidth must already have run.
        /// </summary>
        public double GetDecimalXByIndex(int nIdx)
        {
            //求对应的倍频程的X值
            double dblCenter = BandFrequency[0].Center;

            if (BandWidth < 1) return -1;
            return nIdx * 1.0 / BandWidth + Math.Log(dblCenter / 8.0D, 2.0D);
        }

        //transform frequency to octave X founction
        public float GetDecimalX(float f)
        {
            // Frequencies below 8 Hz or above the last tick, 32000 Hz, have no X and return -1.
            if (f < 8 || f > AxisXTick[AxisXTick.Length - 1]) return -1;
            for (int i = 1; i < AxisXTick.Length; i++)
            {
                if (f <= AxisXTick[i])
                {
                    // Example: 1500 Hz first fits under 2000 at i = 8, giving 7 + log2(1500 /
                    // 1000) ≈ 7.585; 8 Hz gives 0.
                    float x = (float)(i - 1 + Math.Log(f / AxisXTick[i - 1], 2.0f));
                    return x;
                }
            }
            return -1;
        }



        //判断倍频程是那个频段  这部分是用来进行实时平滑计算的
        public int GetXBandIndex(double x,out float f)
        {
            f = -1;
            if (x <= 0)
                return -1;
            int xIndex = (int)Math.Floor(x);
            double xCenL = x - xIndex;
            if (xIndex >= AxisXTick.Length) return -1;
            double xCent = AxisXTick[xIndex] * Math.Pow(2.0D, xCenL);
            lock (_obBufferLock)
            {
                // An unset or empty list is replaced with 1-octave bands. The C# lock is
                // reentrant, so SetBandWidth can take the same lock here without blocking.
                if (BandFrequency == null || BandFrequency.Count == 0) SetBandWidth(1);
                for (int i = 0; i < BandFrequency.Count; i++)
                {
                    // The lower edge is excluded and the upper edge included. Example: x = 7.5
                    // (≈1414.2 Hz) falls in 1-octave band 7 (1400 to 2800 Hz), so f becomes 8, the
                    // X of 2000 Hz. With 1/3-octave bands it falls in band 21 (1400 to 1800 Hz).
                    if (xCent <= BandFrequency[i].Upper && xCent > BandFrequency[i].Lower)
                    {
                        f = GetDecimalX(BandFrequency[i].Center);
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 返回倍频程的下标列表中的HZ的列表项
        /// </summary>
        /// <returns></returns>
        public List<OctaveFrequency> GetBandFrequency()
        {
            // Returns the live list rather than a copy. SetBandWidth clears and refills this same
            // object, and the list is null until SetBandWidth has first run.
            return BandFrequency;
        }

        /// <summary>
        /// 根据倍频程下标 返回对应的中心频率
        /// </summary>
        /// <param name="nIdx"></param>
        /// <returns></returns>
        public float GetBandCenterFrequency(int nIdx)
        {
            float[] farry = GetBandCenterFrequency();
            // Builds the whole center array on each call; an index outside it gives -1.
            if (nIdx > farry.Length - 1 || nIdx < 0) return -1f;
            return farry[nIdx];
        }
        //获取倍频程的中心频率
        public float[] GetBandCenterFrequency()
        {
            lock (_obBufferLock)
            {
                if (BandFrequency == null || BandFrequency.Count == 0) SetBandWidth(1);

                int n = BandFrequency.Count;
                float[] outValue = (new float[n]);
                for (int i = 0; i < n; i++)
                {
                    outValue[i] = BandFrequency[i].Center;
                }
                return outValue;
            }

        }

        //倍频程对应的频率数
        private static float[] OneOctave = new float[] { 16, 31.5f, 63, 125, 250, 500, 1000, 2000, 4000, 8000, 16000 };
        /// <summary>
        /// Example: a width of 3 gives 33, the row count of Octave3, and a width of 1 gives 11, the
        /// row count of Octave1.
        /// </summary>
        public static int GetFrequencyCount(int nBandWidth)
        {
            return nBandWidth * OneOctave.Length;//必须比此值大,否则会出现误差
        }

        /// <summary>
        /// 此倍频程对应的频率表
        /// </summary>
        private float[,] Octave1 = new float[,] {
            {11.2f,16.0f,22.4f},
            {22.4f,31.5f,45.0f},
            {45.0f,63.0f,90.0f},
            {90.0f,125.0f,180.0f},
            {180.0f,250.0f,355.0f},
            {355.0f,500.0f,710.0f},
            {710.0f,1000.0f,1400.0f},
            {1400.0f,2000.0f,2800.0f},
            {2800.0f,4000.0f,5600.0f},
            {5600.0f,8000.0f,11200.0f},
            {11200.0f,16000.0f,22400.0f}};

        /// <summary>
        /// One row per 1/3-octave band as lower edge, center and upper edge in Hz, with centers
        /// from 12.5 Hz to 20000 Hz.
        /// </summary>
        private float[,] Octave3 = new float[,] {
            {11.2f,12.5f,14.1f},
            {14.1f,16.0f,17.8f},
            {17.8f,20.0f,22.4f},
            {22.4f,25.0f,28.0f},
            {28.0f,31.5f,35.5f},
            {35.5f,40.0f,45.0f},
            {45.0f,50.0f,56.0f},
            {56.0f,63.0f,71.0f},
            {71.0f,80.0f,90.0f},
            {90.0f,100.0f,112.0f},
            {112.0f,125.0f,140.0f},
            {140.0f,160.0f,180.0f},
            {180.0f,200.0f,224.0f},
            {224.0f,250.0f,280.0f},
            {280.0f,315.0f,355.0f},
            {355.0f,400.0f,450.0f},
            {450.0f,500.0f,560.0f},
            {560.0f,630.0f,710.0f},
            {710.0f,800.0f,900.0f},
            {900.0f,1000.0f,1120.0f},
            {1120.0f,1250.0f,1400.0f},
            {1400.0f,1600.0f,1800.0f},
            {1800.0f,2000.0f,2240.0f},
            {2240.0f,2500.0f,2800.0f},
            {2800.0f,3150.0f,3500.0f},
            {3500.0f,4000.0f,4500.0f},
            {4500.0f,5000.0f,5600.0f},
            {5600.0f,6300.0f,7100.0f},
            {7100.0f,8000.0f,9000.0f},
            {9000.0f,10000.0f,11200.0f},
            {11200.0f,12500.0f,14100.0f},
            {14100.0f,16000.0f,17800.0f},
            {17800.0f,20000.0f,22400.0f}};

        /// <summary>
        /// Taken by SetBandWidth and by the readers that may fill or scan BandFrequency.
        /// </summary>
        private object _obBufferLock = new object();

        private List<OctaveFrequency> BandFrequency = null;
        /// <summary>
        /// Fill BandFreequency list Center Lower and Upper frequency points
        /// </summary>
        public void SetBandWidth(int nBandWidth)
        {
            lock (_obBufferLock)
            {
                BandWidth = nBandWidth;
                if (BandFrequency == null)
                    BandFrequency = new List<OctaveFrequency>();
                else
                    BandFrequency.Clear();
                // Widths 1 and 3 use the standard tables. Any other width splits each octave of
                // Octave1 into equal logarithmic parts.
                if (nBandWidth == 1 || nBandWidth == 3)
                {
                    float[,] ncarry = (nBandWidth == 1) ? Octave1 : Octave3;
                    for (int i = 0; i < ncarry.GetLength(0); i++)
                    {
                        OctaveFrequency bandValue = new OctaveFrequency();
                        bandValue.Lower = ncarry[i, 0];
                        bandValue.Center = ncarry[i, 1];
                        bandValue.Upper = ncarry[i, 2];
                        BandFrequency.Add(bandValue);
                    }
                    return;
                }

                // Example with width 2: the first row's lower edge of 11.2 Hz gives one band of
                // 11.2, 13.3 and 15.8 Hz and a next band of 15.8, 18.8 and 22.4 Hz. A width of 0
                // or less adds no bands. The readers then treat the empty list as unset and
                // rebuild it with width 1.
                for (int i = 0; i < OneOctave.Length; i++)
                {
                    for (int j = 0; j < BandWidth; j++)
                    {
                        OctaveFrequency bandValue = new OctaveFrequency();
                        double farry = Octave1[i, 0] * Math.Pow(2, (Convert.ToDouble(j) / BandWidth));
                        bandValue.Lower = (float)Math.Round(farry, 1);

                        farry = Octave1[i, 0] * Math.Pow(2, (Convert.ToDouble(j + 1) / BandWidth));
                        bandValue.Upper = (float)Math.Round(farry, 1);

                        // The center is the geometric mean of the already-rounded edges, then
                        // rounded to 0.1 Hz, for example √(11.2 × 15.8) ≈ 13.3.
                        farry = Math.Sqrt(bandValue.Lower * bandValue.Upper);
                        bandValue.Center = (float)Math.Round(farry, 1);

                        BandFrequency.Add(bandValue);
                    }
                }
            }
        }
    }
}

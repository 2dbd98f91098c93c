/*
 * Result of one level reading: noise, peak factor and peak volume, all defaulting to 0.
 */
using Elite.galnoFen.Common;
using Serilog;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 声压级计算实体类
    /// </summary>
    public class SplComputeInfo
    {
        public float Noise = 0;
        public float PeakFactor = 0;

        public float PeakVolume = 0;
    }
}

/*
 * Holds one noise reading per weighting (A, C and Z), filled by SPLProcess.GetCalibrationNoise.
 */
using Elite.galnoFen.Common;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 声压计校准数据表
    /// </summary>
    public class CalibrationInfo
    {
        public float A_Noise = 0;
        public float C_Noise = 0;

        public float Z_Noise = 0;
    }
}

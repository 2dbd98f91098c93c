namespace Elite.galnoFen.Business
{
    /// <summary>
    /// Room dimensions and the measured data for the room. The arrays stay null until they are
    /// filled, and ReverbStandard is two-dimensional.
    /// </summary>
    public class SSQEAreaInfo
    {
        /// <summary>
        /// 长
        /// </summary>
        public float Length = 0.0f;

        /// <summary>
        /// 宽
        /// </summary>
        public float Width = 0.0f;

        /// <summary>
        /// 高
        /// </summary>
        public float Height = 0.0f;

        // 场所
        public string Place = "";

        // 混响时间数据
        public float[] Reverb = null;

        // 噪音数据
        public float[] Noise = null;

        // 隔声性能数据
        public float[] Insulation = null;

        // 标准混响时间数据
        public float[,] ReverbStandard = null;

        // 标准噪声数据
        public float[] NoiseStandard = null;
    }
}

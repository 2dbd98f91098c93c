namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 测量通道类型
    /// </summary>
    public enum EnumMeasureType
    {
        /// <summary>
        /// 参考通道
        /// </summary>
        emReference,

        /// <summary>
        /// 测量通道
        /// </summary>
        emMeasurel
    }
}

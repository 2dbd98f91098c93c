namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 噪声计权类型
    /// </summary>
    public enum NoiseWeightingType//噪声计权类型 Waring!  UI 上有处理顺序，如果改动这一个里面会有问题
    {
        /// <summary>
        /// The UI depends on this order, so members must not be reordered or inserted.
        /// </summary>
        WEIGHTING_TYPE_A, //A计权
        WEIGHTING_TYPE_C, //C计权
        WEIGHTING_TYPE_Z //Z计权
    }
}

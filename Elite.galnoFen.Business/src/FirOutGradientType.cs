namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 正余弦生成器：正余弦输出滤波渐变类型
    /// </summary>
    public enum FirOutGradientType
    {
        /// <summary>
        /// Through is 0 and so the default. The numbers in names are the ones in the trailing
        /// comments; only the BW, LR and BS families exist.
        /// </summary>
        Gradient_Through, //普通直通
        Gradient_BW_6, //BW渐变6 table
        Gradient_BW_12, //BW渐变12
        Gradient_BW_18, //BW渐变18
        Gradient_BW_24, //BW渐变24
        Gradient_BW_36, //BW渐变36
        Gradient_BW_48, //BW渐变48
        Gradient_LR_12, //LR渐变12
        Gradient_LR_24, //LR渐变24
        Gradient_LR_36, //LR渐变36
        Gradient_LR_48, //LR渐变48
        Gradient_BS_12, //BS渐变12
        Gradient_BS_24, //BS渐变24
    }
}

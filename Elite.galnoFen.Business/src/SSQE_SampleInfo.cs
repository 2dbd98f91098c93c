/*
 * One chosen sample: an index plus strings for name, model, version, code, type and type name, all
 * defaulting to empty.
 */
using System;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 主客观评价项目中样本信息数据类（选择的样本）
    /// </summary>
    public class SSQE_SampleInfo
    {
        public int Index = 0;
        public string Name = string.Empty;
        public string Model = string.Empty;
        public string Version = string.Empty;
        public string Code = string.Empty;
        public string Type = string.Empty;
        public string TypeName = string.Empty;
    }
}

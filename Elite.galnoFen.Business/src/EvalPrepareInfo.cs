using System.Collections.Generic;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 测试项目数据类
    /// </summary>
    public class EvalPrepareInfo
    {
        /// <summary>
        /// 选择的测试方式是客观量化评价还是主观定性评价
        /// </summary>
        public EvalMethod Method { get; set; }

        /// <summary>
        /// 样本
        /// </summary>
        public List<SSQE_SampleInfo> SampleInfo = new List<SSQE_SampleInfo>();

        /// <summary>
        /// 主观指标
        /// </summary>
        public List<SSQE_S_Item> S_Item = new List<SSQE_S_Item>();


        /// <summary>
        /// 是否是客观
        /// </summary>
        public bool IsObjective = true;

        /// <summary>
        /// 客观指标
        /// </summary>
        public List<SSQE_O_Item> O_Item = new List<SSQE_O_Item>();

        /// <summary>
        /// The default is 0; nothing shown sets or reads it.
        /// </summary>
        public int Level = 0;

    }
}

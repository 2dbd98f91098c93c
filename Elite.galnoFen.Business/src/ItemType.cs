/*
 * Holds fixed sets of Chinese rating labels, one static list for each evaluation category, and
 * other code reads them by field name. Each list is built once when the class is first used and
 * keeps its labels in the order they are written. The same label can appear in several lists. Two
 * of the lists hold the same eight labels but are separate instances.
 */
using System.Collections.Generic;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// All members are static, so no instance is needed. The readonly modifier only stops a field
    /// from pointing to a different list. Calling Add or Remove on any of these lists, or assigning
    /// to one by index, changes it for every reader in the process, so code that needs an altered
    /// set has to copy the list first.
    /// </summary>
    public class ItemType
    {
        /// <summary>
        /// 标准版Item
        /// </summary>
        public static readonly List<string> Standard_Item = new List<string>() { "丰满", "平衡", "柔和", "力度", "清晰", "明亮" };

        /// <summary>
        /// 低音版Item
        /// </summary>
        public static readonly List<string> Bass_Item = new List<string>() { "下潜", "弹性", "厚实", "空间" };

        /// <summary>
        /// 立体声Item
        /// </summary>
        public static readonly List<string> Stereo_Item = new List<string>() { "方位", "纵深", "层次", "分离", "临场" };

        /// <summary>
        /// 整体Item
        /// </summary>
        public static readonly List<string> Whole_Item = new List<string>() { "偏爱度" };

        /// <summary>
        /// 演讲院Item
        /// </summary>
        public static readonly List<string> jiemuyuan_Item = new List<string>() { "清晰", "丰满", "圆润", "明亮", "柔和", "真实", "平衡" };

        /// <summary>
        /// 扩声Item
        /// </summary>
        public static readonly List<string> kuosheng_Item = new List<string>() { "响度", "语言清晰度", "声音方向感", "声反馈临界", "声干扰", "系统噪声", "混响时间" };

        /// <summary>
        /// 专业音响Item
        /// </summary>
        public static readonly List<string> zhuanyeyinxiang_Item = new List<string>() { "丰满", "明亮", "清晰", "柔和", "力度", "平衡", "真实" };

        /// <summary>
        /// 音乐厅Item
        /// </summary>
        public static readonly List<string> yinyueting_Item = new List<string>() { "响度", "混响", "明晰度", "空间感", "环绕感", "亲切感", "温暖感", "舞台支持（程）度" };

        /// <summary>
        /// 剧院Item
        /// </summary>
        public static readonly List<string> juyuan_Item = new List<string>() { "响度", "混响", "明晰度", "空间感", "环绕感", "亲切感", "温暖感", "舞台支持（程）度" };

        /// <summary>
        /// 空间Item
        /// </summary>
        public static readonly List<string> kongjian_Item = new List<string>() { "声像定位", "声像移动范围", "声区平滑", "声源整体宽度", "声像纵深深度", "高度", "空间大小", "空间包围", "临场/自然" };

        /// <summary>
        /// 汽车Item
        /// </summary>
        public static readonly List<string> qiche_Item = new List<string>() { "力度", "柔和", "清晰", "均衡", "动态范围", "声像定位是否居中", "车内听音压抑、局促感", "临场感", "车内听音舒适感" };
    }

}

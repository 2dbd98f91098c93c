/*
 * One chosen subjective item: index, name, content, a float weight, and a song given by path and
 * name. IsLocal defaults to false.
 */
using System;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 主客观评价项目中主观指标数据类（选择的主观指标）
    /// </summary>
    public class SSQE_S_Item
    {
        public int Index = 0;
        public string Item = string.Empty;
        public string Content = string.Empty;
        public float Weight = 0;
        public string SongPath = string.Empty;
        public string SongName = string.Empty;
        public bool IsLocal = false;
    }
}

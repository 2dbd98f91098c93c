/*
 * Holds the metadata attached to a chart series: whether it shows captured data, its display text
 * and a device-channel string.
 */
namespace Elite.galnoFen.Business
{
    public class ChartSeriesTag
    {
        /// <summary>
        /// 是否采样的数据，做特殊处理
        /// </summary>
        public bool IsCapture { get; set; }
        /// <summary>
        /// series显示文本
        /// </summary>
        public string Text { get; set; }
        public string DeviceChannelNo { get; set; }
    }
}

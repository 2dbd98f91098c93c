namespace Elite.galnoFen.Business.Vo
{
    /// <summary>
    /// Every numeric field is nullable except evalProjectSerialNumber. That field reads 0 when
    /// absent, which cannot be told apart from a real 0.
    /// </summary>
    public class GetUserEvalTitleOptionVo
    {
        /// <summary>
        /// Row id, nullable like infoId and evalUserId.
        /// </summary>
        public int? id { get; set; }

        /// <summary>
        /// 信息id
        /// </summary>
        public int? infoId { get; set; }

        /// <summary>
        /// 评测员ID
        /// </summary>
        public int? evalUserId { get; set; }

        /// <summary>
        /// 问题序号
        /// </summary>
        public int? serialNumber { get; set; }

        /// <summary>
        /// 问题选项
        /// </summary>
        public int? option { get; set; }

        /// <summary>
        /// 问题备注
        /// </summary>
        public string optionExplain { get; set; }

        /// <summary>
        /// 问题标题
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 选项OPTION
        /// </summary>
        public string titleOption { get; set; }

        /// <summary>
        /// 评测项目
        /// </summary>
        public string evalProject { get; set; }

        /// <summary>
        /// 评测项目序号
        /// </summary>
        public int evalProjectSerialNumber { get; set; }

        /// <summary>
        /// 文本
        /// </summary>
        public string content { get; set; }

        /// <summary>
        /// 歌曲路径
        /// </summary>
        public string song { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string deviceName { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
    }
}

namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// Property names here are lower camel case, unlike most sibling requests, so they serialize as
    /// written. status 1 marks a subjective test and 2 an objective one.
    /// </summary>
    public class SSQEStatusDto
    {
        /// <summary>
        /// 手机号码
        /// </summary>
        public string phone { get; set; }
        /// <summary>
        /// 时间戳（有效期 3 分钟）
        /// </summary>
        public string timestamp { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        public string sign { get; set; }
        /// <summary>
        /// UnitId
        /// </summary>
        public string unitId { get; set; }
        /// <summary>
        /// 代理ID
        /// </summary>
        public int agentId { get; set; }
        /// <summary>
        /// 子客户端Id
        /// </summary>
        public string childUnitId { get; set; }
        /// <summary>
        /// 状态（1 主观评测、 2 客观评测）
        /// </summary>
        public int status { get; set; }
        /// <summary>
        /// 主客观评测记录id
        /// </summary>
        public int infoId { get; set; }
    }
}

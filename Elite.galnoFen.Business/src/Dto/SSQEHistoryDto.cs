namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// Signed, paged history query. pageIndex and pageSize default to 0, so callers must set both
    /// before sending; the time range is passed as strings.
    /// </summary>
    public class SSQEHistoryDto
    {
        /// <summary>
        /// 手机号码
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 时间戳（有效期 3 分钟）
        /// </summary>
        public string Timestamp { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        public string Sign { get; set; }
        /// <summary>
        /// UnitId
        /// </summary>
        public string UnitId { get; set; }
        /// <summary>
        /// 代理ID
        /// </summary>
        public int AgentId { get; set; }
        /// <summary>
        /// 子客户端Id
        /// </summary>
        public string ChildUnitId { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int pageIndex { get; set; } = 0;
        /// <summary>
        /// 每页记录数
        /// </summary>
        public int pageSize { get; set; } = 0;
        /// <summary>
        /// 开始时间
        /// </summary>
        public string beginTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string endTime { get; set; }
    }
}

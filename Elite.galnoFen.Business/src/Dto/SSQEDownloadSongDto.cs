namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// Signed request to fetch a test track. The Timestamp is honoured for three minutes, so Sign
    /// must be computed just before sending.
    /// </summary>
    public class SSQEDownloadSongDto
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
        /// 实体文件路径
        /// </summary>
        public string physicsUrl { get; set; }
    }
}

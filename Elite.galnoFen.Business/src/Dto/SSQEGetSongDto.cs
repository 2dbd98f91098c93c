namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// Signed request for the tracks of one test type named in evalProject. The timestamp expires
    /// after three minutes.
    /// </summary>
    public class SSQEGetSongDto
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
        /// 评测类型
        /// </summary>
        public string evalProject { get; set; }
    }
}

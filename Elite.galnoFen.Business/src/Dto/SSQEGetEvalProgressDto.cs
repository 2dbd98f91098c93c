namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// Signed request for how far a listening test has got; infoId picks the test record. The
    /// timestamp expires after three minutes.
    /// </summary>
    public class SSQEGetEvalProgressDto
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
        /// 评测记录id
        /// </summary>
        public int infoId { get; set; }
    }
}

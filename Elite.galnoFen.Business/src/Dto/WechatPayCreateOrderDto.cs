namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// Signed request to open a WeChat Pay order, where Type 1 is a company order and 2 a personal
    /// one.
    /// </summary>
    public class WechatPayCreateOrderDto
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
        /// 类型（1 企业订单、 2 个人订单）
        /// </summary>
        public int Type { get; set; }
    }
}

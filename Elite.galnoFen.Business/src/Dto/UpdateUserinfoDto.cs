namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// Signed profile edit. Name and Company are optional; PhotoColor ranges 1 to 5, and its
    /// default of 0 falls outside that range.
    /// </summary>
    public class UpdateUserinfoDto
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
        /// 姓名（可选）
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 公司（可选）
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// 头像颜色（可选, 1-5）
        /// </summary>
        public int PhotoColor { get; set; }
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
    }
}

namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// Request for an emailed sign-in code; unlike the other account requests it carries no phone,
    /// timestamp or signature.
    /// </summary>
    public class SendAuthCodeDto
    {
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; }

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
        /// 产品名用于区分
        /// </summary>
        public string ProductName { get; set; }
    }
}

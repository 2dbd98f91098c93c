namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// Links a WeChat OpenId to a phone number. WxType is a plain int, so a value outside the
    /// listed types passes through unchecked.
    /// </summary>
    public class BindWeChatAndPhoneDto
    {
        //微信类型 1 pc 2 手机客户端
        public int WxType { get; set; }
        /// <summary>
        /// 微信OpenId
        /// </summary>
        public string OpenId { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 当前时间（时间格式yyyy-mm-dd hh:mm:ss）
        /// </summary>
        public string Timestamp { get; set; }

        /// <summary>
        /// 验签
        /// </summary>
        public string Sign { get; set; }
        /// <summary>
        /// The client identifiers. hardware keeps its lower-case name, unlike Hardware in
        /// ActionlogListDto and GetQRCodeUrlDto.
        /// </summary>
        public string UnitId { get; set; }
        public string hardware { get; set; }

        /// <summary>
        /// 代理商ID
        /// </summary>
        public int AgentId { get; set; } = 0;
        // 子单位Id
        public string ChildUnitId { get; set; }
    }
}

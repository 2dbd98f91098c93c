namespace Elite.galnoFen.Business.Dto
{
    public class LoginDto
    {
        /// <summary>
        /// 登录手机号
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 登录密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// Lower-case name, as in BindWeChatAndPhoneDto. This request has no Timestamp, Sign or
        /// ChildUnitId.
        /// </summary>
        public string hardware { get; set; }
        /// <summary>
        /// 客户端唯一id(序列号)
        /// </summary>
        public string UnitId { get; set; }
        /// <summary>
        /// 代理商ID
        /// </summary>
        public int AgentId { get; set; } = 0;
    }
}

namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// 注册请求实体
    /// </summary>
    public class RegisterDto
    {
        /// <summary>
        /// 手机号码（唯一）
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 公司名称  
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// 登录密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 邮箱地址 （唯一）
        /// </summary>
        public string Email { get; set; }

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

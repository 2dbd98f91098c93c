namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// 忘记密码请求实体
    /// </summary>
    public class ForgetPasswordDto
    {
        /// <summary>
        /// 登录密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 邮箱地址
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 邮箱验证码
        /// </summary>
        public string AuthCode { get; set; }

        /// <summary>
        /// 客户端唯一id(序列号)
        /// </summary>
        public string UnitId { get; set; }
        /// <summary>
        /// 代理商ID
        /// </summary>
        public int AgentId { get; set; } = 0;
        // 子单位Id
        public string ChildUnitId { get; set; }
    }
}

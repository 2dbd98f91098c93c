namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// 拿取用户信息请求实体
    /// </summary>
    public class GetUserInfoDto
    {
        /// <summary>
        /// 用户手机号
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 当前时间戳
        /// </summary>
        public string Timestamp { get; set; }

        /// <summary>
        /// 验签
        /// </summary>
        public string Sign { get; set; }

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

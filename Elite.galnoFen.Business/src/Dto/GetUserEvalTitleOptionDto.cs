namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// Same fields as GetUserEvalDataDto plus EvalUserId. That field is nullable, so a request may
    /// leave the user unset and it arrives as null, not 0.
    /// </summary>
    public class GetUserEvalTitleOptionDto
    {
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
        /// 客户端唯一id(序列号)
        /// </summary>
        public string UnitId { get; set; }
        /// <summary>
        /// 代理商ID
        /// </summary>
        public int AgentId { get; set; } = 0;
        // 子单位Id
        public string ChildUnitId { get; set; }
        /// <summary>
        /// 信息id
        /// </summary>
        public int InfoId { get; set; }

        /// <summary>
        /// 使用人id
        /// </summary>
        public int? EvalUserId { get; set; }
    }
}

namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// Signed progress save. startComment takes 4 for satisfied down to 1 for poor, and
    /// serialNumber is the step reached. Per the existing comment, infoId is the progress value.
    /// </summary>
    public class SSQEUpdateProgressDto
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
        /// 标记选择的结果（4-满意、3-尚可、2-较差、1-差，SSQE/Checklist）
        /// </summary>
        public int startComment { get; set; }
        /// <summary>
        /// 当前步骤
        /// </summary>
        public int serialNumber { get; set; }
        /// <summary>
        /// 评测进度
        /// </summary>
        public int infoId { get; set; }
    }
}

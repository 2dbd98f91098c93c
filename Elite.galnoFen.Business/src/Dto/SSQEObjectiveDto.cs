namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// Lower camel case request that submits an objective result, with no agent id. The meaning of
    /// type depends on the test kind: pass or fail for a standard test, grades 0 to 2 for a graded
    /// one.
    /// </summary>
    public class SSQEObjectiveDto
    {
        /// <summary>
        /// 手机号码
        /// </summary>
        public string phone { get; set; }
        /// <summary>
        /// 时间戳（有效期 3 分钟）
        /// </summary>
        public string timestamp { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        public string sign { get; set; }
        /// <summary>
        /// UnitId
        /// </summary>
        public string unitId { get; set; }
        /// <summary>
        /// 子客户端Id
        /// </summary>
        public string childUnitId { get; set; }
        /// <summary>
        /// 文件 可选，图片上传，以逗号分隔
        /// </summary>
        public string files { get; set; }
        /// <summary>
        /// 结果类型(标准：0-通过、1- 不通过；分级：0-一级、1-二级、2-三级)
        /// </summary>
        public int type { get; set; }
        /// <summary>
        /// 评测记录id
        /// </summary>
        public int infoId { get; set; }
    }
}

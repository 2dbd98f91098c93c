namespace Elite.galnoFen.Business.Vo
{
    /// <summary>
    /// Every numeric field is nullable, so a missing sex or age arrives as null. That null differs
    /// from sex 0, which is a real value.
    /// </summary>
    public class GetUserEvalDataVo
    {
        /// <summary>
        /// 评测员ID
        /// </summary>
        public int? evalUserId { get; set; }

        /// <summary>
        /// 信息id
        /// </summary>
        public int? infoId { get; set; }

        /// <summary>
        /// 评测员名称
        /// </summary>
        public string evalUserName { get; set; }

        /// <summary>
        /// 性别:0 男；1 女
        /// </summary>
        public int? sex { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        public int? age { get; set; }

        /// <summary>
        /// 行业
        /// </summary>
        public string work { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
    }
}

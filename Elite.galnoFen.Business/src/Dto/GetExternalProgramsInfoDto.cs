namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// 获取外部程序信息请求实体
    /// </summary>
    public class GetExternalProgramsInfoDto
    {
        /// <summary>
        /// 1 Smaart、2 ReaPlugin、3反相插件
        /// </summary>
        public int appType { get; set; }
    }
}

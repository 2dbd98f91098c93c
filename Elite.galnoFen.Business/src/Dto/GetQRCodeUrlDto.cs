/*
 * Request body that UserService.GetQRCodeUrl posts as JSON; AgentId stays 0 unless the caller sets
 * it.
 */
namespace Elite.galnoFen.Business.Dto
{
    public class GetQRCodeUrlDto
    {
        public int wxType { get; set; }
        public string Hardware { get; set; }
        public string UnitId { get; set; }
        /// <summary>
        /// 代理商ID
        /// </summary>
        public int AgentId { get; set; } = 0;
        // 子单位Id
        public string ChildUnitId { get; set; }
    }
}

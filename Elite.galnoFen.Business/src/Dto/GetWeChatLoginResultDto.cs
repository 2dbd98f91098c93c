/*
 * Request body GetWeChatLoginResult posts, carrying a State string with unit ids; AgentId defaults
 * to 0.
 */
namespace Elite.galnoFen.Business.Dto
{
    public class GetWeChatLoginResultDto
    {
        public string State { get; set; }
        public string UnitId { get; set; }
        /// <summary>
        /// 代理商ID
        /// </summary>
        public int AgentId { get; set; } = 0;
        // 子单位Id
        public string ChildUnitId { get; set; }
    }
}

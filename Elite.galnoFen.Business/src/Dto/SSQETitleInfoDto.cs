/*
 * Request body that carries the phone, timestamp, signature and unit identifiers shared by the
 * other SSQE DTOs. It also carries a list of evaluation items, each with a record id, step numbers
 * and text fields.
 */
using System.Collections.Generic;

namespace Elite.galnoFen.Business.Dto
{
    public class SSQETitleInfoDto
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
        /// This list has no initializer, so it stays null until assigned, and callers must check it
        /// before iterating.
        /// </summary>
        public List<SsqeEvalItemListItem> ssqeEvalItemList { get; set; }
    }

    public class SsqeEvalItemListItem
    {
        public int infoId { get; set; }
        /// <summary>
        /// Has the same name as serialNumber in SSQEUpdateProgressDto, which that DTO labels as the
        /// current step.
        /// </summary>
        public int serialNumber { get; set; }
        public int evalProjectSerialNumber { get; set; }
        public string evalProject { get; set; }
        public string content { get; set; }
        public string song { get; set; }
        public string deviceName { get; set; }
        public string title { get; set; }
        public string option { get; set; }
        /// <summary>
        /// Has the same name and type as startComment in SSQEUpdateProgressDto.
        /// </summary>
        public int startComment { get; set; }
        public string remark { get; set; }
    }
}

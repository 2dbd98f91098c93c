using System.Collections.Generic;

namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// 添加第三方软件授权时长请求实体
    /// </summary>
    [System.Serializable]
    public class AddActionlogDto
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
        /// The client serial number for the request as a whole. Each entry in actionlogList also
        /// carries its own Phone, UnitId and ChildUnitId.
        /// </summary>
        public string UnitId { get; set; }

        /// <summary>
        /// 代理商ID
        /// </summary>
        public int AgentId { get; set; } = 0;

        // 子单位Id
        public string ChildUnitId { get; set; }

        /// <summary>
        /// 授权集合
        /// </summary>
        public List<ActionlogListDto> actionlogList { get; set; }

        /// <summary>
        /// One usage record per list entry. The feature totals are ints here, while ActionLogList
        /// keeps the same features as start and end time strings. This class has no Serializable
        /// attribute of its own.
        /// </summary>
        public class ActionlogListDto
        {
            /// <summary>
            /// 用户手机号
            /// </summary>
            public string Phone { get; set; }

            /// <summary>
            /// 客户端唯一id(序列号)
            /// </summary>
            public string UnitId { get; set; }

            // 子单位Id
            public string ChildUnitId { get; set; }

            /// <summary>
            /// UsbId(与UnitId 同值)
            /// </summary>
            public string Hardware { get; set; }

            /// <summary>
            /// 日期（时间戳）
            /// </summary>
            public string DateDay { get; set; }

            /// <summary>
            /// 实时启动次数
            /// </summary>
            public int LoginNum { get; set; }

            /// <summary>
            /// 统计总时长
            /// </summary>
            public int TotalTime { get; set; }

            /// <summary>
            /// 统计SPL时长
            /// </summary>
            public int SplTime { get; set; }

            /// <summary>
            /// 统计Rta时长
            /// </summary>
            public int RtaTime { get; set; }

            /// <summary>
            /// 统计Tf时长
            /// </summary>
            public int TfTime { get; set; }

            /// <summary>
            /// 统计Reverb时长
            /// </summary>
            public int ReverbTime { get; set; }

            /// <summary>
            /// 统计Thd时长
            /// </summary>
            public int ThdTime { get; set; }

            /// <summary>
            /// 统计Sti时长
            /// </summary>
            public int StiTime { get; set; }

            /// <summary>
            /// 统计麦克风标定时长
            /// </summary>
            public int MicTime { get; set; }

            /// <summary>
            /// 统计指向性时长
            /// </summary>
            public int DirectivityTime { get; set; }

            /// <summary>
            /// 备注
            /// </summary>
            public string Remark { get; set; }
        }
    }
}

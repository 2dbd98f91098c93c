namespace Elite.galnoFen.Business.Dto
{
    /// <summary>
    /// 创建听感评测请求实体
    /// </summary>
    public class SSQECreateEvalInfoDto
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
        public int infoId { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string projectName { get; set; }

        /// <summary>
        /// 评测时间
        /// </summary>
        public string listenBeginTime { get; set; }

        /// <summary>
        /// 评测地点
        /// </summary>
        public string address { get; set; }

        /// <summary>
        /// 评测房间
        /// </summary>
        public string roomName { get; set; }

        /// <summary>
        /// 评测房间长
        /// </summary>
        public double roomLong { get; set; }

        /// <summary>
        /// 评测房间宽
        /// </summary>
        public double roomWide { get; set; }

        /// <summary>
        /// 评测房间高
        /// </summary>
        public float roomHigh { get; set; }

        /// <summary>
        /// 评测房间体积
        /// </summary>
        public double roomVolume { get; set; }

        /// <summary>
        /// 评测房间男人数
        /// </summary>
        public int hearUserNumBoy { get; set; }

        /// <summary>
        /// 评测房间女人数
        /// </summary>
        public int hearUserNumGirl { get; set; }

        /// <summary>
        /// 使用的重放声源
        /// </summary>
        public string sampleType { get; set; }

        /// <summary>
        /// 重放声源名称
        /// </summary>
        public string sampleTypeName { get; set; }

        /// <summary>
        /// 重放数
        /// </summary>
        public int sampleNum { get; set; }

        /// <summary>
        /// 重放详情
        /// </summary>
        public string sampleDetails { get; set; }

        /// <summary>
        /// 测试模式
        /// </summary>
        public string mode { get; set; }

        /// <summary>
        /// 距离墙体
        /// </summary>
        public double distanceWall { get; set; }

        /// <summary>
        /// 距离扬声器
        /// </summary>
        public double distanceLoudspeaker { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 混响
        /// </summary>
        public string reverb { get; set; }

        /// <summary>
        /// 背景噪声
        /// </summary>
        public string background { get; set; }

        /// <summary>
        /// 音质
        /// </summary>
        public string sound { get; set; }
    }

    /// <summary>
    /// Reverb at one frequency point, with two standard values to compare against. All fields are
    /// float, so values keep single precision only.
    /// </summary>
    public class SSQEReverbInfo
    {
        public float fre { get; set; }
        public float reverb { get; set; }
        public float reverbStandard1 { get; set; }
        public float reverbStandard2 { get; set; }
    }

    /// <summary>
    /// Background noise at one frequency. It has a single standard value, where SSQEReverbInfo
    /// carries two.
    /// </summary>
    public class SSQEBackGroundNoiseInfo
    {
        public float fre { get; set; }
        public float noise { get; set; }
        public float noiseStandard { get; set; }
    }

    /// <summary>
    /// Describes one playback source. SSQECreateEvalInfoDto holds sampleDetails as a single string,
    /// not a list of these items. sampleVer is text, so a version like 1.2.3 needs no numeric
    /// parsing.
    /// </summary>
    public class SampleDetailsItem
    {
        /// <summary>
        /// 扬声器系统
        /// </summary>
        public string sampleName { get; set; }
        /// <summary>
        /// 型号
        /// </summary>
        public string sampleModel { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public string sampleVer { get; set; }
    }
}

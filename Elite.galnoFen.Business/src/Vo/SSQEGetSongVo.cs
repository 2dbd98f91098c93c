namespace Elite.galnoFen.Business.Vo
{
    /// <summary>
    /// physicsUrl and networkUrl are separate strings for one song. checkSum is kept as text.
    /// </summary>
    public class SSQEGetSongVo
    {
        /// <summary>
        /// 评测项目
        /// </summary>
        public string evalProject { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string songName { get; set; }

        /// <summary>
        /// 物理链接
        /// </summary>
        public string physicsUrl { get; set; }

        /// <summary>
        /// 网络链接
        /// </summary>
        public string networkUrl { get; set; }
        
        /// <summary>
        /// 校验和
        /// </summary>
        public string checkSum { get; set; }
    }
}

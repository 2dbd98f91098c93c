using System;

namespace Elite.galnoFen.Business.Vo
{
    /// <summary>
    /// Force is an int, not a bool. FileSize is an int, so it cannot exceed 2,147,483,647. Type
    /// mirrors appType in GetExternalProgramsInfoDto.
    /// </summary>
    public class GetExternalProgramsInfoVo
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 下载地址
        /// </summary>
        public string DownAddress { get; set; }

        /// <summary>
        /// 是否强制更新
        /// </summary>
        public int Force { get; set; }

        /// <summary>
        /// 文件大小
        /// </summary>
        public int FileSize { get; set; }

        /// <summary>
        /// 更新内容
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// logo
        /// </summary>
        public string Logo { get; set; }

        //交互插件类型：1 Smaart、2 ReaPlugin、3反相插件
        public int Type { get; set; }
    }
}

/*
 * Collects the application-wide settings as public constants and static fields. These cover the
 * audio format and buffer size, measurement ranges and smoothing times, file extensions and folder
 * names, and the config-file node names. Other classes read them directly; for example,
 * AudioWaveOut builds its playback format from volume_rate, volume_bits and volume_channel.
 */
using System.Drawing;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// Members declared const are compiled into each caller's code, so changing one means
    /// rebuilding those callers. The static fields are read at run time instead.
    /// </summary>
    public class Const
    {
        /// <summary>
        /// This is a static field rather than a const, so its value can be replaced at run time.
        /// The same holds for ChanelColor, whose two array entries can also be changed in place, so
        /// callers indexing it must stay within 0 and 1.
        /// </summary>
        public static string SignKey = "YOUR_SIGN_KEY";
        /// <summary>
        /// 通道颜色
        /// </summary>
        public static System.Drawing.Color[] ChanelColor = new System.Drawing.Color[] { Color.FromArgb(0, 155, 5), Color.FromArgb(50, 10, 245) };
        public const int DebugThreshold = 0;

        /// <summary>
        /// Also the default SampleRate of both capture classes. At 16 bits and one channel, one
        /// second of audio takes 48000 × 2 × 1 = 96000 bytes.
        /// </summary>
        public const int volume_rate = 48000;
        public const int volume_bits = 16;
        /// <summary>
        /// Mono for playback and file writing, while AudioWaveIn records two channels, at this rate
        /// by default.
        /// </summary>
        public const int volume_channel = 1;
        /// <summary>
        /// 输出一个音频数据的长度（2000Hz,0.5ms）*4000(10秒)=采集总时长
        /// </summary>
        public const int length_audio = 10;
        /// <summary>
        /// 内部缓存音频的总时长，即最大测量时长
        /// </summary>
        public const int length_buffer = 14400000;
        /// <summary>
        ///RTA相较于播放音频的偏移补尝系数
        /// </summary>
        public const int offset_rta = 7;
        /// <summary>
        /// 平台交互返回结果码：成功
        /// </summary>
        public const int success_code = 200;
        /// <summary>
        /// rest服务器地址
        /// </summary>
        public const string serverAddr = "http://measure-service.example";

        public const string Salt = "dtclient";
        public const int MaxNameLength = 18;

        public const string SeriesPeakName = "100-1";
        /// <summary>
        /// 密码
        /// </summary>
        public const string loginPassword = "YOUR_LOGIN_PASSWORD";

        #region 不同资源间设置的常量值，缺省值，最小值
        public const int number100 = 120;// 100 1/3频程的个数

        /// <summary>
        /// These match the text that bool.ToString() produces, so a flag can be compared with, or
        /// written as, the same strings.
        /// </summary>
        public const string True = "True";
        public const string False = "False";
        /// <summary>
        /// RTA 平滑为快，单位为毫秒
        /// </summary>
        public const string RTA_AverageFast = "400";
        /// <summary>
        /// 平滑为中，单位为毫秒
        /// </summary>
        public const string RTA_AverageMid = "1000";
        /// <summary>
        /// 平滑为慢，单位为毫秒
        /// </summary>
        public const string RTA_AverageSlow = "3000";
        /// <summary>
        /// 实时分析最小频率限制值
        /// </summary>
        public const float RTA_MinFrequency = 19.0f;
        /// <summary>
        /// Both RTA limits are in Hz and sit below the 24000 Hz Nyquist frequency of volume_rate.
        /// </summary>
        public const float RTA_MaxFrequency = 21000;

        ///TF时域平滑：快
        public const string TF_AverageFast = "500";
        ///TF时域平滑：中
        public const string TF_AverageMid = "3000";
        ///TF时域平滑：慢
        public const string TF_AverageSlow = "10000";

        /// 频率最小值为20Hz
        public const float TF_MinFrequency = 20;
        //图标左右边界值
        public const float TF_VolumeMinThreshold = -60;
        /// <summary>
        /// The span from TF_VolumeMinThreshold to this value is 60 wide, while the chart's Y range
        /// below is symmetric around zero, from -35 to 35.
        /// </summary>
        public const float TF_VolumeMaxThreshold = 0;
        public const int TF_ChartYMin = -35;
        public const int TF_ChartYMax = 35;

        /// <summary>
        /// As with RTA, the upper THD frequency of 20000 stays below the 24000 Hz Nyquist frequency
        /// of volume_rate. THD values themselves are kept between 0 and 1.
        /// </summary>
        public const float THD_MinFrequency = 19;
        public const float THD_MaxFrequency = 20000;
        public const float THD_MinValue = 0;
        public const float THD_MaxValue = 1;
        public const int THD_MuteTime = 2;
        public const int RT_MuteTime = 1;

        public const int TF_MuteTime = 10;

        public const float calibration_min_f = 375;
        public const float calibration_max_f = 16000;
        public const int calibration_num = 3;

        public const int directivity_min_value = -25;

        public const double soundCard_name_similarity = 35;
        public const float refAudioVolume = -12;
        /// <summary>
        /// 2.5.2 版本后进行修改，增加时延交互
        /// </summary>
        public const int TF_Delay = 5;
        #endregion
        #region 各种文件的扩展名

        #region 导出文件的后缀名
        /// <summary>
        /// A .NET numeric format string with one fixed decimal: 3.14159.ToString("f1") gives 3.1,
        /// using the current culture's decimal separator.
        /// </summary>
        public const string SI_PointPrecision = "f1";
        #endregion

        /// <summary>
        /// SI曲线颜色透明度（0为完全透明，255为完全不透明）
        /// </summary>
        public const int SI_ColorTransparent = 30;

        /// <summary>
        /// 图片存储路径
        /// </summary>
        public const string ImagePath = "LoadImage";

        /// <summary>
        /// 应用名称
        /// </summary>
        public const string AppName = "";

        /// <summary>
        /// 未有授权文件
        /// </summary>
        public const string UnitId = "YOUR_UNIT_ID";

        //产品型号
        public const string productType = "elite";

        /// <summary>
        /// 电子邮件管理员
        /// </summary>
        public const string EmailAdminName = "谛听声云平台";
        /// <summary>
        /// Equals EmailAdminName followed by ".exe".
        /// </summary>
        public const string ExeName = "谛听声云平台.exe";
        /// <summary>
        /// 最新的运行环境包：.net472.exe
        /// </summary>
        public const string netPackage = "net472.exe";
        /// <summary>
        /// 运行框架版本：.net4.7.2，应用于正式版和客户版安装包
        /// </summary>
        public const string netVersion = "4.7.2";

        /// <summary>
        /// 产品在线客户支持地址
        /// </summary>
        public const string web_contact = "https://support.example/contact";

        #region THD/TDH+N 文件相关常量
        /// <summary>
        /// THD, TF and RT export files all use .txt, so the export extension alone does not tell
        /// the measurement types apart. Their result files, by contrast, each have a distinct
        /// extension.
        /// </summary>
        public const string THDExportFileExtension = ".txt";
        /// <summary>
        /// THD/TDH+N 结果文件扩展名
        /// </summary>
        public const string THDFileExtension = ".edf";
        /// <summary>
        /// THD/TDH+N 结果文件目录名（应用于MyDocument下文件目录层级）
        /// </summary>
        public const string THDFileDirectoryName = "THD";
        #endregion

        #region TF 文件相关常量
        public const string TFExportFileExtension = ".txt";
        /// <summary>
        /// TF 结果文件扩展名
        /// </summary>
        public const string TFFileExtension = ".etf";
        /// <summary>
        /// TF 结果文件目录名（应用于MyDocument下文件目录层级）
        /// </summary>
        public const string TFFileDirectoryName = "TF";
        /// <summary>
        /// 粉红噪声
        /// 双声道：左声道
        /// </summary>
        public const string TFNoiseFile = "粉红噪声.wav";

        /// <summary>
        /// 高分辨率时，双声道
        /// 右声道
        /// </summary>
        public const string TFNoiseFile2 = "粉红噪声2.wav";
        #endregion

        #region SSQE 文件相关常量
        /// <summary>
        /// SSQE 结果文件扩展名
        /// </summary>
        public const string SSQEFileExtension = ".essqe";

        #endregion

        #region RTA 文件相关常量
        /// <summary>
        /// RTA 结果文件扩展名
        /// </summary>
        public const string RTAFileExtension = ".ert";
        /// <summary>
        /// RTA 结果文件目录名（应用于MyDocument下文件目录层级）
        /// </summary>
        public const string RTAFileDirectoryName = "RTA";
        #endregion

        #region RT 文件相关
        /// <summary>
        /// RT 导出文件扩展名
        /// </summary>
        public const string RTExportFileExtension = ".txt";
        /// <summary>
        /// RT 结果文件扩展名
        /// </summary>
        public const string RTFileExtension = ".ertf";
        /// <summary>
        /// RT 结果文件目录名（应用于MyDocument下文件目录层级）
        /// </summary>
        public const string RTFileDirectoryName = "RT";
        #endregion

        #region SI 文件相关

        /// <summary>
        /// SI 结果文件扩展名
        /// </summary>
        public const string SIImportFileExtension = ".json";
        /// <summary>
        /// SI 结果文件目录名（应用于MyDocument下文件目录层级）
        /// </summary>
        public const string SIFileDirectoryName = "SI";
        /// <summary>
        /// SI导入数据目录名
        /// </summary>
        public const string SIImportDirectoryName = @"SI\import";
        /// <summary>
        /// SI 创建引用音频文件产生的缓存,自动删除
        /// </summary>
        public const string SICopyDirectoryName = @"SI\adbCache";

        public const string SI_FilePrefix_L1 = "S";
        public const string SI_FilePrefix_L2 = "R";
        public const string SI_FilePrefix_B2 = "BR";
        public const string SI_FilePrefix_T2 = "TR";
        #endregion

        #region SSQE 文件相关
        /// <summary>
        /// SSQESongDirectoryName nests under this folder as SSQE\Cache, just as
        /// SIImportDirectoryName and SICopyDirectoryName sit under SI. The backslash makes all of
        /// these Windows-style relative paths.
        /// </summary>
        public const string SSQEDirectoryName = "SSQE";
        public const string SSQEObjDirectoryName = @"Objective";
        /// <summary>
        /// SSQE歌曲文件
        /// </summary>
        public const string SSQESongDirectoryName = @"SSQE\Cache";
        /// <summary>
        /// SSQE歌曲文件后缀名
        /// </summary>
        public const string SSQESongExtension = ".cache";
        /// <summary>
        /// SSQE主观测试，临时保存新数据
        /// </summary>
        public const string SSQETempSongFile = "Temp.cache";
        #endregion
        #region 传声器校准文件
        /// <summary>
        /// 声学测量传声器
        /// </summary>
        public const string MeasureMicFileDirectory = "MeasureMic";
        /// <summary>
        /// 参考音频传声器
        /// </summary>
        public const string RefMicFileDirectory = "RefMic";
        #endregion

        /// <summary>
        /// THD 生成音频目录
        /// </summary>
        public const string ThdRecordDirectiry = "Audio";

        /// <summary>
        /// Maximum number of SSQE history entries. It is paired with the begin and end time strings
        /// below, which use a year-month-day hour:minute:second layout.
        /// </summary>
        public const int SSQEHistoryCount = 1000;
        public const string SSQEHistoryBeginTime = "2023-01-01 00:00:00";
        public const string SSQEHistoryEndTime = "2099-12-12 23:59:59";

        #endregion

        #region 资源中的config.ecfg文件属性节点名。主要是要部分数据需要硬编码
        // Settings
        // RTA
        public const string RTA_Banding = "RTA_Banding";
        /// <summary>
        /// Each value equals its constant's own name. The string text, not the identifier, is what
        /// has to match the node names in config.ecfg.
        /// </summary>
        public const string RTA_AverageTime = "RTA_AverageTime";
        public const string RTA_IsPeakStarted = "RTA_IsPeakStarted";
        public const string RTA_IsPeakLocked = "RTA_IsPeakLocked";
        public const string RTA_PeakLockTime = "RTA_PeakLockTime";
        public const string RTA_WindowsType = "RTA_WindowsType";
        public const string RTA_WeightingType = "RTA_WeightingType";
        public const string RTA_Calibration = "RTA_Calibration";
        // TF
        public const string TF_AverageTime = "TF_AverageTime";
        public const string TF_OrderSmooth = "TF_OrderSmooth";
        public const string TF_PhaseSmooth = "TF_PhaseSmooth";

        #region galnoFen.exe的平滑值
        /// <summary>
        /// RT 平滑为快，单位为毫秒
        /// </summary>
        public const string RT_AverageFast = "400";
        /// <summary>
        /// RT 平滑为中，单位为毫秒
        /// </summary>
        public const string RT_AverageMid = "1000";
        /// <summary>
        /// RT 平滑为慢，单位为毫秒
        /// </summary>
        public const string RT_AverageSlow = "3000";
        #endregion
        #endregion
    }
}

/*
 * Holds the application's settings in one shared GlobalConfig object, reached through the static
 * instance property and built with the property defaults on first use. ReadGlobalConfig and
 * CopyInfo replace that shared object. WriteGlobalConfig saves it as JSON to GlobalConfig.json in
 * the application base directory, where Newtonsoft.Json writes public properties and fields unless
 * they are marked JsonIgnore. The playback, RTA, transfer-function and RT code read their values
 * from instance. Subscribers to OnConfigChange learn about edits only when some caller runs
 * InvokeConfigChange.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using Elite.galnoFen.Common;
using Newtonsoft.Json;
using Serilog;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 全局系统配置文件类
    /// </summary>
    [XmlRoot]
    public class GlobalConfig
    {
        /// <summary>
        /// Shared object behind instance. It is null until the first access, or after
        /// CopyInfo(null), and in either case instance builds a new default object.
        /// </summary>
        private static GlobalConfig _instance;

        /// <summary>
        /// A reference kept from an earlier read still points to the old object after
        /// ReadGlobalConfig or CopyInfo swaps the shared one, so read instance again after a
        /// reload.
        /// </summary>
        public static GlobalConfig instance
        {
            get
            {
                if (_instance == null)
                    _instance = new GlobalConfig();
                return _instance;
            }
        }
        /// <summary>
        /// Replaces the shared object with info itself. No fields are copied, so later edits made
        /// through info show up in instance.
        /// </summary>
        public void CopyInfo(GlobalConfig info)
        {
            _instance = info;
        }

        /// <summary>
        /// JsonIgnore keeps the delegate out of the JSON file. An object built by ReadGlobalConfig
        /// therefore starts with no subscribers, and handlers attached to the previous object stay
        /// on that object.
        /// </summary>
        [XmlElement]
        [JsonIgnore]
        public DelegateConfigChange OnConfigChange;

        /// <summary>
        /// None of the property setters in this class call this. Code that changes a setting must
        /// call it with the names of the changed settings for subscribers to react.
        /// </summary>
        public void InvokeConfigChange(String[] ParamNames)
        {
            if (OnConfigChange != null) //判断是否为空.如果为空则无方法绑定
            {
                OnConfigChange(ParamNames);  //调用接口方法
            }
        }

        /// <summary>
        /// 采样率
        /// </summary>
        [XmlElement]
        public int SampleRate { get; set; } = 48000;

        /// <summary>
        /// 采集地址，默认软件根目录
        /// </summary>
        private string _CapturePath = null;

        [XmlElement]
        public string CapturePath
        {
            get
            {
                // An unset path falls back to the application base directory and is stored in the
                // field.
                if (_CapturePath == null)
                {
                    _CapturePath = AppDomain.CurrentDomain.BaseDirectory;
                }
                // One trailing backslash is cut off and the trimmed value is stored back, so
                // D:\Data\ becomes D:\Data. Callers must add their own separator or use
                // Path.Combine.
                if (_CapturePath[_CapturePath.Length - 1] == '\\')
                    _CapturePath = _CapturePath.Substring(0, _CapturePath.Length - 1);
                return _CapturePath;
            }
            set { _CapturePath = value; }
        }

        /// <summary>
        /// 保存配置到软件根目录下的GlobalConfig.json
        /// </summary>
        public void WriteGlobalConfig()
        {
            // Serializes instance rather than this, so calling it on any GlobalConfig object
            // writes the shared one. The empty file created when none exists is then overwritten
            // by WriteAllText.
            string configFile = AppDomain.CurrentDomain.BaseDirectory + "\\GlobalConfig.json";
            if (!File.Exists(configFile))
            {
                FileStream fs = new FileStream(configFile, FileMode.Create, FileAccess.ReadWrite);
                fs.Close();
            }
            File.WriteAllText(configFile, JsonConvert.SerializeObject(instance));
        }

        /// <summary>
        /// 从软件根目录下的GlobalConfig.json读取配置
        /// </summary>
        public void ReadGlobalConfig()
        {
            string configFile = AppDomain.CurrentDomain.BaseDirectory + "\\GlobalConfig.json";
            // When the file is missing, it only creates an empty file and leaves the current
            // shared object, with its values, in place.
            if (!File.Exists(configFile))
            {
                FileStream fs = new FileStream(configFile, FileMode.Create, FileAccess.ReadWrite);
                fs.Close();
            }
            else
            {
                string json = File.ReadAllText(configFile);
                // Replaces the shared object with the deserialized one. Settings absent from the
                // JSON keep the new object's initializer defaults, and members without a setter,
                // such as RTA_Weighting and THD_AudioLen, are not taken from the file.
                _instance = JsonConvert.DeserializeObject<GlobalConfig>(json);
            }
        }

        /// <summary>
        /// 数据宽度  默认16Bit
        /// </summary>
        [XmlElement]
        public int AudioBits { get; set; } = 16;

        /// <summary>
        /// 麦克风校准值
        /// </summary>
        [XmlElement]
        public float MicOffset { get; set; } = 0f;

        /// <summary>
        /// 报告字体文件（隔声报告PDF）
        /// </summary>
        [XmlElement]
        public string ReportFontPath { get; set; } = "C:\\Windows\\Fonts\\STSONG.TTF";

        /// <summary>
        /// 是否第一次登陆
        /// </summary>
        public bool isFirstLogin { get; set; } = false;

        /// <summary>
        /// 通道配置参数
        /// </summary>
        [XmlElement]
        public List<ChanelInfo> ChanelInfos { get; set; } = new List<ChanelInfo>();

        /// <summary>
        /// 输入声卡
        /// </summary>
        public List<SoundDeviceInfo> InputAudioCard { get; set; } = new List<SoundDeviceInfo>();

        /// <summary>
        /// 输出声卡
        /// </summary>
        public List<SoundDeviceInfo> OutputAudioCard { get; set; } = new List<SoundDeviceInfo>();

        /// <summary>
        /// ASIO声卡
        /// </summary>
        public List<SoundDeviceInfo> AsioAudioCard { get; set; } = new List<SoundDeviceInfo>();

        /// <summary>
        /// 根据不同的麦克风型号的校正数据
        /// </summary>
        [XmlElement]
        public Dictionary<string, float> Calibration_A { get; set; } = new Dictionary<string, float>();
        [XmlElement]
        public Dictionary<string, float> Calibration_C { get; set; } = new Dictionary<string, float>();
        public bool IsRTACalibration { get; set; } = false;
        [XmlElement]
        public Dictionary<string, float> Calibration_Z { get; set; }= new Dictionary<string, float>();

        /// <summary>
        /// FFT计算的点数
        /// </summary>
        [XmlElement]
        public EnumFFT FFTPoints { get; set; } = EnumFFT.em16k;

        /// <summary>
        /// User is written to the file as plain text, while the password goes through
        /// ProtectedPassword.
        /// </summary>
        public bool RemeberUser { get; set; } = false;
        public string User { get; set; } = "";
        /// <summary>
        /// Excluded from JSON so the plain text is never written; ProtectedPassword fills the
        /// "Password" key in the file instead.
        /// </summary>
        [JsonIgnore]
        public string Password { get; set; } = "";

        /// <summary>
        /// 记住的密码以当前 Windows 用户的数据保护加密后存入配置文件；旧配置中的明文仍可读入
        /// </summary>
        [JsonProperty("Password")]
        public string ProtectedPassword
        {
            // Encrypts on every serialization with Windows DPAPI in the current-user scope and
            // Base64-encodes the result. An empty or null password is written as an empty string.
            get { return string.IsNullOrEmpty(Password) ? "" : Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(Password), null, DataProtectionScope.CurrentUser)); }
            set
            {
                // Any failure to Base64-decode or decrypt falls into the catch and keeps the raw
                // text as the password. This covers unencrypted text and values encrypted under
                // another Windows account. A null value ends up as "", because FromBase64String
                // throws on null and the fallback turns null into "".
                try { Password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser)); }
                catch (Exception) { Password = value ?? ""; }
            }
        }

        /// <summary>
        /// RTA  实时分析 倍频程的频带
        /// </summary>
        [XmlElement]
        public string RTA_Banding { get; set; } = "1/3";


        /// <summary>
        /// RTA 实时曲线 平滑时间
        /// </summary>
        [XmlElement]
        public int RTA_AverageTime { get; set; } = 1000;

        /// <summary>
        /// 是否启用Peak线
        /// </summary>
        [XmlElement]
        public bool RTA_IsPeakStarted { get; set; } = false;

        /// <summary>
        /// 是否锁定Peak值
        /// </summary>
        [XmlElement]
        public bool RTA_IsPeakLocked { get; set; } = false;

        /// <summary>
        /// 锁定Peak值的时间 单位是秒
        /// </summary>
        [XmlElement]
        public int RTA_PeakLockTime { get; set; } = 0;

        /// <summary>
        /// 曲线图显示的样式
        /// </summary>
        [XmlElement]
        public RTAGraphType RTA_Graph { get; set; } = RTAGraphType.Bar;

        /// <summary>
        /// 坐标范围 全频率还是倍频程
        /// </summary>
        [XmlElement]
        public RTAScaleType RTA_Scale { get; set; } = RTAScaleType.Octave;

        /// <summary>
        /// 加权分析 A、C、None
        /// </summary>
        [XmlElement]
        public string RTA_WeightingType { get; set; } = "None";

        /// <summary>
        /// Maps the weighting name to a code by exact, case-sensitive match. "A" gives 1, "C" gives
        /// 2, and anything else, including "None", "a" or null, gives 0.
        /// </summary>
        public int RTA_Weighting
        {
            get
            {
                if (RTA_WeightingType == "A")
                {
                    return 1;
                }
                else if (RTA_WeightingType == "C")
                {
                    return 2;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// THD 总谐波失真 触发值
        /// </summary>
        [XmlElement]
        public float THDThreshold { get; set; }= 7500f;

        /// <summary>
        /// TF 传输函数采集 平滑时间
        /// </summary>
        [XmlElement]
        public string TF_AverageTime { get; set; } = "1000";

        /// <summary>
        /// TF 传输函数采集  相位的平滑
        /// </summary>
        [XmlElement]
        public string TF_PhaseSmooth { get; set; } = "1/3";

        /// <summary>
        /// TF 传输函数采集 幅值的平滑
        /// </summary>
        [XmlElement]
        public string TF_OrderSmooth { get; set; } = "1/3";

        [XmlElement]
        public EnumFFT TF_FFTPoints { get; set; } = EnumFFT.em32k;

        /// <summary>
        /// 窗函数
        /// </summary>
        [XmlElement]
        public EnumDataWindow DataWindow { get; set; } = EnumDataWindow.WINDOW_HANNING;

        /// <summary>
        /// 信号音电平
        /// </summary>
        [XmlElement]
        public int TF_SignalLevel { get; set; } = 0;

        /// <summary>
        /// 是否自动停止激励信号
        /// </summary>
        [XmlElement]
        public bool TF_AutoStopPlay { get; set; } = false;

        /// <summary>
        ///  THD Audio 信号音电平
        /// </summary>
        [XmlElement]
        public int THD_SignalLevel { get; set; } = -6;

        /// <summary>
        /// Fixed at 32 × 4 × 2048 = 262144 samples. It has no setter, so neither code nor the file
        /// can change it.
        /// </summary>
        public int THD_AudioLen { get; } = 32 * 4 * 2048;

        /// <summary>
        /// TF 测试时文件名的命名规范
        /// </summary>
        [XmlElement]
        public TFCaptureNameRules NameRules { get; set; } = new TFCaptureNameRules();

        /// <summary>
        /// When true, NAudioPlayFileNew.OpenFileWave opens an ASIO driver by name instead of
        /// looking up a WaveOut device number.
        /// </summary>
        public bool IsSoundCardAsio { get; set; } = false;

        /// <summary>
        /// RT 阈值
        /// </summary>
        [XmlElement]
        public RT_Threshold RT_SignalThreshold { get; set; } = RT_Threshold.T20;

        /// <summary>
        /// RT 测试时的扫频时长
        /// </summary>
        [XmlElement]
        public string RT_SweepDuration { get; set; } = "256";// S

        /// <summary>
        /// RT 测试时的平滑时间
        /// </summary>
        [XmlElement]
        public string RT_NoiseAverageTime { get; set; } = "400";//ms

        [XmlElement]
        public string Panel2BackgroundImageTime { get; set; } = "dtBack";//dtBack

        [XmlElement]
        public int Rt_SweepVolume { get; set; }= -6;
        /// <summary>
        /// Nested in GlobalConfig, so other code writes GlobalConfig.RT_Threshold. Newtonsoft.Json
        /// writes enums as numbers by default, so saved files hold 35 or 45, and changing these
        /// numbers changes how existing files load.
        /// </summary>
        public enum RT_Threshold
        {
            T20=35,
            T30=45,
        }

        /// <summary>
        /// 空间声学测量三方进程的路径名和进程名
        /// </summary>
        public string SpaceMeasurePath = @"Module\StentorAM";
        /// <summary>
        /// Like the other public fields here, these paths and names are serialized. A value saved
        /// in GlobalConfig.json overrides the defaults written here once ReadGlobalConfig runs.
        /// </summary>
        public string SpaceMeasureAppName = "iStentor.exe";

        /// <summary>
        /// 材料声学测量程序的路径和名字
        /// </summary>
        public string MaterialMeasurePath = @"Module\Ecouster";
        public string MaterialMeasureAppName = "ecouster.exe";

        /// <summary>
        /// 过度等级描述
        /// </summary>
        public string[] SSQE_LevelList_5 { get; set; } = new string[] { "优", "良", "中", "劣", "差" };
        /// <summary>
        /// The longer scales reuse the first five labels and give every extra level the same last
        /// label.
        /// </summary>
        public string[] SSQE_LevelList_7 { get; set; } = new string[] { "优", "良", "中", "劣", "差", "极差", "极差" };
        public string[] SSQE_LevelList_9 { get; set; } = new string[] { "优", "良", "中", "劣", "差", "极差", "极差", "极差", "极差" };
        public string[] SSQE_LevelList_11 { get; set; } = new string[] { "优", "良", "中", "劣", "差", "极差", "极差", "极差", "极差", "极差", "极差" };
    }
}

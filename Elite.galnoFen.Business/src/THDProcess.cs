/*
 * Measures total harmonic distortion per frequency with a stepped sine. The expected order is
 * SetChannel, then StartCapture to open the input cards, then StartMeasure to clear old data, fix
 * the target length and start playback. AddAudioToAlgorithm then appends the measure channel until
 * that length is reached and switches capture off, while a caller polls IsCaptureFinished and then
 * runs GetTHD. AudioLock guards MeasureAudio, which the capture callback writes while other
 * callers read it. Results are stored and listed as .edf files in the THD folder under the capture
 * path.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 失真度(THD)测量：输出端播放步进正弦（每个倍频程中心频率一段），输入端采集，
    /// 采集完成后按频率计算总谐波失真（比值，0.01 即 1%）
    /// </summary>
    public class THDProcess : WaveInProcess
    {
        public string MeasureDeviceKey;
        public string SoundCardName;
        public int MeasureChannelNo;

        /// <summary>
        /// 每个频率的播放长度（采样点），须不短于分析帧长加一跳（16384 + 4096）
        /// </summary>
        public int StepLength = 24000;
        /// <summary>
        /// 分析帧长
        /// </summary>
        public const int FrameLength = 16384;

        //测量结果 X:频率(Hz) Y:失真度(比值)
        public List<PointF> THD = new List<PointF>();
        /// <summary>
        /// Shared with the capture path; read and write it under AudioLock.
        /// </summary>
        public List<float> MeasureAudio = new List<float>();
        private bool allowCapture = false;
        /// <summary>
        /// Zero until the first StartMeasure, which keeps IsCaptureFinished false before then.
        /// </summary>
        private int needLen = 0;
        private AudioWaveOut waveOut = null;
        private object AudioLock = new object();

        /// <summary>
        /// The constructor stores each new instance here, so the most recently built one becomes
        /// Instance.
        /// </summary>
        protected static THDProcess _instance = null;

        public THDProcess()
        {
            CurrentOctaveBand = new OctaveBand();
            // Starts at one-third-octave steps.
            CurrentOctaveBand.SetBandWidth(3);
            _instance = this;
        }

        public static THDProcess Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new THDProcess();
                return _instance;
            }
        }

        /// <summary>
        /// 步进的频程（1 或 3），图表X坐标也由它换算
        /// </summary>
        public OctaveBand CurrentOctaveBand { get; set; }

        /// <summary>
        /// 正在播放、采集
        /// </summary>
        public bool IsMeasuring => allowCapture;

        /// <summary>
        /// The card_channel key; the card name is the text before the last underscore.
        /// </summary>
        public void SetChannel(string key)
        {
            // Example: " USB Card_2 " trims to "USB Card_2", giving card "USB Card" and channel 2.
            // A key with no underscore makes Substring throw, and a non-numeric suffix makes
            // Convert.ToInt32 throw.
            int i = key.Trim().LastIndexOf('_');
            MeasureDeviceKey = key.Trim();
            SoundCardName = MeasureDeviceKey.Substring(0, i);
            MeasureChannelNo = Convert.ToInt32(MeasureDeviceKey.Substring(i + 1));
        }

        /// <summary>
        /// 步进正弦的频率：频程中心频率中 20Hz..20kHz 的部分
        /// </summary>
        public float[] GetFrequencies()
        {
            return CurrentOctaveBand.GetBandCenterFrequency().Where(f => f >= 20f && f <= 20000f).ToArray();
        }

        /// <summary>
        /// 步进正弦（16位采样单位），电平为 THD_SignalLevel dBFS
        /// </summary>
        public float[] GetSteppedSine()
        {
            float[] fre = GetFrequencies();
            // dBFS to a linear factor: -6 dB gives 10^(-0.3), about 0.50.
            float range = (float)Math.Pow(10, GlobalConfig.instance.THD_SignalLevel / 20.0);
            // One step buffer is refilled for each frequency and copied to its slot. For example,
            // 31 frequencies give 31 × 24000 = 744000 samples.
            float[] audio = new float[fre.Length * StepLength], step = new float[StepLength];
            for (int i = 0; i < fre.Length; i++)
            {
                AudioCompute.acoustics_Sine(step, StepLength, GlobalConfig.instance.SampleRate, fre[i], range);
                Array.Copy(step, 0, audio, i * StepLength, StepLength);
            }
            return audio;
        }

        /// <summary>
        /// 打开测量通道所在的输入声卡（音量显示与采集）
        /// </summary>
        public void StartCapture()
        {
            // The inherited channel list is narrowed to the selected input channels before any
            // card opens.
            Chanels = GlobalConfig.instance.ChanelInfos.Where(c => c.IsIn && c.IsSelected).ToList();
            foreach (SoundDeviceInfo device in GlobalConfig.instance.InputAudioCard)
            {
                if (device.IsSelected)
                {
                    OpenSoundDevice(device, false, 1000);
                }
            }
        }

        public void StopCapture()
        {
            // Playback stops before the input cards close.
            StopMeasure();
            CloseSoundDevice(null);
        }

        /// <summary>
        /// 从输出声卡播放步进正弦并开始采集；找不到输出声卡返回 false
        /// </summary>
        public bool StartMeasure(SoundDeviceInfo output)
        {
            try
            {
                float[] signal = GetSteppedSine();
                lock (AudioLock)
                {
                    // Cleared under the lock because the capture callback may be appending at the
                    // same time.
                    MeasureAudio.Clear();
                    THD.Clear();
                }
                // 播放延时与首尾被切开的一段：多采两段
                needLen = signal.Length + 2 * StepLength;
                // With 744000 signal samples the target is 744000 + 48000 = 792000. needLen is set
                // before the output starts, so a failed start leaves it set with an empty buffer,
                // and IsCaptureFinished stays false.
                waveOut = new AudioWaveOut() { DeviceName = output.DeviceName };
                if (waveOut.Start() < 0)
                {
                    waveOut = null;
                    return false;
                }
                // Two bytes per sample: each value is rounded, clamped to the 16-bit range and
                // written in machine byte order.
                byte[] data = new byte[signal.Length * 2];
                for (int i = 0; i < signal.Length; i++)
                {
                    BitConverter.GetBytes((short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round(signal[i])))).CopyTo(data, i * 2);
                }
                // Capture is switched on before the buffer is queued, so input from the moment
                // playback starts is kept.
                allowCapture = true;
                waveOut.AddBuffer(data, data.Length);
                return true;
            }
            catch (Exception e)
            {
                Log.Error(string.Format("THDProcess.cs/StartMeasure() Exception:{0}{1}", Environment.NewLine, e));
                return false;
            }
        }

        public void StopMeasure()
        {
            allowCapture = false;
            // When no playback is running, the null-conditional call does nothing.
            waveOut?.Stop();
            waveOut = null;
        }

        /// <summary>
        /// 采集够长度后为 true
        /// </summary>
        public bool IsCaptureFinished()
        {
            lock (AudioLock)
            {
                return needLen > 0 && MeasureAudio.Count >= needLen;
            }
        }

        public override void AddAudioToAlgorithm(string deviceNo, float[][] audioArray)
        {
            try
            {
                // Only blocks from the measure card count. The channel number is 1-based; a number
                // below 1 throws IndexOutOfRangeException, which the catch logs.
                if (deviceNo == SoundCardName && allowCapture == true && MeasureChannelNo <= audioArray.Length)
                {
                    lock (AudioLock)
                    {
                        // The whole block is appended, so MeasureAudio can end up to one block
                        // longer than needLen.
                        MeasureAudio.AddRange(audioArray[MeasureChannelNo - 1]);
                        if (MeasureAudio.Count >= needLen)
                        {
                            allowCapture = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(String.Format("THDProcess.cs/AddAudioToAlgorithm() Exception:{0}{1}", Environment.NewLine, e));
            }
        }

        /// <summary>
        /// 由采集的音频计算各频率的失真度，结果放入 THD；返回算法的返回值
        /// </summary>
        public int GetTHD()
        {
            try
            {
                float[] audio;
                lock (AudioLock)
                {
                    // A snapshot is taken under the lock so the analysis runs without holding it.
                    audio = MeasureAudio.ToArray();
                }
                float[] fre = GetFrequencies();
                float[] thd = new float[fre.Length];
                // The library is set up again with the frame length and sample rate before every
                // analysis.
                AudioCompute.init_Distorition(FrameLength, GlobalConfig.instance.SampleRate);
                // 谐波按 1/3 倍频程带宽求和
                int res = AudioCompute.acoustics_Distorition(audio, audio.Length, fre, fre.Length, 3, thd);
                if (res == 0)
                {
                    // THD is replaced only on success; on failure it keeps its content, which
                    // StartMeasure cleared.
                    THD = fre.Select((f, i) => new PointF(f, thd[i])).ToList();
                }
                return res;
            }
            catch (Exception e)
            {
                Log.Error(string.Format("THDProcess.cs/GetTHD() Exception:{0}{1}", Environment.NewLine, e));
                return -1;
            }
        }

        /// <summary>
        /// THD目录下可用的捕获文件名：通道名-序号.edf
        /// </summary>
        public string GetCaptureFileName(string name)
        {
            string sPath = Path.Combine(GlobalConfig.instance.CapturePath, "THD");
            int i = 1;
            // Example: with Ch1-1.edf and Ch1-2.edf present, Ch1-3.edf is returned, and a missing
            // folder gives Ch1-1.edf. Only the name is returned, not the path.
            while (File.Exists(Path.Combine(sPath, name + "-" + i + ".edf")))
            {
                i++;
            }
            return name + "-" + i + ".edf";
        }

        /// <summary>
        /// 保存当前测量结果为 .edf
        /// </summary>
        public bool SaveDataToFile(string FileName, string Version)
        {
            try
            {
                string sPath = Path.Combine(GlobalConfig.instance.CapturePath, "THD");
                // The folder is created before the empty-result check, so it appears even when
                // nothing is saved.
                if (!Directory.Exists(sPath))
                {
                    Directory.CreateDirectory(sPath);
                }
                if (THD == null || THD.Count == 0)
                {
                    return false;
                }
                THDSaveFileInfo saveInfo = new THDSaveFileInfo()
                {
                    THD = THD,
                    Key = MeasureDeviceKey,
                    SampleRate = GlobalConfig.instance.SampleRate,
                    FFTPoint = FrameLength,
                    LineColor = Tools.GetRandomColor(),
                    SoundDevice = SoundCardName,
                    MeasureChannel = String.Format("通道{0}", MeasureChannelNo),
                    VersionInfo = Version,
                    Remark = string.Empty,
                    Filename = FileName,
                    CreateTime = DateTime.Now
                };
                // FileMode.Create overwrites a file of the same name.
                using (FileStream stream = new FileStream(Path.Combine(sPath, FileName), FileMode.Create, FileAccess.Write))
                {
                    new BinaryFormatter().Serialize(stream, saveInfo);
                }
            }
            catch (Exception e)
            {
                // Only the message is logged, and any failure turns into false.
                Log.Error("THDProcess.cs/SaveDataToFile()失败，" + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取一个 .edf 文件，失败返回 null
        /// </summary>
        public THDSaveFileInfo LoadDataFromFile(string file)
        {
            try
            {
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    // A file holding another type gives null through the as cast. Filename is
                    // replaced by the name on disk, so a renamed file shows its current name.
                    THDSaveFileInfo info = new BinaryFormatter().Deserialize(fs) as THDSaveFileInfo;
                    if (info != null)
                    {
                        info.Filename = Path.GetFileName(file);
                    }
                    return info;
                }
            }
            catch (Exception ex)
            {
                Log.Error("THDProcess.cs/LoadDataFromFile()失败：" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// THD目录下的捕获，新的在前
        /// </summary>
        public List<THDSaveFileInfo> GetCaptrueList()
        {
            string sPath = Path.Combine(GlobalConfig.instance.CapturePath, "THD");
            if (!Directory.Exists(sPath))
            {
                Directory.CreateDirectory(sPath);
            }
            FileInfo[] files = new DirectoryInfo(sPath).GetFiles("*.edf");
            Array.Sort(files, (x, y) => { return y.CreationTime.CompareTo(x.CreationTime); });
            // Files that fail to load are dropped from the list; LoadDataFromFile has already
            // logged them.
            return files.Select(f => LoadDataFromFile(f.FullName)).Where(t => t != null).ToList();
        }
    }
}

/*
 * Keeps one shared RTA (real-time analyzer) state that wraps the native AudioCompute routines: it
 * sets them up, pulls per-channel band levels and keeps per-band peak holds in PeakDatas. It also
 * keeps per-series dB offsets and handles howl detection. Captures are saved as binary-serialized
 * RTASaveFileInfo files under CapturePath\RTA and loaded back into dB band values. Changing
 * Banding rebuilds the peak arrays, so the band count should be set before peaks are read. Loading
 * goes through CaptureFileBinder, which only accepts the types that make up RTASaveFileInfo.
 */
using Elite.galnoFen.Common;
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// RTA业务逻辑处理的核心类
    /// </summary>
    public class RTAProcess : WaveInProcess
    {
        #region [单实例初始化]   

        /// <summary>
        /// 为RTAProces返回一个静态的实例
        /// </summary>
        public static RTAProcess Instance
        {
            // Creates the instance on first access and returns that same object on later reads;
            // the constructor is public, so other instances can still exist beside it.
            get
            {
                if (_instance == null)
                    _instance = new RTAProcess();
                return _instance;
            }
        }
        /// <summary>
        /// Backing store for Instance; it stays null until Instance is first read.
        /// </summary>
        protected static RTAProcess _instance;

        #endregion

        #region [属性]

        /// <summary>
        /// 是否开启记录峰值
        /// </summary>
        public bool IsPeakStarted { get; set; } = false;

        /// <summary>
        /// 是否锁定峰值
        /// </summary>
        public bool IsPeakLocked { get; set; } = false;

        /// <summary>
        /// 锁定记录峰值的时间
        /// </summary>
        public int PeakLockedTime { get; set; } = 5;

        /// <summary>
        /// 是否刷新最大值的标记，true时初始化，渲染一次后值为false
        /// </summary>
        public bool IsReCreateSeires { get; set; } = true;

        /// <summary>
        /// 记录峰值的数据，4通道
        /// </summary>
        /// <value>
        /// The peakdata.
        /// </value>
        public Dictionary<string, PeakDataInfo[]> PeakDatas { get; set; } = null;


        /// <summary>
        /// Gets or sets the dBO ffset.
        /// </summary>
        /// <value>
        /// The dBO ffset.
        /// </value>
        private Dictionary<string, int> dBOffsets { get; set; } = null;

        /// <summary>
        /// 采集到的数据,供curve curvemanager 使用
        /// </summary>
        public Dictionary<string, CaptureDataInfo> CaptureDatas { get; set; } = new Dictionary<string, CaptureDataInfo>();

        /// <summary>
        /// 当前选中的通道
        /// </summary>
        public ChanelInfo SelectedChannel { get; set; } = null;


        /// <summary>
        /// 最大值所在的频段索引
        /// </summary>
        public int FrequencyMaxIndex { get; set; } = -1;

        public RTAProcess()
        {
            // Band settings must exist before Banding, InitRTA or any peak method runs, since all
            // of them read CurrentOctaveBand.
            CurrentOctaveBand = new OctaveBand();
            // Clears a flag inherited from WaveInProcess; its effect lives in the base class.
            IsDataBufferInSelf = false;
            // Offsets are keyed by series name, file name or channel name, depending on the
            // caller, and start empty; GetdBOffset and AdddBOffset fill in keys lazily.
            dBOffsets = new Dictionary<string, int>();
        }

        /// <summary>
        /// 获取当前的倍频程
        /// </summary>
        /// <value>
        /// The current octave band.
        /// </value>
        public OctaveBand CurrentOctaveBand { get; set; }

        /// <summary>
        /// 频段数
        /// </summary>
        public int Banding
        {
            get { return CurrentOctaveBand.BandWidth; }
            set
            {
                // The band object is told about the new width first, so
                // OctaveBand.GetFrequencyCount and the band centre frequencies match it before the
                // peaks are rebuilt.
                CurrentOctaveBand.SetBandWidth(value);
                CurrentOctaveBand.BandWidth = value;
                // Changing the band count changes how many bands each frame has, so every
                // channel's peak array is rebuilt at the new length.
                InitPeakDatas();
            }
        }

        /// <summary>
        /// 平均时间
        /// </summary>
        public int AverageTime { get; set; }

        /// <summary>
        /// 计算出来的频率坐标最大值
        /// </summary>
        public float FrequencyMaxValue { get; set; } = 0;

        /// <summary>
        /// Upper bound in Hz on the band centre frequencies that OpenCapture and GetFrequencyMax
        /// consider when looking for the maximum.
        /// </summary>
        public const int MaxFrequency = 21000;
        /// <summary>
        /// Lower bound in Hz for the same filtering; a band centred at 16 Hz, for example, is
        /// skipped.
        /// </summary>
        public const int MinFrequency = 19;

        #endregion

        #region [public-methods]

        /// <summary>
        /// 初始化RTA，要初始化窗方法采样率菠段大广数等
        /// </summary>
        public void InitRTA()
        {
            // Passes the configured FFT size, current band count, sample rate, window and
            // weighting to the native RTA, so it must be called again after any of these settings
            // change.
            AudioCompute.init_RTA(Convert.ToInt32(GlobalConfig.instance.FFTPoints), Banding,
                GlobalConfig.instance.SampleRate, Convert.ToInt32(GlobalConfig.instance.DataWindow),
                Convert.ToInt32(GlobalConfig.instance.RTA_Weighting));
            Log.Error("RTAProcess.cs/InitRTA() 初始化RTA操作");
        }



        /// <summary>
        /// Gets the d bo ffset.
        /// </summary>
        /// <param name="sSeriesName">Name of the s series.</param>
        /// <returns></returns>
        public int GetdBOffset(string sSeriesName)
        {
            // Reading an unknown series name registers it with offset 0, so a first read also
            // creates the entry.
            if (dBOffsets.ContainsKey(sSeriesName))
                return dBOffsets[sSeriesName];
            else
            {
                // Later calls to AdddBOffset for this name then adjust from 0.
                dBOffsets.Add(sSeriesName, 0);
                return dBOffsets[sSeriesName];
            }
        }

        /// <summary>
        /// Adds the dbo ffset.
        /// </summary>
        /// <param name="sSeriesName">Name of the s series.</param>
        /// <param name="IsAdd">if set to <c>true</c> [is add].</param>
        public void AdddBOffset(string sSeriesName, bool IsAdd, int nNum = 1)
        {
            // Unknown names start at 0 before the change, so the first call sets the offset to
            // plus or minus nNum.
            if (!dBOffsets.ContainsKey(sSeriesName))
            {
                dBOffsets.Add(sSeriesName, 0);
            }
            // Example: offset 0, AdddBOffset(name, true, 3) gives 3, then AdddBOffset(name, false)
            // gives 2.
            if (IsAdd)
                dBOffsets[sSeriesName] += nNum;
            else
                dBOffsets[sSeriesName] -= nNum;
        }

        /// <summary>
        /// Removes the des of fs et.
        /// </summary>
        /// <param name="sSeriesName">Name of the s series.</param>
        public void RemoveDbOffset(string sSeriesName)
        {
            // Removing a name that is not present does nothing; a later GetdBOffset on it returns
            // 0 again.
            if (dBOffsets.ContainsKey(sSeriesName))
            {
                dBOffsets.Remove(sSeriesName);
            }
        }

        /// <summary>
        /// 根据频段数量初始化峰值的数据集合
        /// </summary>
        private void InitPeakDatas()
        {
            // The dictionary is reused when it exists, so callers holding a reference to PeakDatas
            // see the rebuilt contents.
            if (PeakDatas != null)
                PeakDatas.Clear();
            else
                PeakDatas = new Dictionary<string, PeakDataInfo[]>();
            // One entry per band, so each peak array lines up index for index with the frames from
            // GetRtaInfo.
            int count = OctaveBand.GetFrequencyCount(Banding);
            // One peak array is built per channel in Chanels and keyed by DeviceChannelNO.
            for (int i = 0; i < Chanels.Count; i++)
            {
                PeakDataInfo[] data = new PeakDataInfo[count];
                for (int j = 0; j < OctaveBand.GetFrequencyCount(Banding); j++)
                {
                    data[j] = new PeakDataInfo();
                    // Starts each band far below any real level, so the first reading always
                    // replaces it in GetRTAData.
                    data[j].Value = -99999f;
                }
                // Channels sharing a DeviceChannelNO get a single array; the first one listed
                // wins.
                if (!PeakDatas.ContainsKey(Chanels[i].DeviceChannelNO))
                {
                    PeakDatas.Add(Chanels[i].DeviceChannelNO, data);
                }
            }
        }

        /// <summary>
        /// Inits the peak datas single.
        /// </summary>
        /// <param name="chanel">The chanel.</param>
        public void InitPeakDatasSingle(ChanelInfo chanel)
        {
            // Adds peak storage for one channel without touching the others, for example for a
            // channel that was added after Banding was set.
            if (PeakDatas == null)
                PeakDatas = new Dictionary<string, PeakDataInfo[]>();
            // An existing array is kept as is, even if its length no longer matches the current
            // band count.
            if (PeakDatas.ContainsKey(chanel.DeviceChannelNO))
                return;
            int count = OctaveBand.GetFrequencyCount(Banding);
            PeakDataInfo[] data = new PeakDataInfo[count];
            for (int j = 0; j < OctaveBand.GetFrequencyCount(Banding); j++)
            {
                data[j] = new PeakDataInfo();
                data[j].Value = -99999f;
            }
            PeakDatas.Add(chanel.DeviceChannelNO, data);
        }

        /// <summary>
        /// Gets the RTA data.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, float[]> GetRTAData()
        {
            // Converts AverageTime from milliseconds to a sample count; for example 100 ms at
            // 48000 Hz gives 100 * 48000 / 1000 = 4800 frames.
            int framecount = AverageTime * GlobalConfig.instance.SampleRate / 1000;
            Dictionary<string, float[]> data = new Dictionary<string, float[]>();
            try
            {
                for (int i = 0; i < Chanels.Count; i++)
                {
                    // Each device channel number is queried only once per call, even if Chanels
                    // lists it twice.
                    if (data.ContainsKey(Chanels[i].DeviceChannelNO))
                    {
                        continue;
                    }

                    ComputeInfo result = null;
                    // Enabled and disabled channels are both queried; only the last flag passed to
                    // GetRtaInfo differs.
                    if (IsChannelEnabled(Chanels[i].DeviceChannelNO))
                    {
                        result = AudioCompute.GetRtaInfo(Chanels[i].DeviceChannelNO, OctaveBand.GetFrequencyCount(Banding),
                            framecount, false);
                    }
                    else
                    {
                        result = AudioCompute.GetRtaInfo(Chanels[i].DeviceChannelNO, OctaveBand.GetFrequencyCount(Banding),
                            framecount, true);
                    }
                    // Channels with no result are left out of the returned dictionary, so callers
                    // must not expect an entry for every channel.
                    if (result == null)
                        continue;
                    data.Add(Chanels[i].DeviceChannelNO, result.frame);
                    // Peak holding runs only while peaks are started or locked and a channel is
                    // selected, and then it updates the peak arrays of every channel returned, not
                    // only the selected one.
                    if (IsPeakLocked || IsPeakStarted)
                    {
                        if (SelectedChannel != null)
                        {
                            // When recording peaks on the enabled selected channel, the maximum
                            // marker is reset so that GetFrequencyMax can find it again from the
                            // new data.
                            if (IsPeakStarted && Chanels[i].DeviceChannelNO == SelectedChannel.DeviceChannelNO)
                            {
                                if (SelectedChannel.IsEnabled)
                                {
                                    FrequencyMaxIndex = -1;
                                    FrequencyMaxValue = -9999f;
                                }
                            }

                            // Walks the bands of this frame; PeakDatas must hold an array for this
                            // channel at least this long, or the exception below ends the whole
                            // call with null.
                            for (int count = 0; count < result.frame.Length; count++)
                            {
                                float OriginalIndexValue = result.frame[count];
                                // A hold older than PeakLockedTime seconds is replaced by the
                                // current level. Example: with 5 s, a peak of -20 set at t=0
                                // becomes -40 if a reading of -40 comes at t=6. A PeakLockedTime
                                // of 0 turns this off, so peaks are held indefinitely.
                                if (PeakLockedTime != 0 &&
                                    DateTime.Now.AddSeconds(-PeakLockedTime) >
                                    PeakDatas[Chanels[i].DeviceChannelNO][count].CreateTime)
                                {
                                    PeakDatas[Chanels[i].DeviceChannelNO][count].Value = OriginalIndexValue;
                                    PeakDatas[Chanels[i].DeviceChannelNO][count].CreateTime = DateTime.Now;
                                }
                                // Any reading above the held value becomes the new peak and
                                // restarts its hold time.
                                if (PeakDatas[Chanels[i].DeviceChannelNO][count].Value < OriginalIndexValue)
                                {
                                    PeakDatas[Chanels[i].DeviceChannelNO][count].Value = OriginalIndexValue;
                                    PeakDatas[Chanels[i].DeviceChannelNO][count].CreateTime = DateTime.Now;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a channel missing from PeakDatas, discards the data
                // gathered so far and returns null.
                Log.Error("获取频率计算数据失败GetRTAData:" + ex.Message);
                return null;
            }
            return data;
        }

        /// <summary>
        /// Gets the chanel information.
        /// </summary>
        /// <param name="sDeviceChannelNo">The s device channel no.</param>
        /// <returns></returns>
        public ChanelInfo GetChanelInfo(string sDeviceChannelNo)
        {
            return Chanels.Where(x => x.DeviceChannelNO == sDeviceChannelNo).FirstOrDefault();
        }

        /// <summary>
        /// Gets the name of the device name by chanel.
        /// </summary>
        /// <param name="sName">Name of the s.</param>
        /// <returns></returns>
        public ChanelInfo GetChanelByName(string sName)
        {
            return Chanels.Where(x => x.Name == sName).FirstOrDefault();
        }

        /// <summary>
        /// Gets the next playing channel.
        /// </summary>
        /// <param name="sName">Name of the s.</param>
        /// <returns></returns>
        public ChanelInfo GetNextPlayingChannel(string sName)
        {
            // Only enabled channels take part, in Chanels order.
            ChanelInfo[] aList = Chanels.Where(x => x.IsEnabled).ToArray();
            // With a single enabled channel there is no next channel, so null is returned; with
            // none enabled, the loop below also ends in null.
            if (aList.Count() == 1)
                return null;
            for (int i = 0; i < aList.Count(); i++)
            {
                if (aList[i].Name == sName)
                {
                    // Steps to the following enabled channel and wraps to the first after the
                    // last; for example with A, B and C enabled, C is followed by A.
                    i++;
                    if (i == aList.Count()) i = 0;
                    return aList[i];
                }
            }
            // Also reached when sName is not an enabled channel.
            return null;
        }


        /// <summary>
        /// 获取要保存的文件名
        /// </summary>
        /// <returns></returns>
        public string GetCaptureFileName()
        {
            // With no selected channel there is no name to build on, so null is returned.
            if (SelectedChannel == null) return null;
            ChanelInfo chanel = SelectedChannel;
            if (chanel == null) return null;
            try
            {
                // Lists the existing captures whose names start with the channel name; the
                // directory must exist, or the exception path below returns null.
                string[] files = Directory.GetFiles(GlobalConfig.instance.CapturePath + "\\RTA", chanel.Name + "*.ert");
                string fileName = "";
                int i = 1;
                // Tries channel-1.ert, channel-2.ert and so on, and stops at the first name that
                // is not taken; with X-1.ert and X-2.ert present, X-3.ert is returned.
                while (true)
                {
                    fileName = chanel.Name + "-" + i + ".ert";
                    // Set to false when the candidate name is already in use; true means the name
                    // is free.
                    bool isHave = true;
                    for (int k = 0; k < files.Length; k++)
                    {
                        string sName = Path.GetFileName(files[k]);
                        if (fileName == sName)
                        {
                            isHave = false;
                            break;
                        }
                    }
                    if (isHave)
                    {
                        break;
                    }
                    i++;
                }
                return fileName;
            }
            catch (Exception ex)
            {
                Log.Error("获取默认文件名失败GetCaptureFileName：" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 打开RTA保存的文件
        /// </summary>
        /// <param name="sFileName"></param>
        /// <returns></returns>
        public float[] OpenCapture(string sFileName, out float fMicOffset, out int ndBSet, out int nMaxIndex,
            out float fMaxValue)
        {
            // The out values are given defaults first, so they are defined even when null is
            // returned.
            fMicOffset = 0;
            ndBSet = 0;
            nMaxIndex = 0;
            fMaxValue = -1;
            string sPath = GlobalConfig.instance.CapturePath + "\\RTA\\" + sFileName;
            // sFileName is relative to CapturePath\RTA; a missing file returns null without
            // logging.
            if (!File.Exists(sPath))
            {
                return null;
            }
            try
            {
                FileStream fs = new FileStream(sPath, FileMode.Open, FileAccess.Read);
                // The binder limits deserialization to the types that make up RTASaveFileInfo; any
                // other type throws, and the catch below returns null.
                IFormatter format = new BinaryFormatter { Binder = new CaptureFileBinder() };
                RTASaveFileInfo info = format.Deserialize(fs) as RTASaveFileInfo;
                fMicOffset = info.MicOffset;
                ndBSet = info.dbOffset;
                fs.Flush();
                fs.Close();
                fs.Dispose();
                fs = null;
                format = null;
                float[] bandCenterFrequency = CurrentOctaveBand.GetBandCenterFrequency();
                // The output has one value per band at the current band count, so a capture is
                // shown at today's banding, not the banding it was saved with.
                float[] fFrame = new float[OctaveBand.GetFrequencyCount(Banding)];
                // The native routine turns the saved raw data into band values, using the sample
                // rate stored in the file; a non-zero return means failure and gives null.
                int nRet = AudioCompute.acoustics_LoadRTADatas(info.Datas, info.Datas.Length, fFrame, fFrame.Length,
                    info.SampleRate);
                // Starts below any possible dB value, so the first in-range band becomes the
                // maximum.
                fMaxValue = float.MinValue;
                if (nRet == 0)
                {
                    // Bands whose centre frequency falls outside 19 Hz to 21 kHz are skipped and
                    // keep their raw, unconverted values.
                    for (int i = 0; i < fFrame.Length; i++)
                    {
                        // 筛选出有效的数据,在19-21k区间
                        if (bandCenterFrequency[i] < RTAProcess.MinFrequency ||
                            bandCenterFrequency[i] > RTAProcess.MaxFrequency)
                            continue;

                        if (fFrame[i] > 0)
                        {

                            // Converts a band amplitude to decibels; for example 0.1 gives 20 *
                            // log10(0.1) = -20 dB.
                            fFrame[i] = (20 * (float)Math.Log10((double)(fFrame[i])));
                        }
                        else
                        {
                            // Zero or negative amplitudes have no logarithm, so they are floored
                            // at -120 dB.
                            fFrame[i] = (float)-120;
                        }
                        if (fFrame[i] > fMaxValue)
                        {
                            fMaxValue = fFrame[i];
                            nMaxIndex = i;
                        }
                    }

                    // The reported maximum is raised by 7 dB, plus the saved microphone offset
                    // when calibration is on; the per-band values in fFrame are not adjusted.
                    if (GlobalConfig.instance.IsRTACalibration)
                    {
                        fMaxValue += (fMicOffset + 7);
                    }
                    else
                    {
                        fMaxValue += 7;
                    }
                    // 如果尚无该文件的dboffset值，则使用保存文件的
                    if (!dBOffsets.ContainsKey(sFileName))
                    {
                        dBOffsets.Add(sFileName, ndBSet);
                    }
                    return fFrame;
                }
                return null;
            }
            catch (Exception ex)
            {
                Log.Error("打开采集文件失败opencapture：" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// GetCaptrueList
        /// </summary>
        /// <returns></returns>
        public List<RTASaveFileInfo> GetCaptrueList()
        {
            // The capture folder is created when missing, so a first call returns an empty list
            // rather than failing.
            string sPath = GlobalConfig.instance.CapturePath + "\\RTA";
            if (!Directory.Exists(sPath))
            {
                Directory.CreateDirectory(sPath);
            }
            try
            {
                DirectoryInfo TheFolder = new DirectoryInfo(sPath);
                var files = TheFolder.GetFiles("*.ert");
                // 降序排序
                Array.Sort(files, (x, y) => { return y.CreationTime.CompareTo(x.CreationTime); });
                List<RTASaveFileInfo> list = new List<RTASaveFileInfo>();
                for (int i = 0; i < files.Length; i++)
                {
                    FileStream fs = new FileStream(files[i].FullName, FileMode.Open, FileAccess.Read);
                    IFormatter format = new BinaryFormatter { Binder = new CaptureFileBinder() };
                    RTASaveFileInfo info = format.Deserialize(fs) as RTASaveFileInfo;
                    // The stored filename is replaced by the actual file name, so renamed files
                    // still open by their current name.
                    info.filename = files[i].Name;
                    list.Add(info);
                    fs.Flush();
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                    format = null;
                }
                return list;
            }
            catch (Exception ex)
            {
                Log.Error("获取采集列表失败GetCaptrueList：" + ex.Message);
                // A single unreadable file makes the whole call return null instead of a partial
                // list.
                return null;
            }
        }

        /// <summary>
        /// 保存采集的文件
        /// </summary>
        /// <param name="sFileName">保存的文件名</param>
        /// <param name="devName">声卡设备名称</param>
        /// <param name="channelName">通道名称</param>
        public bool SaveDataToFile(string sFileName, string devName, string channelName)
        {
            // With no selected channel nothing is written, yet the call still reports success.
            if (SelectedChannel == null)
                return true;
            string sPath = GlobalConfig.instance.CapturePath + "\\RTA";
            if (!Directory.Exists(sPath))
                Directory.CreateDirectory(sPath);
            // The buffer for the saved raw data has FFTPoints entries.
            float[] hz = new float[Convert.ToInt32(GlobalConfig.instance.FFTPoints)];
            int size = hz.Length;
            try
            {
                // The native routine fills hz for the selected channel from AverageTime *
                // FFTPoints of data; a negative return is treated as failure.
                int n = AudioCompute.acoustics_SaveRTADatas(hz, size,
                    AverageTime * Convert.ToInt32(GlobalConfig.instance.FFTPoints), SelectedChannel.DeviceChannelNO);
                if (n < 0)
                {
                    Log.Error("acoustics_SaveRTADatas返回失败，" + n);
                    return false;
                }

                RTASaveFileInfo info = new RTASaveFileInfo();
                info.emFileType = EnumFileType.emRTA;
                info.Remark = "";
                info.Average = AverageTime;
                info.FFTPoint = Convert.ToInt32(GlobalConfig.instance.FFTPoints);
                info.SoundDevice = devName;
                info.Channel = channelName;
                info.Datas = hz;
                info.VoiceTime = AverageTime;
                info.SampleRate = GlobalConfig.instance.SampleRate;
                // The offset is looked up by channel name; if no offset was ever set under that
                // name the lookup throws and the catch below returns false.
                info.dbOffset = dBOffsets[SelectedChannel.Name];
                // The microphone offset comes from the Z calibration table for this device
                // channel, or is 0 when it has none.
                if (GlobalConfig.instance.Calibration_Z.ContainsKey(SelectedChannel.DeviceChannelNO))
                {
                    info.MicOffset = GlobalConfig.instance.Calibration_Z[SelectedChannel.DeviceChannelNO];
                }
                else
                {
                    info.MicOffset = 0;
                }
                // Each saved capture is given a random colour.
                info.color = Tools.GetRandomColor();
                info.filename = sFileName;
                info.Window = GlobalConfig.instance.DataWindow;

                // Writing uses no binder; only reading through CaptureFileBinder limits which
                // types are accepted.
                IFormatter format = new BinaryFormatter();

                // FileMode.Create overwrites an existing file of the same name; use
                // GetCaptureFileName to pick a free one.
                FileStream fs = new FileStream(sPath + "\\" + sFileName, FileMode.Create, FileAccess.Write);

                format.Serialize(fs, info);
                
                fs.Flush();
                fs.Close();
                fs.Dispose();
                fs = null;
                format = null;
            }
            catch (Exception ex)
            {
                Log.Error("SaveDataToFile失败，" + ex.Message);
                return false;
            }
            return true;
        }



        /// <summary>
        /// SaveDataToFileAS
        /// </summary>
        /// <param name="sSourceName">源文件名(采集目录下的文件)</param>
        /// <param name="sDistName">目标文件路径</param>
        /// <returns></returns>
        public bool SaveDataToFileAS(string sSourceName, string sDistName)
        {
            try
            {
                // Only the source is resolved under CapturePath\RTA; sDistName is used as given,
                // and an existing target is overwritten.
                sSourceName = GlobalConfig.instance.CapturePath + "\\RTA\\" + sSourceName;
                File.Copy(sSourceName, sDistName, true);
            }
            catch (Exception ex)
            {
                Log.Error("SaveDataToFile失败，" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Get frequencyMaxIndex
        /// </summary>
        /// <param name="fYValues"></param>
        public void GetFrequencyMax(float[] fYValues)
        {
            // The results go to the shared Instance rather than to this object, and are reset
            // first, so they stay at -1 and -999 when nothing qualifies.
            Instance.FrequencyMaxIndex = -1;
            Instance.FrequencyMaxValue = -999f;
            float[] fBandCenterFrequency = CurrentOctaveBand.GetBandCenterFrequency();
            float fCurPeakValue = float.MinValue;
            // The values must have exactly one entry per band centre frequency; on a length
            // mismatch nothing is searched.
            if (fBandCenterFrequency.Count() != fYValues.Count()) return;
            for (int i = 0; i < fYValues.Count(); i++)
            {
                // Bands outside 19 Hz to 21 kHz are ignored, matching OpenCapture.
                if (fBandCenterFrequency[i] < RTAProcess.MinFrequency ||
                    fBandCenterFrequency[i] > RTAProcess.MaxFrequency)
                    continue;

                // The strict comparison keeps the lowest index when several bands tie for the
                // maximum.
                if (fCurPeakValue < fYValues[i])
                {
                    fCurPeakValue = fYValues[i];
                    Instance.FrequencyMaxIndex = i;
                    Instance.FrequencyMaxValue = fCurPeakValue;
                }
            }
        }


        /// <summary>
        /// 啸叫检测 init the howl.
        /// </summary>
        public void HowlInit(float threshold)
        {
            // Sets up native howl detection with the given threshold and the current FFT size and
            // sample rate; GetHowlInfo returns data only after this has run.
            AudioCompute.init_Howl(threshold, Convert.ToInt32(GlobalConfig.instance.FFTPoints),
                GlobalConfig.instance.SampleRate, null);
            IsHowlBufferInSelf = true;
        }

        /// <summary>
        /// 啸叫检测 获取啸叫信息.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, HowlInfo> GetHowlInfo()
        {
            // Returns null before HowlInit or after CloseHowl.
            if (!IsHowlBufferInSelf)
            {
                return null;
            }
            Dictionary<string, HowlInfo> data = new Dictionary<string, HowlInfo>();
            for (int i = 0; i < Chanels.Count; i++)
            {
                if (data.ContainsKey(Chanels[i].DeviceChannelNO))
                {
                    continue;
                }
                // acoustics_Howl fills this object's frequency array and count for one channel;
                // channels whose call does not return 0 are left out.
                HowlInfo info = new HowlInfo();
                int nRet = AudioCompute.acoustics_Howl(info.fre, ref info.num, Chanels[i].DeviceChannelNO);
                if (nRet == 0)
                {
                    data.Add(Chanels[i].DeviceChannelNO, info);
                }
            }
            return data;
        }

        /// <summary>
        /// 啸叫检测 关闭啸叫检测.
        /// </summary>
        public void CloseHowl()
        {
            // Only clears the flag, so GetHowlInfo returns null afterwards; it makes no native
            // call.
            IsHowlBufferInSelf = false;
        }
        #endregion

        /// <summary>
        /// 只允许采集文件结构中出现的类型
        /// </summary>
        public sealed class CaptureFileBinder : SerializationBinder
        {
            /// <summary>
            /// Built once per process by walking RTASaveFileInfo and every type it reaches.
            /// </summary>
            private static readonly HashSet<Type> AllowedTypes = CollectTypes(typeof(RTASaveFileInfo), new HashSet<Type>());

            /// <summary>
            /// Array types are reduced to their element type. The walk stops at primitives, strings
            /// and types already in the set, which also stops it looping on self-referencing types.
            /// Otherwise it follows generic arguments and every instance field not marked
            /// NonSerialized, through each base type.
            /// </summary>
            private static HashSet<Type> CollectTypes(Type type, HashSet<Type> set)
            {
                while (type.IsArray) type = type.GetElementType();
                if (!set.Add(type) || type.IsPrimitive || type == typeof(string)) return set;
                if (type.IsGenericType)
                    foreach (Type arg in type.GetGenericArguments()) CollectTypes(arg, set);
                for (Type t = type; t != null; t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.IsNotSerialized) CollectTypes(f.FieldType, set);
                return set;
            }

            /// <summary>
            /// Resolves the name from the stream and accepts it when its element type, after
            /// removing array ranks, is a primitive, a string or a collected type.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                Type element = type;
                while (element != null && element.IsArray) element = element.GetElementType();
                if (element != null && (element.IsPrimitive || element == typeof(string) || AllowedTypes.Contains(element)))
                    return type;
                // Also reached when the name cannot be resolved at all; the exception ends the
                // Deserialize call.
                throw new SerializationException("Unexpected type in capture file: " + typeName);
            }
        }

        #region [override]
        public override void AddAudioToAlgorithm(string deviceNo, float[][] ary)
        {
        }
        #endregion
    }
}

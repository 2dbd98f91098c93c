/*
 * Measures room reverberation from one live input channel. Audio callbacks copy the chosen channel
 * into two buffers: MeasureAudio holds the full measurement capture and RtaAudio feeds the running
 * spectrum reads. In sweep mode a sweep is flagged once the level stays over 15 dB above the
 * quietest 100 ms block for five blocks in a row. In pulse mode a pulse is flagged once a peak
 * clears the signal threshold plus 10 dB. Capture stops when enough samples have arrived or
 * clipping is seen. GetRT runs the native AudioCompute analysis on the capture it is given and
 * unpacks the results, which SaveDataToFile serializes; InitRT, also run by the constructor,
 * resets the native state and all detection flags.
 */
using Elite.galnoFen.Common;
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Elite.galnoFen.Business
{
    public class RTProcess : WaveInProcess
    {
        /// <summary>
        /// Chooses the capture path in AddAudioToAlgorithm: sweep and pulse tests use different
        /// start detection and stop lengths.
        /// </summary>
        public RTTestType TestType;
        /// <summary>
        /// Full "card_channel" key kept as given to SetChannel; it is also the key passed to
        /// GetVolume.
        /// </summary>
        public string MeasureDeviceKey;
        public string SoundCardName;
        /// <summary>
        /// One-based channel number; callbacks read audioArray[MeasureChannelNo - 1], so 0 would
        /// index out of range and be logged as an error.
        /// </summary>
        public int MeasureChannelNo;

        /// <summary>
        /// Seven per-band spectrum levels, reset to -125 by InitRT. GetRT adds them to each band's
        /// maxValue to build MaxValue.
        /// </summary>
        public float[] RTA;
        /// <summary>
        /// RTA is replaced by this array when CheckPulse flags a pulse.
        /// </summary>
        public float[] OldRTA;
        public float[] MaxValue;

        //做RT计算的音频数据
        public List<float> MeasureAudio = new List<float>();
        /// <summary>
        /// Every callback appends here under AudioLock, whatever the device or capture flag.
        /// ReverbRTA and ReverbMax take at most FFTPoints samples from it and then clear the whole
        /// list.
        /// </summary>
        public List<float> RtaAudio = new List<float>();
        private bool allowCapture = false;

        public int GroupLength = 7;

        /// <summary>
        /// Latest analysis result. GetRT fills it and SaveDataToFile writes it out; InitRT swaps in
        /// an empty one.
        /// </summary>
        public ReverbTime reverbTime = new ReverbTime();

        /// <summary>
        /// Number of sweep plays expected, used to size the sweep capture length.
        /// </summary>
        public int playNum = 1;

        /// <summary>
        /// Guards RtaAudio between the capture callback and the spectrum reads, which run on other
        /// threads.
        /// </summary>
        private object AudioLock = new object();

        //爆音检测的阀值
        public int OverdriveNum = 5;
        /// <summary>
        /// Compared against raw sample values in IsOverdrive; a run of more than OverdriveNum
        /// samples at or beyond this magnitude counts as clipping.
        /// </summary>
        public int CrackleThreshold = 32500;
        public bool IsCheckOverdrive = false;

        /// <summary>
        /// Written both by the constructor and by the Instance getter, so the most recently
        /// constructed object is the one Instance returns.
        /// </summary>
        protected static RTProcess _instance = null;
        private static ReaderWriterLockSlim listLock = new ReaderWriterLockSlim();

        /// <summary>
        /// Peak amplitude of the block that triggered pulse detection.
        /// </summary>
        public float MaxPoint = Single.MinValue;
        public float LastMaxPoint = Single.MinValue;
        /// <summary>
        /// Quietest 100 ms RMS seen so far, used as the noise floor. It starts at Single.MaxValue
        /// so the first block always replaces it.
        /// </summary>
        float MinPoint = Single.MaxValue;
        /// <summary>
        /// Samples skipped before pulse detection begins, so roughly the first second of input is
        /// ignored.
        /// </summary>
        int DelayLen = 0;
        /// <summary>
        /// Count of consecutive 100 ms blocks that stayed more than 15 dB above the floor during
        /// sweep detection.
        /// </summary>
        int SweepOutTimeNum = 0;
        /// <summary>
        /// Staging buffer that collects callback blocks until 100 ms is available for a level
        /// check.
        /// </summary>
        List<float> AudioForPulse = new List<float>();

        public bool IsCheckPulse = false;
        public bool IsCheckSweep = false;

        /// <summary>
        /// Resets native and managed state, then registers this object as the shared instance.
        /// </summary>
        public RTProcess()
        {
            InitRT();
            _instance = this;
            CurrentOctaveBand = new OctaveBand();
        }

        public static RTProcess Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new RTProcess();
                return _instance;
            }
        }
        public OctaveBand CurrentOctaveBand
        {
            get;
            set;
        }
        public void InitRT()
        {
            try
            {
                DelayLen = 0;
                MinPoint = Single.MaxValue;
                MaxPoint = Single.MinValue;
                LastMaxPoint = Single.MinValue;

                //初始化RT60算法
                int sweepLen = Convert.ToInt32(GlobalConfig.instance.RT_SweepDuration) *1024;
                // The native reverb routine is sized from the sweep length in samples, which is
                // RT_SweepDuration × 1024 (e.g. 10 → 10240), plus the sample rate, FFT size and
                // signal threshold.
                AudioCompute.init_Reverb(sweepLen, GlobalConfig.instance.SampleRate,
                    Convert.ToInt32(GlobalConfig.instance.FFTPoints), (int)GlobalConfig.instance.RT_SignalThreshold);

                IsCheckPulse = false;
                IsCheckSweep = false;

                IsCheckOverdrive = false;
                SweepOutTimeNum = 0;
                // Seven bands at -125, used as a floor before any spectrum has been measured.
                RTA = new float[] { -125f, -125f, -125f, -125f, -125f, -125f, -125f };
                MaxValue = new float[] { -125f, -125f, -125f, -125f, -125f, -125f, -125f };
                reverbTime = new ReverbTime();
            }
            catch (Exception e)
            {
                Log.Error(string.Format("RTProcess.cs/InitRT() Exception:{0}{1}", Environment.NewLine, e));
            }
        }

        /// <summary>
        /// Saves the capture to a WAV file, then runs the native reverb analysis on a worker
        /// thread. Returns the native status code, or -1 if an exception is thrown.
        /// </summary>
        public async Task<int> GetRT(float[] audio,int len,int num)
        {
            try
            {
                AudioCompute.reverbTimes reverbInfos = new AudioCompute.reverbTimes();
                SaveAudio(audio, len);
                int res = await Task.Run(() =>
                {
                     // reverbInfos is filled by the native call through the ref parameter. On
                     // success its reverb field points at len records of nine floats each.
                     int reT = AudioCompute.acoustics_Reverb(audio, len, num, ref reverbInfos);
                    return reT;
                });
                if (res == 0)
                {
                    int len1 = reverbInfos.len;
                    // Each band record is 9 floats × 4 bytes = 36 bytes, so for 7 bands 252 bytes
                    // are copied out of native memory.
                    byte[]数据 = new byte[len1 * 4 * 9];
                    System.Runtime.InteropServices.Marshal.Copy(reverbInfos.reverb, 数据, 0, 数据.Length);
                    SignalReverb sr = new SignalReverb();

                    reverbTime.reverb = new List<SignalReverb>();

                    for (int i = 0; i < len1; ++i)
                    {
                        int j = 0;
                        // The fields are read in native order at offset j*4 + i*36. For example,
                        // band 2's c50 sits at 3*4 + 2*36 = 84.
                        sr.t20 = BitConverter.ToSingle(数据, j * 4 + i * 36);
                        j++;
                        sr.t30 = BitConverter.ToSingle(数据, j * 4 + i * 36);
                        j++;
                        sr.edt = BitConverter.ToSingle(数据, j * 4 + i * 36);
                        j++;
                        sr.c50 = BitConverter.ToSingle(数据, j * 4 + i * 36);
                        j++;
                        sr.c80 = BitConverter.ToSingle(数据, j * 4 + i * 36);
                        j++;
                        sr.ts = BitConverter.ToSingle(数据, j * 4 + i * 36);
                        j++;
                        sr.st_early = BitConverter.ToSingle(数据, j * 4 + i * 36);
                        j++;
                        sr.st_late = BitConverter.ToSingle(数据, j * 4 + i * 36);
                        j++;
                        sr.maxValue = BitConverter.ToSingle(数据, j * 4 + i * 36);
                        reverbTime.reverb.Add(sr);
                    }

                    reverbTime.reverbAll.t20 = reverbInfos.reverbAll.t20;
                    reverbTime.reverbAll.t30 = reverbInfos.reverbAll.t30;
                    reverbTime.reverbAll.edt = reverbInfos.reverbAll.edt;
                    reverbTime.reverbAll.c50 = reverbInfos.reverbAll.c50;
                    reverbTime.reverbAll.c80 = reverbInfos.reverbAll.c80;
                    reverbTime.reverbAll.ts = reverbInfos.reverbAll.ts;
                    reverbTime.reverbAll.st_early = reverbInfos.reverbAll.st_early;
                    reverbTime.reverbAll.st_late = reverbInfos.reverbAll.st_late;
                    reverbTime.reverbAll.maxValue = reverbInfos.reverbAll.maxValue;

                    reverbTime.br = reverbInfos.br;
                    reverbTime.len = len1;

                    // A positive num turns each band's relative maxValue into an absolute level by
                    // adding that band's current spectrum value. At most seven bands are used,
                    // which matches the length of RTA.
                    if (num > 0)
                    {
                        float[] mValues = new float[len1];
                        for (int i = 0; i < Math.Min(reverbTime.reverb.Count, 7); ++i)
                        {
                            mValues[i] = reverbTime.reverb[i].maxValue + RTA[i];
                        }
                        MaxValue = mValues;
                    }
                }
                else
                {
                }
                return res;
            }
            catch (Exception e)
            {
                Log.Error(string.Format("RTProcess.cs/GetRT() Exception:{0}{1}", Environment.NewLine, e));
                return -1;
            }
        }

        private void SaveAudio(float[] audio, int len)
        {
            //保存采集的音频
            DateTime fileTime = DateTime.Now;
            // Writes to CapturePath\RT\Audio\ under the name card_channel_timestamp.wav, with the
            // timestamp to the second. Two saves in the same second would get the same name.
            String fileName = GlobalConfig.instance.CapturePath
                + @"\RT\Audio\" + String.Format("{0}_{1}_{2}.wav", SoundCardName, MeasureChannelNo, fileTime.ToString("yyyyMMddHHmmss"));
            AudioRecord.Instance.SaveAudioFile(audio, len, fileName);
        }

        public void StartCapture()
        {
            // Opens only the first input card marked as selected.
            foreach (SoundDeviceInfo device in GlobalConfig.instance.InputAudioCard)
            {
                if (device.IsSelected)
                {
                    OpenSoundDevice(device, true, 1000);
                    break;
                }
            }
        }

        public void StopCapture()
        {
            CloseSoundDevice(null);
        }

        /// <summary>
        /// Capture callback. It only collects measurement data while the device name matches and
        /// capture is allowed. The RtaAudio append at the end runs on every call.
        /// </summary>
        public override void AddAudioToAlgorithm(String deviceNo, float[][] audioArray)
        {
            try
            {
                //获取RT60计算音频
                if (deviceNo == SoundCardName && allowCapture == true)
                {
                    // Channel blocks are kept in arrival order, so MeasureAudio is a continuous
                    // recording of the channel.
                    float[] measureAudio = audioArray[MeasureChannelNo - 1];
                    int Volume = Convert.ToInt32(GetVolume(MeasureDeviceKey));
                    MeasureAudio.AddRange(measureAudio);

                    int playLen = Convert.ToInt32(GlobalConfig.instance.RT_SweepDuration) * 1024;
                    int needLen = 0;
                    // In sweep mode, blocks are stored from the first callback on. Sweep detection
                    // only sets IsCheckSweep and does not gate the stop.
                    if (TestType == RTTestType.Sweep)
                    {
                        if (IsCheckSweep == false)
                        {
                            CheckSweep(measureAudio);
                        }

                        //爆音检测
                        if (IsOverdrive(measureAudio, measureAudio.Length))
                        {
                            // Clipping ends capture at once. Callers can tell this stop from a
                            // normal one by reading IsCheckOverdrive.
                            IsCheckOverdrive = true;
                            allowCapture = false;
                        }

                        // Two seconds of margin plus every sweep play. For example, 48000 Hz,
                        // duration 10 and one play gives 96000 + 10240 = 106240 samples.
                        needLen = GlobalConfig.instance.SampleRate * 2 + playLen * playNum;
                        if (MeasureAudio.Count >= needLen)
                        {
                            allowCapture = false;
                            foreach (SoundDeviceInfo device in GlobalConfig.instance.InputAudioCard)
                            {
                                if (device.IsSelected)
                                {
                                    // ASIO drivers keep their own buffer, so it is cleared once
                                    // capture stops.
                                    if (device.IsAsio)
                                    {
                                        ClearAsioBuffer();
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    else if (TestType == RTTestType.Pulse)
                    {
                        if (IsCheckPulse == false)
                        {
                            // Blocks are counted but not checked until about one second has
                            // arrived, so the floor is not taken from start-up noise.
                            if (DelayLen < GlobalConfig.instance.SampleRate)
                            {
                                DelayLen += measureAudio.Length;
                            }
                            else
                            {
                                CheckPulse(measureAudio);
                            }
                        }

                        if (IsCheckPulse == true)
                        {
                            //爆音检测
                            if (IsOverdrive(measureAudio, measureAudio.Length))
                            {
                                // Clipping after a pulse also clears the pulse flag, so the stop
                                // test below does not fire and the run must be restarted.
                                IsCheckOverdrive = true;
                                allowCapture = false;
                                IsCheckPulse = false;
                            }
                        }
                        // After detection, CheckPulse trims MeasureAudio to the last second, so
                        // this is one second of lead-in plus the sweep-length window of decay.
                        needLen = GlobalConfig.instance.SampleRate + playLen;
                        if (IsCheckPulse == true && MeasureAudio.Count >= needLen)
                        {
                            allowCapture = false;
                            foreach (SoundDeviceInfo device in GlobalConfig.instance.InputAudioCard)
                            {
                                if (device.IsSelected)
                                {
                                    if (device.IsAsio)
                                    {
                                        ClearAsioBuffer();
                                    }
                                    break;
                                }
                            }
                        }

                    }
                }

                lock (AudioLock)
                {
                    float[] measureAudio = audioArray[MeasureChannelNo - 1];
                    RtaAudio.AddRange(measureAudio);
                }
            }
            catch (Exception e)
            {
                Log.Error(String.Format("RTProcess.cs/AddAudioToAlgorithm() Exception:{0}{1}", Environment.NewLine, e));
            }
        }

        private void CheckSweep(float[] audio)
        {
            AudioForPulse.AddRange(audio);
            //判断的音频
            if (AudioForPulse.Count >= GlobalConfig.instance.SampleRate / 10)
            {
                // Runs once per 100 ms of audio (4800 samples at 48000 Hz). The RMS of the block
                // is checked against the lowest RMS seen so far.
                float PowSum = 0;
                for (int i = 0; i < AudioForPulse.Count; i++)
                {
                    float va = (float)Math.Pow(AudioForPulse[i], 2);
                    PowSum += va;
                }
                float RMS = (float)Math.Sqrt(PowSum / AudioForPulse.Count);
                if (RMS < MinPoint)
                {
                    MinPoint = RMS;
                }
                // For example, a block RMS of 0.01 over a floor of 0.001 is 20 dB, which counts as
                // sweep energy. Five such blocks in a row set IsCheckSweep, and one quieter block
                // resets the count.
                if (GetDbv(RMS) - GetDbv(MinPoint) > 15)
                {
                    SweepOutTimeNum = SweepOutTimeNum + 1;
                }
                else
                {
                    SweepOutTimeNum = 0;
                }
                if (SweepOutTimeNum >= 5)
                {
                    IsCheckSweep = true;
                }

                // The staging buffer is emptied after each check, so blocks do not overlap.
                AudioForPulse.Clear();
            }
        }

        private void CheckPulse(float[] audio)
        {
            AudioForPulse.AddRange(audio);
            //判断的音频
            if (AudioForPulse.Count >= GlobalConfig.instance.SampleRate / 10)
            {
                float PowSum = 0;
                // This local shadows the MaxValue field and holds the largest squared sample, then
                // its square root.
                float MaxValue = 0;
                for (int i = 0; i < AudioForPulse.Count; i++)
                {
                    float va = (float)Math.Pow(AudioForPulse[i], 2);
                    PowSum += va;
                    if (MaxValue < va)
                    {
                        MaxValue = va;
                    }
                }
                float RMS = (float)Math.Sqrt(PowSum / AudioForPulse.Count);
                MaxValue = (float)Math.Sqrt(MaxValue);

                if (RMS < MinPoint)
                {
                    MinPoint = RMS;
                    Log.Error($"CheckPulse MinPoint:{GetDbv(MinPoint)}");
                }
                //当前峰值 超出SignalThreshold +10 判断有脉冲
                if (GetDbv(MaxValue) - GetDbv(MinPoint) > ((int)GlobalConfig.instance.RT_SignalThreshold + 10))
                {
                    // For example, with RT_SignalThreshold 20 a peak must stand more than 30 dB
                    // over the quietest block RMS.
                    Log.Error($"CheckPulse MaxPoint:{GetDbv(MaxValue)} MinPoint:{GetDbv(MinPoint)}");
                    MaxPoint = MaxValue;
                    IsCheckPulse = true;
                    // On detection, RTA is swapped for OldRTA and MeasureAudio is cut to the last
                    // second, so the analysis window starts just before the pulse.
                    RTA = OldRTA;
                    //只留一秒的音频
                    int rgl = MeasureAudio.Count - GlobalConfig.instance.SampleRate;
                    if (rgl > 0)
                    {
                        MeasureAudio.RemoveRange(0, rgl);
                    }
                }

                AudioForPulse.Clear();
            }
        }

        private float GetDbv(float value)
        {
            // Amplitude in decibels. A zero input gives negative infinity, so any comparison
            // against it fails.
            return 20 * (float)Math.Log10(value);
        }

        #region 接口函数
        public void SetChannel(string key)
        {
            // The key is expected as "card_channel". For example, "Line_2" gives card "Line" and
            // channel 2. A key without an underscore throws when info[1] is read.
            String[] info = key.Trim().Split('_');
            MeasureDeviceKey = key;
            SoundCardName = info[0];
            MeasureChannelNo = Convert.ToInt32(info[1]);
        }
        /// <summary>
        /// 是否采集音频
        /// </summary>
        /// <param name="flag"></param>
        public void AllowCapture(bool flag)
        {
            // Enables or disables collection into MeasureAudio. The detection code also clears it
            // when capture is complete or clipping is seen.
            allowCapture = flag;
        }

        public bool GetAllowCapture()
        {
            return allowCapture;
        }

        /// <summary>
        /// 保存 RT 数据
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="Version"></param>
        /// <returns></returns>
        public bool SaveDataToFile(string FileName ,string Version)
        {
            // Writes the current result with its settings and device details to
            // CapturePath\RT\FileName. It returns false when no analysis result exists or writing
            // fails.
            try
            {
                string rTPath = System.IO.Path.Combine(GlobalConfig.instance.CapturePath, "RT");
                if (!System.IO.Directory.Exists(rTPath))
                {
                    System.IO.Directory.CreateDirectory(rTPath);
                }

                // GetRT sets len only after a successful analysis, so a zero length means there is
                // nothing to save.
                if (reverbTime == null)
                {
                    return false;
                }
                if (reverbTime.reverb == null || reverbTime.len == 0)
                {
                    return false;
                }

                RTSaveFileInfo saveInfo = new RTSaveFileInfo()
                {
                    reverbTime = reverbTime,
                    RTA = RTA,
                    MaxValue = MaxValue,
                    threshold = GlobalConfig.instance.RT_SignalThreshold,
                    SampleRate = GlobalConfig.instance.SampleRate,
                    FFTPoint = Convert.ToInt32(GlobalConfig.instance.FFTPoints),
                    LineColor = Tools.GetRandomColor(),
                    SoundDevice = SoundCardName,
                    MeasureChannel = String.Format("通道{0}", MeasureChannelNo),
                    VersionInfo = Version,
                    Remark = string.Empty,
                    Filename = FileName,
                    CreateTime = DateTime.Now
                };

                // BinaryFormatter writes the whole object graph, so RTSaveFileInfo and everything
                // it references must be marked serializable.
                System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                string filePath = rTPath + "\\" + FileName;
                System.IO.FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                formatter.Serialize(stream, saveInfo);
                stream.Flush();
                stream.Close();
                stream.Dispose();
            }
            catch (Exception e)
            {
                string message = "RTProcess.cs/SaveDataToFile()失败，" + e.Message;
                Log.Error(message);

                return false;
            }

            return true;
        }
        /// <summary>
        /// 混响的时间音频 500L
        /// </summary>
        /// <param name="audio"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public int ReverbAudio(float[] audio, int len, string key)
        {
            // Passes the samples straight to the native routine and returns its status code, or -1
            // on an exception.
            try
            {
                int res = AudioCompute.acoustics_ReverbAudio(audio, len);
                if (res == 0)
                {
                }
                else
                {
                }
                return res;
            }
            catch (Exception e)
            {
                Log.Error(string.Format("RTProcess.cs/ReverbAudio() Exception:{0}{1}", Environment.NewLine, e));
                return -1;
            }
        }

        public async Task<int> ReverbRTA(float[] rta, int outLen, int length, float[] max)
        {
            try
            {
                // Takes at most one FFT frame from the front of the buffer. For example, with
                // 10000 buffered samples and 4096 FFT points, 4096 are used and all 10000 are
                // cleared.
                int len = Math.Min(RtaAudio.Count, Convert.ToInt32(GlobalConfig.instance.FFTPoints));
                float[] audio = new float[len];
                lock (AudioLock)
                {
                    Array.Copy(RtaAudio.ToArray(), audio, audio.Length);
                    RtaAudio.Clear();
                }
                int res = await Task.Run(() =>
                {
                    int reS = 0;
                    // After a pulse is found in a sweep test, the native spectrum call is skipped
                    // and the status stays 0, so the max-value step below still runs.
                    if (!IsCheckPulse || TestType != RTTestType.Sweep)
                        reS = AudioCompute.acoustics_ReverbRTA(audio, audio.Length, rta, outLen, length);
                    else
                        rta = OldRTA;

                    return reS;
                });
                if (res == 0)
                {
                    // Uses the same snapshot as the spectrum call, so the per-band maxima match
                    // the spectrum just computed.
                    res = AudioCompute.acoustics_ReverbMaxValue(audio, audio.Length, max, outLen);
                }
                else
                {
                }
                return res;
            }
            catch (Exception e)
            {
                Log.Error(string.Format("RTProcess.cs/ReverbRTA() Exception:{0}{1}", Environment.NewLine, e));
                return -1;
            }
        }

        /// <summary>
        /// Same snapshot and clear of RtaAudio as ReverbRTA, but done entirely on a worker thread,
        /// and it fills only the per-band maxima.
        /// </summary>
        public async Task<int> ReverbMax(float[] maxValue,int maxLen)
        {
            try
            {
                int res = await Task.Run(() =>
                {                    
                    int len = Math.Min(RtaAudio.Count, Convert.ToInt32(GlobalConfig.instance.FFTPoints));
                    float[] audio = new float[len];
                    lock (AudioLock)
                    {
                        Array.Copy(RtaAudio.ToArray(), audio, audio.Length);
                        RtaAudio.Clear();
                    }
                    int re = AudioCompute.acoustics_ReverbMaxValue(audio, audio.Length, maxValue, maxLen);
                    return re;
                });
                if (res == 0)
                {
                }
                else
                {
                }
                return res;
            }
            catch (Exception e)
            {
                Log.Error(string.Format("RTProcess.cs/ReverbRTA() Exception:{0}{1}", Environment.NewLine, e));
                return -1;
            }
        }

        private bool IsOverdrive(float[] datas, int len)
        {
            int overdriveNum = 0;
            //先检测爆音
            for (int i = 0; i < len; i++)
            {
                // Counts consecutive out-of-range samples, and any sample within range resets the
                // run. With OverdriveNum 5 it takes six in a row to report clipping.
                if (datas[i] >= CrackleThreshold || datas[i] <= -CrackleThreshold)
                {
                    //有爆音的情况
                    overdriveNum++;
                }
                else
                {
                    overdriveNum = 0;
                }

                if (overdriveNum > OverdriveNum)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

    }
}

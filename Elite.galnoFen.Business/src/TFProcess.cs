/*
 * Computes transfer functions between a measured channel and a reference channel through the
 * native AudioCompute library. Captured blocks arrive in AddAudioToAlgorithm, which picks both
 * channels by their device_channel keys and hands them to the library. GetTF and GetResponse read
 * delay and response back over a duration, and GetResponse keeps the last result for
 * GetCurrentMeasureData to map onto plotting points. Curve operations pin managed arrays with
 * Pinned for each native call and copy native results back through ToComputeInfo. Until SetChannel
 * supplies keys, every captured block is dropped; InitTF sets the library up at the configured FFT
 * size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// The transfer-function engine: captures the reference and measured channels through the
    /// WaveInProcess capture path and computes through the acoustics library.
    /// </summary>
    public class TFProcess : WaveInProcess
    {
        #region [单实例初始化]
        /// <summary>
        /// 曲线运算(平滑、延时、连接、FIR)所用的共享实例
        /// </summary>
        public static TFProcess Instance
        {
            get
            {
                // Created on first read. The constructor reads GlobalConfig.instance, so the
                // configuration must exist by then. The constructor is public, so other instances
                // can exist beside this shared one.
                if (_instance == null)
                    _instance = new TFProcess();
                return _instance;
            }
        }
        protected static TFProcess _instance;
        #endregion

        #region [属性]
        /// <summary>
        /// 打开声卡后丢弃的采集块数（让输出与输入先稳定下来）
        /// </summary>
        public int m_inNum = 0;

        public OctaveBand CurrentOctaveBand { get; set; } = new OctaveBand();

        /// <summary>
        /// 频段数
        /// </summary>
        public int Banding
        {
            get { return CurrentOctaveBand.BandWidth; }
            set
            {
                CurrentOctaveBand.SetBandWidth(value);
                CurrentOctaveBand.BandWidth = value;
            }
        }

        /// <summary>
        /// 当前FFT点数下曲线的绘图点
        /// </summary>
        public List<TFPointsInfo> TFPointsInfos { get; private set; }

        /// <summary>
        /// 绘图点的频率，与TFPointsInfos一一对应
        /// </summary>
        public float[] FrequencyXPoint { get { return TFPointsInfos.Select(p => p.Frequency).ToArray(); } }

        /// <summary>
        /// 测量通道 device_channel
        /// </summary>
        private string measureKey = string.Empty;
        /// <summary>
        /// 参考通道 device_channel，"0_0"为内部通道(信号发生器)
        /// </summary>
        private string refKey = string.Empty;
        /// <summary>
        /// Read only when refKey is the internal channel "0_0"; if it is null then, every block is
        /// skipped.
        /// </summary>
        private SignalGeneratorProcess signalGenerator = null;
        /// <summary>
        /// Absolute peak of the last reference block, in sample units; read by
        /// GetSignalGeneratorVolume.
        /// </summary>
        private float signalPeak = 0;
        /// <summary>
        /// Result of the last successful GetResponse; InitTF resets it to null.
        /// </summary>
        private TFComputeInfo lastResponse = null;
        #endregion

        public TFProcess()
        {
            // The band count is set first. The plotting points are built from the configured FFT
            // size and sample rate, but the constructor makes no library call; that waits for
            // InitTF.
            Banding = 3;
            TFPointsInfos = GetPointsInfo(Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints), GlobalConfig.instance.SampleRate);
        }

        #region [测量]
        /// <summary>
        /// 初始化传函计算（FFT点数、采样率、窗函数取自全局配置）
        /// </summary>
        public void InitTF()
        {
            int points = Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints);
            AudioCompute.init_ResponseCompute(points, GlobalConfig.instance.SampleRate, (int)GlobalConfig.instance.DataWindow, 0);
            // Clearing lastResponse makes GetCurrentMeasureData return null until a response at
            // the new size arrives.
            TFPointsInfos = GetPointsInfo(points, GlobalConfig.instance.SampleRate);
            lastResponse = null;
        }

        public void SetChannel(string measureChannel, string refChannel)
        {
            // Null becomes an empty key, which ChannelOf never matches, so capture blocks are
            // ignored instead of throwing.
            measureKey = measureChannel ?? string.Empty;
            refKey = refChannel ?? string.Empty;
        }

        public void SetSignalGenerator(SignalGeneratorProcess generator)
        {
            signalGenerator = generator;
        }

        /// <summary>
        /// 把测量通道与参考通道的同一段数据交给算法；参考为内部通道时取信号发生器的输出
        /// </summary>
        public override void AddAudioToAlgorithm(string devName, float[][] audio)
        {
            // The measure channel is checked first, so m_inNum counts down only on blocks from the
            // measure device.
            float[] measure = ChannelOf(devName, audio, measureKey);
            if (measure == null) return;
            if (m_inNum > 0)
            {
                m_inNum--;
                return;
            }
            // An internal reference takes the generator's next output at the block's length. A
            // captured reference must sit on the same device as the measure channel, since
            // ChannelOf only matches devName. A null from either path skips the block.
            float[] reference = refKey == "0_0" ? signalGenerator?.GetAudioData(measure.Length) : ChannelOf(devName, audio, refKey);
            if (reference == null) return;
            // The peak is taken from whatever the reference is, captured or generated.
            signalPeak = reference.Max(v => Math.Abs(v));
            // measureKey names the measurement inside the library; GetTF and GetResponse rebuild
            // the same device_channel form to read it back.
            AudioCompute.acoustics_ResponseComputeAudio(measure, reference, measure.Length, measureKey);
        }

        private static float[] ChannelOf(string devName, float[][] audio, string key)
        {
            // Example: key "Card A_2" splits at the last underscore into device "Card A" and
            // channel 2, giving audio[1]. Channels are 1-based, and out-of-range numbers give
            // null. A suffix that is not a number makes Convert.ToInt32 throw.
            int split = key.LastIndexOf('_');
            if (split < 0 || key.Substring(0, split) != devName) return null;
            int no = Convert.ToInt32(key.Substring(split + 1));
            return no >= 1 && no <= audio.Length ? audio[no - 1] : null;
        }

        /// <summary>
        /// 信号发生器输出的峰值(dBFS)，无信号时-999
        /// </summary>
        public int GetSignalGeneratorVolume()
        {
            if (signalGenerator == null || signalPeak <= 0) return -999;
            // Full scale is 32767, the 16-bit maximum. A peak of 3276.7 gives 20*log10(0.1) = -20,
            // and the cast truncates toward zero, so -6.02 becomes -6.
            return (int)(20 * Math.Log10(signalPeak / 32767));
        }

        /// <summary>
        /// 设置测量通道的延时(ms)，成功返回空串，否则返回错误信息
        /// </summary>
        public string InsertDelay(float delay, string key)
        {
            // Zero is accepted, and the key goes to the library as given.
            if (delay < 0) return "延时不能小于0";
            AudioCompute.acoustics_SetResponseDelay(delay, key);
            return string.Empty;
        }

        /// <summary>
        /// 查找延时：返回的Delay为测量通道落后于参考通道的时间(ms)，数据不足时为null
        /// </summary>
        public TFComputeInfo GetTF(string measureDevice, int measureChannel, string refDevice, int refChannel, float duration)
        {
            float delay = 0;
            float[] impulse = new float[1024];
            // Only the delay output is returned. The sample count comes from SampleCount, so
            // duration is in milliseconds.
            int ret = AudioCompute.acoustics_TransferFunction(impulse, impulse.Length, ref delay, SampleCount(duration), $"{measureDevice}_{measureChannel}");
            return ret == 0 ? new TFComputeInfo { Delay = delay } : null;
        }

        /// <summary>
        /// 当前的幅频、相位、相干（按已设置的延时对齐），数据不足时为null
        /// </summary>
        public TFComputeInfo GetResponse(string measureDevice, int measureChannel, string refDevice, int refChannel, float duration)
        {
            AudioCompute.responseInfo info = new AudioCompute.responseInfo();
            float con = 0;
            if (AudioCompute.acoustics_ResponseCompute(ref info, SampleCount(duration), ref con, $"{measureDevice}_{measureChannel}") != 0) return null;
            // The signal generator re-initialises the library at its own FFT size when it starts or
            // stops; the measurement then starts over at the configured size.
            if (info.len != Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints))
            {
                // InitTF rebuilds the library state and clears lastResponse; returning null lets
                // the caller simply poll again.
                InitTF();
                return null;
            }
            TFComputeInfo result = ToComputeInfo(info);
            result.Compression = con;
            lastResponse = result;
            return result;
        }

        /// <summary>
        /// 最近一次测量结果的绘图点，尚无结果时为null
        /// </summary>
        public TFProcessedComputeInfo GetCurrentMeasureData()
        {
            // Copied to a local so the field is read only once for the whole method.
            TFComputeInfo info = lastResponse;
            if (info == null) return null;
            // The cached points fit only a result of the configured size. Otherwise points are
            // built for the result's own length, so Index never goes past half of it.
            List<TFPointsInfo> points = info.TFArray.Length == Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints) ? TFPointsInfos : GetPointsInfo(info.TFArray.Length, GlobalConfig.instance.SampleRate);
            return new TFProcessedComputeInfo
            {
                Frequency = points.Select(p => new PointF(p.Frequency, info.FrequencyArray[p.Index])).ToList(),
                Phase = points.Select(p => new PointF(p.Frequency, info.PhaseArray[p.Index])).ToList(),
                Coherence = points.Select(p => new PointF(p.Frequency, info.CoherenceArray[p.Index])).ToList(),
                Compression = info.Compression
            };
        }

        private static int SampleCount(float duration)
        {
            // Milliseconds to samples, truncated: 500 ms at 48000 Hz gives 24000.
            return (int)(duration * GlobalConfig.instance.SampleRate / 1000);
        }
        #endregion

        #region [曲线]
        /// <summary>
        /// 曲线的绘图点：fftPoint点的频率轴(k*sampleRate/fftPoint)上，frequency以下每个频点都取，
        /// 以上每step个频点取一个，到sampleRate/2为止
        /// </summary>
        public List<TFPointsInfo> GetPointsInfo(int fftPoint, int sampleRate = 48000, float frequency = 1000f, int step = 10)
        {
            List<TFPointsInfo> points = new List<TFPointsInfo>();
            // The step is chosen from the current bin's frequency. Example: fftPoint 4096 at 48000
            // Hz gives 11.72 Hz bins, so k runs 1..85 one by one (85 is 996 Hz), then 86 (1008
            // Hz), 96, 106 and so on up to 2046. Bin 0 is never included.
            for (int k = 1; k <= fftPoint / 2; k += (float)k * sampleRate / fftPoint < frequency ? 1 : step)
            {
                points.Add(new TFPointsInfo { Index = k, Frequency = (float)k * sampleRate / fftPoint });
            }
            return points;
        }

        /// <summary>
        /// 幅频平滑（octave分之一倍频程），返回0成功
        /// </summary>
        public int SmoothProcess(float[] fre, float[] magnitude, out float[] output, int octave)
        {
            output = new float[magnitude.Length];
            // The library gets the shorter of the two lengths; if fre is shorter, the tail of
            // output stays zero.
            return AudioCompute.acoustics_Smooth(fre, magnitude, output, Math.Min(fre.Length, magnitude.Length), GlobalConfig.instance.SampleRate, octave);
        }

        /// <summary>
        /// 相位平滑（octave分之一倍频程），返回0成功
        /// </summary>
        public int PhaseSmoothProcess(float[] fre, float[] phase, out float[] output, int octave)
        {
            output = new float[phase.Length];
            // Same length rule as SmoothProcess.
            return AudioCompute.acoustics_PhaseSmooth(fre, phase, output, Math.Min(fre.Length, phase.Length), GlobalConfig.instance.SampleRate, octave);
        }

        /// <summary>
        /// 延时计算的相干与幅值差门限
        /// </summary>
        public void DelayCalculateInit(float coeThreshold, float magDifThreshold)
        {
            AudioCompute.init_PhaseDelay(coeThreshold, magDifThreshold);
        }

        /// <summary>
        /// 使info1与info2同相(delay)、反相(reDelay)时info1要加的延时(ms)，返回0成功
        /// </summary>
        public int AutoPhaseDelay(TFComputeInfo info1, TFComputeInfo info2, ref float delay, ref float reDelay)
        {
            return PhaseDelay(info1, info2, false, 0, 0, ref delay, ref reDelay);
        }

        /// <summary>
        /// 只用startHz到endHz之间的频点计算延时，返回0成功
        /// </summary>
        public int ManualPhaseDelay(int startHz, int endHz, TFComputeInfo info1, TFComputeInfo info2, ref float delay, ref float reDelay)
        {
            return PhaseDelay(info1, info2, true, startHz, endHz, ref delay, ref reDelay);
        }

        private int PhaseDelay(TFComputeInfo info1, TFComputeInfo info2, bool manual, int startHz, int endHz, ref float delay, ref float reDelay)
        {
            AudioCompute.phaseDelay result = new AudioCompute.phaseDelay();
            int ret;
            // Both curves stay pinned only for the native call. result holds the values that are
            // read after the handles are freed.
            using (Pinned a = new Pinned(info1), b = new Pinned(info2))
            {
                ret = manual
                    ? AudioCompute.acoustics_ManualPhaseDelay(a.Info, b.Info, startHz, endHz, ref result)
                    : AudioCompute.acoustics_AutoPhaseDelay(a.Info, b.Info, ref result);
            }
            // On failure delay and reDelay keep the caller's values; out parameters would have to
            // be assigned on every path.
            if (ret == 0)
            {
                delay = result.delayAll;
                reDelay = result.reDelayAll;
            }
            return ret;
        }

        /// <summary>
        /// 把曲线重采样到当前FFT点数的频率轴上
        /// </summary>
        public TFComputeInfo GetCurveChange(TFComputeInfo curve)
        {
            AudioCompute.responseInfo output = new AudioCompute.responseInfo();
            using (Pinned a = new Pinned(curve))
            {
                // On failure the same input object comes back, not a copy, so the result alone
                // does not show that nothing changed.
                if (AudioCompute.test_CurveFFTChange(a.Info, ref output) != 0) return curve;
            }
            return ToComputeInfo(output);
        }

        /// <summary>
        /// info1延时delay(ms)后与info2的合成曲线；direction为false时info2反相
        /// </summary>
        public TFComputeInfo GetConnectingCurve(TFComputeInfo info1, TFComputeInfo info2, float delay, bool direction)
        {
            AudioCompute.responseInfo output = new AudioCompute.responseInfo();
            using (Pinned a = new Pinned(info1), b = new Pinned(info2))
            {
                // Unlike GetCurveChange, a failure here gives null.
                if (AudioCompute.acoustics_ConnectingCurve(a.Info, b.Info, delay, direction, ref output) != 0) return null;
            }
            return ToComputeInfo(output);
        }

        /// <summary>
        /// 多条曲线的平均：幅值按能量平均，相位按矢量平均，相干取平均
        /// </summary>
        public TFComputeInfo GetAverageCurve(List<TFComputeInfo> curves)
        {
            // Every curve is pinned up front, and the finally block frees them all whether the
            // call fails, returns or throws.
            List<Pinned> pinned = curves.Select(c => new Pinned(c)).ToList();
            try
            {
                AudioCompute.responseInfo output = new AudioCompute.responseInfo();
                // pinned.Count is passed as the curve count, so an empty list passes zero.
                if (AudioCompute.acoustics_ResponseAverage(pinned.Select(p => p.Info).ToArray(), ref output, pinned.Count, GlobalConfig.instance.SampleRate) != 0) return null;
                return ToComputeInfo(output);
            }
            finally
            {
                pinned.ForEach(p => p.Dispose());
            }
        }

        /// <summary>
        /// 由幅频曲线生成FIR滤波器并写成.wav，返回是否成功
        /// </summary>
        public bool FirProcess(float[] magnitude, FirInfo firInfo, string fileName)
        {
            return new FirProcess().Export(magnitude, firInfo, fileName);
        }

        private static TFComputeInfo ToComputeInfo(AudioCompute.responseInfo info)
        {
            TFComputeInfo result = new TFComputeInfo
            {
                TFArray = new float[info.len],
                FrequencyArray = new float[info.len],
                PhaseArray = new float[info.len],
                CoherenceArray = new float[info.len]
            };
            // TFArray receives the frequency axis and FrequencyArray the response values, the same
            // mapping Pinned uses in the other direction.
            Marshal.Copy(info.frequency, result.TFArray, 0, info.len);
            Marshal.Copy(info.response, result.FrequencyArray, 0, info.len);
            // Missing phase or coherence pointers leave those arrays filled with zeros.
            if (info.phase != IntPtr.Zero) Marshal.Copy(info.phase, result.PhaseArray, 0, info.len);
            if (info.coe != IntPtr.Zero) Marshal.Copy(info.coe, result.CoherenceArray, 0, info.len);
            return result;
        }

        /// <summary>
        /// 曲线数组在调用期间固定，供库读取
        /// </summary>
        private sealed class Pinned : IDisposable
        {
            /// <summary>
            /// One handle per pinned array, all freed together by Dispose.
            /// </summary>
            private readonly List<GCHandle> handles = new List<GCHandle>();
            public AudioCompute.responseInfo Info;

            public Pinned(TFComputeInfo curve)
            {
                // len is set before pinning because Pin compares each array against it; a null
                // TFArray throws here.
                Info.len = curve.TFArray.Length;
                Info.frequency = Pin(curve.TFArray);
                Info.response = Pin(curve.FrequencyArray);
                Info.phase = Pin(curve.PhaseArray);
                Info.coe = Pin(curve.CoherenceArray);
            }

            private IntPtr Pin(float[] array)
            {
                // A null or too-short array is not pinned and reaches the library as a null
                // pointer, which is how a curve without phase or coherence is passed.
                if (array == null || array.Length < Info.len) return IntPtr.Zero;
                GCHandle handle = GCHandle.Alloc(array, GCHandleType.Pinned);
                handles.Add(handle);
                return handle.AddrOfPinnedObject();
            }

            public void Dispose()
            {
                foreach (GCHandle handle in handles) handle.Free();
            }
        }
        #endregion
    }
}

/*
 * Produces test signals (pink noise, pink sweep or sine) as 16-bit PCM bytes through AudioCompute
 * and routes them to the selected sound device. A caller picks the device with one of the
 * Start…Play methods and sets the signal with SetSignal. Audio is then produced by calling
 * GeneratorSignalAudio or PlayOnce directly, or by starting the background refill thread.
 * Generated bytes pass through AddAudio, which converts them to float samples. For ASIO devices
 * those samples feed WaveProcess and asioDataBuffer; otherwise they feed asioDataBuffer and the
 * AudioWaveOut byte queue. GetAudioData later reads asioDataBuffer with a -12 dB gain, and all
 * paths share curSoundInfo and the cached AudioDatas with its old* parameter snapshot.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 信号发出进程 正弦扫频，粉红噪音，波形数据叠加播放到声卡，扬声器播放端
    /// </summary>
    public class SignalGeneratorProcess
    {
        // 数据添加线程
        private Thread AddAudioThread = null;
        // 数据生成器
        private AudioWaveOut AudioWaveOut = null;
        /// <summary>
        /// Capture-side process that receives ASIO samples and the PlayOnce flag. It is set by the
        /// constructor or by SetProcess and may be null, in which case ASIO samples go only to
        /// asioDataBuffer.
        /// </summary>
        private WaveInProcess WaveProcess = null;
        // 扫频率
        private float SignalFrame = 1000.0f;
        /// <summary>
        /// Parameters that produced the cached AudioDatas. GeneratorSignalAudio compares them with
        /// the current SignalFrame, SignalRange and SignalType to decide whether the bytes must be
        /// rebuilt.
        /// </summary>
        private float oldSignalFrame = 1000.0f;
        // 音量大小
        private float oldSignalRange = 0.0f;
        // 信号类型
        public EnumSignalType SignalType;
        private EnumSignalType oldSignalType;
        // 播放时长
        private int IntervalCount = 0;
        // add
        public float SignalRange = 0.0f;
        // audio data
        private byte[] AudioDatas = null;
        // all audio data
        private List<float> ListOfAllAudioData = new List<float>();
        // 心跳包
        private int HeartBeatInterval = 100;
        private object _obBufferLock = new object();
        /// <summary>
        /// Device chosen by the last Start…Play call. Null means no device is selected, and IsAsio
        /// picks between the ASIO path and the wave-out path in most methods.
        /// </summary>
        private SoundDeviceInfo curSoundInfo = null;
        /// <summary>
        /// Float sample store sized to ten times the sample rate, e.g. 480000 samples at 48000 Hz.
        /// AddAudio fills it, GetAudioData drains it, and UpdateBuffer and ClearBuffer reset it to
        /// the same size.
        /// </summary>
        private AsioDataBuffer asioDataBuffer = new AsioDataBuffer(GlobalConfig.instance.SampleRate * 10);
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public SignalGeneratorProcess(TFProcess waveInProcess = null)
        {
            WaveProcess = waveInProcess;

        }

        /// <summary>
        /// 获取音频数据 -12DB
        /// </summary>
        public float[] GetAudioData(int length)
        {
            try
            {
                // Without a device there is nothing to read, so null is returned. Null is also
                // returned when the buffer yields no data or any step throws.
                if (curSoundInfo == null)
                {
                    return null;
                }
                if (curSoundInfo.IsAsio)
                {
                    if (asioDataBuffer == null) { return null; }
                    // -12 dB as a linear factor: 10^(-12/20) ≈ 0.251, so a sample of 1000 becomes
                    // about 251.
                    float adjustRate = (float)Math.Pow(10, -12.0f / 20);
                    var audio = asioDataBuffer.GetBuffer(length);
                    if (audio == null) { return null; }
                    // Scales in place; the loop runs to length, so the returned array must hold at
                    // least that many samples.
                    for (int nIndex = 0; nIndex < length; nIndex++)
                    {
                        audio[nIndex] *= adjustRate;
                    }
                    return audio;
                }
                else
                {
                    // 此处调整幅度过大，音频功率输出和测量无关
                    float adjustRate = (float)Math.Pow(10, -12.0f / 20);
                    // The wave-out path reads the same asioDataBuffer that AddAudio fills for both
                    // device kinds.
                    var audio = asioDataBuffer.GetBuffer(length);
                    if (audio == null) { return null; }
                    for (int nIndex = 0; nIndex < length; nIndex++)
                    {
                        // Here SignalRange is applied on top of -12 dB, whereas the ASIO branch
                        // applies only the -12 dB factor. With SignalRange 0.5 the factor is about
                        // 0.251 × 0.5 ≈ 0.126.
                        audio[nIndex] *= (adjustRate * SignalRange);
                    }
                    return audio;
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"{nameof(SignalGeneratorProcess)}.cs/{nameof(GetAudioData)}() Exception:{Environment.NewLine}{ex}");
                return null;
            }
        }

        /// <summary>
        /// Restarts playback from empty buffers by resetting asioDataBuffer and the direct-play
        /// cache. For ASIO it then clears WaveProcess's ASIO buffer and regenerates ten seconds of
        /// signal; for wave-out it reopens the output device through StartPlay. Unlike ClearBuffer
        /// it has no exception handler, so failures reach the caller.
        /// </summary>
        public void UpdateBuffer()
        {
            asioDataBuffer?.InitAsioCache(GlobalConfig.instance.SampleRate * 10);
            DirectPlayFile.Instance.InitCache();
            if (curSoundInfo != null)
            {
                if (curSoundInfo.IsAsio)
                {
                    if (WaveProcess != null) { WaveProcess.ClearAsioBuffer(); }
                    // Asks for ten seconds of samples, e.g. 480000 at 48000 Hz. The bytes are
                    // rebuilt only if the signal parameters changed since the last generation;
                    // otherwise the cached bytes are queued again at their old length.
                    GeneratorSignalAudio(GlobalConfig.instance.SampleRate * 10);
                }
                else
                {
                    StartPlay(curSoundInfo);
                }
            }

            if (AudioWaveOut != null)
            {
                // Drops bytes already queued for wave-out, so playback continues only with data
                // added after this point.
                if (AudioWaveOut.m_bufferedWaveProvider != null) AudioWaveOut.m_bufferedWaveProvider.ClearBuffer();
            }
            // Re-initialises the transfer-function analysis with a Hanning window, using the
            // current FFT size, sample rate and data-window setting.
            AudioCompute.init_TransferFunction(Convert.ToInt32(GlobalConfig.instance.FFTPoints), (int)EnumDataWindow.WINDOW_HANNING, GlobalConfig.instance.SampleRate, Convert.ToInt32(GlobalConfig.instance.DataWindow));
        }

        /// <summary>
        /// Empties buffers without generating or reopening anything: the float list,
        /// asioDataBuffer, the direct-play cache, WaveProcess's ASIO buffer for ASIO devices and
        /// the wave-out queue. It then re-initialises the transfer function. Exceptions are logged,
        /// not thrown. StopPlay calls this first.
        /// </summary>
        public void ClearBuffer()
        {
            try
            {
                if (ListOfAllAudioData != null)
                {
                    ListOfAllAudioData.Clear();
                }
                asioDataBuffer?.InitAsioCache(GlobalConfig.instance.SampleRate * 10);
                DirectPlayFile.Instance.InitCache();
                if (curSoundInfo != null)
                {
                    if (curSoundInfo.IsAsio)
                    {
                        if (WaveProcess != null) { WaveProcess.ClearAsioBuffer(); }
                    }
                }
                if (AudioWaveOut != null)
                {
                    if (AudioWaveOut.m_bufferedWaveProvider != null) AudioWaveOut.m_bufferedWaveProvider.ClearBuffer();
                }
                AudioCompute.init_TransferFunction(Convert.ToInt32(GlobalConfig.instance.FFTPoints), (int)EnumDataWindow.WINDOW_HANNING, GlobalConfig.instance.SampleRate, Convert.ToInt32(GlobalConfig.instance.DataWindow));
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"{nameof(SignalGeneratorProcess)}.cs/{nameof(ClearBuffer)}() Exception:{Environment.NewLine}{ex}");
            }
        }

        /// <summary>
        /// 设置信号类型
        /// </summary>
        public void SetSignal(EnumSignalType signalType, float signalRange, float signalFrame = 1000.0f)
        {
            try
            {
                // Captured before any assignment, because the ASIO branch below may already
                // overwrite SignalType and the final step still needs to know whether the type
                // changed.
                bool typeChanged = SignalType != signalType;
                if (curSoundInfo != null)
                {
                    if (curSoundInfo.IsAsio)
                    {
                        // Pink sweep is lowered by 10^0.15 ≈ 1.413 (3 dB) before storing, so a
                        // requested range of 1.0 is kept as about 0.708. Later comparisons use
                        // this lowered value.
                        if (signalType == EnumSignalType.PinkSweep)
                        {
                            signalRange /= (float)Math.Pow(10, 0.15);
                        }

                        // Regenerates THD_AudioLen samples only when the type, range or frequency
                        // actually differ, so repeated calls with the same settings do not rebuild
                        // audio.
                        if (SignalType != signalType || SignalRange != signalRange || SignalFrame != signalFrame)
                        {
                            SignalType = signalType;
                            SignalRange = signalRange;
                            SignalFrame = signalFrame;
                            GeneratorSignalAudio(GlobalConfig.instance.THD_AudioLen);
                        }
                    }
                    else
                    {
                        // On wave-out devices, pink noise and sine set the direct-play volume
                        // instead of regenerating; pink sweep only has its parameters stored.
                        if (signalType == EnumSignalType.PinkNoise || signalType == EnumSignalType.Sine)
                        {
                            DirectPlayFile.Instance.SetPlayVolume(signalRange);
                        }
                        SignalType = signalType;
                        SignalRange = signalRange;
                        SignalFrame = signalFrame;
                    }
                }
                // Frequency and range are stored for every device kind, including when no device
                // is selected, so the next GeneratorSignalAudio uses them.
                SignalFrame = signalFrame;
                SignalRange = signalRange;
                // On a type change the wave-out queue is emptied, so bytes of the previous signal
                // type are not played after the switch.
                if (typeChanged)
                {
                    SignalType = signalType;
                    AudioWaveOut?.m_bufferedWaveProvider?.ClearBuffer();
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"{nameof(SignalGeneratorProcess)}.cs/{nameof(SetSignal)}() Exception:{Environment.NewLine}{ex}");
            }
        }


        /// <summary>
        /// Replaces the capture process that receives ASIO samples; usable when none was passed to
        /// the constructor.
        /// </summary>
        public void SetProcess(WaveInProcess tFProcess)
        {
            WaveProcess = tFProcess;
        }

        /// <summary>
        /// 启动数据添加线程
        /// </summary> 
        public void StartAddAudioThread()
        {
            // Background thread, so it does not keep the process alive; StopPlay aborts it.
            AddAudioThread = new Thread(() => AddAudioAction())
            {
                IsBackground = true
            };
            AddAudioThread.Start();
        }

        /// <summary>
        /// Generates second × SampleRate samples, e.g. 3 s at 48000 Hz gives 144000, then sets
        /// PlayOnce. The order matters: GeneratorSignalAudio clears PlayOnce, so setting it
        /// afterwards is what leaves it true.
        /// </summary>
        public void PlayOnce(int second)
        {
            GeneratorSignalAudio(second * GlobalConfig.instance.SampleRate);
            if (WaveProcess?.AsioCache != null)
            {
                WaveProcess.AsioCache.PlayOnce = true;
            }
        }

        /// <summary>
        /// 添加播放音频
        /// </summary>
        private void AddAudioAction()
        {
            // Refill loop polled every HeartBeatInterval milliseconds (100). It runs until
            // StopPlay aborts the thread.
            while (true)
            {
                try
                {
                    if (curSoundInfo != null)
                    {
                        if (curSoundInfo.IsAsio)
                        {
                            // ASIO 数据提取的时候，生成，条件已经满足，不需重复生成
                        }
                        else
                        {
                            // Tops up the wave-out queue when fewer than SampleRate × 2 bytes
                            // remain (e.g. below 96000 bytes at 48000 Hz) by generating SampleRate
                            // × 2 samples.
                            if (AudioWaveOut.m_bufferedWaveProvider.BufferedBytes < GlobalConfig.instance.SampleRate * 2)
                            {
                                GeneratorSignalAudio(GlobalConfig.instance.SampleRate * 2);
                            }
                        }
                    }
                    else
                    {
                        // With no device selected the same top-up is attempted. AudioWaveOut
                        // exists only after a wave-out Start…Play call, and any exception here is
                        // logged before the loop sleeps and continues.
                        if (AudioWaveOut.m_bufferedWaveProvider.BufferedBytes < GlobalConfig.instance.SampleRate * 2)
                        {
                            GeneratorSignalAudio(GlobalConfig.instance.SampleRate * 2);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error($"{nameof(SignalGeneratorProcess)}.cs/{nameof(AddAudioAction)}() Exception:{Environment.NewLine}{ex}");
                }
                Thread.Sleep(HeartBeatInterval);
            }

        }

        /// <summary>
        /// 生成音频
        /// </summary>
        public void GeneratorSignalAudio(int audioLength)
        {
            try
            {
                // Length in seconds used only for pink noise: 10 for ASIO devices, 2 otherwise.
                int len = 2;
                if (curSoundInfo != null)
                {
                    if (curSoundInfo.IsAsio)
                    {
                        len = 10;
                    }
                }
                // Nothing is cached yet, so the bytes are built for the current type and the
                // parameters used are recorded. A type not listed in the switch leaves AudioDatas
                // null.
                if (AudioDatas == null)
                {
                    switch (SignalType)
                    {
                        case EnumSignalType.PinkNoise:
                            // Pink noise ignores audioLength and always uses SampleRate × len
                            // samples, e.g. 48000 × 10 = 480000 for ASIO.
                            audioLength = GlobalConfig.instance.SampleRate * len; // 长流模式
                            AudioDatas = AudioCompute.GetPinkNoiseAudioByte(audioLength, SignalRange);
                            break;
                        case EnumSignalType.PinkSweep:
                            AudioDatas = AudioCompute.GetSweepAudioByte(audioLength, SignalRange, SignalRange, 2);

                            break;
                        case EnumSignalType.Sine:
                            AudioDatas = AudioCompute.GetSineAudioByte(audioLength, SignalFrame, SignalRange);
                            break;
                        default:
                            break;
                    }
                    oldSignalFrame = SignalFrame;
                    oldSignalRange = SignalRange;
                    oldSignalType = SignalType;
                }
                else
                {
                    // 同时满足频率不变，振幅不变，信号类型不变，才不重新生成信号
                    if (oldSignalRange != SignalRange || oldSignalType != SignalType || oldSignalFrame != SignalFrame)
                    {
                        switch (SignalType)
                        {
                            case EnumSignalType.PinkNoise:
                                audioLength = GlobalConfig.instance.SampleRate * len; // 长流模式
                                AudioDatas = AudioCompute.GetPinkNoiseAudioByte(audioLength, SignalRange);
                                break;
                            case EnumSignalType.PinkSweep:
                                AudioDatas = AudioCompute.GetSweepAudioByte(audioLength, SignalRange, SignalRange, 2);
                                break;
                            case EnumSignalType.Sine:
                                AudioDatas = AudioCompute.GetSineAudioByte(audioLength, SignalFrame, SignalRange);
                                break;
                            default:
                                break;
                        }
                        oldSignalRange = SignalRange;
                        oldSignalType = SignalType;
                        oldSignalFrame = SignalFrame;
                    }
                }
                if (WaveProcess?.AsioCache != null)
                {
                    WaveProcess.AsioCache.PlayOnce = false;
                }
                // The cached bytes are queued on every call, even when unchanged, so each call
                // appends another copy of the signal to the output buffers.
                AddAudio(AudioDatas);
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"{nameof(SignalGeneratorProcess)}.cs/{nameof(GeneratorSignalAudio)}() Exception:{Environment.NewLine}{ex}");
            }
        }

        /// <summary>
        /// 批量添加音频
        /// </summary>
        public void AddAudio(byte[] data)
        {
            try
            {
                // Bytes per sample come from AudioBits: 16 bits gives 2, so 96000 bytes become
                // 48000 samples. Trailing bytes that do not fill a whole sample are dropped by the
                // integer division.
                int byteCount = (GlobalConfig.instance.AudioBits / 8);
                int dataLength = data.Length / byteCount;
                float[] fData = new float[dataLength];
                for (int nAudioIndex = 0; nAudioIndex < dataLength; nAudioIndex++)
                {
                    // Each slot is read as a 16-bit signed integer from its first two bytes and
                    // kept at that scale (−32768..32767), not normalised to ±1.
                    var tmpValue = BitConverter.ToInt16(data, nAudioIndex * byteCount);
                    var tmpFloatValue = Convert.ToSingle(tmpValue);
                    fData[nAudioIndex] = tmpFloatValue;
                }
                // With no device selected, the converted samples are discarded.
                if (curSoundInfo != null)
                {
                    if (curSoundInfo.IsAsio)
                    {
                        if (WaveProcess != null)
                        {
                            // For ASIO the samples go both to WaveProcess, whose cache is first
                            // prepared for this sample count, and to asioDataBuffer, which
                            // GetAudioData reads.
                            WaveProcess.CreateAsioCache(fData.Length);
                            WaveProcess.AddAsioBuffer(fData);
                        }
                        asioDataBuffer?.AddBuffer(fData);
                    }
                    else
                    {
                        // Wave-out keeps the float copy for GetAudioData and queues the original
                        // bytes on AudioWaveOut for the device.
                        asioDataBuffer?.AddBuffer(fData, fData.Length);
                        if (AudioWaveOut != null)
                        {
                            AudioWaveOut.AddBuffer(data, data.Length);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"{nameof(SignalGeneratorProcess)}.cs/{nameof(AddAudio)}() Exception:{Environment.NewLine}{ex}");
            }
        }

        // 存储音频
        private void SaveAudio(byte[] audio, int len, string file)
        {
            DateTime time = DateTime.Now;
            AudioRecord.Instance.SaveAudioFile(audio, len, file);
        }

        /// <summary>
        /// 启动播放
        /// </summary>
        public bool StartSinePlay(SoundDeviceInfo info)
        {
            try
            {
                // The device is stored even when null, which switches the other methods to their
                // no-device path.
                curSoundInfo = info;
                if (curSoundInfo == null)
                {
                    return false;
                }
                if (curSoundInfo.IsAsio)
                {
                    // ASIO needs no output object here, because audio is supplied through
                    // WaveProcess and asioDataBuffer, so success is reported at once.
                    return true;
                }
                else
                {
                    // An existing AudioWaveOut is reused and pointed at the new device name; a
                    // negative Start result counts as failure.
                    if (AudioWaveOut == null) AudioWaveOut = new AudioWaveOut();
                    if (AudioWaveOut != null)
                    {
                        AudioWaveOut.DeviceName = curSoundInfo.DeviceName;
                        if (AudioWaveOut?.Start() < 0)
                        {
                            return false;
                        }
                    }
                    return true;
                }

            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"{nameof(SignalGeneratorProcess)}.cs/{nameof(StartPlay)}() Exception:{Environment.NewLine}{ex}");
                return false;
            }
        }

        public bool StartSweepPlay(SoundDeviceInfo info)
        {
            try
            {
                curSoundInfo = info;
                if (curSoundInfo == null)
                {
                    return false;
                }
                if (curSoundInfo.IsAsio)
                {
                    // Unlike StartSinePlay, this method refuses ASIO devices.
                    return false;
                }
                else
                {
                    if (AudioWaveOut == null) AudioWaveOut = new AudioWaveOut();
                    if (AudioWaveOut != null)
                    {
                        AudioWaveOut.DeviceName = curSoundInfo.DeviceName;
                        if (AudioWaveOut?.Start() < 0)
                        {
                            return false;
                        }
                        return true;
                    }
                    return false;
                }

            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"{nameof(SignalGeneratorProcess)}.cs/{nameof(StartPlay)}() Exception:{Environment.NewLine}{ex}");
                return false;
            }
        }

        public bool StartPlay(SoundDeviceInfo info)
        {
            try
            {
                curSoundInfo = info;
                if (curSoundInfo == null)
                {
                    return false;
                }
                if (curSoundInfo.IsAsio)
                {
                    // ASIO devices are refused here as well, so UpdateBuffer only reaches this
                    // method on the wave-out path.
                    return false;
                }
                else
                {
                    if (AudioWaveOut == null) AudioWaveOut = new AudioWaveOut();
                    if (AudioWaveOut != null)
                    {
                        AudioWaveOut.DeviceName = curSoundInfo.DeviceName;
                        if (AudioWaveOut?.Start() < 0)
                        {
                            return false;
                        }
                        return true;
                    }
                }

            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"{nameof(SignalGeneratorProcess)}.cs/{nameof(StartPlay)}() Exception:{Environment.NewLine}{ex}");
                return false;
            }
            // Reached only if AudioWaveOut is still null after the creation step.
            return false;
        }


        /// <summary>
        /// 停止播放
        /// </summary>
        public void StopPlay()
        {
            try
            {
                // Buffers are cleared before the refill thread stops and the output is released.
                // AudioWaveOut is set to null so the next Start…Play creates a fresh one.
                ClearBuffer();
                if (AddAudioThread != null)
                {
                    AddAudioThread.Abort();
                    AddAudioThread = null;
                }
                if (AudioWaveOut != null)
                {
                    AudioWaveOut?.Stop();
                    AudioWaveOut = null;
                }
                if (WaveProcess != null)
                {
                    WaveProcess?.ClearAsioBuffer();
                }
                DirectPlayFile.Instance.StopPlay();
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"{nameof(SignalGeneratorProcess)}.cs/{nameof(StopPlay)}() Exception:{Environment.NewLine}{ex}");
            }
        }
    }
}

/*
 * Builds test-signal audio, pink noise or a repeated sweep, and queues it either to the ASIO path
 * of a WaveInProcess or to a buffered wave output, chosen by the current sound device.
 * SetSoundDeviceInfo picks the path and starts the output; SetSignal stores the settings;
 * StartPlay or the top-up thread then calls GeneratorSignalAudio, which rebuilds the cached bytes
 * only when settings change and passes them to AddAudio. StopPlay clears the buffers and tears
 * down the thread and output. Exceptions in each step are logged and swallowed.
 */
using Elite.galnoFen.Common;
using System;
using Serilog;

namespace Elite.galnoFen.Business
{
    public class RTSignalGeneratorProcess
    {
        AudioWaveOut AudioWaveOut = null;
        WaveInProcess WaveProcess = null;
        System.Threading.Thread AddAudioThread;
        /// <summary>
        /// The old* fields hold the settings AudioDatas was last built from; GeneratorSignalAudio
        /// compares them with the current settings to decide whether to rebuild.
        /// </summary>
        float oldSignalRange = 0;
        public EnumSignalType SignalType;
        EnumSignalType oldSignalType;
        public float SignalRange;
        public int SignalLength;
        int oldSignalLength;
        public int PlayNumber;
        int oldPlayNumber;
        int IntervalCount = 0;
        byte[] AudioDatas = null;

        /// <summary>
        /// Milliseconds AddAudioAction sleeps between buffer checks.
        /// </summary>
        int HeartBeatInterval = 100;
        SoundDeviceInfo CurrentSoundInfo = null;
        /// <param name="playNumber">粉红扫频播放一遍包含普噪音，这里播放次数表示要播放多少次粉红噪音</param>
        public void SetSignal(EnumSignalType signalType, float signalRange,int signalLength,int playNumber)
        {
            try
            {
                if (CurrentSoundInfo != null)
                {
                    if (CurrentSoundInfo.IsAsio)
                    {
                        if (signalType == EnumSignalType.PinkSweep)
                        {
                            signalRange /= (float)Math.Pow(10, 0.15000000596046448);
                        }
                        // **记录上一次的信号设置，防止相同信号的多次设置
                        if (SignalType != signalType ||
                            SignalRange != signalRange||
                            SignalLength != signalLength)
                        {
                            SignalType = signalType;
                            SignalRange = signalRange;
                            SignalLength = signalLength;
                        }
                        PlayNumber = playNumber;
                    }
                    else
                    {
                        // **记录上一次的信号设置，防止相同信号的多次设置
                        if (SignalType != signalType)
                        {
                            SignalType = signalType;
                            AudioWaveOut.m_bufferedWaveProvider.ClearBuffer();

                        }
                        SignalRange = signalRange;
                        SignalLength = signalLength;
                        PlayNumber = playNumber;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("SignalGeneratorProcess.cs/SetSignal() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }

        public void SetProcess(WaveInProcess tFProcess)
        {
            WaveProcess = tFProcess;
        }
        /// <summary>
        /// The device is stored before the early returns, so the other methods see it either way;
        /// only a non-null, non-ASIO device creates or reuses the wave output, sets its device name
        /// and starts it.
        /// </summary>
        public void SetSoundDeviceInfo(SoundDeviceInfo info)
        {
            try
            {
                CurrentSoundInfo = info;
                if (CurrentSoundInfo == null)
                {
                    return;
                }
                if (CurrentSoundInfo.IsAsio)
                {
                    return;
                }

                if (AudioWaveOut == null) AudioWaveOut = new AudioWaveOut();
                if (AudioWaveOut!=null)
                {
                    AudioWaveOut.DeviceName = CurrentSoundInfo.DeviceName;
                    if (AudioWaveOut?.Start() < 0)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("SignalGeneratorProcess.cs/StartPlay() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }

        /// <summary>
        /// GeneratorSignalAudio sets the ASIO cache's PlayOnce to false, so PlayOnce is set to true
        /// only after it returns; swapping the two steps would leave it false.
        /// </summary>
        public void StartPlay()
        {
            GeneratorSignalAudio(SignalLength);
            if (WaveProcess?.AsioCache != null)
            {
                WaveProcess.AsioCache.PlayOnce = true;
            }
        }

        public void StartAddAudioThread()
        {
            // A background thread does not keep the process alive; each call starts a new thread,
            // and only the latest is kept for StopPlay to abort.
            AddAudioThread = new System.Threading.Thread(AddAudioAction)
            {
                IsBackground = true
            };
            AddAudioThread.Start();
        }

        /// <summary>
        /// Loops until aborted, topping up the wave output whenever fewer than SampleRate * 2 bytes
        /// are queued, e.g. below 96000 at 48000 Hz. On ASIO it queues nothing; if the output was
        /// never created, the exception is logged and the loop retries after the sleep.
        /// </summary>
        void AddAudioAction()
        {
            while (true)
            {
                try
                {
                    if (CurrentSoundInfo != null)
                    {
                        if (CurrentSoundInfo.IsAsio)
                        {
                        }
                        else
                        {
                            if (AudioWaveOut.m_bufferedWaveProvider.BufferedBytes < GlobalConfig.instance.SampleRate * 2)
                            {
                                GeneratorSignalAudio(GlobalConfig.instance.SampleRate * 2);
                            }
                        }
                    }
                    else
                    {
                        if (AudioWaveOut.m_bufferedWaveProvider.BufferedBytes < GlobalConfig.instance.SampleRate * 2)
                        {
                            GeneratorSignalAudio(GlobalConfig.instance.SampleRate * 2);
                        }
                    }

                }
                catch (Exception ex)
                {
                    Log.Error(string.Format("SignalGeneratorProcess.cs/AddAudioAction() Exception:{0}{1}", Environment.NewLine, ex));
                }
                System.Threading.Thread.Sleep(HeartBeatInterval);
            }
        }

        public void GeneratorSignalAudio(int audioLength)
        {
            try
            {
                // For pink noise, audioLength is replaced by SampleRate * times, where times is 2,
                // or 10 on ASIO; at 48000 Hz that is 96000 or 480000.
                int times = 2;
                if (CurrentSoundInfo != null)
                {
                    if (CurrentSoundInfo.IsAsio)
                    {
                        times = 10;
                    }
                }

                // **判断噪音源是否重新开始播放,或者噪音信号设置改变
                if (AudioDatas == null ||
                    (oldSignalRange != SignalRange ||
                     oldSignalType != SignalType ||
                     oldSignalLength != SignalLength
                    )||
                    oldPlayNumber !=PlayNumber)
                {
                    // A type with no case leaves AudioDatas as it was while the old* fields still
                    // update, so the previous buffer keeps being queued.
                    switch (SignalType)
                    {
                        case EnumSignalType.PinkNoise:
                            audioLength = GlobalConfig.instance.SampleRate * times;
                            AudioDatas = AudioCompute.GetPinkNoiseAudioByte(audioLength, SignalRange);
                            break;
                        case EnumSignalType.PinkSweep:
                            byte[] sweepData = AudioCompute.GetSweepAudioByte(audioLength, SignalRange, SignalRange, 0);
                            int sweepByteCount = sweepData.Length;
                            // The sweep buffer opens with SampleRate * 2 zero bytes of lead-in,
                            // then PlayNumber back-to-back sweeps: a 200000-byte sweep, PlayNumber
                            // 3 and 48000 Hz give 696000 bytes with copies at 96000, 296000 and
                            // 496000; PlayNumber 0 gives only the lead-in.
                            int leadInBytes = GlobalConfig.instance.SampleRate * 2;
                            AudioDatas = new byte[(sweepByteCount * PlayNumber) + leadInBytes];
                            for (int i = 0; i < PlayNumber; i++)
                            {
                                Array.Copy(sweepData, 0, AudioDatas, i * sweepByteCount + leadInBytes, sweepByteCount);
                            }


                            break;
                    }
                    oldSignalRange = SignalRange;
                    oldSignalType = SignalType;
                    oldSignalLength = SignalLength;
                    oldPlayNumber = PlayNumber;
                }

                if (WaveProcess?.AsioCache != null)
                {
                    WaveProcess.AsioCache.PlayOnce = false;
                }

                AddAudio(AudioDatas);

            }
            catch (Exception ex)
            {
                Log.Error(string.Format("SignalGeneratorProcess.cs/GeneratorSignalAudio() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }

        /// <summary>
        /// The floats hold raw 16-bit values from -32768 to 32767, not scaled, and an odd trailing
        /// byte is dropped. ASIO gets a cache sized to the sample count plus the samples, wave
        /// output gets the original bytes, both also feed asioDataBuffer, and with no device
        /// nothing is queued.
        /// </summary>
        public void AddAudio(byte[] data)
        {
            try
            {
                // Samples are read as 16-bit little-endian shorts, so AudioBits is expected to be 16.
                int bytesPerSample = GlobalConfig.instance.AudioBits / 8;
                int sampleCount = data.Length / bytesPerSample;
                float[] audioDatas = new float[sampleCount];
                for (int i = 0; i < sampleCount; i++)
                {
                    short reshort = BitConverter.ToInt16(data, i * bytesPerSample);
                    float refloat = Convert.ToSingle(reshort);

                    audioDatas[i] = refloat;
                }
                if (CurrentSoundInfo != null)
                {
                    if (CurrentSoundInfo.IsAsio)
                    {
                        if (WaveProcess != null)
                        {
                            WaveProcess.CreateAsioCache(audioDatas.Length);
                            WaveProcess.AddAsioBuffer(audioDatas);
                        }
                        if (asioDataBuffer != null) asioDataBuffer.AddBuffer(audioDatas);
                    }
                    else
                    {
                        if (asioDataBuffer != null) asioDataBuffer.AddBuffer(audioDatas, audioDatas.Length);
                        if (AudioWaveOut != null)
                        {
                            AudioWaveOut.AddBuffer(data, data.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("SignalGeneratorProcess.cs/AddAudio() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }

        void SaveAudio(float[] audio, int len)
        {
            DateTime local = DateTime.Now;
            // The name carries local time to the second, so two saves within the same second
            // produce the same path.
            string AudioFileName = GlobalConfig.instance.CapturePath + "\\RT\\Audio\\声源文件_" + local.ToString("yyyyMMddHHmmss") + ".wav";

            AudioRecord.Instance.SaveAudioFile(audio, len, AudioFileName);
        }

        /// <summary>
        /// Sized from GlobalConfig.instance at construction, so the configuration must be loaded
        /// before an instance is created.
        /// </summary>
        private AsioDataBuffer asioDataBuffer = new AsioDataBuffer(GlobalConfig.instance.SampleRate * 10);
        /// <summary>
        /// Resets the shared buffer to the same size, empties the ASIO cache and any wave output
        /// buffer, then reinitialises the transfer function from the current settings; AudioDatas
        /// is kept.
        /// </summary>
        public void ClearBuffer()
        {
            try
            {
                if (asioDataBuffer != null) asioDataBuffer.InitAsioCache(GlobalConfig.instance.SampleRate * 10);
                if (CurrentSoundInfo != null
                    )
                {
                    if (CurrentSoundInfo.IsAsio)
                    {
                        if (WaveProcess != null)
                        {
                            WaveProcess.ClearAsioBuffer();
                        }

                    }
                }
                if (AudioWaveOut != null)
                {
                    if (AudioWaveOut.m_bufferedWaveProvider != null)
                    {
                        AudioWaveOut.m_bufferedWaveProvider.ClearBuffer();
                    }
                }
                AudioCompute.init_TransferFunction(Convert.ToInt32(GlobalConfig.instance.FFTPoints), 3, GlobalConfig.instance.SampleRate, Convert.ToInt32(GlobalConfig.instance.DataWindow));
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("SignalGeneratorProcess.cs/ClearBuffer() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }
        /// <summary>
        /// The output is set to null so the next SetSoundDeviceInfo creates a fresh one, while the
        /// cached signal and old* settings survive and are reused if unchanged.
        /// </summary>
        public void StopPlay()
        {
            try
            {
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
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("SignalGeneratorProcess.cs/StopPlay() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }
    }
}

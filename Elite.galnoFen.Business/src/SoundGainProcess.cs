/*
 * Gain, delay and noise measurement over a two-channel pair, built on WaveInProcess. Each incoming
 * block is split into a reference channel and a measured channel and fed to AudioCompute under the
 * device number. Gain, average gain and delay are then read back using that same device string.
 * InitGain sets the sample rate and dB offsets for the gain path. InitSPL sets up the separate
 * noise computation used by GetNoise.
 */
using Elite.galnoFen.Common;
using Serilog;
using System;
using System.Linq;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 声音增益业务逻辑
    /// </summary>
    public class SoundGainProcess : WaveInProcess
    {
        #region 声音延时自动计算
        /// <summary>
        /// Starts at -1 and changes only when GetDelayTime gets return code 1, so -1 means no delay
        /// has been measured yet.
        /// </summary>
        public float DelayTime
        {
            get;
            set;
        } = -1f;

        #endregion
        #region 构造函数
        public SoundGainProcess()
        { 

        }

        public void InitSPL()
        {
            AudioCompute.init_Noise(Convert.ToInt32(GlobalConfig.instance.FFTPoints), GlobalConfig.instance.SampleRate);
        }


        /// <summary>
        /// AudioCompute receives the measure offset before the reference offset, the reverse of
        /// this method's parameter order, along with the constants 1 and 10.
        /// </summary>
        public void InitGain(float dbOffsetRef, float dbOffsetMeasure)
        {
            AudioCompute.init_SoundAmplificationGain(GlobalConfig.instance.SampleRate, dbOffsetMeasure, dbOffsetRef, 1f, 10f);
        }

        /// <summary>
        /// Returns AudioCompute's code unchanged. Only code 1 stores the delay, so callers should
        /// test for 1, not 0.
        /// </summary>
        public int GetDelayTime(string nDeviceNo)
        {
            float delta_Delay = -1f;
            int nRet =AudioCompute.acoustics_SoundDelay(nDeviceNo, ref delta_Delay);
            if(nRet == 1)
            {
                DelayTime = delta_Delay;
            }
            return nRet;
        }

        public float GetGainData(string soundDeviceNo)
        {
            try
            {
                // This is a 200 ms window in samples; at 48000 Hz it is 48000 * 200 / 1000 = 9600.
                int nSampleCount = GlobalConfig.instance.SampleRate * 200 / 1000;
                float gain = AudioCompute.acoustics_SoundAmplificationGain(nSampleCount, soundDeviceNo);
                return gain;
            }
            catch (Exception ex)
            {
                Log.Error("计算增益缓存数据失败acoustics_SoundAmplificationGainAudio:" + ex.Message);
                // float.MaxValue stands for failure here and in GetAverageGain, so callers must
                // test for it before using the gain.
                return float.MaxValue;
            }
        }


        public float GetAverageGain(string SoundDeviceNo)
        {
            try
            {
                float averageGain = AudioCompute.acoustics_AverageGain(SoundDeviceNo);
                return averageGain;
            }
            catch (Exception ex)
            {
                Log.Error("计算平均增益失败acoustics_AverageGain:" + ex.Message);
                return float.MaxValue;
            }
        }

        /// <summary>
        /// Returns null when the key "deviceNo_channelNo" has no buffer or no audio. Otherwise it
        /// runs the noise calculation over the buffered samples, with a fixed third argument of 2.
        /// </summary>
        public SplComputeInfo GetNoise(string soundDeviceNo, int channelNo)
        {
            SetDataBufferTime(1000);
            string key = string.Format("{0}_{1}", soundDeviceNo, channelNo);
            if (!DataBuffers.Contains(key))
            {
                return null;
            }
            AudioDataBuffer dataBuffer = DataBuffers[key].ToType<AudioDataBuffer>();
            if (dataBuffer == null)
            {
                return null;
            }
            float[] audio = dataBuffer.GetAllBuffers(1000);
            if (audio == null)
            {
                return null;
            }
            float noise = AudioCompute.acoustics_Noise(audio, audio.Length,2);
            SplComputeInfo info = new SplComputeInfo()
            {
                Noise = noise,
            };
            return info;
        }

        #endregion

        public string RefChannelName
        {
            get;
            set;
        }

        public string MeasureChannelName
        {
            get;
            set;
        }

        public override void AddAudioToAlgorithm(string deviceNo, float[][] audio)
        {

            float[] refAudio=null;
            float[] measAudio = null;
            // Only channel 1 of this device is compared with RefChannelName. On a match, audio[0]
            // is the reference. Otherwise audio[1] becomes the reference and audio[0] the measured
            // channel, so a null RefChannelName makes channel 2 the reference. Each block needs at
            // least two channels.
            if (string.Format("{0}_{1}", deviceNo, 1) == RefChannelName)
            {
                refAudio = audio[0];
                measAudio = audio[1];
            }
            else
            {
                refAudio = audio[1];
                measAudio = audio[0];
            }

            try
            {
                // The length passed is taken from the reference channel. A negative code is only
                // logged, and the block is not retried.
                int nRetcode = AudioCompute.acoustics_SoundAmplificationGainAudio(measAudio, refAudio, refAudio.Length, deviceNo.ToString());
                if(nRetcode < 0)Log.Error("计算增益缓存数据失败返回值为:" + nRetcode.ToString());
            }
            catch (Exception ex)
            {
                Log.Error("计算增益缓存数据失败acoustics_SoundAmplificationGainAudio:" + ex.Message);
            }
        }
    }
}

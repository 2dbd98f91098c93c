/*
 * Sound-pressure-level logic on top of WaveInProcess. Incoming audio from each selected input
 * channel is pushed into AudioCompute. Readers then ask AudioCompute for A-, C- or Z-weighted
 * levels using a channel key of the form "deviceNo_channelNo". InitSPL sets up the computation at
 * the configured sample rate, and its overload registers one channel key. The weighting calls read
 * state held inside AudioCompute under that key, not the buffered arrays fetched here.
 */
using Elite.galnoFen.Common;
using Serilog;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Linq.Expressions;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 声压级计算业务逻辑
    /// </summary>
    public class SPLProcess : WaveInProcess
    {
        #region 构造函数
        /// <summary>
        /// Sets up the SPL computation with the global sample rate.
        /// </summary>
        public void InitSPL()
        {
            AudioCompute.init_SPL(GlobalConfig.instance.SampleRate);
        }

        /// <summary>
        /// Builds the same key format that GetCalibrationNoise uses: device "2", channel 1 gives
        /// "2_1".
        /// </summary>
        public void InitSPL(string soundDeviceNo, int channelNo)
        {
            string key = string.Format("{0}_{1}", soundDeviceNo, channelNo);
            AudioCompute.init_ChannelSPL(key);
        }


        /// <summary>
        /// Returns null when the key has no buffer or the buffer yields no audio. Otherwise it
        /// takes one reading per weighting, each with time weighting 0.125. The fetched audio is
        /// only checked for presence; the levels come from AudioCompute by key. Noise and volume
        /// collect each call's extra outputs and are thrown away, so only the three level fields
        /// are kept.
        /// </summary>
        public CalibrationInfo GetCalibrationNoise(string soundDeviceNo, int channelNo)
        {
            CalibrationInfo info = new CalibrationInfo();
            // Uses a buffer time of 1000 here, while GetNoiseNew uses 100.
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
            float[] audio = dataBuffer.GetAllBuffers(0);
            if (audio == null)
            {
                return null;
            }
            float noise = 0;
            float volume = 0;
            int nRet= AudioCompute.acoustics_AWeight(0.125f, ref info.A_Noise, ref noise, ref volume, key);
            nRet = AudioCompute.acoustics_CWeight(0.125f, ref info.C_Noise, ref noise, ref volume, key);
            nRet = AudioCompute.acoustics_ZWeight(0.125f, ref info.Z_Noise, ref noise, ref volume, key);


            return info;
        }

        /// <summary>
        /// Reads a single weighting chosen by the enum, using the caller's time weighting. Any
        /// non-zero return code from AudioCompute gives null. An unlisted enum value leaves nRet at
        /// 0, so a result is still returned, with Noise -1 and PeakFactor 0.
        /// </summary>
        public SplComputeInfo GetNoiseNew(string key, float weightT, NoiseWeightingType noiseWeightingType)
        {
            SetDataBufferTime(100);
            float noise = 0;
            float pf = 0;
            int nRet = 0;
            float volume = 0;
            switch (noiseWeightingType)
            {
                case NoiseWeightingType.WEIGHTING_TYPE_A:
                    nRet = AudioCompute.acoustics_AWeight(weightT, ref noise, ref pf, ref volume, key);
                    break;
                case NoiseWeightingType.WEIGHTING_TYPE_C:
                    nRet = AudioCompute.acoustics_CWeight(weightT, ref noise, ref pf, ref volume, key);
                    break;
                case NoiseWeightingType.WEIGHTING_TYPE_Z:
                    nRet = AudioCompute.acoustics_ZWeight(weightT, ref noise, ref pf, ref volume, key);
                    break;
                default:
                    noise = -1;
                    pf = 0;
                    break;
            }
            if(nRet != 0)
            {
                return null;
            }
            SplComputeInfo result = new SplComputeInfo()
            {
                Noise = noise,
                PeakFactor = pf,
                PeakVolume = volume
            };
            return result;
        }


        #endregion

        #region 重载方法

        /// <summary>
        /// 添加声音数据
        /// </summary>
        /// <param name="audio"></param>
        public override void AddAudioToAlgorithm(string deviceNo, float[][] audio)
        {
            try
            {
                foreach (var info in GlobalConfig.instance.ChanelInfos)
                {
                    if (info.IsSelected && info.DeviceName == deviceNo && info.IsIn)
                    {
                        // ChannelNO is 1-based, so channel 1 reads audio[0]. The channel is
                        // identified to AudioCompute by its DeviceChannelNO, and only selected
                        // input channels of this device are fed.
                        AudioCompute.acoustics_SPLAudio(audio[info.ChannelNO - 1], audio[info.ChannelNO - 1].Length,info.DeviceChannelNO);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as ChannelNO pointing past the end of audio, is logged here.
                // Channels later in the loop are then skipped for this block.
                Log.Error(string.Format("SPL添加缓存数据失败SPLProcess.cs/AddAudioToAlgorithm() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }
        #endregion
    }
}

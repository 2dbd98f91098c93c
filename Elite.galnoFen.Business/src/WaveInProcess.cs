/*
 * Opens and closes three kinds of sound device: WaveIn inputs, loopback captures of output devices
 * and ASIO drivers. Each open device is kept in a Hashtable keyed by its device name. Every
 * capture callback splits the incoming block into one float array per channel in the 16-bit range
 * and records each channel's peak. For channels marked enabled in Chanels, the samples go to the
 * AudioDataBuffer stored in DataBuffers under a "device_channel" key. Depending on
 * IsHowlBufferInSelf and IsDataBufferInSelf, the arrays also go to AudioCompute howl and RTA
 * processing, and the input paths end by calling the overridable AddAudioToAlgorithm. The ASIO
 * callback also fills the driver's outputs from AsioCache, and Chanels should be filled before
 * OpenSoundDevice, because buffers are created only for channels already listed.
 */
using Elite.galnoFen.Common;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using NAudio.Wave.Asio;
using Serilog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 声卡采集、处理类
    /// </summary>
    public class WaveInProcess
    {        
        /// <summary>
        /// 通道列表
        /// </summary>
        public List<ChanelInfo> Chanels { get; set; }
        #region 私有属性字段
        /// <summary>
        /// 输入句柄
        /// </summary>
        private Hashtable listWaveIn = null;
        /// <summary>
        /// 输出句柄
        /// </summary>
        private Hashtable listWaveOut = null;
        /// <summary>
        /// ASIO输出句柄
        /// </summary>
        private Hashtable listAsioOuts = null;
        /// <summary>
        /// 文件写入对象
        /// </summary>
        private BinaryWriter mWriter;
        /// <summary>
        /// 通道数据缓存
        /// </summary>
        public Hashtable DataBuffers = null;

        /// <summary>
        /// 获取或设置 缓冲是否由自身类管理，如果是，则在内部进行数据处理(如获取音量信息)
        /// </summary>
        public bool IsDataBufferInSelf { get; set; } = true;
        /// <summary>
        /// 啸叫点检测是否由自身类管理, 修改DataBuffers为true时，不再内部自动进行处理，需要内部类继承重写相关方法添加数据缓存
        /// </summary>
        public bool IsHowlBufferInSelf { get; set; } = false;

        /// <summary>
        /// 声卡数据获取周期
        /// </summary>
        public int CaptureTime { get; set; } = 10;

        /// <summary>
        /// Output cache for ASIO playback; while it is null the ASIO callback leaves the outputs
        /// unwritten and sets WrittenToOutputBuffers to false.
        /// </summary>
        public AsioDataBuffer AsioCache = null;
        #endregion
        #region 音频文件处理
        /// <summary>
        /// wave文件输出流
        /// </summary>
        private FileStream mWaveFile = null;
        #endregion
        #region 构造函数
        public WaveInProcess()
        {
            Chanels = new List<ChanelInfo>();
            // Within this class, entries are added only by SetDataBufferTime, one per channel key.
            this.DataBuffers = new Hashtable();
        }

        /// <summary>
        /// 创建ASIO输出缓存
        /// </summary>
        /// <param name="len"></param>
        public void CreateAsioCache(int len)
        {
            // An existing cache object is reused, but InitAsioCache still replaces its array and
            // resets both positions, so earlier samples are dropped; the object's PlayOnce setting
            // is kept.
            if (AsioCache == null)
            {
                AsioCache = new AsioDataBuffer(len);
            }
            AsioCache.InitAsioCache(len);
            Log.Information("WaveInProcess.cs/CreateAsioCache()：创建ASIO输出信号缓存空间");
        }
        public void AddAsioBuffer(float[] datas)
        {
            if (AsioCache != null)
            {
                // Uses the whole-array AddBuffer, which overwrites the cache from index 0 instead
                // of appending; before CreateAsioCache this does nothing.
                AsioCache.AddBuffer(datas);
                Log.Information("WaveInProcess.cs/AddAsioBuffer()：向ASIO输出信号缓存空间添加信号");
            }
        }
        public void ClearAsioBuffer()
        {
            // Dropping the reference stops playback output: the next ASIO callback sees a null
            // cache and reports that it wrote nothing.
            AsioCache = null;
            Log.Information("WaveInProcess.cs/ClearAsioBuffer()：清空ASIO输出信号缓存空间");
        }
        #endregion
        #region 标准动作方法
        /// <summary>
        /// 设置通道数据缓存空间
        /// </summary>
        /// <param name="nTime">缓存时长，单位：ms</param>
        public void SetDataBufferTime(int nTime)
        {
            foreach (var cInfo in Chanels)
            {
                // Buffer length is ten times the sample count of nTime ms, e.g. nTime 1000 at
                // 48000 Hz gives 10 * 1000 * 48000 / 1000 = 480000.
                int nCacheLen = 10 * nTime * GlobalConfig.instance.SampleRate / 1000;
                // A channel that already has a buffer keeps the same object and only gets a new
                // BufferCount; a channel added to Chanels later has no buffer until this runs
                // again.
                if (DataBuffers.ContainsKey(cInfo.DeviceChannelNO))
                    ((AudioDataBuffer)DataBuffers[cInfo.DeviceChannelNO]).BufferCount = nCacheLen;
                else
                    DataBuffers.Add(cInfo.DeviceChannelNO, new AudioDataBuffer(0, 0, nCacheLen));
            }
        }
        /// <summary>
        /// 关闭声卡(可关闭单个设备或外设设备)
        /// </summary>
        /// <param name="info">为空，则关闭所有设备（外设）。不为空，则关闭指定设备</param>
        public void CloseSoundDevice(SoundDeviceInfo info = null)
        {
            // A null info closes every open device of all three kinds, disposes ASIO drivers, and
            // empties each table so the same names can be opened again.
            if (info == null)
            {
                //输入设备
                if (listWaveIn != null)
                {
                    foreach (AudioWaveIn IN in listWaveIn.Values)
                    {
                        IN.Stop(AudioRecieveProcess);
                    }
                    listWaveIn.Clear();
                    Log.Information("WaveInProcess.cs/CloseSoundDevice()：关闭所有输入声卡");
                }
                //输出设备
                if (listWaveOut != null)
                {
                    foreach (AudioWavOutCap Out in listWaveOut.Values)
                    {
                        Out.Stop();
                    }
                    listWaveOut.Clear();
                    Log.Information("WaveInProcess.cs/CloseSoundDevice()：关闭所有输出声卡");
                }
                //asio设备
                if (listAsioOuts != null)
                {
                    foreach (AsioOut asio in listAsioOuts.Values)
                    {
                        asio.AutoStop = true;
                        asio.Stop();
                        asio.Dispose();
                    }
                    listAsioOuts.Clear();
                    Log.Information("WaveInProcess.cs/CloseSoundDevice()：关闭所有ASIO声卡");
                }
            }
            else
            { 
                // The single-device path chooses the closer by IsAsio first and then IsIn, in the
                // same order OpenSoundDevice uses to choose the opener.
                if(info.IsAsio)
                {
                    CloseAsio(info);
                }
                else
                {
                    if (info.IsIn)
                        CloseWaveIn(info);
                    else
                        CloseWaveOut(info);
                }
            }
        }

        /// <summary>
        /// 打开外接声卡
        /// </summary>
        /// <param name="info">声卡信息</param>
        public void OpenSoundDevice(SoundDeviceInfo info, bool isAsioOut = false, int nTime = 1000)
        {            
            // Every open resizes the buffers of all channels in Chanels, not just this device's,
            // to nTime ms.
            SetDataBufferTime(nTime);
            if (info.IsAsio)
            {
                // isAsioOut only matters for ASIO, where it decides whether a playback provider is
                // attached.
                OpenAsio(info, isAsioOut);
            }
            else
            {
                if (info.IsIn)
                    OpenWaveIn(info);
                else
                    OpenWaveOut(info);
            }
        }
        #endregion
        #region 围绕前面三个方法的主要业务方法
        /// <summary>
        /// 打开wave输出声卡
        /// </summary>
        /// <param name="info"></param>
        private void OpenWaveOut(SoundDeviceInfo info)
        {
            // The requested name is matched against the current output devices to get its device
            // number; an unknown name is ignored without a log, and a name already in listWaveOut
            // is not opened twice.
            SoundOperate soundOperate = new SoundOperate();
            List<SoundDeviceInfo> list = soundOperate.GetOutputDevices();
            bool bNameValid = false;
            foreach (SoundDeviceInfo sound in list)
            {
                if (info.DeviceName == sound.DeviceName)
                {
                    bNameValid = true;
                    info.DeviceNO = sound.DeviceNO;
                    break;
                }
            }
            if (bNameValid)
            {
                if (listWaveOut == null)
                {
                    listWaveOut = new Hashtable();
                }
                if (!listWaveOut.Contains(info.DeviceName))
                {
                    AudioWavOutCap player = new AudioWavOutCap();
                    player.DeviceNumber = info.DeviceNO;
                    player.DeviceName = info.DeviceName;
                    player.ChannelCount = info.ChannelCount;
                    player.SampleRate = GlobalConfig.instance.SampleRate;
                    player.AudioBits = GlobalConfig.instance.AudioBits;
                    // Start gets the device name alongside the callback; AudioOutRecieveProcess
                    // builds its channel keys from the string it receives as deviceNumber.
                    player.Start(this.AudioOutRecieveProcess, info.DeviceName);
                    listWaveOut.Add(info.DeviceName, player);
                    Log.Information("WaveInProcess.cs/OpenWaveOut()：打开输出声卡<" + info.DeviceName + ">");
                }
            }
        }
        /// <summary>
        /// 打开Wave声卡
        /// </summary>
        /// <param name="info">设备信息</param>
        private void OpenWaveIn(SoundDeviceInfo info)
        {
            // Same lookup as OpenWaveOut but against input devices; the device number copied into
            // info is what AudioRecieveProcess later uses to find the device name again.
            SoundOperate soundOperate = new SoundOperate();
            List<SoundDeviceInfo> list = soundOperate.GetInputDevices();
            bool bNameValid = false;
            foreach (SoundDeviceInfo sound in list)
            {
                if (info.DeviceName == sound.DeviceName)
                {
                    bNameValid = true;
                    info.DeviceNO = sound.DeviceNO;
                    break;
                }
            }
            if (bNameValid)
            {
                if (listWaveIn == null)
                {
                    listWaveIn = new Hashtable();
                }
                if (!listWaveIn.Contains(info.DeviceName))
                {
                    AudioWaveIn listen = new AudioWaveIn();
                    listen.DeviceNumber = info.DeviceNO;
                    listen.DeviceName = info.DeviceName;
                    listen.ChannelCount = info.ChannelCount;
                    listen.SampleRate = GlobalConfig.instance.SampleRate;
                    listen.AudioBits = GlobalConfig.instance.AudioBits;
                    listen.Start(this.AudioRecieveProcess, CaptureTime);
                    listWaveIn.Add(info.DeviceName, listen);
                    Log.Information("WaveInProcess.cs/OpenWaveIn()：打开输入声卡<" + info.DeviceName + ">");
                }
            }
        }
        /// <summary>
        /// 打开ASIO声卡
        /// </summary>
        /// <param name="sound"></param>
        /// <param name="isOpenOut">tup标志远场声卡</param>
        private void OpenAsio(SoundDeviceInfo sound, bool isOpenOut = false)
        {
            // Only the name's presence in the ASIO driver list is checked; unlike the Wave paths,
            // DeviceNO is not copied into the caller's info.
            SoundOperate soundOperate = new SoundOperate();
            List<SoundDeviceInfo> list = soundOperate.GetAsioDevices();
            bool bNameValid = false;
            foreach (SoundDeviceInfo info in list)
            {
                if (info.DeviceName == sound.DeviceName)
                {
                    bNameValid = true;
                    break;
                }
            }
            if (bNameValid)
            {
                if (listAsioOuts == null)
                    listAsioOuts = new Hashtable();
                if (!listAsioOuts.Contains(sound.DeviceName))
                {
                    Log.Information("WaveInProcess.cs/OpenAsio()：正在打开ASIO声卡<" + sound.DeviceName + ">");
                    try
                    {
                        AsioOut asioOut = new AsioOut(sound.DeviceName);
                        // The provider's format uses ChannelOutputCount, while recording below
                        // uses ChannelCount; the provider is passed only when isOpenOut is true,
                        // otherwise the driver records with no playback source.
                        BufferedWaveProvider bufferProvider = new BufferedWaveProvider(new WaveFormat(GlobalConfig.instance.SampleRate, GlobalConfig.instance.AudioBits, sound.ChannelOutputCount));
                        asioOut.AudioAvailable += new EventHandler<AsioAudioAvailableEventArgs>(this.asio_DataAvailable);
                        if (isOpenOut)
                        {
                            asioOut.InitRecordAndPlayback(bufferProvider, sound.ChannelCount, GlobalConfig.instance.SampleRate);
                        }
                        else
                        {
                            asioOut.InitRecordAndPlayback(null, sound.ChannelCount, GlobalConfig.instance.SampleRate);
                        }
                        // After Play, AudioAvailable events start arriving at asio_DataAvailable.
                        asioOut.Play();

                        listAsioOuts.Add(sound.DeviceName, asioOut);
                        Log.Information("WaveInProcess.cs/OpenAsio()：打开ASIO声卡<" + sound.DeviceName + ">");
                    }
                    catch (Exception ex)
                    {
                        // A failure is only logged; the driver is not added to listAsioOuts, so a
                        // later open tries it again.
                        Log.Information("WaveInProcess.cs/OpenAsio()：打开ASIO声卡<" + sound.DeviceName + ">失败，" + ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// 关闭wave输出声卡设备
        /// </summary>
        /// <param name="info"></param>
        private void CloseWaveOut(SoundDeviceInfo info)
        {
            if (listWaveOut == null)
            {
                return;
            }
            // Closing a name that is not open does nothing.
            if (listWaveOut.Contains(info.DeviceName))
            {
                AudioWavOutCap capture = (AudioWavOutCap)listWaveOut[info.DeviceName];
                capture.Stop();
                listWaveOut.Remove(info.DeviceName);
                Log.Information("WaveInProcess.cs/CloseWaveOut()：关闭输出声卡<" + info.DeviceName + ">");
            }
        }
        private void CloseAsio(SoundDeviceInfo info)
        {
            if (listAsioOuts == null)
            {
                return;
            }
            if (listAsioOuts.Contains(info.DeviceName))
            {
                AsioOut asio = (AsioOut)listAsioOuts[info.DeviceName];
                asio.Stop();
                asio.Dispose();
                listAsioOuts.Remove(info.DeviceName);
                Log.Information("WaveInProcess.cs/CloseAsio()：关闭ASIO声卡<" + info.DeviceName + ">");
            }
        }

        /// <summary>
        /// 关闭声卡设备
        /// </summary>
        /// <param name="info">声卡信息</param>
        private void CloseWaveIn(SoundDeviceInfo info)
        {
            if (listWaveIn == null)
            {
                return;
            }
            if (listWaveIn.Contains(info.DeviceName))
            {
                AudioWaveIn wrIn = (AudioWaveIn)listWaveIn[info.DeviceName];
                wrIn.Stop(this.AudioRecieveProcess);
                listWaveIn.Remove(info.DeviceName);
                Log.Information("WaveInProcess.cs/CloseWaveIn()：关闭输入声卡<" + info.DeviceName + ">");
            }
        }

        /// <summary>
        /// 获取asio声道位数
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private int GetAudioBit(AsioSampleType type)
        {
            // Types not listed fall back to 32 bits, that is 4 bytes per sample; the DSD types
            // give 1 byte and the Float64 types give 8.
            int bit = 32;
            switch (type)
            {
                case AsioSampleType.DSDInt8LSB1:
                case AsioSampleType.DSDInt8MSB1:
                case AsioSampleType.DSDInt8NER8:
                    bit = 8;
                    break;
                case AsioSampleType.Int16LSB:
                case AsioSampleType.Int16MSB:
                    bit = 16;
                    break;
                case AsioSampleType.Int24LSB:
                case AsioSampleType.Int24MSB:
                    bit = 24;
                    break;
                case AsioSampleType.Int32LSB:
                case AsioSampleType.Int32MSB:
                case AsioSampleType.Float32LSB:
                case AsioSampleType.Float32MSB:
                case AsioSampleType.Int32LSB16:
                case AsioSampleType.Int32LSB18:
                case AsioSampleType.Int32LSB20:
                case AsioSampleType.Int32LSB24:
                case AsioSampleType.Int32MSB16:
                case AsioSampleType.Int32MSB18:
                case AsioSampleType.Int32MSB20:
                case AsioSampleType.Int32MSB24:
                    bit = 32;
                    break;
                case AsioSampleType.Float64LSB:
                case AsioSampleType.Float64MSB:
                    bit = 64;
                    break;
            }
            return bit;
        }
        /// <summary>
        /// Asio输入数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void asio_DataAvailable(object sender, AsioAudioAvailableEventArgs e)
        {
            try
            {
                AsioOut asio = (AsioOut)sender;
                if (asio == null)
                {
                    Log.Error("ASIO声卡信息为空！");
                    return;
                }
                // Bytes per sample and the size of one channel's block, e.g. 512 samples of Int24
                // give 3 * 512 = 1536 bytes.
                int nAudioBitD = GetAudioBit(e.AsioSampleType) / 8;
                int nBufferLen = e.SamplesPerBuffer * nAudioBitD;
                int nSampleLen = e.SamplesPerBuffer;
                int nChannel = e.InputBuffers.Length;
                // One scratch byte array is shared by all channels; each channel is copied into it
                // in full and converted before the next one.
                byte[] recBytes = new byte[nBufferLen];
                float[][] fAudioBuffer = new float[nChannel][];
                float[] fMaxVolumes = new float[nChannel];
                for (int i = 0; i < e.InputBuffers.Length; i++)
                {
                    Marshal.Copy(e.InputBuffers[i], recBytes, 0, nBufferLen);
                    fAudioBuffer[i] = new float[nSampleLen];
                    for (int j = 0; j < e.SamplesPerBuffer; j++)
                    {
                        // Only widths 2, 3 and 4 are converted; for 1- or 8-byte samples no branch
                        // matches and the channel stays all zeros.
                        if (nAudioBitD == 2)
                        {
                            short nVal = BitConverter.ToInt16(recBytes, j * nAudioBitD);
                            fAudioBuffer[i][j] = nVal;
                        }
                        else if (nAudioBitD == 3)
                        {
                            // Reads bytes 1 and 2 of each 3-byte sample as a little-endian short,
                            // which for LSB data is the top 16 bits with the lowest byte dropped.
                            short nVal = BitConverter.ToInt16(recBytes, j * nAudioBitD + 1);
                            fAudioBuffer[i][j] = nVal;
                        }
                        else if (nAudioBitD == 4)
                        {
                            int nVal = BitConverter.ToInt32(recBytes, j * nAudioBitD);
                            // Rescales 32-bit integers to the 16-bit range, e.g. 1073741823 (about
                            // half of Int32.MaxValue) becomes about 16383.5.
                            fAudioBuffer[i][j] = (float)nVal / Int32.MaxValue * Int16.MaxValue;
                        }
                        // 计算峰值
                        if (Math.Abs(fAudioBuffer[i][j]) > fMaxVolumes[i])
                            fMaxVolumes[i] = Math.Abs(fAudioBuffer[i][j]);
                    }
                    // 进行啸叫点检测
                    string strDev = asio.DriverName + "_" + (i + 1).ToString();
                    // Keys are the driver name plus the 1-based channel number, e.g. the second
                    // input is <driver>_2; howl detection runs before the enabled check, so it
                    // also receives disabled channels.
                    if (IsHowlBufferInSelf)
                    {                        
                        int nRet = AudioCompute.acoustics_HowlAudio(fAudioBuffer[i], fAudioBuffer[i].Length, strDev);
                        if (nRet != 0) Log.Error(string.Format("啸叫点检测增加通道{0}长度{1}数据失败,返回{2}", strDev, fAudioBuffer[i].Length, nRet));
                    }

                    // 数据保存
                    if (!IsChannelEnabled(strDev)) continue;
                    // Only enabled channels that have a buffer from SetDataBufferTime are stored,
                    // and the peak written replaces the previous block's value.
                    if (DataBuffers.Contains(strDev))
                    {
                        DataBuffers[strDev].ToType<AudioDataBuffer>().Add(fAudioBuffer[i]);
                        DataBuffers[strDev].ToType<AudioDataBuffer>().PeakValue = fMaxVolumes[i];
                    }
                    // 如果本地RTA
                    if (IsDataBufferInSelf == false)
                    {
                        // RTA is fed only when IsDataBufferInSelf is false, and only for enabled
                        // channels.
                        int nRet = AudioCompute.acoustics_RTAAudio(fAudioBuffer[i], fAudioBuffer[i].Length, strDev);
                        if (nRet != 0) Log.Error(string.Format("RTA增加通道{0}长度{1}数据失败,返回{2}", strDev, fAudioBuffer[i].Length, nRet));
                    }
                }
                // 对空输出通道进行数据填充
                if (AsioCache != null)
                {
                    // One cache read of SamplesPerBuffer values is converted once and copied to
                    // every output buffer, so all output channels play the same signal.
                    int nSampleLenT = e.SamplesPerBuffer;
                    var outBuffer = AsioCache.GetBuffer(nSampleLenT);
                    if (outBuffer == null)
                    {
                        // While the cache is still empty the outputs are left unwritten, but the
                        // input block is still passed to AddAudioToAlgorithm.
                        AddAudioToAlgorithm(asio.DriverName, fAudioBuffer);
                        return;
                    }
                    // Encoding mirrors the input decoding: 3-byte samples put the short in bytes 1
                    // and 2 and leave byte 0 at zero, and 4-byte samples scale the 16-bit value
                    // back up to the Int32 range.
                    byte[] recBytesT = new byte[nBufferLen];
                    for (int j = 0; j < nSampleLenT; j++)
                    {
                        if (nAudioBitD == 2)
                        {
                            short nVal = (short)outBuffer[j];
                            byte[] temBytes = BitConverter.GetBytes(nVal);
                            recBytesT[j * nAudioBitD] = temBytes[0];
                            recBytesT[j * nAudioBitD + 1] = temBytes[1];
                        }
                        else if (nAudioBitD == 3)
                        {
                            short nVal = (short)outBuffer[j];
                            byte[] temBytes = BitConverter.GetBytes(nVal);
                            recBytesT[j * nAudioBitD + 1] = temBytes[0];
                            recBytesT[j * nAudioBitD + 2] = temBytes[1];
                        }
                        else if (nAudioBitD == 4)
                        {
                            int nVal = (int)(outBuffer[j] / Int16.MaxValue * Int32.MaxValue);
                            byte[] temBytes = BitConverter.GetBytes(nVal);
                            recBytesT[j * nAudioBitD] = temBytes[0];
                            recBytesT[j * nAudioBitD + 1] = temBytes[1];
                            recBytesT[j * nAudioBitD + 2] = temBytes[2];
                            recBytesT[j * nAudioBitD + 3] = temBytes[3];
                        }
                    }
                    for (int i = 0; i < e.OutputBuffers.Length; i++)
                    {
                        Marshal.Copy(recBytesT, 0, e.OutputBuffers[i], nBufferLen);
                    }
                    // Tells AsioOut that this handler has filled the output buffers for this
                    // callback.
                    e.WrittenToOutputBuffers = true;
                }
                else
                {
                    e.WrittenToOutputBuffers = false;
                }

                // The override receives the arrays of every input channel, enabled or not, under
                // the driver name.
                AddAudioToAlgorithm(asio.DriverName, fAudioBuffer);
            }
            catch (Exception ex)
            {
                // Any exception in the callback, including a bad cast or index, is logged and the
                // rest of this block's processing is skipped.
                Log.Error("RTAAudioRecieveProcess添加数据失败,返回" + ex.Message);
            }
        }

        /// <summary>
        /// 通道是否启动
        /// </summary>
        /// <param name="sDeviceChannelNo">deviceNo_channelno</param>
        /// <returns></returns>
        public bool IsChannelEnabled(string sDeviceChannelNo)
        {
            // True if at least one entry in Chanels has this key with IsEnabled set; an empty list
            // disables every channel.
            return Chanels.Where(x => x.DeviceChannelNO == sDeviceChannelNo && x.IsEnabled == true).Count() > 0;
        }
        /// <summary>
        /// wavein事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AudioRecieveProcess(object sender, WaveInEventArgs e)
        {
            try
            {
                WaveInEvent waveIn = (WaveInEvent)sender;
                string strDeviceName = "";
                // The sender's device number is mapped back to the name it was opened under; with
                // no match the name stays empty and the keys become _1, _2 and so on.
                foreach (AudioWaveIn v in listWaveIn.Values)
                {
                    if (v.DeviceNumber == waveIn.DeviceNumber)
                    {
                        strDeviceName = v.DeviceName;
                        break;
                    }
                }
                // Samples are read as 16-bit values at a stride of AudioBits / 8 bytes; with
                // 16-bit audio a 1920-byte stereo block gives 960 samples, 480 per channel.
                int iBit = GlobalConfig.instance.AudioBits / 8;
                int nTotalRead = e.BytesRecorded / iBit;
                int nChannel = waveIn.WaveFormat.Channels;                
                float[][] fAudioBuffer = new float[nChannel][];
                for (int i = 0; i < nChannel; i++)
                {
                    // Logs once per channel when the block has fewer than 480 frames; the arrays
                    // are still created and filled.
                    if (nTotalRead / nChannel < 480)
                    {
                        Log.Error($"WaveInProcess.cs/AudioRecieveProcess() ary长度:{Environment.NewLine}{nTotalRead / nChannel}");
                    }
                    fAudioBuffer[i] = new float[nTotalRead / nChannel];
                }
                int streamIndex = 0;
                float[] fMaxVolumes = new float[nChannel];
                for (int i = 0; i < nTotalRead; i++)  //采样个数    
                {
                    short tmpValue = BitConverter.ToInt16(e.Buffer, i * iBit);  
                    float temp = Convert.ToSingle(tmpValue);
                    // Input is interleaved: sample index s goes to channel s % nChannel at
                    // position s / nChannel, so in stereo index 3 lands in channel 1, frame 1.
                    fAudioBuffer[streamIndex % nChannel][streamIndex / nChannel] = temp;
                    if (Math.Abs(temp) > fMaxVolumes[streamIndex % nChannel])
                        fMaxVolumes[streamIndex % nChannel] = Math.Abs(temp);
                    streamIndex++;
                }
                for (int i = 0; i < nChannel; i++)
                {
                    string str = strDeviceName + "_" + (i + 1).ToString();               
                    // 进行啸叫点检测
                    if (IsHowlBufferInSelf)
                    {
                        int nRet = AudioCompute.acoustics_HowlAudio(fAudioBuffer[i], fAudioBuffer[i].Length, str);
                        if (nRet != 0) Log.Error(string.Format("啸叫点检测增加通道{0}长度{1}数据失败,返回{2}", str, fAudioBuffer[i].Length, nRet));
                    }

                    // 数据保存
                    if (!IsChannelEnabled(str)) continue;
                    if (DataBuffers.Contains(str))
                    {
                        DataBuffers[str].ToType<AudioDataBuffer>().Add(fAudioBuffer[i]);
                        DataBuffers[str].ToType<AudioDataBuffer>().PeakValue = fMaxVolumes[i];
                    }                    
                    // 如果本地RTA
                    if (IsDataBufferInSelf == false)
                    {
                        int nRet = AudioCompute.acoustics_RTAAudio(fAudioBuffer[i], fAudioBuffer[i].Length, str);
                        if (nRet != 0) Log.Error(string.Format("RTA增加通道{0}长度{1}数据失败,返回{2}", str, fAudioBuffer[i].Length, nRet));
                    }
                }
                // Called once after all channels are handled, with the arrays of every channel,
                // enabled or not.
                AddAudioToAlgorithm(strDeviceName, fAudioBuffer);
            }
            catch (Exception ex)
            {
                Log.Error("RTAAudioRecieveProcess添加数据失败,返回" + ex.Message);
            }
        }
        /// <summary>
        /// 增加数据到算法
        /// </summary>
        /// <param name="audio"></param>
        public virtual void AddAudioToAlgorithm(string devName, float[][] audio)
        { 
        }
        /// <summary>
        /// 获取声道音量
        /// </summary>
        /// <param name="DeviceChannelNo"></param>
        /// <returns></returns>
        public int GetVolume(string DeviceChannelNo)
        {
            // -999 marks a key with no buffer and is far below the -90 that the quietest real
            // channel reads.
            if (!DataBuffers.ContainsKey(DeviceChannelNo))
                return -999;
            AudioDataBuffer Out = DataBuffers[DeviceChannelNo].ToType<AudioDataBuffer>();
            // Peak in dBFS against 16-bit full scale, for example a peak of 3277 gives about -20;
            // a silent channel (peak below 1) reads -90.
            double vol = 20 * Math.Log10((Math.Max(Out.PeakValue, 1) / 32767));
            // The int cast truncates toward zero, so -20.4 and -20.9 both become -20.
            int nVol = (int)vol;
            return nVol;
        }
        /// <summary>
        /// 输出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AudioOutRecieveProcess(string deviceNumber, object sender, WaveInEventArgs e)
        {
            try
            {   
                // The sender is a WASAPI loopback capture; each 4-byte sample is read as a float
                // and scaled by Int16.MaxValue into the range the other paths use, so 0.5 becomes
                // about 16383.5.
                WasapiLoopbackCapture waveIn = (WasapiLoopbackCapture)sender;
                int iBit = 4;
                int nTotalRead = e.BytesRecorded / iBit;
                int nChannel = waveIn.WaveFormat.Channels;
                // An empty block is replaced by CaptureTime ms of values: 48000 Hz, 2 channels and
                // CaptureTime 10 give 48 * 2 * 10 = 960 values, 480 per channel; integer division
                // makes 44100 Hz count as 44 per ms.
                if (nTotalRead == 0)
                    nTotalRead = GlobalConfig.instance.SampleRate / 1000 * nChannel * CaptureTime;
                float[][] fAudioBuffer = new float[nChannel][];
                for (int i = 0; i < nChannel; i++)
                {
                    fAudioBuffer[i] = new float[nTotalRead / nChannel];
                }
                int streamIndex = 0;
                float[] fMaxVolumes = new float[nChannel];
                for (int i = 0; i < nTotalRead; i++)  //采样个数    
                {
                    float temp = 0;  
                    if (e.BytesRecorded == 0)
                        temp = 1f;   //当某内录设备被禁用时，值等于0， 【直接赋值 1】避免后面啸叫产生误运算， 避免矩阵出现Nan数据
                    else
                    { 
                        temp = BitConverter.ToSingle(e.Buffer, i * iBit);  
                        temp *= Int16.MaxValue;
                    }   
                    fAudioBuffer[streamIndex % nChannel][streamIndex / nChannel] = temp;
                    if (temp > fMaxVolumes[streamIndex % nChannel])
                        fMaxVolumes[streamIndex % nChannel] = temp;
                    streamIndex++;
                }             

                for (int i = 0; i < nChannel; i++)
                {
                    // The out_ prefix makes these keys differ from input-side keys built from the
                    // same device string.
                    string str = $"out_{deviceNumber}_{i+1}";
                    // This path runs no howl detection and never calls AddAudioToAlgorithm;
                    // disabled channels are skipped entirely.
                    if (!IsChannelEnabled(str)) continue;
                    // 添加数据
                    if (DataBuffers.Contains(str))
                    {
                        DataBuffers[str].ToType<AudioDataBuffer>().Add(fAudioBuffer[i]);
                        DataBuffers[str].ToType<AudioDataBuffer>().PeakValue = fMaxVolumes[i];
                    }
                    // 如果本地RTA                    
                    if (IsDataBufferInSelf == false)
                    {
                        int nRet = AudioCompute.acoustics_RTAAudio(fAudioBuffer[i], fAudioBuffer[i].Length, str);
                        if (nRet != 0)
                            Log.Error(string.Format("RTA增加通道{0}长度{1}数据失败,返回{2}", str, fAudioBuffer[i].Length, nRet));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("AudioOutRecieveProcess添加数据失败,返回" + ex.Message);
            }
        }
        #endregion
    }
}

/*
 * Plays PCM data pushed in by the caller through a DirectSound device found by its description,
 * and can copy the same bytes into a WAV file. Start opens the device and a buffered provider.
 * AddBuffer feeds both the provider and any open writer. Stop clears the buffer, closes the file
 * and stops the device. The provider and the writer share the 48000 Hz, 16-bit mono format taken
 * from Const.
 */
using Elite.galnoFen.Business;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using System;
using System.Threading;

namespace Elite.galnoFen.Business
{
    internal class AudioWaveOut
    {
        private DirectSoundOut m_waveOut = null;
        public BufferedWaveProvider m_bufferedWaveProvider = null;
        private WaveFileWriter m_waveFileWriter = null;
        private WaveFormat m_waveFormat = new WaveFormat(Const.volume_rate, Const.volume_bits, Const.volume_channel);
        public string DeviceName = string.Empty;
        private Guid DeviceGuid = Guid.Empty;
        private Thread AddAudioThread;
        /// <summary>
        /// Needs an exact match between DeviceName and a DirectSound description. Guid.Empty means
        /// no match, which Start reports as -1.
        /// </summary>
        private Guid GetDeviceGuid()
        {
            Guid guid = Guid.Empty;
            foreach (DirectSoundDeviceInfo devInfo in DirectSoundOut.Devices)
            {
                if (devInfo.Description == DeviceName)
                {
                    guid = devInfo.Guid;
                    break;
                }
            }
            return guid;
        }
        public int Start()
        {
            Guid guid = GetDeviceGuid();
            if (guid == Guid.Empty)
            {
                Serilog.Log.Error("未找到声卡！");
                return -1;
            }

            // 50 is the DirectSound latency in milliseconds. The device object is reused across
            // Start calls until Stop clears it, but each Start creates a new provider.
            if (m_waveOut == null) m_waveOut = new DirectSoundOut(guid, 50);
            m_bufferedWaveProvider = new BufferedWaveProvider(m_waveFormat);
            // With overflow discarding, AddSamples drops data that does not fit instead of
            // throwing. The length is in bytes, so 14400000 / (48000 × 2 × 1) = 150 seconds of
            // audio fit.
            m_bufferedWaveProvider.DiscardOnBufferOverflow = true;
            m_bufferedWaveProvider.BufferLength = Const.length_buffer;
            m_waveOut.Init(m_bufferedWaveProvider);

            //马上开始放音
            m_waveOut.Play();
            return 0;
        }
        private void PlayThread()
        {
            try
            {
                m_waveOut.Play();
                while (m_waveOut != null && m_waveOut.PlaybackState == PlaybackState.Playing)
                {
                    Thread.Sleep(100);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 设备延时采样点个数
        /// </summary>
        public int PlayDelay
        {
            get
            {
                if (m_waveOut != null)
                {
                    return 0;
                }
                return 0;
            }
        }
        /// <summary>
        /// A writer that is already open is kept, so a second call with another file name is
        /// ignored until StopRecording.
        /// </summary>
        public void StartRecording(string file)
        {
            if (m_waveFileWriter == null)
            {
                m_waveFileWriter = new WaveFileWriter(file, m_waveFormat);
            }
        }
        public void StopRecording()
        {
            if (m_waveFileWriter != null)
            {
                m_waveFileWriter.Close();
                m_waveFileWriter = null;
            }
        }
        /// <summary>
        /// Nothing is played or written before Start or after Stop, because the provider is null
        /// then. The file only receives bytes that also went to playback.
        /// </summary>
        public void AddBuffer(byte[] datas, int len)
        {
            if (m_bufferedWaveProvider != null)
            {
                m_bufferedWaveProvider.AddSamples(datas, 0, len);
                if (m_waveFileWriter != null)
                {
                    m_waveFileWriter.Write(datas, 0, len);
                }
            }
        }

        public void Stop()
        {
            if (m_bufferedWaveProvider != null)
            {
                m_bufferedWaveProvider.ClearBuffer();
                m_bufferedWaveProvider = null;
            }
            if (m_waveFileWriter != null)
            {
                m_waveFileWriter.Close();
                m_waveFileWriter = null;
            }
            if (m_waveOut != null)
            {
                m_waveOut.Stop();
                m_waveOut = null;
            }
        }
    }
}

/*
 * Records from the wave-in device chosen by DeviceNumber and hands each filled buffer to the event
 * handler the caller passes to Start. Stop must be given the same handler so it can detach it
 * before the device is stopped and disposed.
 */
using Elite.galnoFen.Business;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using Serilog;
using System;

namespace Elite.galnoFen.Business
{
    internal class AudioWaveIn
    {
        public int SampleRate { get; set; } = Const.volume_rate;
        public int AudioBits { get; set; } = 16;
        public int DeviceNumber { get; set; }
        public string DeviceName { get; set; }
        public int ChannelCount { get; set; }
        private WaveInEvent m_waveIn = null;
        private WaveFormat m_waveFormat = null;
        public int Start(EventHandler<WaveInEventArgs> eventHandler, int CaptureTime)
        {
            try
            {
                // The format is built once, as stereo at SampleRate and AudioBits, and reused on
                // later starts. Changing those properties after the first Start therefore has no
                // effect here.
                if (m_waveFormat == null) m_waveFormat = new WaveFormat(SampleRate, AudioBits, 2);
                m_waveIn = new WaveInEvent();
                m_waveIn.DeviceNumber = DeviceNumber;
                m_waveIn.WaveFormat = m_waveFormat;
                // CaptureTime sets the buffer length in milliseconds, so each DataAvailable
                // carries about that much audio. For example, 100 ms at 48000 Hz, 16-bit stereo is
                // 48000 × 0.1 × 4 = 19200 bytes.
                m_waveIn.BufferMilliseconds = CaptureTime;
                m_waveIn.NumberOfBuffers = 2;
                m_waveIn.DataAvailable += eventHandler;
                m_waveIn.StartRecording();
            }
            catch (Exception e)
            {
                Log.Error("AudioWaveIn开始采集音频失败，原因为：" + e.Message);
                return -1;
            }
            return 0;
        }

        private void AudioPlayThread(object sender, WaveInEventArgs e)
        {
        }
        public void Stop(EventHandler<WaveInEventArgs> eventHandler)
        {
            try
            {
                if (m_waveIn != null)
                {
                    m_waveIn.DataAvailable -= eventHandler;
                    m_waveIn.StopRecording();
                    m_waveIn.Dispose();
                    m_waveIn = null;
                }
            }
            catch (Exception e)
            {
                Log.Error("Stop声卡失败，原因为：" + e.Message);
            }
        }
    }
}

/*
 * Captures what an active playback device is rendering, through WASAPI loopback, and hands each
 * captured block to a delegate supplied by the caller. Start picks the device by comparing name
 * prefixes, creates the capture if none exists, attaches the callback and starts recording. Stop
 * stops, disposes and clears the capture, so a later Start builds a new one.
 */
using Elite.galnoFen.Business;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using Serilog;
using System;
using System.Linq;

namespace Elite.galnoFen.Business
{
    internal class AudioWavOutCap
    {
        public int SampleRate { get; set; } = Const.volume_rate;
        public int AudioBits { get; set; } = 16;
        public int DeviceNumber { get; set; }
        public int ChannelCount { get; set; }

        private WasapiLoopbackCapture capture = null;
        public string DeviceName { get; set; }
        public int Start(DelegateWaveCapture delegateWaveCapture, string devName)
        {
            try
            {
                var enumerator = new MMDeviceEnumerator();
                var endPoints = enumerator.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active);
                MMDevice mainDevice = null;
                string friendlyName = "";
                // Every active render endpoint is checked and the loop does not stop at a match,
                // so the last matching endpoint wins. Names are compared over the shorter length:
                // devName "Speakers" against "Speakers (USB Audio)" compares 8 characters and
                // matches.
                for (int i = 0; i < endPoints.Count; i++)
                {
                    friendlyName = endPoints[i].FriendlyName;
                    int len1 = friendlyName.Length;
                    int len2 = devName.Length;
                    int len = Math.Min(len1, len2);
                    if (devName.Substring(0, len) == friendlyName.Substring(0, len))
                    {
                        mainDevice = endPoints[i];
                    }
                }
                if (mainDevice == null)
                {
                    return -1;
                }

                // A capture that already exists is kept as it is, so the device found above is
                // used only when no capture exists yet.
                if (capture == null)
                {
                    capture = new WasapiLoopbackCapture(mainDevice);
                }
                // Each Start attaches one more handler. The callback receives the DeviceName
                // property, not the devName argument used for matching.
                capture.DataAvailable += (s, a) =>
                {
                    if (delegateWaveCapture != null) delegateWaveCapture(DeviceName, s, a);
                };
                capture.StartRecording();
            }
            catch (Exception e)
            {
                Log.Error("AudioOut开始采集音频失败，原因为：" + e.Message);
                return -1;
            }
            return 0;
        }
        public void Stop()
        {
            if (capture != null)
            {
                capture.StopRecording();
                capture.Dispose();
                capture = null;
            }
        }
    }
}

/*
 * Plays an audio file on a chosen output device with NAudio. Each open method finds the device,
 * either DirectSound by description or WaveOut by a number taken from
 * GlobalConfig.OutputAudioCard. It then builds an AudioFileReader to VolumeSampleProvider chain
 * and initializes the player with it. PlayAction, PauseAction and StopAction drive that player,
 * and the device's PlaybackStopped is forwarded to PlayOverEvent.
 */
using System;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using Serilog;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// NAudio播放文件类
    /// </summary>
    public class NAudioPlayFile
    {
        private IWavePlayer _device = null;
        private AudioFileReader _reader = null;
        private VolumeSampleProvider _volumeProvider = null;

        public event EventHandler PlayOverEvent = null; //播放完成后回调函数
        /// <summary>
        /// Opens the file on the DirectSound device whose Description equals soundName exactly.
        /// Returns false when the file or the device is not found.
        /// </summary>
        public bool OpenFileDirect(string fileName, string soundName)
        {
            // Every open first disposes the previous reader and device, so one instance plays one
            // file at a time.
            DisposeAll();
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    return false;
                }

                Guid deviceGuid = Guid.Empty;
                bool boValue = false;
                // Exact match on the DirectSound device description. If nothing matches, the
                // method returns false before the file is opened.
                foreach (var device in DirectSoundOut.Devices)
                {
                    if (device.Description == soundName)
                    {
                        deviceGuid = device.Guid;
                        boValue = true;
                        break;
                    }
                }

                if (!boValue)
                {
                    return false;
                }
                _device = new DirectSoundOut(deviceGuid);

                _reader = new AudioFileReader(fileName);
                // A volume of 1 passes samples through unchanged.
                _volumeProvider = new VolumeSampleProvider(_reader)
                {
                    Volume = 1f
                };
                _device.Init(_volumeProvider);

                // Subscribed only after Init succeeds; DisposeDevice removes it again.
                _device.PlaybackStopped += Device_OnPlaybackStopped;
                return true;
            }
            catch (Exception ex)
            {
                DisposeAll();
                Log.Error($"NAudioPlayFile.cs/OpenFileDirect() Exception:{Environment.NewLine}{ex}");
                return false;
            }
        }

        public bool OpenFileWave(string fileName, string soundName)
        {
            DisposeAll();

            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    return false;
                }

                // Stays -1 when no configured output card has this name. WaveOutEvent treats
                // device number -1 as the default output device, so an unknown name plays there
                // instead of failing.
                int nDeviceNo = -1;
                foreach (var card in GlobalConfig.instance.OutputAudioCard)
                {
                    if (card.DeviceName == soundName)
                    {
                        nDeviceNo = card.DeviceNO;
                        break;
                    }
                }

                _device = new WaveOutEvent() { DeviceNumber = nDeviceNo };
                _reader = new AudioFileReader(fileName);
                _volumeProvider = new VolumeSampleProvider(_reader)
                {
                    Volume = 1f
                };

                _device.Init(_volumeProvider);

                _device.PlaybackStopped += Device_OnPlaybackStopped;

                return true;
            }
            catch (Exception ex)
            {
                DisposeAll();

                // Unlike OpenFileDirect, errors here are shown in a message box rather than
                // logged.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        private void DisposeAll()
        {
            _reader?.Dispose();
            DisposeDevice();
        }

        private void DisposeDevice()
        {
            if (_device != null)
            {
                // Unsubscribed before Dispose so that the device being torn down no longer
                // forwards a stop to PlayOverEvent.
                _device.PlaybackStopped -= Device_OnPlaybackStopped;
                _device.Dispose();
            }
        }

        /// <summary>
        /// Runs both at the natural end of the file and after StopAction. The StoppedEventArgs
        /// passed on carries any playback exception.
        /// </summary>
        private void Device_OnPlaybackStopped(object obj, StoppedEventArgs arg)
        {
            if (PlayOverEvent != null)
            {
                PlayOverEvent(this, arg);
            }
        }

        /// <summary>
        /// Reflects only the last Play, Pause or Stop call made on this object.
        /// </summary>
        public bool IsPlaying = false;
        public void PlayAction()
        {
            _device?.Play();
            IsPlaying = true;
        }

        public void PauseAction()
        {
            _device?.Pause();
            IsPlaying = false;
        }

        public void StopAction()
        {
            _device?.Stop();
            if (_reader != null)
            {
                // Rewinds the reader so the next PlayAction starts from the beginning on the same
                // device, without reopening the file.
                _reader.Position = 0;
            }
            IsPlaying = false;
        }
    }
}

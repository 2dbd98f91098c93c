/*
 * Plays an audio file through WaveOut or, when GlobalConfig.IsSoundCardAsio is set, through an
 * ASIO driver named by soundName. Files not marked local are read whole and AES-decrypted. The
 * decrypted audio is written to a fixed cache file under CapturePath and played from there. A
 * WinForms timer polls every 250 ms while playing and calls StopAction once the reader reaches its
 * end. The device's PlaybackStopped then clears IsPlaying, raises PlayOverEvent and deletes the
 * cache file. StopAction disposes the reader, so every new play needs a fresh open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Serilog;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// NAudio播放文件类
    /// </summary>
    public class NAudioPlayFileNew
    {
        private IWavePlayer _device = null;
        private AudioFileReader _reader = null;
        private VolumeSampleProvider _volumeProvider = null;

        public event EventHandler PlayOverEvent = null; //播放完成后回调函数
        public bool IsPlaying = false;

        /// <summary>
        /// A WinForms timer raises Tick through the message loop of the thread that created it, so
        /// this object should be created and used on the UI thread.
        /// </summary>
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        public NAudioPlayFileNew()
        {
            timer1.Interval = 250;
            timer1.Tick += new EventHandler(OnTimerTick);
        }

        /// <summary>
        /// Same lookup as NAudioPlayFile.OpenFileDirect: exact Description match, and false when
        /// nothing matches.
        /// </summary>
        public bool OpenFileDirect(string fileName, string soundName)
        {
            DisposeAll();
            try
            {
                if (!File.Exists(fileName))
                {
                    return false;
                }

                Guid deviceGuid = Guid.Empty;
                bool boValue = false;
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
                Log.Error($"NAudioPlayFile.cs/OpenFileDirect() Exception:{Environment.NewLine}{ex}");
                return false;
            }
        }

        public bool OpenFileWave(string fileName, string soundName, bool IsLocal)
        {
            DisposeAll();
            try
            {

                if (!File.Exists(fileName))
                {
                    return false;
                }

                if(!GlobalConfig.instance.IsSoundCardAsio)
                {
                    int nDeviceNo = -1;
                    SoundOperate soundOperate = new SoundOperate();
                    // The output list comes from SoundOperate on each call, not from
                    // GlobalConfig.OutputAudioCard.
                    List<SoundDeviceInfo> lstAndroidOutput = soundOperate.GetOutputDevices(null);
                    foreach (var card in lstAndroidOutput)
                    {
                        if (card.DeviceName == soundName)
                        {
                            nDeviceNo = card.DeviceNO;
                            break;
                        }
                    }

                    // As in NAudioPlayFile, -1 selects the default output device when the name is
                    // not found.
                    _device = new WaveOutEvent() { DeviceNumber = nDeviceNo };
                    if(IsLocal)
                    {
                        // Local files go straight from the reader to the device, with no volume
                        // stage.
                        _reader = new AudioFileReader(fileName);
                        _reader.Position = 0;
                        _device.Init(_reader);

                        _device.PlaybackStopped += Device_OnPlaybackStopped;
                    }
                    else
                    {
                        // The whole file is read into memory and decrypted with a key taken as the
                        // MD5 hex string of a fixed text.
                        byte[] byteFiles = File.ReadAllBytes(fileName);
                        string pass = GetMD5Hash("<audio-decryption-passphrase>");
                        byte[] b=AesHelper.Decrypt(byteFiles,pass);
                        // Every open overwrites the same cache file. The SSQE\Cache folder must
                        // already exist, because WriteAllBytes does not create folders and the
                        // exception makes the method return false.
                        string filename1= Path.Combine(GlobalConfig.instance.CapturePath, @"SSQE\Cache", "Temp.cache");
                        File.WriteAllBytes(filename1, b);

                        _reader = new AudioFileReader(filename1);
                        _reader.Position = 0;
                        _device.Init(_reader);

                        _device.PlaybackStopped += Device_OnPlaybackStopped;
                    }
                }
                else
                {
                    // AsioOut looks the driver up by name; an unknown name throws, and the catch
                    // turns that into false.
                    _device = new AsioOut(soundName);
                    if (IsLocal)
                    {                     
                        _reader = new AudioFileReader(fileName);
                        _reader.Position = 0;
                        _device.Init(_reader);
                        _device.PlaybackStopped += Device_OnPlaybackStopped;
                    }
                    else
                    {
                        // Same decrypt-and-cache steps as the WaveOut branch, with the same single
                        // cache file.
                        byte[] byteFiles = File.ReadAllBytes(fileName);
                        string pass = GetMD5Hash("<audio-decryption-passphrase>");
                        byte[] b = AesHelper.Decrypt(byteFiles, pass);
                        string filename1 = Path.Combine(GlobalConfig.instance.CapturePath, @"SSQE\Cache", "Temp.cache");
                        File.WriteAllBytes(filename1, b);

                        _reader = new AudioFileReader(filename1);
                        _reader.Position = 0;
                        _device.Init(_reader);
                        _device.PlaybackStopped += Device_OnPlaybackStopped;
                    }
                }

                return true;
            }
            catch (Exception)
            {
                DisposeAll();
                return false;
            }
        }

        /// <summary>
        /// Stops only while the device reports Playing and the reader has reached its length. A
        /// paused device is left alone even though the timer keeps ticking.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            if (_device != null)
            {
                if (_device.PlaybackState == PlaybackState.Playing)
                {
                    if (_reader.Position >= _reader.Length)
                    {
                        StopAction();
                    }
                }
            }
        }

        private void DisposeAll()
        {
            // Releases the device before the reader it was initialized with.
            DisposeDevice();
            _reader?.Dispose();          
        }

        private void DisposeDevice()
        {
            if (_device != null)
            {
                _device.PlaybackStopped -= Device_OnPlaybackStopped;
                _device.Dispose();
            }
        }

        private void Device_OnPlaybackStopped(object obj, StoppedEventArgs arg)
        {
            // The device also stops by itself at the end of the file, before the timer sees it.
            IsPlaying = false;
            try

            {
                if (PlayOverEvent != null)
                {
                    PlayOverEvent(this, arg);
                }
                // Deletes the cache file on every stop, including after a local file, so a
                // decrypted copy is removed once playback ends.
                string fileName = Path.Combine(GlobalConfig.instance.CapturePath, @"SSQE\Cache", "Temp.cache");
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            catch (Exception ex)
            {
                // An exception from a subscriber or from the delete tears down device and reader
                // and is logged, not rethrown.
                DisposeAll();
                Log.Error($"NAudioPlayFileNew.cs/Device_OnPlaybackStopped Exception:{Environment.NewLine}{ex}");             
            }
        }

        public void PlayAction()
        {
            _device?.Play();
            IsPlaying = true;
            // Starts the end-of-file poll; StopAction switches it off again.
            timer1.Enabled = true;
        }

        public void PauseAction()
        {
            _device?.Pause();
            IsPlaying = false;
        }

        public void StopAction()
        {
            _device?.Stop();
            timer1.Enabled = false;
            if (_reader != null)
            {
                // The reader is disposed rather than rewound, so playing again needs OpenFileWave
                // or OpenFileDirect first.
                _reader.Dispose();
            }
            IsPlaying = false;
        }

        /// <summary>
        /// Returns the 16-byte MD5 digest as 32 uppercase hex characters; for example, a byte 0x0A
        /// is written as "0A".
        /// </summary>
        public static string GetMD5Hash(string str)
        {
            StringBuilder sb = new StringBuilder();

            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
                for (int i = 0, l = bytes.Length; i < l; i++)
                    sb.Append(bytes[i].ToString("X2"));
            }

            return sb.ToString();
        }
    }
}

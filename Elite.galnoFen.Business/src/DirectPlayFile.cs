/*
 * Plays a WAV file on a DirectSound output device picked by its description, through a chain of
 * WaveFileReader, LoopStream, WaveChannel32 and DirectSoundOut. StartPlay stops any current
 * playback first, and because StopPlay drops the device, each start builds a new chain using the
 * stored volume. SetPlayVolume adjusts the channel stream of the open chain, and GetCache reads
 * 16-bit samples back from the loop stream as floats.
 */
using System;
using System.Windows.Forms;
using NAudio.Wave;
using NAudio.Dsp;

namespace Elite.galnoFen.Business
{
    public class DirectPlayFile
    {
        private static DirectPlayFile _instance;
        private AudioFileReader waveReader;
        DirectSoundOut soundOut = null;
        WaveOut waveOut = null;

        public static DirectPlayFile Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DirectPlayFile();
                }
                return _instance;
            }
        }
        /// <summary>
        /// Applied to the channel stream when playback starts and on each SetPlayVolume while a
        /// device is open; the device volume itself stays at 1.0.
        /// </summary>
        private float playVolume = 0.1f;
        /// <summary>
        /// 设置播放音量
        /// </summary>
        /// <param name="volume"></param>
        public void SetPlayVolume(float volume)
        {
            playVolume = volume;
            // The volume reaches the channel stream only while a device is open, and any exception
            // is swallowed; otherwise the stored value is applied at the next start.
            if (soundOut != null)
            {
                try
                {
                    wc.Volume = playVolume;
                }
                catch (Exception e)
                {
                    string msg = e.Message;
                }
            }
        }

        public void InitCache()
        {
            if (loop != null)
            {
                loop.InitCacheBuffer();
            }
        }

        public float[] GetCache(int len)
        {
            if (loop != null)
            {
                // Asks the loop stream for two bytes per sample and returns null if it returns
                // none; each byte pair is read as an Int16 and kept as a float without scaling, so
                // a sample of -300 gives -300.0f.
                byte[] datas = loop.GetCacheBuffer(len * 2);
                if (datas == null)
                {
                    return null;
                }
                float[] Bufferdatas = new float[len];

                for (int i = 0; i < len; i++)
                {
                    Int16 val = BitConverter.ToInt16(datas, i * 2);
                    float val1 = Convert.ToSingle(val);
                    Bufferdatas[i] = val1;
                }
                return Bufferdatas;
            }

            return null;
        }


        WaveChannel32 wc = null;
        WaveFileReader reader = null;
        LoopStream loop = null;
        private bool PlayWav(string filename, string soundName, bool isLoop=true)
        {
            bool isExist = false;
            Guid devGuid = Guid.Empty;
            // The description must match exactly; when no device matches, false is returned before
            // StopPlay, so any current playback continues.
            foreach (DirectSoundDeviceInfo device in DirectSoundOut.Devices)
            {
                if (device.Description == soundName)
                {
                    devGuid = device.Guid;
                    isExist = true;
                    break;
                }
            }
            if (!isExist)
            {
                return false;
            }
           
            StopPlay();
             reader = new WaveFileReader(filename);
            loop = new LoopStream(reader);
            loop.EnableLooping = isLoop;
            // StopPlay has just set soundOut to null, so this block builds a new output and
            // channel on every start.
            if (soundOut == null)
            {
                soundOut = new DirectSoundOut(devGuid);
                soundOut.PlaybackStopped += OnPlaybackStopped;
                wc = new WaveChannel32(loop);
                wc.Volume = playVolume;
                soundOut.Init(wc);
                soundOut.Volume = 1.0f;
            }
            soundOut.Play();
            return true;
        }


        //播放结束事件
         public event EventHandler PlayStoppedEvent = new EventHandler(
            (a, e) => { }
            );
        /// <summary>
        /// The event is raised first, and its initial empty handler means the invocation never
        /// meets null. The reader is closed only when the stopping device is the current one, so a
        /// late stop event from a replaced device cannot close the new reader.
        /// </summary>
        void OnPlaybackStopped(object sender, StoppedEventArgs e)
        {
            PlayStoppedEvent(this, EventArgs.Empty);
            if (reader != null && sender == soundOut)
            {
                reader.Close();
                reader = null;
            }
        }
       

        /// <summary>
        /// Stops and drops the device and closes the reader, clearing both fields so that a
        /// repeated call does nothing more.
        /// </summary>
        public void StopPlay()
        {
            if (soundOut != null)
            {
                
                soundOut.Stop();
                soundOut = null;
            }

            if (waveOut != null)
            {
                waveOut.Stop();
                waveOut = null;
            }
            if (reader != null)
            {
                reader.Close();
                reader = null;
            }
        }

        public bool StartPlay(string file,string soundName,bool isLoop=true)
        {
            return PlayWav(file, soundName,isLoop);
        }
    }
}

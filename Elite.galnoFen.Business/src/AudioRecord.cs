/*
 * Writes 16-bit mono 48 kHz PCM WAV files, either in one call from a float or byte buffer, or by
 * appending float blocks to the same file over several calls. CreateSoundFile opens the file and
 * writes a 44-byte RIFF header whose two size fields are zero placeholders. Each save method then
 * appends the sample bytes and seeks back to patch the RIFF size at offset 4 and the data size at
 * offset 40. SaveWavDatas keeps each file's AudioFileInfo in a hashtable, so later calls reopen
 * the file and add to its running data size.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;


namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 声音录制类
    /// </summary>
    internal class AudioRecord
    {
        protected static AudioRecord _instance;
        /// <summary>
        /// Creates the single shared recorder on first access, so every caller of Instance shares
        /// the same append hashtable.
        /// </summary>
        public static AudioRecord Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AudioRecord();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 产生wav声音文件头
        /// </summary>
        /// <returns></returns>
        private MyWaveFormat CreateWaveFormat()
        {
            MyWaveFormat format = new MyWaveFormat(48000, 16, 1);
            format.wFormatTag = 1;
            format.nSamplesPerSec = 48000;
            format.wBitsPerSample = 16;
            format.nChannels = 1;
            // Block align is channels times bytes per sample, 1 × 2 = 2, and the average byte rate
            // is 2 × 48000 = 96000.
            format.nBlockAlign = (System.Int16)(format.nChannels * (format.wBitsPerSample / 8));
            format.nAvgBytesPerSec =format.nBlockAlign * format.nSamplesPerSec;
            return format;
        }

        private AudioFileInfo CreateSoundFile(string filename)
        {
            AudioFileInfo info = new AudioFileInfo();
            try
            {
                // Any failure creating the directory or opening the file is caught and turned into
                // a null result, which every caller checks and then returns without writing
                // anything.
                string dirName = Path.GetDirectoryName(filename);
                if (!Directory.Exists(dirName))
                {
                    Directory.CreateDirectory(dirName);
                }
                info.stream = new FileStream(filename, FileMode.Create);
                info.writer = new BinaryWriter(info.stream);
            }
            catch
            {
                info.writer = null;
                info.stream = null;
                return null;
            }

            info.format = CreateWaveFormat();

            char[] char_RIFF = { 'R', 'I', 'F', 'F' };
            char[] char_WAVE = { 'W', 'A', 'V', 'E' };
            char[] char_fmt = { 'f', 'm', 't', ' ' };
            char[] char_data = { 'd', 'a', 't', 'a' };

            Int16 wFormatTag = 1;
            Int32 fmtChunkSize = 16;
            Int32 wavSize = 0;
            Int16 blockAlign = 0;

            // Only the four 8/16-bit mono/stereo combinations set a block align, and any other
            // combination leaves it 0; the fixed format from CreateWaveFormat gives 2, matching
            // nBlockAlign.
            if (8 == info.format.wBitsPerSample && 1 == info.format.nChannels) blockAlign = 1;
            else if ((8 == info.format.wBitsPerSample && 2 == info.format.nChannels)
                || (16 == info.format.wBitsPerSample && 1 == info.format.nChannels)) blockAlign = 2;
            else if (16 == info.format.wBitsPerSample && 2 == info.format.nChannels) blockAlign = 4;

            // The header written below must stay 44 bytes long, because the save methods patch the
            // sizes at the fixed offsets 4 and 40; wavSize and the final 0 are the placeholders
            // they overwrite.
            info.writer.Write(char_RIFF);
            info.writer.Write(wavSize);
            info.writer.Write(char_WAVE);
            info.writer.Write(char_fmt);
            info.writer.Write(fmtChunkSize);
            info.writer.Write(wFormatTag);
            info.writer.Write(info.format.nChannels);
            info.writer.Write(info.format.nSamplesPerSec);
            info.writer.Write(info.format.nAvgBytesPerSec);
            info.writer.Write(blockAlign);
            info.writer.Write(info.format.wBitsPerSample);
            info.writer.Write(char_data);
            info.writer.Write(0);
            return info;
        }

        private byte[] GetAudioBytes(float[] audio,int len)
        {
          
            // Each sample becomes two bytes, and the float is cast straight to short, so input
            // must already be in 16-bit sample units rather than -1..1, and fractions are dropped;
            // len must not exceed audio.Length.
            int count = len * 2;
            byte[] buffer = new byte[count];
            for (int i = 0; i < len; i++)
            {
                 
                short val = (short)(audio[i]);
               
                byte[] buff = BitConverter.GetBytes(val);
                buffer[i * 2] = buff[0];
                buffer[i * 2 + 1] = buff[1];
            }
            return buffer;
        }
        public void SaveAudioFile(float[] audio,int len, string file)
        {

            if (File.Exists(file))
            {
                File.Delete(file);
            }
            AudioFileInfo info = CreateSoundFile(file);
            if (info == null)
            {
                return;
            }
            info.writer.Seek(0, SeekOrigin.End);
            byte[] buffer = GetAudioBytes(audio,len);
            info.writer.Write(buffer, 0, buffer.Length);
            info.size += buffer.Length;

            // The RIFF size is the file length minus 8, which is the data length plus 36 header
            // bytes; for example 1000 samples give 2000 data bytes and a RIFF size of 2036.
            info.writer.Seek(4, SeekOrigin.Begin);
            info.writer.Write(info.size + 36);

            // Offset 40 is the data chunk's length field, just after the "data" tag.
            info.writer.Seek(40, SeekOrigin.Begin);
            info.writer.Write(info.size);
            info.writer.Seek(0, SeekOrigin.End);
            info.writer.Close();
            info.stream.Close();
           
        }

      
        /// <summary>
        /// 保存wav
        /// </summary>
        /// <param name="datas">数据</param>
        /// <param name="len">长度</param>
        /// <param name="file">文件名</param>
        public void SaveAudioFile(byte[] datas, int len, string file)
        {
           
            if (File.Exists(file))
            {
                File.Delete(file);
            }
            AudioFileInfo info = CreateSoundFile(file);
            if (info == null)
            {
                return;
            }
            info.writer.Seek(0, SeekOrigin.End);
            // The first len bytes are written unchanged, so they must already be 16-bit mono PCM
            // to match the header.
            info.writer.Write(datas, 0, len);
            info.size += len;

            info.writer.Seek(4, SeekOrigin.Begin);
            info.writer.Write(info.size + 36);

            info.writer.Seek(40, SeekOrigin.Begin);
            info.writer.Write(info.size);
            info.writer.Seek(0, SeekOrigin.End);
            info.writer.Close();
            info.stream.Close();
           
        }
       
        /// <summary>
        /// Appends one block per call: a known filename reopens the existing file and keeps its
        /// stored running size, while a new one gets a fresh header. The stream is closed after
        /// every call so the file is complete between blocks, and deleting the file between calls
        /// makes the FileMode.Open reopen throw.
        /// </summary>
        public void SaveWavDatas(float[] audio, int len, string filename)
        {
           
            AudioFileInfo info = null;
            if (m_hashtable.Contains(filename))
            {
                info = (AudioFileInfo)m_hashtable[filename];
                info.stream = new FileStream(filename, FileMode.Open);
                info.writer = new BinaryWriter(info.stream);
            }
            else
            {
                info = CreateSoundFile(filename);
                if (info != null) m_hashtable.Add(filename, info);
            }
            if (info == null)
            {
                return;
            }
            info.writer.Seek(0, SeekOrigin.End);
           
            byte[] buffer = GetAudioBytes(audio, len);
            info.writer.Write(buffer, 0, buffer.Length);
            info.size += buffer.Length;

            info.writer.Seek(4, SeekOrigin.Begin);
            info.writer.Write(info.size + 36);

            info.writer.Seek(40, SeekOrigin.Begin);
            info.writer.Write(info.size);
            info.writer.Seek(0, SeekOrigin.End);
            info.writer.Close();
            info.stream.Close();

            m_hashtable[filename] = info;

        }
        /// <summary>
        /// Maps each file name to its AudioFileInfo for SaveWavDatas; entries are never removed, so
        /// reusing a name keeps adding to the same size count.
        /// </summary>
        private Hashtable m_hashtable = new Hashtable();
    }
}

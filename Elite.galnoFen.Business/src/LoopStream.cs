using Elite.galnoFen.Business;
using NAudio.Wave;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// Wraps a wave stream so reading past its end restarts at the beginning while EnableLooping is
    /// true.
    /// </summary>
    public class LoopStream : WaveStream
    {
        WaveStream sourceStream;
        List<byte> CacheBuffer = new List<byte>();
        Mutex mutexCache = new Mutex();
        /// <summary>
        /// Creates a new Loop stream
        /// </summary>
        /// <param name="sourceStream">The stream to read from. Note: the Read method of this stream should return 0 when it reaches the end
        /// or else we will not loop to the start again.</param>
        public LoopStream(WaveStream sourceStream)
        {
            this.sourceStream = sourceStream;
            this.EnableLooping = true;
        }

        /// <summary>
        /// Use this to turn looping on or off
        /// </summary>
        public bool EnableLooping { get; set; }

        /// <summary>
        /// Return source stream's wave format
        /// </summary>
        public override WaveFormat WaveFormat
        {
            get { return sourceStream.WaveFormat; }
        }

        /// <summary>
        /// LoopStream simply returns
        /// </summary>
        public override long Length
        {
            get { return this.sourceStream.Length; }
        }

        /// <summary>
        /// LoopStream simply passes on positioning to source stream
        /// </summary>
        public override long Position
        {
            get { return sourceStream.Position; }
            set { sourceStream.Position = value; }
        }
        public void InitCacheBuffer()
        {
            mutexCache.WaitOne();
            CacheBuffer.Clear();
            mutexCache.ReleaseMutex();
        }
        /// <summary>
        /// 获取缓存数据
        /// </summary>
        /// <param name="len"></param>
        /// <returns>返回长度为len的数据，不存在则返回null</returns>
        public byte[] GetCacheBuffer(int len)
        {
            // The count is checked while the mutex is held, so no other thread can change the
            // list in between.
            mutexCache.WaitOne();
            try
            {
                if (len > CacheBuffer.Count)
                {
                    return null;
                }
                byte[] b = new byte[len];
                // Removing from the front of a List shifts all remaining bytes, so each removal costs
                // time proportional to the cache size.
                for (int i = 0; i < len; i++)
                {
                    b[i] = CacheBuffer[0];
                    CacheBuffer.RemoveAt(0);
                }

                return b;
            }
            finally
            {
                mutexCache.ReleaseMutex();
            }
        }
        private void AddCacheBuffer(byte[] buff)
        {
            mutexCache.WaitOne();
            for (int i = 0; i < buff.Length; i++)
            {
                CacheBuffer.Add(buff[i]);
            }
            mutexCache.ReleaseMutex();
        }
        /// <summary>
        /// LoopStream将透传操作落实到一个字节流上强制进行循环
        /// LoopStream simply substitutes any zero bytes read from the source stream at the start with bytes read immediately after the end
        /// </summary>
        /// <param name="buffer">填充的缓冲器</param>
        /// <param name="offset">填充的偏移量</param>
        /// <param name="count">期望的字节数</param>
        /// <returns></returns>
        public override int Read(byte[] buffer, int offset, int count)
        {
            int totalBytesRead = 0;

            while (totalBytesRead < count)
            {
                try
                {
                    int bytesRead = sourceStream.Read(buffer, offset + totalBytesRead, count - totalBytesRead);
                    if (bytesRead == 0)
                    {
                        // A zero read at position 0 means the source is empty; stopping here
                        // avoids an endless loop.
                        if (sourceStream.Position == 0 || !EnableLooping)
                        {
                            // something wrong with the source stream
                            break;
                        }
                        // loop
                        sourceStream.Position = 0;
                    }
                    totalBytesRead += bytesRead;
                }
                catch (Exception e)
                {
                    // Any read error ends the read and returns the bytes gathered so far.
                    break;
                }
            }
            return totalBytesRead;
        }

    }
}

/*
 * Holds a fixed-size float cache that is filled in blocks and read back in blocks by the ASIO
 * output path in WaveInProcess. Reads replay the filled region in a loop unless PlayOnce is set.
 * curPoint is the read position and cacheLen is the end of the filled region. Reading past
 * cacheLen wraps back to index 0. Appending past the capacity wraps the write position round to
 * the start, and cacheLen then marks where writing stopped.
 */
using System;

namespace Elite.galnoFen.Business
{
    public class AsioDataBuffer
    {
        private float[] cacheBuffer = null;
        /// <summary>
        /// Read position for the next GetBuffer; neither AddBuffer overload moves it, so refilling
        /// the cache does not rewind playback.
        /// </summary>
        private int curPoint = 0;
        /// <summary>
        /// End of the filled region and the write position for the next appended block; 0 means
        /// empty, which makes GetBuffer return null.
        /// </summary>
        private int cacheLen = 0;
        private int cacheMaxLen = 0;
        /// <summary>
        /// When true, a read that would run past cacheLen returns zeros instead of wrapping, and
        /// the read position stays where it was.
        /// </summary>
        private bool playOnce = false;
        public bool PlayOnce
        {
            get { return playOnce; }
            set { playOnce = value; }
        }
        public AsioDataBuffer(int len)
        {
            cacheBuffer = new float[len];
            curPoint = 0;
            cacheLen = 0;
            cacheMaxLen = len;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="len"></param>
        public void InitAsioCache(int len)
        {
            cacheBuffer = new float[len];
            curPoint = 0;
            cacheLen = 0;
            cacheMaxLen = len;
        }
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="datas"></param>
        public void AddBuffer(float[] datas)
        {
            // Data longer than the cache is truncated to cacheMaxLen, and cacheLen below records
            // the truncated length.
            int cTotal = Math.Min(cacheMaxLen, datas.Length);
            // Writing starts at index 0, so the previous contents are replaced rather than
            // appended to.
            Array.Copy(datas, cacheBuffer, cTotal);

            cacheLen = cTotal;
        }
        /// <summary>
        /// 添加指定数量数据
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="len"></param>
        public void AddBuffer(float[] datas, int len)
        {
            // 缓存数据
            if (cacheLen + len > cacheMaxLen)
            {
                // Wrapping path: with capacity 1000, cacheLen 900 and len 256, it copies 100
                // samples to 900..999, wraps, copies 156 to 0..155, and leaves cacheLen at 156.
                int tmpPoint = cacheLen;
                if (tmpPoint >= cacheMaxLen) tmpPoint -= cacheMaxLen;
                int cpCount = 0;
                while (true)
                {
                    int nCopy = Math.Min(cacheMaxLen - tmpPoint, len - cpCount);
                    Array.Copy(datas, cpCount, cacheBuffer, tmpPoint, nCopy);
                    tmpPoint += nCopy;
                    cpCount += nCopy;
                    if (tmpPoint >= cacheMaxLen) tmpPoint = 0;
                    if (cpCount >= len) break;
                }
                cacheLen = tmpPoint;
            }
            else
            {
                Array.Copy(datas, 0, cacheBuffer, cacheLen, len);
                cacheLen += len;                
            }            
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public float[] GetBuffer(int length)
        {
            if (cacheLen == 0)
            {
                return null;
            }
            float[] data = new float[length];
            if (length > cacheLen - curPoint)
            {
                if (playOnce)
                {
                    return data;
                }
                // ln is where reading wraps: the filled end, or the full capacity when a wrapping
                // append left cacheLen behind curPoint; after the first pass it is cacheLen. With
                // cacheLen 1000, curPoint 900 and length 256, it copies 100, wraps to 0, copies
                // 156 and leaves curPoint at 156.
                int ln = cacheLen;
                if (cacheLen - curPoint < 0)
                {
                    ln = cacheMaxLen;
                }
                int cpCount = 0;
                while (true)
                {
                    int cp = Math.Min(length - cpCount, ln - curPoint);
                    Array.Copy(cacheBuffer, curPoint, data, cpCount, cp);
                    curPoint += cp;
                    if (curPoint >= ln) curPoint = 0;
                    cpCount += cp;
                    if (length - cpCount <= 0) break;
                    ln = cacheLen;
                }
            }
            else
            {
                Array.Copy(cacheBuffer, curPoint, data, 0, length);
                curPoint += length;
            }
            return data;
        }
    }
}

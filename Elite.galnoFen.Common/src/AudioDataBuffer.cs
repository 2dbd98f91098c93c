namespace Elite.galnoFen.Common
{
    /// <summary>
    /// The latest samples of one input channel, kept in a ring of BufferCount samples, with the
    /// peak of the last block added.
    /// </summary>
    public class AudioDataBuffer
    {
        private readonly object locker = new object();
        private float[] buffer = new float[0];
        private int next;
        private int count;

        public float PeakValue { get; set; }

        /// <summary>
        /// The ring's length in samples; setting a new length empties the ring, setting the same
        /// length keeps it (callers set it again before each read).
        /// </summary>
        public int BufferCount
        {
            get { return buffer.Length; }
            set { lock (locker) { if (value == buffer.Length) return; buffer = new float[value]; next = 0; count = 0; } }
        }

        /// <param name="deviceNo">device of the channel (not used by the buffer)</param>
        /// <param name="channelNo">channel on the device (not used by the buffer)</param>
        /// <param name="bufferCount">ring length in samples</param>
        public AudioDataBuffer(int deviceNo, int channelNo, int bufferCount)
        {
            BufferCount = bufferCount;
        }

        public void Add(float[] datas)
        {
            lock (locker)
            {
                if (buffer.Length == 0) return;
                foreach (float v in datas)
                {
                    buffer[next] = v;
                    next = (next + 1) % buffer.Length;
                }
                count = System.Math.Min(count + datas.Length, buffer.Length);
            }
        }

        /// <summary>
        /// All buffered samples, oldest first; null while fewer than minCount (or none) are held.
        /// </summary>
        public float[] GetAllBuffers(int minCount)
        {
            lock (locker)
            {
                if (count == 0 || count < minCount) return null;
                float[] all = new float[count];
                int start = (next - count + buffer.Length) % buffer.Length;
                for (int i = 0; i < count; i++)
                    all[i] = buffer[(start + i) % buffer.Length];
                return all;
            }
        }
    }
}

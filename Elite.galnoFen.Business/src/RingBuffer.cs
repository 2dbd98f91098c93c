/*
 * Fixed-size circular queue of floats. Writes append at DataEnd and wrap to index 0, while reads
 * and the indexer start at DataStart, and DataCount is the number of samples between the two.
 * DataEnd equals DataStart plus DataCount, modulo the array length. ReadBuffer copies without
 * removing anything, so data leaves only through Clear, and a write that does not fit drops the
 * oldest samples first.
 */
using System;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 环形缓冲区实现
    /// 环形缓冲区的意义是先进先出，当缓冲区已满时，可以清除头部的无用的数据，释放出空间给新数据使用
    /// Buffer，缓冲区，用于存储数据的数组，具有一定的容量
    /// DataCount，实际数据数量，代表当前缓冲区存有的数据数量，数据数量小于等于缓冲区数组的容量
    /// DataStart，数据起始位置，指示代表数据起始的下标。当环形缓冲区因为清除数据导致数据重新分配时，数据起始位置会与数据结束位置不同，且不为0
    /// DataEnd，数据结束位置，指示代表数据结束的下标
    /// </summary>
    public class RingBuffer
    {
        /// <summary>
        /// 缓冲区数组
        /// </summary>
        public float[] Buffer { get; set; }

        /// <summary>
        /// 实际数据数量，代表当前环形缓冲区存有的数据数量，数据数量小于等于环形缓冲区数组的容量
        /// </summary>
        public int DataCount { get; set; }

        /// <summary>
        /// 数据起始位置，指示代表数据起始的下标。当环形缓冲区因为清除数据导致数据重新分配时，数据起始位置会与数据结束位置不同，且不为0，申明该变量是为了方便计算环形缓冲区使用
        /// </summary>
        public int DataStart { get; set; }

        /// <summary>
        /// 数据结束位置，指示代表数据结束的下标，申明该变量是为了方便计算环形缓冲区使用
        /// </summary>
        public int DataEnd { get; set; }

        /// <summary>
        /// 初始化，必须在创建环形对象时指定大小
        /// </summary>
        public RingBuffer(int bufferSize)
        {
            DataCount = 0;
            DataStart = 0;
            DataEnd = 0;
            // The capacity is set here; no method in the class resizes Buffer.
            Buffer = new float[bufferSize];
        }

        /// <summary>
        /// 实现索引器，此索引作用于数据，索引大小不超过数据量，而非Buffer数组的容量
        /// </summary>
        public float this[int index]
        {
            get
            {
                if (index >= DataCount)
                    throw new Exception("环形缓冲区异常，索引溢出");
                // Maps a data index to an array index with one wrap, e.g. length 8, DataStart 6
                // and index 3 give Buffer[1].
                if (DataStart + index < Buffer.Length)
                {
                    return Buffer[DataStart + index];
                }
                else
                {
                    return Buffer[DataStart + index - Buffer.Length];
                }
            }
        }

        /// <summary>
        /// 获取数据数量
        /// </summary>
        public int GetDataCount()
        {
            return DataCount;
        }

        /// <summary>
        /// 获取剩余数量（剩余数量为创建时的环形缓冲区容量-当前数据量）
        /// </summary>
        public int GetReserveCount()
        {
            // Counts free slots wherever they lie; a write of up to this many fits without
            // dropping data.
            return Buffer.Length - DataCount;
        }

        /// <summary>
        /// 清除所有数据
        /// </summary>
        public void Clear()
        {
            DataCount = 0;
            DataStart = 0;
            DataEnd = 0;
        }

        /// <summary>
        /// 清除指定数量数据
        /// </summary>
        public void Clear(int count)
        {
            // Drops the oldest count samples by moving DataStart, without zeroing them. Dropping
            // everything resets both positions to 0.
            if (count >= DataCount)
            {
                DataCount = 0;
                DataStart = 0;
                DataEnd = 0;
            }
            else
            {
                // e.g. length 8, DataStart 6 and count 3 give DataStart 1.
                if (DataStart + count >= Buffer.Length)
                {
                    DataStart = DataStart + count - Buffer.Length;
                }
                else
                {
                    DataStart += count;
                }
                DataCount -= count;
            }
        }

        /// <summary>
        /// 写入数组指定位置开始，指定数量长度的数据
        /// </summary>
        /// <param name="buffer">需写入的数组</param>
        /// <param name="offset">需写入的数组的起始位置</param>
        /// <param name="count">需写入的数组的数据数量</param>
        public void WriteBuffer(float[] buffer, int offset, int count)
        {
            int reserve = Buffer.Length - DataCount;
            if (reserve < count)
                Clear(count); //不够储存数据，释放环形缓冲区头部的旧数据，保证能够储存
            reserve = Buffer.Length - DataCount;
            // False only when count exceeds the capacity; Clear has then emptied the buffer and
            // the block is not written.
            if (reserve >= count)
            {
                //当前环形缓冲区实际可用数量大于写入数据量，直接写入Buffer数组
                if (DataEnd + count < Buffer.Length)
                {
                    System.Array.Copy(buffer, offset, Buffer, DataEnd, count);
                    DataEnd += count;
                    DataCount += count;
                }
                else
                {
                    // wrappedCount is the part that wraps to index 0; e.g. length 8,
                    // DataEnd 6, count 4 gives 2 at the end and 2 at the start.
                    int wrappedCount = DataEnd + count - Buffer.Length;//第一段copy 的数量，第二段的copy数量： count - wrappedCount；
                    int tailCount = count - wrappedCount;//第二部分的数量
                    System.Array.Copy(buffer, offset, Buffer, DataEnd, tailCount);
                    DataEnd = 0;
                    offset += tailCount;
                    DataCount += tailCount;
                    // Skipped when the block ended exactly at the array end.
                    if (wrappedCount != 0)
                    {
                        System.Array.Copy(buffer, offset, Buffer, DataEnd, wrappedCount);//写入剩余数量至环形缓冲区容量起始位置
                    }
                    DataEnd += wrappedCount;
                    DataCount += wrappedCount;
                }
            }
        }

        /// <summary>
        /// 读取当前环形缓冲区指定数量到目标数组
        /// </summary>
        /// <param name="targetfloats">目标数组</param>
        /// <param name="offset">目标数组的起始位置</param>
        /// <param name="count">需读取的数据数量</param>
        public bool ReadBuffer(float[] targetfloats, int offset, int count)
        {
            // Asking for more than is stored copies nothing and returns false.
            if (count > DataCount) return false;

            // Neither branch moves DataStart or DataCount, so the same samples can be read again.
            if (DataStart + count < Buffer.Length)
            {
                System.Array.Copy(Buffer, DataStart, targetfloats, offset, count);
            }
            else
            {
                // e.g. length 8, DataStart 5 and count 4 copy 3 from the end and 1 from index 0.
                int wrappedCount = DataStart + count - Buffer.Length;
                int tailCount = count - wrappedCount;
                System.Array.Copy(Buffer, DataStart, targetfloats, offset, tailCount);
                offset += tailCount;
                if (wrappedCount != 0)
                {
                    System.Array.Copy(Buffer, 0, targetfloats, offset, wrappedCount);
                }
            }
            return true;
        }

        /// <summary>
        /// 写入数组的所有数据
        /// </summary>
        public void WriteBuffer(float[] buffer)
        {
            // A null array throws here at buffer.Length.
            WriteBuffer(buffer, 0, buffer.Length);
        }
    }
}

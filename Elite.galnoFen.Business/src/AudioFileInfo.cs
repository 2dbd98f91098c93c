using System.IO;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// A WAV file being written: its stream and writer, its format and the data bytes so far.
    /// </summary>
    public class AudioFileInfo
    {
        public FileStream stream;
        public BinaryWriter writer;
        public MyWaveFormat format;
        public int size;
    }
}

// Stand-in for NAudio's AudioFileReader (not in NAudio.Core): opens a file with NAudio.Core's readers
// (AiffFileReader for .aif/.aiff, WaveFileReader otherwise) and hands on its samples as 32-bit float.
using System;
using System.IO;

namespace NAudio.Wave
{
    public class AudioFileReader : WaveStream, ISampleProvider
    {
        private readonly WaveStream reader;
        private readonly ISampleProvider samples;

        public AudioFileReader(string fileName)
        {
            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            reader = extension == ".aif" || extension == ".aiff" ? (WaveStream)new AiffFileReader(fileName) : new WaveFileReader(fileName);
            samples = reader.ToSampleProvider();
            WaveFormat = WaveFormat.CreateIeeeFloatWaveFormat(reader.WaveFormat.SampleRate, reader.WaveFormat.Channels);
        }

        public override WaveFormat WaveFormat { get; }

        /// <summary>Length and Position count bytes of the float samples handed on.</summary>
        public override long Length { get { return reader.Length / reader.WaveFormat.BlockAlign * WaveFormat.BlockAlign; } }

        public override long Position
        {
            get { return reader.Position / reader.WaveFormat.BlockAlign * WaveFormat.BlockAlign; }
            set { reader.Position = value / WaveFormat.BlockAlign * reader.WaveFormat.BlockAlign; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            float[] floats = new float[count / 4];
            int read = Read(floats, 0, floats.Length);
            Buffer.BlockCopy(floats, 0, buffer, offset, read * 4);
            return read * 4;
        }

        public int Read(float[] buffer, int offset, int count)
        {
            return samples.Read(buffer, offset, count);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) reader.Dispose();
            base.Dispose(disposing);
        }
    }
}

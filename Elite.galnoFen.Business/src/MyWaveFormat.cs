using System;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// The PCM format fields of a WAV file header, with the widths they take in the file.
    /// </summary>
    public class MyWaveFormat
    {
        public Int16 wFormatTag;
        public Int16 nChannels;
        public int nSamplesPerSec;
        public int nAvgBytesPerSec;
        public Int16 nBlockAlign;
        public Int16 wBitsPerSample;

        public MyWaveFormat(int samplesPerSec, int bitsPerSample, int channels)
        {
            wFormatTag = 1;
            nSamplesPerSec = samplesPerSec;
            wBitsPerSample = (Int16)bitsPerSample;
            nChannels = (Int16)channels;
            nBlockAlign = (Int16)(channels * bitsPerSample / 8);
            nAvgBytesPerSec = nBlockAlign * samplesPerSec;
        }
    }
}

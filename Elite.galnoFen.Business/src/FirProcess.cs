using NAudio.Wave;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// Builds a FIR filter from a measured magnitude curve and writes its taps as a .wav file.
    /// </summary>
    class FirProcess
    {
        public FirProcess() { }

        /// <summary>
        /// magnitude: dB at k*fs/N (N = its length). The filter follows it between
        /// firStartFre and firFinishFre and keeps the edge values outside; the taps are written
        /// as 32-bit float mono at the configured sample rate.
        /// </summary>
        public bool Export(float[] magnitude, FirInfo firInfo, string fileName)
        {
            if (magnitude == null || magnitude.Length < 2 || firInfo == null || firInfo.firLength < 4) return false;
            int fs = GlobalConfig.instance.SampleRate, n = magnitude.Length, length = firInfo.firLength;
            float[] atf = new float[length];
            for (int k = 0; k <= length / 2; k++)
            {
                double f = (double)k * fs / length;
                if (f < firInfo.firStartFre) f = firInfo.firStartFre;
                if (f > firInfo.firFinishFre) f = firInfo.firFinishFre;
                double pos = f * n / fs;
                int i = (int)pos;
                if (i >= n / 2) i = n / 2 - 1;
                atf[k] = (float)(magnitude[i] + (pos - i) * (magnitude[i + 1] - magnitude[i]));
                if (k > 0) atf[length - k] = atf[k];
            }
            float[] taps = new float[length];
            if (AudioCompute.acoustics_FIRBuild(atf, taps, length) != 0) return false;
            using (WaveFileWriter writer = new WaveFileWriter(fileName, WaveFormat.CreateIeeeFloatWaveFormat(fs, 1)))
            {
                writer.WriteSamples(taps, 0, taps.Length);
            }
            return true;
        }
    }
}

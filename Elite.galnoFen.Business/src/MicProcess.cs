using System;

using System.Runtime.InteropServices;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 麦克风背景噪声、失真度校差测试类
    /// </summary>
    public class MicProcess
    {
        /// <summary>
        /// Passes both saved measurements to the native difference routine and copies the result
        /// back. Each buffer is sized from its own Phase length. Fre and Frequency must therefore
        /// be at least as long as Phase of the same info, or Marshal.Copy throws.
        /// </summary>
        public TFComputeInfo GetDiffCurve(TFSaveFileInfo info1, TFSaveFileInfo info2)
        {
            int ndel1 = info1.Phase.Length;
            int ndel2 = info2.Phase.Length;
            int nSampleRate = GlobalConfig.instance.SampleRate;

            IntPtr pFrequency1 = Marshal.AllocHGlobal(ndel2 * sizeof(float));
            IntPtr pPhase1 = Marshal.AllocHGlobal(ndel1 * sizeof(float));
            Marshal.Copy(info1.Fre, 0, pPhase1, ndel1);
            Marshal.Copy(info2.Fre, 0, pFrequency1, ndel2);

            IntPtr pFrequency2 = Marshal.AllocHGlobal(ndel1 * sizeof(float));
            Marshal.Copy(info1.Frequency, 0, pFrequency2, ndel1);
            IntPtr pFrequency3 = Marshal.AllocHGlobal(ndel2 * sizeof(float));
            Marshal.Copy(info2.Frequency, 0, pFrequency3, ndel2);

            IntPtr pPhase2 = Marshal.AllocHGlobal(ndel1 * sizeof(float));
            Marshal.Copy(info1.Phase, 0, pPhase2, ndel1);

            IntPtr pPhase3 = Marshal.AllocHGlobal(ndel2 * sizeof(float));
            Marshal.Copy(info2.Phase, 0, pPhase3, ndel2);

            // The struct holds raw pointers into the HGlobal buffers above, so those buffers must
            // stay allocated until the native call returns.
            AudioCompute.responseInfo cfg1;
            cfg1.frequency = pPhase1;
            cfg1.response = pFrequency2;
            cfg1.phase = pPhase2;
            cfg1.coe = IntPtr.Zero;
            cfg1.len = ndel1;

            AudioCompute.responseInfo cfg2;
            cfg2.frequency = pFrequency1;
            cfg2.response = pFrequency3;
            cfg2.phase = pPhase3;
            cfg2.coe = IntPtr.Zero;
            cfg2.len = ndel2;

            AudioCompute.responseInfo outCfg;
            outCfg = new AudioCompute.responseInfo();
            // The return value is not checked. The result is read from outCfg alone.
            int ndel = AudioCompute.acoustics_DifferCurve(cfg1, cfg2, ref outCfg);

            TFComputeInfo TFInfo = new TFComputeInfo();
            // The size comes from the native len. CoherenceArray is allocated but nothing is
            // copied into it, so it stays all zeros.
            int nSize = outCfg.len;
            TFInfo.TFArray = new float[nSize];
            TFInfo.FrequencyArray = new float[nSize];
            TFInfo.PhaseArray = new float[nSize];
            TFInfo.CoherenceArray = new float[nSize];
            Marshal.Copy(outCfg.frequency, TFInfo.TFArray, 0, nSize);
            Marshal.Copy(outCfg.response, TFInfo.FrequencyArray, 0, nSize);
            Marshal.Copy(outCfg.phase, TFInfo.PhaseArray, 0, nSize);
            Marshal.FreeHGlobal(pFrequency1);
            Marshal.FreeHGlobal(pPhase1);
            Marshal.FreeHGlobal(pFrequency2);
            Marshal.FreeHGlobal(pFrequency3);
            Marshal.FreeHGlobal(pPhase2);
            Marshal.FreeHGlobal(pPhase3);
            return TFInfo;
        }

    }
}

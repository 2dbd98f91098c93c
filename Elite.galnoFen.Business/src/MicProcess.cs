/*
 * Computes the difference curve of two saved transfer-function measurements through the native
 * AudioCompute.acoustics_DifferCurve. Each input's Fre, Frequency and Phase arrays are copied into
 * unmanaged float buffers and wrapped in a responseInfo struct. The native output is then copied
 * back into a new TFComputeInfo.
 */
using System;

using System.Runtime.InteropServices;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 麦克风背景噪声、失真度校差测试类
    /// </summary>
    public class MicProcess
    {
        public TFComputeInfo GetDiffCurve(TFSaveFileInfo info1, TFSaveFileInfo info2)
        {
            // Both lengths come from the Phase arrays, so each input's Fre and Frequency need at
            // least as many elements or Marshal.Copy throws. For example, 1024 points allocate
            // 4096 bytes per buffer.
            int len1 = info1.Phase.Length;
            int len2 = info2.Phase.Length;
            int nSampleRate = GlobalConfig.instance.SampleRate;

            IntPtr pFre2 = Marshal.AllocHGlobal(len2 * sizeof(float));
            IntPtr pFre1 = Marshal.AllocHGlobal(len1 * sizeof(float));
            Marshal.Copy(info1.Fre, 0, pFre1, len1);
            Marshal.Copy(info2.Fre, 0, pFre2, len2);

            IntPtr pResponse1 = Marshal.AllocHGlobal(len1 * sizeof(float));
            Marshal.Copy(info1.Frequency, 0, pResponse1, len1);
            IntPtr pResponse2 = Marshal.AllocHGlobal(len2 * sizeof(float));
            Marshal.Copy(info2.Frequency, 0, pResponse2, len2);

            IntPtr pPhase1 = Marshal.AllocHGlobal(len1 * sizeof(float));
            Marshal.Copy(info1.Phase, 0, pPhase1, len1);

            IntPtr pPhase2 = Marshal.AllocHGlobal(len2 * sizeof(float));
            Marshal.Copy(info2.Phase, 0, pPhase2, len2);

            AudioCompute.responseInfo cfg1;
            cfg1.frequency = pFre1;
            cfg1.response = pResponse1;
            cfg1.phase = pPhase1;
            // No coherence data is passed to the native call for either input.
            cfg1.coe = IntPtr.Zero;
            cfg1.len = len1;

            AudioCompute.responseInfo cfg2;
            cfg2.frequency = pFre2;
            cfg2.response = pResponse2;
            cfg2.phase = pPhase2;
            cfg2.coe = IntPtr.Zero;
            cfg2.len = len2;

            AudioCompute.responseInfo outCfg;
            outCfg = new AudioCompute.responseInfo();
            int ndel = AudioCompute.acoustics_DifferCurve(cfg1, cfg2, ref outCfg);

            TFComputeInfo TFInfo = new TFComputeInfo();
            // The result arrays are sized from the length the native call reports, which need not
            // equal either input length.
            int nSize = outCfg.len;
            TFInfo.TFArray = new float[nSize];
            TFInfo.FrequencyArray = new float[nSize];
            TFInfo.PhaseArray = new float[nSize];
            TFInfo.CoherenceArray = new float[nSize];
            Marshal.Copy(outCfg.frequency, TFInfo.TFArray, 0, nSize);
            Marshal.Copy(outCfg.response, TFInfo.FrequencyArray, 0, nSize);
            Marshal.Copy(outCfg.phase, TFInfo.PhaseArray, 0, nSize);
            // The six input buffers are freed only here, after the native call has read them and
            // the output has been copied out.
            Marshal.FreeHGlobal(pFre2);
            Marshal.FreeHGlobal(pFre1);
            Marshal.FreeHGlobal(pResponse1);
            Marshal.FreeHGlobal(pResponse2);
            Marshal.FreeHGlobal(pPhase1);
            Marshal.FreeHGlobal(pPhase2);
            return TFInfo;
        }

    }
}

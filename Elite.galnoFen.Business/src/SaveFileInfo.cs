/*
 * Serializable records for saved measurement files of several kinds, each holding the measured
 * arrays with the settings, device, channel and text needed to show them again; ReverbTime is
 * nested inside the reverberation record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// Fields form the stored layout for serializers that honour this attribute, so renaming or
    /// retyping one changes what is written and read.
    /// </summary>
    [Serializable]
    public class RTASaveFileInfo
    {
        public EnumFileType emFileType;
        public int SampleRate;
        public int FFTPoint;
        public EnumDataWindow Window;
        public int VoiceTime;
        public float MicOffset;
        public int dbOffset;
        public float[] Datas;
        public Color color;
        public string filename;
        public string Remark ;//*备注信息
        public int Average ;
        public string SoundDevice;
        public string Channel ;
    }

    // 用于保存TF的数据
    [Serializable]
    public class TFSaveFileInfo
    {
        public float[] Fre;
        public float[] Frequency;
        public float[] Phase;
        public float[] Coherence;
        public string Key;

        public int SampleRate;
        public int FFTPoint;
        /// <summary>
        /// Window and Average are strings here, whereas RTASaveFileInfo uses EnumDataWindow and
        /// int, so values copied between them need converting.
        /// </summary>
        public string Window;
        public float Delay;
        /// <summary>
        /// Starts as Color.Empty, so a record with no chosen colour can be told apart from one with
        /// any real colour.
        /// </summary>
        public Color LineColor = Color.Empty;
        public string Average;
        public string SoundDevice;
        public string MeasureChannel;
        public string RefChannel;

        public string VersionInfo;
        public string Remark;
        public string Filename;
        public bool IsCoupling = false;
        public int Offset;
        public bool IsAverage;
        public DateTime CreateTime;
        
    }

    [Serializable]
    public class THDSaveFileInfo
    {
        public List<PointF> THD;
        public string Key;

        public int SampleRate;
        public int FFTPoint;
        public Color LineColor;
        public string SoundDevice;
        public string MeasureChannel;

        public string VersionInfo;
        public string Remark;
        public string Filename;
        public DateTime CreateTime;
    }

    [Serializable]
    public class RTSaveFileInfo
    {
        public float[] RTA;
        public float[] MaxValue;
        public ReverbTime reverbTime;
        public GlobalConfig.RT_Threshold threshold;
        public string Key;

        public int SampleRate;
        public int FFTPoint;
        public Color LineColor;
        public string SoundDevice;
        public string MeasureChannel;

        public string VersionInfo;
        public string Remark;
        public string Filename;
        public DateTime CreateTime;
    }

    /// <summary>
    /// Carries its own Serializable attribute because RTSaveFileInfo holds one; br and len start at
    /// zero.
    /// </summary>
    [Serializable]
    public class ReverbTime
    {
        public List<SignalReverb> reverb;
        public SignalReverb reverbAll;
        public float br = 0;
        public int len = 0;
    }
}

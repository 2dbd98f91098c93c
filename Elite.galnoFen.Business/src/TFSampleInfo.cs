/*
 * Plain data holders for TF work: the device and channel setup of a measurement, raw computed
 * arrays, processed point lists, capture folder naming, and FIR parameters. They contain no logic
 * beyond field defaults.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace Elite.galnoFen.Business
{
    public class TFInfo
    {
        public string Name { get; set; }
        public int MeasureDeviceNo { get; set; }
        public string MeasureDeviceName { get; set; }
        public int MeasureChannelNo { get; set; }
        public int ReferenceDeviceNo { get; set; }
        public string ReferenceDeviceName { get; set; }
        public int ReferenceChannelNo { get; set; }
        public float Duration { get; set; }

        /// <summary>
        /// Unlike the other members of TFInfo, this is a public field rather than a property.
        /// </summary>
        public string SoundDeviceName;

        public TFInfo()
        {

        }
    }

    public class TFComputeInfo
    {
        /// <summary>
        /// None of these arrays is allocated here, so each starts null, and nothing ties their
        /// lengths together.
        /// </summary>
        public float[] TFArray;
        public float[] FrequencyArray;
        public float[] PhaseArray;
        public float[] CoherenceArray;
        public float Compression = 0;
        public float Delay = 0;

        public TFComputeInfo()
        {
        }
    }

    public class TFPointsInfo
    {
        public int Index; //array中对应的索引
        public float Frequency; //对齐后可能不能绘图，故增加一个匹配的到频点字段

        public TFPointsInfo()
        {
        }
    }
    public class TFProcessedComputeInfo
    {
        /// <summary>
        /// These lists start null and must be assigned before use.
        /// </summary>
        public List<PointF> Frequency;
        public List<PointF> Phase;
        public List<PointF> Coherence;
        public float Compression = 0;

        public TFProcessedComputeInfo()
        {
        }
    }

    /// <summary>
    /// 采集文件目录的命名规则
    /// </summary>
    public class TFCaptureNameRules
    {
        /// <summary>
        /// Name starts as an empty string rather than null, and both angles start at 0.
        /// </summary>
        public string Name = string.Empty;
        public int InitialAngle = 0;
        public int SteppingAngle = 0;
    }

    public class FirInfo
    {
        /// <summary>
        /// By default the range runs from 20 to 20000 and the length is 8192, which is 2^13.
        /// </summary>
        public float firStartFre = 20.0F;
        public float firFinishFre = 20000;
        public int firLength = 8192;
    }
}

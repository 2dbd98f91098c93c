using System.Collections.Generic;
using System.Windows.Forms;
using Elite.galnoFen.Business;

namespace Elite.galnoFen.App.SPL
{
    /// <summary>
    /// 声压级表：选择通道、频率计权和时间计权，显示Leq、峰值和峰值因子
    /// </summary>
    public partial class UCSplMeterNew : UserControl
    {
        /// <summary>
        /// Time constants in seconds, in the order of cbTime: Fast, Slow, Impulse.
        /// </summary>
        private readonly float[] m_weightT = new float[] { 0.125f, 1.0f, 0.035f };
        private List<KeyValuePair<string, string>> m_channels = new List<KeyValuePair<string, string>>();

        public UCSplMeterNew()
        {
            InitializeComponent();
            cbWeighting.SelectedIndex = 0;
            cbTime.SelectedIndex = 0;
        }

        /// <summary>
        /// Key: channel key passed to SPLProcess (DeviceChannelNO); value: the name shown.
        /// </summary>
        public List<KeyValuePair<string, string>> Channels
        {
            get { return m_channels; }
            set
            {
                m_channels = value ?? new List<KeyValuePair<string, string>>();
                cbChannel.Items.Clear();
                foreach (var c in m_channels) cbChannel.Items.Add(c.Value);
            }
        }

        /// <summary>
        /// Selects the channel at index, or the last one when there are fewer channels.
        /// </summary>
        public void SetChannelIndex(int index)
        {
            cbChannel.SelectedIndex = index < cbChannel.Items.Count ? index : cbChannel.Items.Count - 1;
        }

        public string Channel
        {
            get { return cbChannel.SelectedIndex < 0 ? "" : m_channels[cbChannel.SelectedIndex].Key; }
        }

        /// <summary>
        /// 时间计权常数（秒）
        /// </summary>
        public float WeightT
        {
            get { return m_weightT[cbTime.SelectedIndex]; }
        }

        /// <summary>
        /// cbWeighting lists A, C, Z in the enum's order.
        /// </summary>
        public NoiseWeightingType WeightingType
        {
            get { return (NoiseWeightingType)cbWeighting.SelectedIndex; }
        }

        /// <summary>
        /// 显示当前通道和计权的校准值
        /// </summary>
        public void ChangeRangOfCalibration()
        {
            Dictionary<string, float> table = WeightingType == NoiseWeightingType.WEIGHTING_TYPE_A ? GlobalConfig.instance.Calibration_A
                : WeightingType == NoiseWeightingType.WEIGHTING_TYPE_C ? GlobalConfig.instance.Calibration_C : GlobalConfig.instance.Calibration_Z;
            float calibration;
            table.TryGetValue(Channel, out calibration);
            lbCalibration.Text = string.Format("校准值：{0:+0.0;-0.0;0.0} dB", calibration);
        }

        /// <summary>
        /// 显示声压级
        /// </summary>
        /// <param name="spl">Leq (dB)</param>
        /// <param name="peakFactor">峰值因子 (dB)</param>
        /// <param name="peak">峰值 (dB)</param>
        public void ShowSpl(float spl, float peakFactor, float peak)
        {
            lbSpl.Text = spl.ToString("0.0");
            lbUnit.Text = "dB(" + cbWeighting.Text + ")";
            lbPeak.Text = string.Format("峰值：{0:0.0} dB", peak);
            lbPeakFactor.Text = string.Format("峰值因子：{0:0.0} dB", peakFactor);
        }
    }
}

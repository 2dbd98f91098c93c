/*
 * Measures sound-reinforcement gain between two channels of the first selected input sound card.
 * One channel is the reference and the other, 3 minus the reference (so 1 pairs with 2), is
 * measured. The start button loads both channels, their calibration offsets and a reset delay into
 * the shared SoundGainProcess, opens the device and starts a timer. Each tick polls delay,
 * instantaneous gain, average gain and per-channel noise, then updates the labels and a
 * gain-versus-time chart. Pressing the button again, or closing the form, stops the timer and
 * closes the device.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Elite.galnoFen.App
{
    /// <summary>
    /// 扩声增益测量：参考通道与测量通道的延时、增益、平均增益和噪声
    /// </summary>
    public partial class FormSoundGain : FormBase
    {
        /// <summary>
        /// Set in the constructor and cleared on close, so Instance is null whenever no such form
        /// is open.
        /// </summary>
        private static FormSoundGain _instance;
        public static FormSoundGain Instance
        {
            get
            {
                return _instance;
            }
        }

        SoundGainProcess GainProcess = new SoundGainProcess();
        SoundDeviceInfo m_device = null;
        /// <summary>
        /// One-based reference channel, only 1 or 2, because the measured channel is always
        /// computed as 3 minus this value.
        /// </summary>
        int m_refChannel = 1;
        /// <summary>
        /// Counts timer ticks since start and is converted to seconds for the chart's X axis.
        /// </summary>
        int m_count = 0;

        public FormSoundGain()
        {
            InitializeComponent();
            lbTitle.Text = "扩声增益测量";
            lbTitle.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.SetTitleLeft();
            _instance = this;
        }

        private void FormSoundGain_Load(object sender, EventArgs e)
        {
            // 只使用第一个选中的输入声卡的通道1和通道2
            m_device = GlobalConfig.instance.InputAudioCard.FirstOrDefault(x => x.IsSelected);
            // Without a selected input card the form closes at once; the later handlers assume
            // m_device is set.
            if (m_device == null)
            {
                MessageForm.Show("请选择输入声卡后再进行测试！", false);
                this.Close();
                return;
            }
            lbDevice.Text = "声卡：" + m_device.DeviceName;
            // Setting index 0 fires cbRefChannel_SelectedIndexChanged, which makes channel 1 the
            // reference and labels channel 2 as measured.
            cbRefChannel.SelectedIndex = 0;
        }

        private void cbRefChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_refChannel = cbRefChannel.SelectedIndex + 1;
            lbMeasureChannel.Text = $"测量通道：通道{3 - m_refChannel}";
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The same button toggles: a running timer means a measurement is in progress.
            if (timerGain.Enabled)
            {
                StopGain();
                return;
            }
            string device = m_device.DeviceName;
            int measureChannel = 3 - m_refChannel;
            GainProcess.Chanels = new List<ChanelInfo>()
            {
                new ChanelInfo() { DeviceName = device, ChannelNO = m_refChannel },
                new ChanelInfo() { DeviceName = device, ChannelNO = measureChannel }
            };
            GainProcess.RefChannelName = $"{device}_{m_refChannel}";
            GainProcess.MeasureChannelName = $"{device}_{measureChannel}";
            // A negative delay marks it as not yet found; the tick handler keeps calling
            // GetDelayTime until the value becomes non-negative.
            GainProcess.DelayTime = -1f;
            // Both calibration offsets are passed before the device opens; a channel missing from
            // Calibration_Z contributes 0.
            GainProcess.InitGain(GetCalibration(GainProcess.RefChannelName), GetCalibration(GainProcess.MeasureChannelName));
            GainProcess.InitSPL();
            chartGain.Series[0].Points.Clear();
            m_count = 0;
            GainProcess.OpenSoundDevice(m_device, false, 1000);
            cbRefChannel.Enabled = false;
            btnStart.Text = "停止";
            timerGain.Start();
        }

        private void StopGain()
        {
            timerGain.Stop();
            GainProcess.CloseSoundDevice(null);
            cbRefChannel.Enabled = true;
            btnStart.Text = "开始";
        }

        private float GetCalibration(string channel)
        {
            return GlobalConfig.instance.Calibration_Z.TryGetValue(channel, out float value) ? value : 0;
        }

        /// <summary>
        /// 每200ms：延时(找到前持续计算)、当前增益、平均增益、两通道噪声
        /// </summary>
        private void timerGain_Tick(object sender, EventArgs e)
        {
            string device = m_device.DeviceName;
            if (GainProcess.DelayTime < 0)
            {
                GainProcess.GetDelayTime(device);
            }
            lbDelay.Text = GainProcess.DelayTime < 0 ? "延时：-- ms" : $"延时：{GainProcess.DelayTime:F2} ms";
            float gain = GainProcess.GetGainData(device);
            // float.MaxValue is treated as no value yet, so the label and chart keep their
            // previous state.
            if (gain != float.MaxValue)
            {
                lbGain.Text = $"增益：{gain:F1} dB";
                // X is elapsed seconds: with a 200 ms interval, tick 5 plots at 5 * 200 / 1000 =
                // 1.0 s. m_count also advances on skipped ticks, so gaps stay on the time scale.
                chartGain.Series[0].Points.AddXY(m_count * timerGain.Interval / 1000.0, gain);
            }
            m_count++;
            float averageGain = GainProcess.GetAverageGain(device);
            if (averageGain != float.MaxValue)
            {
                lbAverageGain.Text = $"平均增益：{averageGain:F1} dB";
            }
            SplComputeInfo refNoise = GainProcess.GetNoise(device, m_refChannel);
            SplComputeInfo measureNoise = GainProcess.GetNoise(device, 3 - m_refChannel);
            // Noise is shown with the channel's calibration offset added, the same offset passed
            // to InitGain.
            if (refNoise != null) lbRefNoise.Text = $"参考通道噪声：{refNoise.Noise + GetCalibration(GainProcess.RefChannelName):F1} dB";
            if (measureNoise != null) lbMeasureNoise.Text = $"测量通道噪声：{measureNoise.Noise + GetCalibration(GainProcess.MeasureChannelName):F1} dB";
        }

        private void FormSoundGain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the device only while a measurement runs, then clears the singleton.
            if (timerGain.Enabled) StopGain();
            _instance = null;
        }
    }
}

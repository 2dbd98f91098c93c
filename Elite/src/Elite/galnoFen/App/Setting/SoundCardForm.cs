using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Setting
{
    /// <summary>
    /// Channel setup: picks the input and output card, lists their channels in UCSoundChannel rows
    /// with a tick to select each, and a calibration file for each input. Saving writes the cards
    /// (IsSelected marks the chosen one) and the channels to GlobalConfig, where the measurement
    /// screens and CheckAudioCard read them; the file is written when the main window closes.
    /// </summary>
    public partial class SoundCardForm : FormBase
    {
        /// <summary>
        /// The open setup, which UCSoundChannel tells about a calibration file the user picks.
        /// </summary>
        public static SoundCardForm Instance { get; private set; }

        private List<SoundDeviceInfo> inputDevices = new List<SoundDeviceInfo>();

        private List<SoundDeviceInfo> outputDevices = new List<SoundDeviceInfo>();

        /// <summary>
        /// The channels of the shown cards, edited here and saved as GlobalConfig.ChanelInfos.
        /// </summary>
        private List<ChanelInfo> chanels = new List<ChanelInfo>();

        public SoundCardForm()
        {
            InitializeComponent();
            pbMax.Visible = false;
            pbMin.Visible = false;
            lbTitle.Text = "声卡通道设置";
            this.Text = lbTitle.Text;
            lbTitle.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            SetTitleLeft();
            Instance = this;
        }

        private void SoundCardForm_Load(object sender, EventArgs e)
        {
            SoundOperate soundOperate = new SoundOperate();
            inputDevices = soundOperate.GetInputDevices() ?? inputDevices;
            outputDevices = soundOperate.GetOutputDevices() ?? outputDevices;
            FillDevices(cbInputDevice, inputDevices, GlobalConfig.instance.InputAudioCard);
            FillDevices(cbOutputDevice, outputDevices, GlobalConfig.instance.OutputAudioCard);
        }

        private void SoundCardForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Instance = null;
        }

        /// <summary>
        /// Lists the cards and selects the saved one (the first card when none is saved).
        /// </summary>
        private void FillDevices(UIComboBox combo, List<SoundDeviceInfo> devices, List<SoundDeviceInfo> saved)
        {
            combo.Items.Clear();
            foreach (var item in devices)
            {
                combo.Items.Add(item.DeviceName);
            }
            SoundDeviceInfo selected = saved.FirstOrDefault(t => t.IsSelected);
            int index = selected == null ? 0 : devices.FindIndex(t => t.DeviceName == selected.DeviceName);
            combo.SelectedIndex = devices.Count == 0 ? -1 : Math.Max(index, 0);
        }

        private void cbInputDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowChannels(flowInput, inputDevices[cbInputDevice.SelectedIndex], true);
        }

        private void cbOutputDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowChannels(flowOutput, outputDevices[cbOutputDevice.SelectedIndex], false);
        }

        /// <summary>
        /// One row per channel of the card, keeping the name, tick and calibration file saved for
        /// that card and channel; a channel not saved yet is ticked.
        /// </summary>
        private void ShowChannels(FlowLayoutPanel panel, SoundDeviceInfo device, bool isIn)
        {
            chanels.RemoveAll(t => t.IsIn == isIn);
            panel.Controls.Clear();
            List<string> files = GetCalFileNames();
            for (int i = 1; i <= device.ChannelCount; i++)
            {
                ChanelInfo saved = GlobalConfig.instance.ChanelInfos.FirstOrDefault(t => t.IsIn == isIn && t.DeviceName == device.DeviceName && t.ChannelNO == i);
                ChanelInfo chanel = new ChanelInfo()
                {
                    ChannelNO = i,
                    DeviceNO = device.DeviceNO,
                    DeviceName = device.DeviceName,
                    IsIn = isIn,
                    OrderNo = i,
                    Name = saved?.Name ?? (isIn ? "输入通道" : "输出通道") + i,
                    IsSelected = saved?.IsSelected ?? true,
                    MicCalibrationFile = saved?.MicCalibrationFile ?? "无",
                };
                chanels.Add(chanel);

                UCSoundChannel row = new UCSoundChannel() { SerialNum = i, DevNo = device.DeviceNO, ChannelName = chanel.Name, IsOutput = !isIn, Dock = DockStyle.Fill };
                if (isIn)
                {
                    row.UpdateMicFile(files);
                    // The row selects "无" when it loads, so the saved file is chosen after that.
                    row.Load += (s, e) => row.SeletedName = chanel.MicCalibrationFile;
                }
                UICheckBox check = new UICheckBox() { Checked = chanel.IsSelected, Dock = DockStyle.Left, Width = 30, BackColor = row.BackColor };
                check.CheckedChanged += (s, e) => chanel.IsSelected = check.Checked;
                Panel line = new Panel() { Size = new Size(row.Width + check.Width, row.Height), Margin = new Padding(0, 0, 0, 2) };
                line.Controls.Add(row);
                line.Controls.Add(check);
                panel.Controls.Add(line);
            }
        }

        private List<string> GetCalFileNames()
        {
            return CalibrationProcess.Instance.GetListLoadFile().Keys.Cast<string>().OrderBy(t => t).ToList();
        }

        private IEnumerable<UCSoundChannel> InputRows()
        {
            return flowInput.Controls.Cast<Control>().SelectMany(t => t.Controls.OfType<UCSoundChannel>());
        }

        /// <summary>
        /// Keeps the calibration file picked for an input channel; key is "DevNo_ChannelNO".
        /// </summary>
        public void UpdateSoundFile(string key, string file)
        {
            ChanelInfo chanel = chanels.FirstOrDefault(t => t.IsIn && t.DeviceNO + "_" + t.ChannelNO == key);
            if (chanel != null)
            {
                chanel.MicCalibrationFile = file;
            }
        }

        /// <summary>
        /// Opens the calibration file library, then offers its files in every input row; a row
        /// whose file was deleted falls back to "无".
        /// </summary>
        private void btnCalFile_Click(object sender, EventArgs e)
        {
            LoadCalFileForm form = new LoadCalFileForm();
            form.ShowLoadFile(CalibrationProcess.Instance.GetListLoadFile());
            form.ShowDialog();
            List<string> files = form.GetListLoadFile().Keys.Cast<string>().OrderBy(t => t).ToList();
            form.Dispose();
            foreach (UCSoundChannel row in InputRows())
            {
                row.UpdateMicFile(files);
                UpdateSoundFile(row.DevNo + "_" + row.SerialNum, row.SeletedName);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!chanels.Any(t => t.IsIn && t.IsSelected))
            {
                MessageForm.Show("请至少选择一个输入通道！", false);
                return;
            }
            GlobalConfig.instance.InputAudioCard = MarkSelected(inputDevices, cbInputDevice.SelectedIndex);
            GlobalConfig.instance.OutputAudioCard = MarkSelected(outputDevices, cbOutputDevice.SelectedIndex);
            GlobalConfig.instance.ChanelInfos = chanels;
            this.DialogResult = DialogResult.OK;
        }

        private List<SoundDeviceInfo> MarkSelected(List<SoundDeviceInfo> devices, int index)
        {
            for (int i = 0; i < devices.Count; i++)
            {
                devices[i].IsSelected = i == index;
            }
            return devices;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

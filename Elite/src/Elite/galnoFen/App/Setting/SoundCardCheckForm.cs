/*
 * When the form loads, it asks SoundOperate for the input and output devices and shows their names
 * in one label. With no input device the next step stays disabled, so the dialog can only end with
 * Cancel. A missing output device is shown as 无 and does not block.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Setting
{
    /// <summary>
    /// Looks for sound cards before the channel setup. OK is offered only when an input card is
    /// present; the caller opens SoundCardForm on DialogResult.OK.
    /// </summary>
    public partial class SoundCardCheckForm : FormBase
    {
        public SoundCardCheckForm()
        {
            InitializeComponent();
            pbMax.Visible = false;
            pbMin.Visible = false;
            lbTitle.Text = "声卡检测";
            this.Text = lbTitle.Text;
            lbTitle.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            SetTitleLeft();
        }

        private void SoundCardCheckForm_Load(object sender, EventArgs e)
        {
            SoundOperate soundOperate = new SoundOperate();
            // A null list is treated as empty, so the single count check below covers both the
            // null and the empty case.
            List<SoundDeviceInfo> inputs = soundOperate.GetInputDevices() ?? new List<SoundDeviceInfo>();
            List<SoundDeviceInfo> outputs = soundOperate.GetOutputDevices() ?? new List<SoundDeviceInfo>();
            if (inputs.Count == 0)
            {
                lbResult.Text = "未检测到声卡，请连接声卡后重试！";
                btnOK.Enabled = false;
                return;
            }
            // With inputs A and B and no outputs, the label reads "输入：A、B", a line break, then
            // "输出：无".
            lbResult.Text = "输入：" + string.Join("、", inputs.Select(t => t.DeviceName)) + Environment.NewLine
                + "输出：" + (outputs.Count == 0 ? "无" : string.Join("、", outputs.Select(t => t.DeviceName)));
            btnOK.Enabled = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

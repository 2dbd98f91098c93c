using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Elite.galnoFen.App
{
    /// <summary>
    /// New transfer-function measurement: its name and the input card it measures on (one of the
    /// selected input cards). OK with a name and a card closes with DialogResult.OK and both in
    /// result.
    /// </summary>
    public class FormCreateTF : FormBase
    {
        private readonly TextBox txtName = new TextBox { Width = 180, Text = "传函" };
        private readonly ComboBox cbDevice = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
        private readonly Label lbTip = new Label { ForeColor = Color.Red, AutoSize = true };

        public TFInfo result = new TFInfo();

        public FormCreateTF()
        {
            Text = lbTitle.Text = "新建测量";
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(360, 220);
            pbMax.Visible = pbMin.Visible = false;

            cbDevice.Items.AddRange(GlobalConfig.instance.InputAudioCard.Where(t => t.IsSelected).Select(t => (object)t.DeviceName).ToArray());
            if (cbDevice.Items.Count > 0) cbDevice.SelectedIndex = 0;

            TableLayoutPanel body = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(20, 12, 20, 0) };
            body.Controls.Add(new Label { Text = "名称", AutoSize = true }, 0, 0);
            body.Controls.Add(txtName, 1, 0);
            body.Controls.Add(new Label { Text = "声卡", AutoSize = true }, 0, 1);
            body.Controls.Add(cbDevice, 1, 1);
            body.Controls.Add(lbTip, 0, 2);
            body.SetColumnSpan(lbTip, 2);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 48, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(0, 6, 12, 0) };
            Button btnCancel = new Button { Text = "取消", Size = new Size(90, 32), DialogResult = DialogResult.Cancel };
            Button btnOk = new Button { Text = "确定", Size = new Size(90, 32) };
            btnOk.Click += btnOk_Click;
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);

            Controls.Add(body);
            Controls.Add(buttons);
            body.BringToFront();
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim().Length == 0)
                lbTip.Text = "名称不能为空！";
            else if (cbDevice.SelectedItem == null)
                lbTip.Text = "请先在声卡设置中选择输入声卡！";
            else
            {
                result = new TFInfo { Name = txtName.Text.Trim(), SoundDeviceName = cbDevice.SelectedItem.ToString() };
                DialogResult = DialogResult.OK;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetTitleLeft();
        }
    }
}

/*
 * Dialog for starting a new transfer-function measurement. It offers the names of the selected
 * input cards, checks that a name and a card are given, and returns them in result with
 * DialogResult.OK.
 */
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

        /// <summary>
        /// Holds an empty TFInfo until OK replaces it, so it is meaningful only after ShowDialog
        /// returns OK.
        /// </summary>
        public TFInfo result = new TFInfo();

        public FormCreateTF()
        {
            Text = lbTitle.Text = "新建测量";
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(360, 220);
            pbMax.Visible = pbMin.Visible = false;

            cbDevice.Items.AddRange(GlobalConfig.instance.InputAudioCard.Where(t => t.IsSelected).Select(t => (object)t.DeviceName).ToArray());
            // With no selected input card the list stays empty, and OK then asks for a card to be
            // chosen in the sound-card settings.
            if (cbDevice.Items.Count > 0) cbDevice.SelectedIndex = 0;

            AddFieldsAndButtons(lbTip, btnOk_Click, ("名称", txtName), ("声卡", cbDevice));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The name is trimmed before the check, so a name of only spaces is refused and the
            // stored name has no outer spaces.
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

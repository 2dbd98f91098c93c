/*
 * Collects the FIR band and tap length: the constructor seeds the three inputs from a default
 * FirInfo, and the OK handler checks them against the global sample rate before copying them into
 * a new FirInfo and closing.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App.TF
{
    /// <summary>
    /// FIR export settings: the band the filter follows and its length in taps. OK with a valid
    /// band (start below finish, both inside 1 Hz..half the sample rate) sets firInfo and
    /// IsAccessible and closes; closing otherwise leaves IsAccessible false.
    /// </summary>
    public class FormFirInfo : FormBase
    {
        private readonly NumericUpDown nudStart = new NumericUpDown { Minimum = 1, Maximum = 96000, Width = 120 };
        private readonly NumericUpDown nudFinish = new NumericUpDown { Minimum = 1, Maximum = 96000, Width = 120 };
        private readonly ComboBox cbLength = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        private readonly Label lbTip = new Label { ForeColor = Color.Red, AutoSize = true };

        public FirInfo firInfo = new FirInfo();

        public FormFirInfo()
        {
            Text = lbTitle.Text = "FIR滤波器";
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(360, 260);
            pbMax.Visible = pbMin.Visible = false;

            // NumericUpDown throws when given a value outside its 1..96000 range, so the FirInfo
            // defaults must lie within it.
            nudStart.Value = (decimal)firInfo.firStartFre;
            nudFinish.Value = (decimal)firInfo.firFinishFre;
            foreach (int n in new[] { 1024, 2048, 4096, 8192, 16384, 32768, 65536 }) cbLength.Items.Add(n);
            // The items are boxed ints, so a length is selected only when it equals one of the
            // seven sizes.
            cbLength.SelectedItem = firInfo.firLength;

            AddFieldsAndButtons(lbTip, btnOk_Click, ("起始频率(Hz)", nudStart), ("截止频率(Hz)", nudFinish), ("滤波器长度", cbLength));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // At a 48000 sample rate, start 20 with finish 24000 passes; finish 24001, or start
            // equal to finish, shows the tip and keeps the dialog open.
            if (nudStart.Value >= nudFinish.Value || nudFinish.Value > GlobalConfig.instance.SampleRate / 2)
            {
                lbTip.Text = "频率范围错误：起始频率须小于截止频率，且不超过采样率的一半！";
                return;
            }
            // firInfo is replaced only here, so a refused OK leaves the seeded values in place.
            firInfo = new FirInfo { firStartFre = (float)nudStart.Value, firFinishFre = (float)nudFinish.Value, firLength = (int)cbLength.SelectedItem };
            IsAccessible = true;
            DialogResult = DialogResult.OK;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetTitleLeft();
        }
    }
}

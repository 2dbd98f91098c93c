/*
 * Read-only details dialog for a saved capture. One of the two setters fills a name label in the
 * curve colour and a multi-line text box, and the single close button ends the dialog with OK.
 * Until a setter is called, both fields are empty.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App
{
    /// <summary>
    /// Shows the details of a saved capture: its name in its curve colour, then the settings it
    /// was measured with, then its remark. RTA captures give their RTASaveFileInfo, TF captures a
    /// SmaartFileInfo whose DetailInfo the caller has already written out.
    /// </summary>
    public class DlgRTADetailInfo : FormBase
    {
        private readonly Label lbName = new Label();
        private readonly TextBox txtDetail = new TextBox();

        public DlgRTADetailInfo()
        {
            Text = lbTitle.Text = "详细信息";
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(420, 400);
            // The close caption button stays visible; only maximise and minimise are hidden.
            pbMax.Visible = pbMin.Visible = false;

            lbName.Dock = DockStyle.Top;
            lbName.Height = 36;
            lbName.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            lbName.TextAlign = ContentAlignment.MiddleLeft;
            txtDetail.Dock = DockStyle.Fill;
            txtDetail.Multiline = true;
            txtDetail.ReadOnly = true;
            txtDetail.ScrollBars = ScrollBars.Vertical;
            txtDetail.Font = new Font("微软雅黑", 10F);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 48, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(0, 6, 12, 0) };
            Button btnClose = new Button { Text = "关闭", Size = new Size(90, 32), DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnClose);
            Panel body = new Panel { Dock = DockStyle.Fill, Padding = new Padding(12, 4, 12, 4) };
            body.Controls.Add(txtDetail);
            // txtDetail is added first and lbName last. WinForms docks controls from the end of
            // the collection backwards, so the label takes the top strip and the text box fills
            // the rest.
            body.Controls.Add(lbName);

            Controls.Add(body);
            Controls.Add(buttons);
            // Brought to the front so the Fill panel is docked after the bottom button strip and
            // takes only the space left above it.
            body.BringToFront();
            // Enter and Esc both trigger the close button, whose DialogResult is OK.
            AcceptButton = CancelButton = btnClose;
        }

        /// <summary>
        /// 显示RTA采集文件的详细信息
        /// </summary>
        public void SetRTADetailInfo(RTASaveFileInfo info)
        {
            lbName.Text = info.filename;
            lbName.ForeColor = info.color;
            // One setting per line, built from the capture's fields. The FFT size goes through
            // EnumHelper for its display text, and the remark comes last with no trailing newline.
            txtDetail.Text = string.Format("采样率：{0}{1}", info.SampleRate, Environment.NewLine) +
                "FFT：" + EnumHelper.GetFFText(info.FFTPoint) + Environment.NewLine +
                "窗：" + info.Window + Environment.NewLine +
                string.Format("平均：{0} ms{1}", info.Average, Environment.NewLine) +
                string.Format("dB偏移：{0}{1}", info.dbOffset, Environment.NewLine) +
                string.Format("传声器补偿：{0}{1}", info.MicOffset, Environment.NewLine) +
                "设备：" + info.SoundDevice + Environment.NewLine +
                "通道：" + info.Channel + Environment.NewLine +
                "备注：" + info.Remark;
        }

        /// <summary>
        /// 显示TF采集文件的详细信息
        /// </summary>
        public void SetTFDetailInfo(SmaartFileInfo info)
        {
            lbName.Text = info.FileName;
            lbName.ForeColor = info.LineColor;
            // Nothing is inserted between DetailInfo and the remark, so any line break before the
            // remark has to come from DetailInfo itself.
            txtDetail.Text = info.DetailInfo + "备注：" + info.FileComment;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetTitleLeft();
        }
    }
}

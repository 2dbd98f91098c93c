/*
 * Shows one tip of the site page, either a limits-table picture zoomed to fit or a centred text.
 * The picture and the label fill the same area, and SetImageTip picks the content by the topic
 * title, showing one of the two controls and hiding the other. The title is aligned once the
 * window is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;

namespace Elite.galnoFen.App.SSQE
{
    /// <summary>
    /// The site page's tips: the limits table for the reverberation time and the background noise,
    /// a short text for the room size and the placement.
    /// </summary>
    public class FormSSQETip : FormBase
    {
        private readonly PictureBox pbTip = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Label lbTip = new Label
        {
            Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter,
            Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134)
        };

        public FormSSQETip()
        {
            pbMax.Visible = pbMin.Visible = false;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = Color.FromArgb(24, 26, 25);
            Size = new Size(640, 420);
            Controls.Add(pbTip);
            Controls.Add(lbTip);
            pbTip.BringToFront();
            lbTip.BringToFront();
        }

        /// <summary>
        /// Shows the tip of one topic of the site page.
        /// </summary>
        public void SetImageTip(string topic)
        {
            lbTitle.Text = Text = topic;
            Image image = null;
            string text = null;
            // A topic that matches no case leaves both image and text null, so the window shows an
            // empty label.
            switch (topic)
            {
                case "混响时间": image = Properties.Resources.ReverbTable; break;
                case "本底噪声": image = Properties.Resources.NoiseTable; break;
                case "隔声": image = Properties.Resources.ISTable; break;
                case "试听室尺寸": text = "输入试听室的长、宽、高（单位：m），容积与混响时间的要求随之计算。"; break;
                case "设备摆放要求": text = "样品按评价要求摆放于试听室内，记录听音位置到墙面与扬声器的距离。"; break;
            }
            pbTip.Image = image;
            pbTip.Visible = image != null;
            lbTip.Text = text ?? "";
            // The label is visible whenever there is no picture, so exactly one of the two shows
            // at a time.
            lbTip.Visible = image == null;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetTitleLeft();
        }
    }
}

/*
 * A dialog that shows a link as a QR code, with the same link in a read-only text box below it so
 * it can be copied. It starts empty; SetQrCode fills both the text and the image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Utility;

namespace Elite.galnoFen.App.SSQE
{
    /// <summary>
    /// Shows the evaluation's survey link as a QR code for the listeners' phones, with the link
    /// below it.
    /// </summary>
    public class FormSSQEQrCode : FormBase
    {
        private readonly PictureBox pbQrCode = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly TextBox tbUrl = new TextBox { Dock = DockStyle.Bottom, ReadOnly = true, BorderStyle = BorderStyle.None, TextAlign = HorizontalAlignment.Center };

        public FormSSQEQrCode()
        {
            pbMax.Visible = pbMin.Visible = false;
            lbTitle.Text = Text = "评价链接";
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = Color.FromArgb(24, 26, 25);
            tbUrl.BackColor = BackColor;
            tbUrl.ForeColor = Color.White;
            Size = new Size(420, 480);
            Controls.Add(pbQrCode);
            Controls.Add(tbUrl);
            // The Fill picture is kept at the front of the z-order. The bottom-docked text box is
            // therefore laid out first, and the picture fills only the space above it.
            pbQrCode.BringToFront();
        }

        /// <summary>
        /// The text is set before the image is generated, so the link is visible even while the QR
        /// code is being drawn.
        /// </summary>
        public void SetQrCode(string url)
        {
            tbUrl.Text = url;
            QRCodeHelper.GenerateQRCode(pbQrCode, url);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetTitleLeft();
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.Common.FilesHelper
{
    /// <summary>
    /// A small box over a button that tells how a download stands.
    /// </summary>
    public class UCDownloadingTip : UserControl
    {
        private readonly Label lbTip = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.White };

        public UCDownloadingTip()
        {
            Size = new Size(160, 40);
            BackColor = Color.FromArgb(160, 37, 37, 45);
            Controls.Add(lbTip);
        }

        public void SetTip(string tip, bool visible)
        {
            lbTip.Text = tip;
            Visible = visible;
        }
    }
}

/*
 * Draws a volume bar through UCHelper.DrawVolumeBar. Setting Volume stores the value and repaints
 * at once with Refresh. The starting value is -90.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App.UCControl
{
    public class UCVolumeBar : UserControl
    {
        private int volume = -90;

        private IContainer components = null;

        public UCVolumeBar()
        {
            InitializeComponent();
            DoubleBuffered = true;

        }
        public int Volume
        {
            get => volume;
            set
            {
                volume = value;
                Refresh();
            }
        }


        private void UCVolumeBar_Paint(object sender, PaintEventArgs e)
        {
            var rect = ClientRectangle;


            // The bar is inset 10 pixels on each side horizontally and about (height - 15) / 2
            // vertically. At the default 145 by 23 size this gives x = 4 and a bar 125 wide and 15
            // high.
            var x = rect.Height;
            x -= 15;
            x /= 2;
            rect.Inflate(-10, -x);

            UCHelper.DrawVolumeBar(e.Graphics, rect, volume, BackColor, 2, 2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "UCVolumeBar";
            this.Size = new Size(145, 23);
            this.Paint += new PaintEventHandler(this.UCVolumeBar_Paint);
            this.ResumeLayout(false);
        }
    }
}

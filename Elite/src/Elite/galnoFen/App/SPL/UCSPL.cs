/*
 * Draws a vertical level bar whose green fill rises from the bottom in proportion to SplValue
 * between Minnum and Maxnum, inside a black one-pixel border. Setting SplValue or Percent repaints
 * at once through Refresh, while a change to Maxnum or Minnum only shows on the next paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App.SPL
{
    public partial class UCSPL : UserControl
    {
        private Color[] colors = new Color[] {
                Color.FromArgb(0, 100, 0),
                Color.FromArgb(4, 177, 4),
                Color.FromArgb(4, 214, 4),
                Color.FromArgb(4, 255, 4) };
        private int BorderWidth = 1;
        private int percent = 0;
        private float max = 100;
        private float min = 0;
        private float splValue = 0;
        public UCSPL()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        public int Percent
        {
            set
            {
                percent = value;
                this.Refresh();
            }
            get
            {
                return percent;
            }
        }
        public float Maxnum
        {
            set
            {
                max = value;
            }
            get
            {
                return max;
            }
        }
        public float Minnum
        {
            set
            {
                min = value;
            }
            get
            {
                return min;
            }
        }
        /// <summary>
        /// The value is stored as given; the paint handler clamps it into the min to max range and
        /// writes the clamped value back to this field.
        /// </summary>
        public float SplValue
        {
            set
            {
                splValue = value;
                this.Refresh();
            }
            get
            {
                return splValue;
            }
        }

        private void UCSPL_Paint(object sender, PaintEventArgs e)
        {
            if (splValue < min) splValue = min;
            if (splValue > max) splValue = max;

            int width = ClientRectangle.Width - (int)(2 * BorderWidth);
            int Height = ClientRectangle.Height - BorderWidth * 2;

            Rectangle Rect = new Rectangle();
            Rect.X = BorderWidth;
            // Y marks the empty space above the fill. With height 176, range 0 to 100 and value
            // 75, 176 × (1 − 0.75) = 44, and adding the border gives Y = 45. Rounding keeps one
            // decimal, and the int cast then drops it.
            Rect.Y = (int)Math.Round(this.Height * (1 - (splValue - min) / (Maxnum - min)), 1, MidpointRounding.AwayFromZero);
            Rect.Y = Rect.Y + BorderWidth;
            Rect.Width = width;
            // The fill reaches the inner bottom edge; in that example 174 − 45 + 1 gives a fill
            // 130 pixels tall.
            Rect.Height = Height - Rect.Y + BorderWidth;
            Brush brush = new SolidBrush(Color.FromArgb(45, 217, 67));
            e.Graphics.FillRectangle(brush, Rect);
            Pen pen = new Pen(Color.Black, BorderWidth);
            // The rectangle is one pixel smaller than the control so that the right and bottom
            // border lines stay inside the client area.
            Rectangle Rectborder = new Rectangle(0, 0, this.Width - BorderWidth, this.Height - BorderWidth);
            e.Graphics.DrawRectangle(pen, Rectborder);
        }

        private void UCSPL_Load(object sender, EventArgs e)
        {
        }
    }
}

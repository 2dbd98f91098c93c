/*
 * Draws a horizontal level meter whose fill length follows Percent. The meter is split into four
 * segments that cover 20, 50, 20 and 10 percent of the range, each filled in its own shade of
 * green. Paint clamps Percent, fills every segment below the level and part of the segment the
 * level ends in, then draws a gray outline. Load trims the control's width to ten whole blocks
 * plus the border. Changing Percent does not repaint by itself, so the control must be invalidated
 * to show a new value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App.UCControl
{
    public class UCVoiceVolume : UserControl
    {
        /// <summary>
        /// Fill colour for each segment, in the same order as the shares and rectangles built in
        /// paint.
        /// </summary>
        private Color[] colors = new Color[] {
            Color.FromArgb(0, 100, 0),
            Color.FromArgb(4, 177, 4),
            Color.FromArgb(4, 214, 4),
            Color.FromArgb(4, 255, 4),
        };

        private int BorderWidth = 1;

        private IContainer components = null;

        /// <summary>
        /// Painting clamps this to 0..100 and writes the clamped value back.
        /// </summary>
        public int Percent { get; set; } = 20;

        public UCVoiceVolume()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }

        private void UCVoiceVolume_Paint(object sender, PaintEventArgs e)
        {
            if (Percent < 0) Percent = 0;
            if (Percent > 100) Percent = 100;

            // Share of Percent covered by each segment; the shares add up to 100.
            var numList = new int[] { 20, 50, 20, 10, };

            // The inner width is split into ten equal blocks, and integer division drops the
            // remainder: a width of 144 gives (144 - 2) / 10 = 14.
            int blockWidth = (ClientRectangle.Width - BorderWidth * 2) / 10;
            int blockHeight = ClientRectangle.Height - 2 * BorderWidth;
            var rects = new Rectangle[4];
            // Segments are 2, 5, 2 and 1 blocks wide, in proportion to their shares.
            rects[0] = new Rectangle(BorderWidth, BorderWidth, 2 * blockWidth, blockHeight);
            rects[1] = new Rectangle(BorderWidth + 2 * blockWidth, BorderWidth, 5 * blockWidth, blockHeight);
            rects[2] = new Rectangle(BorderWidth + 7 * blockWidth, BorderWidth, 2 * blockWidth, blockHeight);
            rects[3] = new Rectangle(BorderWidth + 9 * blockWidth, BorderWidth, 1 * blockWidth, blockHeight);

            int num = 0;

            for (int i = 0; i < numList.Length; i++)
            {
                num += numList[i];
                // The first segment whose running total reaches Percent is filled partly and the
                // loop stops. Every earlier segment is filled completely.
                if (Percent <= num)
                {
                    // Distance Percent reaches into this segment. For Percent 60 the total here is
                    // 70, so n = 60 - 70 + 50 = 40, and with 14-pixel blocks the width is 70 * 40
                    // / 50 = 56.
                    int n = Percent - num + numList[i];
                    var rect = new Rectangle();
                    rect.X = rects[i].X;
                    rect.Y = rects[i].Y;
                    rect.Width = rects[i].Width * n / numList[i];
                    rect.Height = rects[i].Height;
                    Brush br = new SolidBrush(colors[i]);

                    e.Graphics.FillRectangle(br, rect);
                    break;
                }
                else
                {
                    Brush br = new SolidBrush(colors[i]);
                    e.Graphics.FillRectangle(br, rects[i]);
                }
            }

            Pen pen = new Pen(Color.Gray, BorderWidth);
            // The outline spans all ten blocks from the origin, so it matches the width that Load
            // sets.
            var rect0 = new Rectangle(0, 0, (blockWidth * 10), blockHeight);
            e.Graphics.DrawRectangle(Pens.Gray, rect0);
        }

        private void UCVoiceVolume_Load(object sender, EventArgs e)
        {
            // Width becomes ten whole blocks plus 2 pixels: 144 stays 144, and 150 becomes 142.
            int blockWidth =  (this.ClientRectangle.Width-BorderWidth*2) / 10;
            this.Width = blockWidth*10+2;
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
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "UCVoiceVolume";
            this.Size = new Size(144, 25);
            this.Load += new EventHandler(this.UCVoiceVolume_Load);
            this.Paint += new PaintEventHandler(this.UCVoiceVolume_Paint);
            this.ResumeLayout(false);
        }
    }
    
}

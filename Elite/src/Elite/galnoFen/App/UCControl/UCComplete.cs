using System;
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Elite.galnoFen.App.UCControl
{
    /// <summary>
    /// One question's cell on the score sheet: how many of the listeners have answered, and the
    /// "完成" button that closes the question (MyCompleteEvent) and opens the next.
    /// </summary>
    public class UCComplete : UserControl
    {
        private readonly Label lbNum = new Label { Dock = DockStyle.Fill, ForeColor = Color.White, BackColor = Color.Transparent, TextAlign = ContentAlignment.MiddleCenter };
        private readonly UIButton btnComplete = new UIButton
        {
            Dock = DockStyle.Right, Width = 50, Text = "完成", Enabled = false, Cursor = Cursors.Hand,
            FillColor = Color.FromArgb(33, 128, 98), RectColor = Color.FromArgb(33, 128, 98)
        };
        private int totalNum, num;

        public event EventHandler MyCompleteEvent;

        public int TotalNum { get { return totalNum; } set { totalNum = value; ShowNum(); } }

        public bool ButtonEnabled { get { return btnComplete.Enabled; } set { btnComplete.Enabled = value; } }

        public UCComplete()
        {
            Controls.Add(lbNum);
            Controls.Add(btnComplete);
            btnComplete.Click += (s, e) => MyCompleteEvent?.Invoke(this, EventArgs.Empty);
            ShowNum();
        }

        /// <summary>
        /// Shows how many listeners have answered; the cell fills in proportion.
        /// </summary>
        public void SetPercent(int answered)
        {
            num = answered;
            ShowNum();
            Invalidate();
        }

        private void ShowNum()
        {
            lbNum.Text = $"{num}/{totalNum}";
            lbNum.ForeColor = totalNum > 0 && num >= totalNum ? Color.FromArgb(0, 255, 26) : Color.White;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (totalNum <= 0) return;
            int width = (Width - btnComplete.Width) * Math.Min(num, totalNum) / totalNum;
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(37, 82, 67)))
                e.Graphics.FillRectangle(brush, 0, 0, width, Height);
        }
    }
}

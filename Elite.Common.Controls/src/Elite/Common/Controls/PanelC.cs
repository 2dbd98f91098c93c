using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.Common.Controls
{
    /// <summary>
    /// A double-buffered panel, so that its many child controls repaint without flicker.
    /// </summary>
    public class PanelC : Panel
    {
        /// <summary>
        /// Whether the form's resize scaling may resize it; only stored here.
        /// </summary>
        public bool AllowZoom { get; set; } = true;

        public PanelC()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public PanelC(IContainer container) : this()
        {
            container.Add(this);
        }
    }

    /// <summary>
    /// A double-buffered panel with a one-pixel border on the sides that are switched on.
    /// </summary>
    public class PanelBorderC : PanelC
    {
        public Color BorderColor { get; set; } = Color.FromArgb(94, 94, 94);
        public bool TopBorder { get; set; } = true;
        public bool BottomBorder { get; set; } = true;
        public bool LeftBorder { get; set; } = true;
        public bool RightBorder { get; set; } = true;

        public PanelBorderC(IContainer container) : base(container)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(BorderColor))
            {
                if (TopBorder) e.Graphics.DrawLine(pen, 0, 0, Width - 1, 0);
                if (BottomBorder) e.Graphics.DrawLine(pen, 0, Height - 1, Width - 1, Height - 1);
                if (LeftBorder) e.Graphics.DrawLine(pen, 0, 0, 0, Height - 1);
                if (RightBorder) e.Graphics.DrawLine(pen, Width - 1, 0, Width - 1, Height - 1);
            }
        }
    }
}

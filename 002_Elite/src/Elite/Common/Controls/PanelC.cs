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
    /// A double-buffered panel with a one-pixel border.
    /// </summary>
    public class PanelBorderC : PanelC
    {
        public Color BorderColor { get; set; } = Color.FromArgb(94, 94, 94);

        public PanelBorderC(IContainer container) : base(container)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(BorderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}

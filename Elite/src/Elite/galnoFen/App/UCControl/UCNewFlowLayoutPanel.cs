/*
 * Puts a FlowLayoutPanel with auto-scroll inside the styled panel and lets callers read or set its
 * scroll offsets as positive numbers.
 */
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Elite.galnoFen.App.UCControl
{
    /// <summary>
    /// A styled panel whose content flows in the scrolling inner FlowLayoutPanel (the item picker).
    /// </summary>
    public class UCNewFlowLayoutPanel : UIPanel
    {
        public FlowLayoutPanel Panel { get; } = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };

        public Color ScrollBarColor { get; set; }
        public Color ScrollBarBackColor { get; set; }
        public bool ShowText { get; set; }

        public int SetVBarValue
        {
            // AutoScrollPosition reports offsets as negatives, so a panel scrolled 120 px down
            // gives -120 here, which is returned as 120. The setter keeps the horizontal offset.
            get { return -Panel.AutoScrollPosition.Y; }
            set { Panel.AutoScrollPosition = new Point(-Panel.AutoScrollPosition.X, value); }
        }

        public int SetScrollValue
        {
            get { return -Panel.AutoScrollPosition.X; }
            // The same as the vertical property, but for the horizontal offset; the setter keeps
            // the vertical position.
            set { Panel.AutoScrollPosition = new Point(value, -Panel.AutoScrollPosition.Y); }
        }

        public UCNewFlowLayoutPanel()
        {
            Controls.Add(Panel);
        }
    }
}

using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Elite.galnoFen.App.UCControl
{
    /// <summary>
    /// A styled panel whose content goes into the scrolling inner Panel (capture lists).
    /// </summary>
    public class UCNewPanel : UIPanel
    {
        public Panel Panel { get; } = new Panel { Dock = DockStyle.Fill, AutoScroll = true };

        public Color ScrollBarColor { get; set; }
        public Color ScrollBarBackColor { get; set; }
        public int ScrollBarWidth { get; set; }
        public bool ShowText { get; set; }

        /// <summary>
        /// Scrolls the inner panel to this vertical position.
        /// </summary>
        public int SetVBarValue
        {
            get { return -Panel.AutoScrollPosition.Y; }
            set { Panel.AutoScrollPosition = new Point(-Panel.AutoScrollPosition.X, value); }
        }

        /// <summary>
        /// Scrolls the inner panel to this horizontal position.
        /// </summary>
        public int SetScrollValue
        {
            get { return -Panel.AutoScrollPosition.X; }
            set { Panel.AutoScrollPosition = new Point(value, -Panel.AutoScrollPosition.Y); }
        }

        public UCNewPanel()
        {
            Controls.Add(Panel);
        }
    }

    /// <summary>
    /// The same scrolling panel, as the listening-test pages name it.
    /// </summary>
    public class UCScrollPanel : UCNewPanel
    {
        public UICornerRadiusSides RadiusSides { get; set; }
    }
}

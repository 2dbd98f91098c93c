using System.ComponentModel;
using System.Windows.Forms;

namespace eliteExtControl
{
    /// <summary>
    /// A double-buffered panel for the chart areas.
    /// </summary>
    public class PanelBuffered : Panel
    {
        public PanelBuffered(IContainer container)
        {
            container.Add(this);
            DoubleBuffered = true;
        }
    }
}

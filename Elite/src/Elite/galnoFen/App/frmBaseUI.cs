using System.Windows.Forms;

namespace Elite.galnoFen.App
{
    /// <summary>
    /// Base of the measurement windows: a double-buffered form.
    /// </summary>
    public class frmBaseUI : Form
    {
        public frmBaseUI()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}

/*
 * A plain label that adds only an AllowZoom flag, true by default, which nothing in this class
 * reads.
 */
using System.Windows.Forms;

namespace Elite.Common.Controls
{
    public class LabelZoom : Label
    {
        public bool AllowZoom
        {
            get
            {
                return _AllowZoom;
            }
            set
            {
                _AllowZoom = value;
            }
        }
        private bool _AllowZoom = true;

        public LabelZoom()
        {
        }

    }
}

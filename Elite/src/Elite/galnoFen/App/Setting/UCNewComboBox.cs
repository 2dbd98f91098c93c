using System.Drawing;
using Sunny.UI;

namespace Elite.galnoFen.App.Setting
{
    /// <summary>
    /// The styled drop-down list of the channel strips and the listening-test pages.
    /// </summary>
    public class UCNewComboBox : UIComboBox
    {
        public Color ItemRectColor { get; set; }
        public Color SetScrollBarColor { get; set; }
        public Color SetScrollBarBackColor { get; set; }

        /// <summary>
        /// Widens the drop-down to its longest item when it opens.
        /// </summary>
        public bool DropDownAutoWidth { get; set; }

        protected override void OnDropDown(System.EventArgs e)
        {
            if (DropDownAutoWidth)
            {
                int width = Width;
                foreach (object item in Items)
                    width = System.Math.Max(width, System.Windows.Forms.TextRenderer.MeasureText(GetItemText(item), Font).Width + 20);
                DropDownWidth = width;
            }
            base.OnDropDown(e);
        }
    }
}

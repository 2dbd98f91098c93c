// Stand-in for Sunny.UI: UIComboBox and UIListBox on the WinForms ComboBox and ListBox. Items,
// DataSource, SelectedIndex/Value/Item and their events are the base control's; the combo's
// SelectedText is the shown text of the selected item; FillColor paints the background. Other
// style values are kept only. Both take a transparent BackColor, which their designers set.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIComboBox : ComboBox
    {
        public UIComboBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            base.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public Color FillDisableColor { get; set; }
        public Color ForeDisableColor { get; set; }
        public Color RectColor { get; set; }
        public Color RectDisableColor { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        public Color ItemFillColor { get; set; }
        public Color ItemForeColor { get; set; }
        public Color ItemHoverColor { get; set; }
        public Color ItemSelectBackColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public int SymbolDropDown { get; set; }
        public int SymbolNormal { get; set; }

        public new UIDropDownStyle DropDownStyle
        {
            get => UIDropDownStyle.DropDownList;
            set => base.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public new string SelectedText => SelectedIndex < 0 ? "" : GetItemText(SelectedItem);
    }

    public class UIListBox : ListBox
    {
        public UIListBox() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }

        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
        public ListBox ListBox => this;
        public bool ShowText { get; set; }
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public Color FillDisableColor { get; set; }
        public Color HoverColor { get; set; }
        public Color ItemSelectBackColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public Color RectColor { get; set; }
        public Color RectDisableColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public Color ScrollBarBackColor { get; set; }
    }
}

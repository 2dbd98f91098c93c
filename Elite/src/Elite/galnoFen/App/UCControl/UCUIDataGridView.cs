using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Elite.galnoFen.App.UCControl
{
    /// <summary>
    /// The listening test's history grid: a grid in the program's dark style with striped rows.
    /// </summary>
    public class UCUIDataGridView : DataGridView
    {
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
        public Color RectColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public Color ScrollBarBackColor { get; set; }
        public Color ScrollBarRectColor { get; set; }
        public Color StripeEvenColor { get; set; }
        public Color StripeOddColor { get; set; }

        /// <summary>
        /// The selected row's index, -1 for none.
        /// </summary>
        public int SelectedIndex
        {
            get { return CurrentRow?.Index ?? -1; }
            set { if (value >= 0 && value < Rows.Count) CurrentCell = Rows[value].Cells[0]; else ClearSelection(); }
        }

        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            Rows[e.RowIndex].DefaultCellStyle.BackColor = e.RowIndex % 2 == 0 ? StripeEvenColor : StripeOddColor;
            base.OnRowPrePaint(e);
        }
    }
}

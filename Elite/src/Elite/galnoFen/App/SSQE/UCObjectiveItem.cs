using System.Drawing;
using System.Windows.Forms;
using Elite.galnoFen.Business;
using Sunny.UI;

namespace Elite.galnoFen.App.SSQE
{
    /// <summary>
    /// One row of the objective page's custom items: four slots, each an item's name and the value
    /// typed for the current sample. Items are numbered from 1 over the page's rows, so item n sits
    /// in slot (n - 1) % 4 of its row.
    /// </summary>
    public class UCObjectiveItem : UserControl
    {
        private readonly Label[] names = new Label[4];
        private readonly UITextBox[] values = new UITextBox[4];

        public UCObjectiveItem()
        {
            Font font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            for (int i = 0; i < 4; i++)
            {
                names[i] = new Label { AutoSize = false, Size = new Size(110, 28), Location = new Point(10 + i * 260, 3), ForeColor = Color.White, Font = font, TextAlign = ContentAlignment.MiddleRight, Visible = false };
                values[i] = new UITextBox { Name = "tbValue" + i, Size = new Size(130, 28), Location = new Point(125 + i * 260, 3), Radius = 8, ForeColor = Color.White, FillColor = Color.FromArgb(37, 86, 70), RectColor = Color.Transparent, Font = font, Visible = false };
                Controls.Add(names[i]);
                Controls.Add(values[i]);
            }
        }

        /// <summary>
        /// Shows the item, with its value, in the slot of its number.
        /// </summary>
        public void ShowItem(SSQE_O_Item item, int index)
        {
            int slot = (index - 1) % 4;
            names[slot].Text = item.Item;
            values[slot].Text = item.Value;
            names[slot].Visible = values[slot].Visible = true;
        }

        public void ClearAllItem()
        {
            for (int i = 0; i < 4; i++)
            {
                names[i].Text = values[i].Text = "";
                names[i].Visible = values[i].Visible = false;
            }
        }

        public void ClearValue()
        {
            foreach (UITextBox value in values)
            {
                value.Text = "";
            }
        }

        /// <summary>
        /// The item of this number with the value typed for it.
        /// </summary>
        public SSQE_O_Item GetItem(int index)
        {
            int slot = (index - 1) % 4;
            return new SSQE_O_Item { Item = names[slot].Text, Value = values[slot].Text.Trim(), IsChecked = true };
        }
    }
}

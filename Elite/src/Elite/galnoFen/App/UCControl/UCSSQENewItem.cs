/*
 * Builds three labelled text boxes for name, date and place and exposes their text as properties.
 */
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Elite.galnoFen.App.UCControl
{
    /// <summary>
    /// The new-project editor of the listening test: name, date and place of the evaluation.
    /// </summary>
    public class UCSSQENewItem : UserControl
    {
        /// <summary>
        /// All three boxes share the styling from NewBox, including the 50-character limit.
        /// </summary>
        private readonly UITextBox tbName = NewBox(), tbDate = NewBox(), tbPlace = NewBox();

        public string SSQEName { get { return tbName.Text; } set { tbName.Text = value; } }
        public string SSQEDate { get { return tbDate.Text; } set { tbDate.Text = value; } }
        public string SSQEPlace { get { return tbPlace.Text; } set { tbPlace.Text = value; } }

        public UCSSQENewItem()
        {
            // The rows sit 60 px apart at y = 90, 150 and 210.
            AddRow("项目名称：", tbName, 90);
            AddRow("评价日期：", tbDate, 150);
            AddRow("评价地点：", tbPlace, 210);
        }

        private void AddRow(string text, UITextBox box, int y)
        {
            // Each label starts at x = 110 and sits 4 px lower than its box, and the box starts at
            // x = 200.
            Controls.Add(new Label
            {
                Text = text, AutoSize = true, ForeColor = Color.White, Location = new Point(110, y + 4),
                Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134)
            });
            box.Location = new Point(200, y);
            Controls.Add(box);
        }

        private static UITextBox NewBox()
        {
            return new UITextBox
            {
                Size = new Size(260, 28), Radius = 8, ForeColor = Color.White, RectColor = Color.Transparent,
                FillColor = Color.FromArgb(37, 86, 70), MaxLength = 50,
                Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134)
            };
        }
    }
}

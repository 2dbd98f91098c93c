/*
 * A small modal dialog that asks for the name of a custom evaluation item. The caller shows it as
 * a dialog, and OK returns only when the trimmed text is non-empty. The caller then reads the name
 * through GetItem, which applies the same trimming, so a name read after OK is never blank.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;
using Sunny.UI;

namespace Elite.galnoFen.App.SSQE
{
    /// <summary>
    /// Names a custom subjective item for the item picker.
    /// </summary>
    public class FormSSQEAdd_S_Item_Custom : FormBase
    {
        /// <summary>
        /// MaxLength caps the typed text at 10 characters, and trimming can only make the returned
        /// name shorter.
        /// </summary>
        private readonly UITextBox tbItem = new UITextBox
        {
            Location = new Point(164, 120), Size = new Size(151, 28), MaxLength = 10, Radius = 8, ForeColor = Color.White,
            FillColor = Color.FromArgb(37, 86, 70), RectColor = Color.Transparent,
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134)
        };

        public FormSSQEAdd_S_Item_Custom()
        {
            pbMax.Visible = pbMin.Visible = false;
            lbTitle.Text = Text = "自定义评价项";
            lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            lbTitle.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            SetTitleLeft();
            StartPosition = FormStartPosition.CenterParent;
            BackColor = Color.FromArgb(24, 26, 25);
            ClientSize = new Size(400, 260);
            Controls.Add(new Label
            {
                Text = "评价项：", AutoSize = true, ForeColor = Color.White, Location = new Point(92, 124),
                Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134)
            });
            Controls.Add(tbItem);
            UIButton btnCancel = new UIButton { Text = "取消", Size = new Size(80, 30), Location = new Point(77, 200), FillColor = Color.FromArgb(24, 26, 25), ForeColor = Color.FromArgb(33, 128, 98), RectColor = Color.FromArgb(33, 128, 98) };
            UIButton btnOk = new UIButton { Text = "确定", Size = new Size(80, 30), Location = new Point(244, 200), FillColor = Color.FromArgb(33, 128, 98), RectColor = Color.FromArgb(33, 128, 98) };
            // Closing a modal dialog this way leaves DialogResult as Cancel, so the caller should
            // read GetItem only after an OK result.
            btnCancel.Click += (s, e) => Close();
            btnOk.Click += btnOk_Click;
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
        }

        public string GetItem()
        {
            return tbItem.Text.Trim();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty: "  " trims to length 0. The message is shown,
            // and DialogResult is left unset, so the dialog stays open.
            if (tbItem.Text.Trim().Length == 0)
            {
                MessageForm.Show("请填写评价项！", true);
                return;
            }
            // Setting DialogResult on a form shown with ShowDialog closes it. No Close call is
            // needed.
            DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Shows a modal message dialog built from three docked controls: an icon mark on the left, the
 * message filling the rest, and a right-to-left button strip at the bottom. A caller sets the
 * caption, message, icon and button layout through the setters, then shows the form. Each button
 * carries a DialogResult, so clicking it closes a modal box with that result. DoBeep is static and
 * plays a sound for an icon without needing an instance.
 */
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace Elite.Common.Controls
{
    /// <summary>
    /// The dialog behind MessageBoxC: caption, message, an icon mark and the buttons of the
    /// chosen layout; each button closes the box with its DialogResult.
    /// </summary>
    internal class MsgBox : Form
    {
        private readonly Label lblIcon = new Label { Dock = DockStyle.Left, Width = 48, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("微软雅黑", 18F, FontStyle.Bold) };
        private readonly Label lblMsg = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Font = UIDefaultStyle.FormFont };
        private readonly FlowLayoutPanel pnlBtns = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };

        public MsgBox()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(360, 150);
            BackColor = UIDefaultStyle.FormBackColor;
            // The Fill label is added first because docking is laid out from the last-added
            // control backwards, so the button strip and the icon claim their edges before the
            // message takes what remains.
            Controls.Add(lblMsg);
            Controls.Add(lblIcon);
            Controls.Add(pnlBtns);
        }

        public void SetCaption(string caption) => Text = caption;

        public void SetMsg(string msg) => lblMsg.Text = msg;

        public void SetIcon(MessageBoxC.MsgBoxIcons icon)
        {
            switch (icon)
            {
                case MessageBoxC.MsgBoxIcons.Good: lblIcon.Text = "✔"; lblIcon.ForeColor = Color.ForestGreen; break;
                case MessageBoxC.MsgBoxIcons.Error: lblIcon.Text = "✖"; lblIcon.ForeColor = Color.Firebrick; break;
                case MessageBoxC.MsgBoxIcons.Info: lblIcon.Text = "i"; lblIcon.ForeColor = Color.SteelBlue; break;
                case MessageBoxC.MsgBoxIcons.Question: lblIcon.Text = "?"; lblIcon.ForeColor = Color.SteelBlue; break;
                // None hides the mark, and the Fill-docked message then spreads over its 48
                // pixels.
                default: lblIcon.Visible = false; break;
            }
        }

        public void LayoutBtns(MessageBoxC.MsgBoxButtons btns)
        {
            // Clearing first keeps repeated calls from stacking buttons.
            pnlBtns.Controls.Clear();
            switch (btns)
            {
                case MessageBoxC.MsgBoxButtons.OK:
                    AcceptButton = AddBtn("确定", DialogResult.OK);
                    break;
                case MessageBoxC.MsgBoxButtons.OKCancel:
                    // The strip flows right to left, so the first button added sits rightmost:
                    // this layout reads 确定 then 取消, and the three-button one reads 是, 否, 取消.
                    CancelButton = AddBtn("取消", DialogResult.Cancel);
                    AcceptButton = AddBtn("确定", DialogResult.OK);
                    break;
                case MessageBoxC.MsgBoxButtons.OKNoCancel:
                    CancelButton = AddBtn("取消", DialogResult.Cancel);
                    AddBtn("否", DialogResult.No);
                    // Callers receive DialogResult.OK, not Yes, for this button.
                    AcceptButton = AddBtn("是", DialogResult.OK);
                    break;
            }
        }

        private Button AddBtn(string text, DialogResult result)
        {
            Button btn = new Button { Text = text, DialogResult = result, Width = 80, BackColor = UIDefaultStyle.ButtonBaseColor };
            pnlBtns.Controls.Add(btn);
            return btn;
        }

        public static void DoBeep(MessageBoxC.MsgBoxIcons icon)
        {
            switch (icon)
            {
                case MessageBoxC.MsgBoxIcons.Error: SystemSounds.Hand.Play(); break;
                case MessageBoxC.MsgBoxIcons.Question: SystemSounds.Question.Play(); break;
                case MessageBoxC.MsgBoxIcons.None: break;
                // Good and Info both fall through to the asterisk sound.
                default: SystemSounds.Asterisk.Play(); break;
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Forms
{
    /// <summary>
    /// The program's message and confirmation box: a title, the text, an OK button and, for a
    /// question, a cancel button. OK closes with DialogResult.OK and sets IsAccessible, which the
    /// callers read as "confirmed".
    /// </summary>
    public class FormMessage : FormBase
    {
        private readonly Label lbMessage = new Label();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();

        public FormMessage(string title, string message) : this(title, message, "确定", true)
        {
        }

        public FormMessage(string title, string message, string okText, bool showCancel)
        {
            Text = title;
            lbTitle.Text = title;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(420, 220);
            pbMax.Visible = pbMin.Visible = false;

            lbMessage.Text = message;
            lbMessage.Font = new Font("微软雅黑", 11F);
            lbMessage.ForeColor = btnOk.ForeColor = btnCancel.ForeColor = Color.White;
            lbMessage.TextAlign = ContentAlignment.MiddleCenter;
            lbMessage.Dock = DockStyle.Fill;

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 48, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(0, 6, 12, 0) };
            btnCancel.Text = "取消";
            btnCancel.Size = btnOk.Size = new Size(90, 32);
            btnCancel.Visible = showCancel;
            btnCancel.Click += (s, e) => { IsAccessible = false; DialogResult = DialogResult.Cancel; };
            btnOk.Text = okText;
            btnOk.Click += (s, e) => { IsAccessible = true; DialogResult = DialogResult.OK; };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);

            Controls.Add(lbMessage);
            Controls.Add(buttons);
            lbMessage.BringToFront();
            // OK is the default: it takes the focus first, so Enter confirms.
            btnOk.TabIndex = 0;
            btnCancel.TabIndex = 1;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetTitleLeft();
        }
    }
}

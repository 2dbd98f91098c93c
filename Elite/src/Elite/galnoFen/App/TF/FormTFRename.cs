using Elite.galnoFen.App.Forms;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Elite.galnoFen.App.TF
{
    /// <summary>
    /// Asks for a new name for a saved capture. It is given the capture's file path and shows its
    /// name without the extension; OK closes with DialogResult.OK and the new bare name in ReName.
    /// The caller moves the file. A name that is empty, holds characters a file name cannot, or
    /// names another capture already in that folder is refused; the unchanged name closes as Cancel.
    /// </summary>
    public class FormTFRename : FormBase
    {
        private readonly string m_path;
        private readonly TextBox txtName = new TextBox();
        private readonly Label lbTip = new Label();

        public string ReName { get; private set; }

        public FormTFRename(string path)
        {
            m_path = path.Replace('\\', Path.DirectorySeparatorChar);
            Text = lbTitle.Text = "重命名";
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(420, 200);
            pbMax.Visible = pbMin.Visible = false;

            Panel body = new Panel { Dock = DockStyle.Fill, Padding = new Padding(20, 16, 20, 0) };
            txtName.Dock = DockStyle.Top;
            txtName.Font = new Font("微软雅黑", 11F);
            txtName.Text = Path.GetFileNameWithoutExtension(m_path);
            lbTip.Dock = DockStyle.Top;
            lbTip.ForeColor = Color.Red;
            lbTip.Height = 28;
            body.Controls.Add(lbTip);
            body.Controls.Add(txtName);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 48, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(0, 6, 12, 0) };
            Button btnCancel = new Button { Text = "取消", Size = new Size(90, 32), DialogResult = DialogResult.Cancel };
            Button btnOk = new Button { Text = "确定", Size = new Size(90, 32) };
            btnOk.Click += btnOk_Click;
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);

            Controls.Add(body);
            Controls.Add(buttons);
            body.BringToFront();
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0)
                lbTip.Text = "名称不能为空！";
            else if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOf('\\') >= 0)
                lbTip.Text = "名称不能包含 \\ / : * ? \" < > | 等字符！";
            else if (name == Path.GetFileNameWithoutExtension(m_path))
                DialogResult = DialogResult.Cancel;
            else if (File.Exists(Path.Combine(Path.GetDirectoryName(m_path), name + Path.GetExtension(m_path))))
                lbTip.Text = "该名称已存在！";
            else
            {
                ReName = name;
                DialogResult = DialogResult.OK;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetTitleLeft();
            txtName.SelectAll();
            txtName.Focus();
        }
    }
}

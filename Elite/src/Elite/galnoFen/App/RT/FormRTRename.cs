/*
 * Asks for a new base name for a .ertf capture and returns it through ReName with DialogResult.OK.
 * The dialog builds its controls in code and checks the name against file-name rules and the files
 * already in the RT capture folder. It does not move the file.
 */
using Elite.galnoFen.App.Forms;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Elite.galnoFen.App.RT
{
    /// <summary>
    /// 重命名混响时间抓取文件：输入新名称（不含扩展名），确定后由调用者移动文件
    /// </summary>
    public class FormRTRename : FormBase
    {
        private readonly TextBox tbName = new TextBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();

        /// <summary>
        /// 新名称，不含 .ertf
        /// </summary>
        public string ReName { get; private set; }

        public FormRTRename(string oldName)
        {
            Text = lbTitle.Text = "重命名";
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(360, 160);
            pbMax.Visible = pbMin.Visible = false;

            // Backslashes become forward slashes, and the last path segment is taken without its
            // extension. Example: "RT\a.ertf" gives "a".
            tbName.Text = Path.GetFileNameWithoutExtension(oldName.Replace('\\', '/'));
            tbName.Font = new Font("微软雅黑", 11F);
            tbName.SetBounds(20, 48, 320, 28);

            btnOk.Text = "确定";
            btnCancel.Text = "取消";
            btnOk.SetBounds(150, 90, 90, 30);
            btnCancel.SetBounds(250, 90, 90, 30);
            btnOk.Click += btnOk_Click;
            btnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;

            Controls.Add(tbName);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = tbName.Text.Trim();
            // Input is trimmed first, so whitespace alone counts as empty.
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.Contains("\\"))
            {
                MessageForm.Show("名称不能为空或包含非法字符！", false);
                return;
            }
            // The check runs against the RT folder with .ertf appended, so keeping the current
            // name of a file in that folder is refused as existing.
            if (File.Exists(Path.Combine(Business.GlobalConfig.instance.CapturePath, "RT", name + ".ertf")))
            {
                MessageForm.Show("该名称已存在！", false);
                return;
            }
            ReName = name;
            // Setting DialogResult closes the modal dialog with ReName filled in.
            DialogResult = DialogResult.OK;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetTitleLeft();
        }
    }
}

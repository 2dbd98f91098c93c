using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;
using Serilog;

namespace AutoUpdate
{
    /// <summary>
    /// Offers a downloaded update: version, size and remarks. OK unpacks sysupdate\update.zip into
    /// the update folder and starts UpdateCopy (kept in Import) to put the files in place once the
    /// program has exited; the caller then exits. "Later" leaves with IsAccessible set, so the
    /// program goes on; closing otherwise leaves it unset, and the caller exits.
    /// </summary>
    public class UpdateForm : FormBase
    {
        private readonly Label lbInfo = new Label();
        private readonly Button btnOk = new Button();
        private readonly Button btnLater = new Button();
        private UpdateInfo updateInfo;

        public UpdateForm()
        {
            lbTitle.Text = Text = "软件升级";
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(460, 320);
            ForeColor = Color.White;
            pbMax.Visible = pbMin.Visible = false;

            lbInfo.Dock = DockStyle.Fill;
            lbInfo.Padding = new Padding(20, 10, 20, 0);
            lbInfo.Font = new Font("微软雅黑", 10.5F);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 48, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(0, 6, 12, 0) };
            btnLater.Text = "稍后升级";
            btnOk.Text = "立即升级";
            btnLater.Size = btnOk.Size = new Size(100, 32);
            btnLater.Click += (s, e) => { IsAccessible = true; DialogResult = DialogResult.Cancel; };
            btnOk.Click += btnOk_Click;
            buttons.Controls.Add(btnLater);
            buttons.Controls.Add(btnOk);
            Controls.Add(lbInfo);
            Controls.Add(buttons);
            lbInfo.BringToFront();
        }

        public void SetUpdateInfo(UpdateInfo info)
        {
            updateInfo = info;
            lbInfo.Text = $"新版本：{info.version}{Environment.NewLine}升级包大小：{info.fileSize}MB{Environment.NewLine}{Environment.NewLine}"
                + string.Join(Environment.NewLine, info.remark);
            // A forced update cannot be put off.
            btnLater.Visible = info.force != 1;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetTitleLeft();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                string root = AppDomain.CurrentDomain.BaseDirectory;
                string updatePath = Path.Combine(root, "update");
                if (Directory.Exists(updatePath))
                    Directory.Delete(updatePath, true);
                ZipFile.ExtractToDirectory(Path.Combine(root, "sysupdate", "update.zip"), updatePath);

                // UpdateCopy runs as UpdateCopy1 so the package's own UpdateCopy can replace the
                // one in Import; the program deletes UpdateCopy1 at its next start.
                string import = Path.Combine(root, "Import");
                File.Copy(Path.Combine(import, "UpdateCopy.exe"), Path.Combine(import, "UpdateCopy1.exe"), true);
                if (File.Exists(Path.Combine(import, "UpdateCopy.exe.config")))
                    File.Copy(Path.Combine(import, "UpdateCopy.exe.config"), Path.Combine(import, "UpdateCopy1.exe.config"), true);
                Process.Start(new ProcessStartInfo(Path.Combine(import, "UpdateCopy1.exe")) { WorkingDirectory = import });
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Log.Error("UpdateForm.cs/btnOk_Click() Error:" + ex);
                MessageForm.Show("升级失败：" + ex.Message, true);
            }
        }
    }
}

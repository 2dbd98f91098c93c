/*
 * Lists the curve files found for each angle, sorted by angle, before they are imported. The
 * import button sets IsAccessible to true and the cancel button sets it to false; the caller reads
 * the files only after checking it. ShowLoadFile must be called with the angle table before the
 * dialog is shown.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;

namespace Elite.galnoFen.App.Directivity
{
    /// <summary>
    /// 导入前列出找到的各角度曲线文件；“导入”关闭并置 IsAccessible，调用方据此读取文件
    /// </summary>
    public class FormLoadFile : FormBase
    {
        private readonly ListBox lbFile = new ListBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();

        public FormLoadFile()
        {
            lbTitle.Text = "导入指向性文件";
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(520, 480);
            pbMax.Visible = pbMin.Visible = false;

            lbFile.Font = new Font("微软雅黑", 10.5F);
            lbFile.BackColor = Color.FromArgb(24, 26, 25);
            lbFile.ForeColor = Color.White;
            lbFile.Dock = DockStyle.Fill;

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 48, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(0, 6, 12, 0) };
            btnCancel.Text = "取消";
            btnOk.Text = "导入";
            btnCancel.Size = btnOk.Size = new Size(90, 32);
            btnCancel.ForeColor = btnOk.ForeColor = Color.White;
            btnCancel.Click += (s, e) => { IsAccessible = false; DialogResult = DialogResult.Cancel; };
            btnOk.Click += (s, e) => { IsAccessible = true; DialogResult = DialogResult.OK; };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);

            Controls.Add(lbFile);
            Controls.Add(buttons);
            // Brought to the front so it is docked last and fills the space left above the bottom
            // button strip.
            lbFile.BringToFront();
            // Enter imports and Esc cancels, through the same click handlers.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 显示待导入的文件，按角度排序
        /// </summary>
        /// <param name="listFile">angle → MicCurveFileInfo</param>
        public void ShowLoadFile(Hashtable listFile)
        {
            // Clearing first means a second call replaces the list rather than adding to it.
            lbFile.Items.Clear();
            // Hashtable order is arbitrary, so the values are sorted by their angle field and the
            // keys are not read. Every value must be a MicCurveFileInfo, or the cast throws.
            foreach (MicCurveFileInfo info in listFile.Values.Cast<MicCurveFileInfo>().OrderBy(f => f.angle))
            {
                // The angle is right-aligned in five characters so the file names line up, e.g. "
                // -90°    name".
                lbFile.Items.Add(string.Format("{0,5}°    {1}", info.angle, Path.GetFileName(info.file)));
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetTitleLeft();
        }
    }
}

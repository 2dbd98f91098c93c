/*
 * Shows a small progress window while curve files are read. A reader thread reports a percent
 * through the static Instance, and ShowPercent stores it and marshals UpdatePercent to the UI
 * thread. The window closes itself when the percent reaches 100, and a value reported before the
 * window has a handle is shown by OnShown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;

namespace Elite.galnoFen.App.Directivity
{
    /// <summary>
    /// 读取文件进度窗口：ShowPercent may be called from any thread; at 100 the window closes.
    /// </summary>
    public class FormPercent : FormBase
    {
        /// <summary>
        /// Set by the constructor and cleared in OnFormClosed, so callers test it for null and skip
        /// reporting when no window is open.
        /// </summary>
        private static FormPercent _instance;
        public static FormPercent Instance
        {
            get { return _instance; }
        }

        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly Label lbPercent = new Label();
        /// <summary>
        /// The last percent reported, kept for when it arrives before the window is shown.
        /// </summary>
        private volatile int m_percent = 0;
        private readonly int m_count;

        /// <param name="count">number of files being read</param>
        public FormPercent(int count)
        {
            m_count = count;
            lbTitle.Text = "读取指向性文件";
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(420, 150);
            // No caption buttons are left, so the window closes itself when UpdatePercent sees
            // 100.
            pbMax.Visible = pbMin.Visible = pbClose.Visible = false;

            lbPercent.Font = new Font("微软雅黑", 10.5F);
            lbPercent.ForeColor = Color.White;
            lbPercent.Text = string.Format("正在读取{0}个文件：0%", count);
            lbPercent.Location = new Point(20, 50);
            lbPercent.Size = new Size(380, 25);
            progressBar.Location = new Point(20, 85);
            progressBar.Size = new Size(380, 22);
            Controls.Add(lbPercent);
            Controls.Add(progressBar);
            lbPercent.BringToFront();
            progressBar.BringToFront();
            _instance = this;
        }

        public void ShowPercent(int percent)
        {
            // Clamped to the bar's default 0 to 100 range, so 130 becomes 100 and -5 becomes 0,
            // and setting progressBar.Value cannot go out of range.
            m_percent = Math.Max(0, Math.Min(100, percent));
            // BeginInvoke needs a window handle; before one exists, the value waits in m_percent
            // for OnShown.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(UpdatePercent));
            }
        }

        private void UpdatePercent()
        {
            progressBar.Value = m_percent;
            lbPercent.Text = string.Format("正在读取{0}个文件：{1}%", m_count, m_percent);
            if (m_percent >= 100)
            {
                Close();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetTitleLeft();
            // Shows whatever percent arrived before the handle existed.
            UpdatePercent();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _instance = null;
            base.OnFormClosed(e);
        }
    }
}

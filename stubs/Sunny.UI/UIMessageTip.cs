// Stand-in for Sunny.UI: UIMessageTip shows a short message in a small borderless window that
// closes itself after the delay, below the given control or in the middle of the active window.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public static class UIMessageTip
    {
        public static void Show(string text, Font font = null, int delay = 1000, bool floating = true) => Show(null, text, font, delay, floating);

        public static void Show(Control control, string text, Font font = null, int delay = 1000, bool floating = true)
        {
            Form owner = control?.FindForm() ?? Form.ActiveForm;
            if (owner != null && owner.InvokeRequired)
            {
                owner.BeginInvoke(new Action(() => Show(control, text, font, delay, floating)));
                return;
            }
            var tip = new TipForm();
            var label = new Label { Text = text, AutoSize = true, Font = font ?? SystemFonts.MessageBoxFont, ForeColor = Color.White, Padding = new Padding(12, 8, 12, 8) };
            tip.Controls.Add(label);
            tip.ClientSize = label.PreferredSize;
            Rectangle area = owner != null && owner.Visible ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            tip.Location = control != null && control.IsHandleCreated
                ? control.PointToScreen(new Point(0, control.Height + 2))
                : new Point(area.Left + (area.Width - tip.Width) / 2, area.Top + (area.Height - tip.Height) / 2);
            var timer = new Timer { Interval = Math.Max(delay, 1) };
            timer.Tick += (s, e) => { timer.Dispose(); tip.Close(); };
            tip.FormClosed += (s, e) => tip.Dispose();
            tip.Show();
            timer.Start();
        }

        private class TipForm : Form
        {
            public TipForm()
            {
                FormBorderStyle = FormBorderStyle.None;
                StartPosition = FormStartPosition.Manual;
                ShowInTaskbar = false;
                TopMost = true;
                BackColor = Color.FromArgb(64, 64, 64);
            }

            protected override bool ShowWithoutActivation => true;
        }
    }
}

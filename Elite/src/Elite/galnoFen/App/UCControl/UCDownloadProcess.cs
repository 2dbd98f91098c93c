using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Elite.galnoFen.App.UCControl
{
    /// <summary>
    /// Progress of an external program's download: the bar creeps towards 90 % while the download
    /// runs, SetStatus moves the target (100 once the package is unpacking) and WaitPercentToFull
    /// returns when the bar has reached 100 %.
    /// </summary>
    public class UCDownloadProcess : UserControl
    {
        private readonly Label lbStatus = new Label { Dock = DockStyle.Top, Height = 24, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter };
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Top, Height = 12 };
        private readonly Timer timer = new Timer { Interval = 50 };
        private int target;

        public UCDownloadProcess()
        {
            Controls.Add(progressBar);
            Controls.Add(lbStatus);
            timer.Tick += (s, e) =>
            {
                if (progressBar.Value < target)
                    progressBar.Value++;
            };
        }

        public void Init()
        {
            progressBar.Value = 0;
            SetStatus("正在下载中，请耐心等候...", 90);
            timer.Start();
        }

        public void SetStatus(string status, int percent)
        {
            lbStatus.Text = status;
            target = percent;
        }

        public async Task WaitPercentToFull()
        {
            while (progressBar.Value < 100)
                await Task.Delay(50);
            timer.Stop();
        }
    }
}

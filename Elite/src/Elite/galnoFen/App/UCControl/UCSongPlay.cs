using System;
using System.Drawing;
using System.Windows.Forms;
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.Common;

namespace Elite.galnoFen.App.UCControl
{
    /// <summary>
    /// A subjective item's song on the score sheet: its name and a play/stop button. The button
    /// raises MyPlayEvent with the song's path, "True" to play or "False" to stop, and whether the
    /// file is local ("True") or a downloaded, encrypted one.
    /// </summary>
    public class UCSongPlay : UserControl
    {
        private readonly PictureBox pbPlay = new PictureBox { Dock = DockStyle.Left, Width = 30, SizeMode = PictureBoxSizeMode.Zoom, Cursor = Cursors.Hand, Image = Resources.btnStartTF };
        private readonly Label lbSong = new Label { Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        private bool isPlaying;

        public event EventHandler MyPlayEvent;

        public string SongName { get { return lbSong.Text; } set { lbSong.Text = value; } }
        public string SongPath { get; set; }
        public bool IsLocal { get; set; }

        public UCSongPlay()
        {
            Controls.Add(lbSong);
            Controls.Add(pbPlay);
            pbPlay.Click += pbPlay_Click;
        }

        private void pbPlay_Click(object sender, EventArgs e)
        {
            isPlaying = !isPlaying;
            pbPlay.Image = isPlaying ? Resources.btnStopTF : Resources.btnStartTF;
            MyPlayEvent?.Invoke(this, new MyEventArgs { Param1 = SongPath, Param2 = isPlaying.ToString(), Param3 = IsLocal.ToString() });
        }

        /// <summary>
        /// Shows the stopped state without raising the event (the player has stopped already).
        /// </summary>
        public void StopPlay()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(StopPlay));
                return;
            }
            isPlaying = false;
            pbPlay.Image = Resources.btnStartTF;
        }
    }
}

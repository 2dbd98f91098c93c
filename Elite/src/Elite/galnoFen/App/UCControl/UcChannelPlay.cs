using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;

namespace Elite.galnoFen.App.UcControl
{
    /// <summary>
    /// One channel strip of the RTA: colour, channel, sound card, play and eye buttons and the
    /// level bar. One strip stands for one card and direction; ChannelCount counts the card's
    /// channels and the channel box switches between them. Every event carries the channel name
    /// in Param1; MyPlayClick and MyVisibleClick give the new state ("True"/"False") in Param2,
    /// MyChannelChange the new name in Param2 and its device channel number in Param3.
    /// </summary>
    public partial class UcChannelPlay : UserControl
    {
        private bool isSelected;

        public UcChannelPlay()
        {
            InitializeComponent();
        }

        public event EventHandler MyPlayClick;
        public event EventHandler MySelectedChange;
        public event EventHandler MyVisibleClick;
        public event EventHandler MyChannelChange;

        public bool IsIn { get; set; } = true;
        public int DevID { get; set; }
        public int ChannelCount { get; set; }
        public string DeviceName { get; set; }
        /// <summary>
        /// 设备编号+通道编号
        /// </summary>
        public string ChannelNo { get; set; }
        public bool IsRunning { get; private set; }
        public bool IsVisible { get; private set; }

        public string ChannelName
        {
            get { return cbChannel.Text; }
            set
            {
                cbChannel.Items.Clear();
                cbChannel.Items.Add(value);
                cbChannel.SelectedIndex = 0;
            }
        }

        public string SoundCardName
        {
            get { return lbDevice.Text; }
            set { lbDevice.Text = value; }
        }

        public Color ChannelColor
        {
            get { return pbColor.BackColor; }
            set { pbColor.BackColor = value; }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                uiPanel1.RectColor = value ? Color.FromArgb(80, 160, 255) : Color.FromArgb(49, 52, 61);
            }
        }

        /// <summary>
        /// 音量(dBFS)
        /// </summary>
        public int Percent
        {
            get { return volumeBar.Volume; }
            set { volumeBar.Volume = value; }
        }

        public void SetColor(Color color)
        {
            ChannelColor = color;
        }

        /// <summary>
        /// 启动/停止。A channel that starts is also shown and selected.
        /// </summary>
        public void Run()
        {
            IsRunning = !IsRunning;
            pbPlay.Image = IsRunning ? Resources.btnStopTF : Resources.btnStartTF;
            if (!IsRunning) Percent = -90;
            Raise(MyPlayClick, ChannelName, IsRunning.ToString());
            if (IsRunning && !IsVisible) pbVisible_Click(null, null);
        }

        private void Raise(EventHandler handler, string param1, string param2, string param3 = null)
        {
            handler?.Invoke(this, new MyEventArgs { Param1 = param1, Param2 = param2, Param3 = param3 });
        }

        private void pbPlay_Click(object sender, EventArgs e)
        {
            Run();
        }

        private void pbVisible_Click(object sender, EventArgs e)
        {
            IsVisible = !IsVisible;
            pbVisible.Image = IsVisible ? Resources.Frame_2x : Resources.diseye;
            if (IsVisible) IsSelected = true;
            Raise(MyVisibleClick, ChannelName, IsVisible.ToString());
        }

        /// <summary>
        /// A shown channel is selected by a click.
        /// </summary>
        private void UcChannelPlay_Click(object sender, EventArgs e)
        {
            if (!IsVisible) return;
            IsSelected = true;
            Raise(MySelectedChange, ChannelName, IsSelected.ToString());
        }

        /// <summary>
        /// The box lists the card's channels the RTA has, in the same direction.
        /// </summary>
        private void cbChannel_DropDown(object sender, EventArgs e)
        {
            string name = ChannelName;
            cbChannel.Items.Clear();
            cbChannel.Items.AddRange(RTAProcess.Instance.Chanels.Where(c => c.IsIn == IsIn && c.DeviceNO == DevID && c.DeviceName == DeviceName)
                .Select(c => (object)c.Name).ToArray());
            cbChannel.SelectedItem = name;
        }

        /// <summary>
        /// A running strip stops the old channel and starts the new one around the change.
        /// </summary>
        private void cbChannel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string oldName = Name;
            var chanel = RTAProcess.Instance.GetChanelByName(cbChannel.SelectedItem as string);
            if (chanel == null || chanel.Name == oldName) return;
            if (IsRunning) Raise(MyPlayClick, oldName, "False");
            ChannelNo = chanel.DeviceChannelNO;
            Raise(MyChannelChange, oldName, chanel.Name, chanel.DeviceChannelNO);
            if (IsRunning) Raise(MyPlayClick, chanel.Name, "True");
        }
    }
}

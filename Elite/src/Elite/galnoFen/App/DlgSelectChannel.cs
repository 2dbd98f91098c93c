/*
 * Lists channels the user can add. OnLoad filters the global channel list to channels on selected
 * cards that are not already present and binds them to the list box. OK or a double-click stores
 * the pick in SelectedChannel and closes the dialog with OK.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Elite.galnoFen.App
{
    /// <summary>
    /// Picks one more channel to analyse: it lists the set-up channels of the selected input and
    /// output cards that are not in ExistedChannels yet. OK with a channel picked closes with
    /// DialogResult.OK and that channel in SelectedChannel.
    /// </summary>
    public class DlgSelectChannel : FormBase
    {
        private readonly ListBox lstChannel = new ListBox();
        private List<ChanelInfo> m_channels = new List<ChanelInfo>();

        /// <summary>
        /// Read in OnLoad, so it must be set before the dialog is shown; later changes do not
        /// refilter the list.
        /// </summary>
        public List<ChanelInfo> ExistedChannels { get; set; } = new List<ChanelInfo>();

        /// <summary>
        /// Null unless the dialog closed through a valid pick.
        /// </summary>
        public ChanelInfo SelectedChannel { get; private set; }

        public DlgSelectChannel()
        {
            Text = lbTitle.Text = "增加通道";
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(360, 320);
            pbMax.Visible = pbMin.Visible = false;

            lstChannel.Dock = DockStyle.Fill;
            lstChannel.Font = new Font("微软雅黑", 10F);
            lstChannel.DisplayMember = "Name";
            lstChannel.DoubleClick += btnOk_Click;

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 48, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(0, 6, 12, 0) };
            Button btnCancel = new Button { Text = "取消", Size = new Size(90, 32), DialogResult = DialogResult.Cancel };
            Button btnOk = new Button { Text = "确定", Size = new Size(90, 32) };
            btnOk.Click += btnOk_Click;
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);

            Controls.Add(lstChannel);
            Controls.Add(buttons);
            lstChannel.BringToFront();
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Selected input cards plus selected output cards that are not ASIO; selected ASIO
            // output cards contribute no channels.
            var cards = GlobalConfig.instance.InputAudioCard.Where(c => c.IsSelected)
                .Concat(GlobalConfig.instance.OutputAudioCard.Where(c => c.IsSelected && !c.IsAsio));
            // A channel belongs to a card when its direction, device number and device name all
            // match. The channel is then dropped if any existing channel has the same
            // DeviceChannelNO, whatever that channel's device.
            m_channels = GlobalConfig.instance.ChanelInfos
                .Where(ch => cards.Any(c => c.IsIn == ch.IsIn && c.DeviceNO == ch.DeviceNO && c.DeviceName == ch.DeviceName))
                .Where(ch => !ExistedChannels.Any(x => x.DeviceChannelNO == ch.DeviceChannelNO))
                .ToList();
            // The bound items show their Name property, per DisplayMember.
            lstChannel.DataSource = m_channels;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With nothing picked, a message is shown and the dialog stays open.
            if (lstChannel.SelectedItem == null)
            {
                MessageForm.Show("请选择通道！", false);
                return;
            }
            SelectedChannel = (ChanelInfo)lstChannel.SelectedItem;
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetTitleLeft();
        }
    }
}

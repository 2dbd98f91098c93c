/*
 * Each instance is one row of a sound-card settings list. It shows a serial number, a channel
 * name, a volume bar and a combo box of calibration files whose first entry is always "无". The
 * current combo choice is kept in selectedValue. The next index change after a mouse click on the
 * combo is reported to SoundCardForm.Instance, keyed by device number and serial. Changes made
 * from code while no click is pending are not reported.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Setting
{
    public partial class UCSoundChannel : UserControl
    {
        private int serialNum = 1;

        private string channelName = "输入通道1";

        private string name = "无";

        private string selectedValue = "无";

        /// <summary>
        /// Set by a mouse click on the combo and cleared at the end of every SelectedIndexChanged,
        /// so it only covers the first change after a click.
        /// </summary>
        private bool isClick = false;

        public UCSoundChannel()
        {
            InitializeComponent();
        }

        private void UCSoundChannel_Load(object sender, EventArgs e)
        {
            cbMicCalibration.SelectedIndex = 0;
        }

        public int SerialNum
        {
            get
            {
                return serialNum;
            }
            set{
                serialNum = value;
                lbSerial.Text = serialNum.ToString();
            }
        }

        public int DevNo 
        {
            get;
            set;
        }

        public string ChannelName 
        {
            get
            {
                return channelName;
            }
            set{
                channelName = value;
                lbChannelName.Text = channelName;
            }
        }

        public float Volume 
        {
            get
            {
                return barVolume.Volume;
            }
            set {
                // The cast truncates toward zero, so -12.7 becomes -12.
                int iValue = (int)value;
                barVolume.Volume = iValue;
            }
        }

        public string MicFileName 
        {
            get
            {
                name = cbMicCalibration.SelectedText;
                return name;
            }
            set
            {
                name = value;
                cbMicCalibration.SelectedItem = name;
            }

        }

        public string SeletedName
        {
            get
            {
                return selectedValue;
            }
            set
            {
                selectedValue = value;
                // j stays 0 when no item matches, so an unknown name selects "无". If the name
                // appears more than once, the last match wins.
                int j = 0;
                int i = 0;
                foreach (string item in cbMicCalibration.Items)
                {
                    if (item == selectedValue)
                    {
                        j = i;
                    }
                    i++;
                }
                cbMicCalibration.SelectedIndex = j;
            }
        }

        /// <summary>
        /// i starts counting at 1 because "无" sits at index 0. For example, with infos ["a","b"]
        /// and selectedValue "b", j is 2. If there is no match, index 0 is selected and the change
        /// handler copies "无" back into selectedValue.
        /// </summary>
        public void UpdateMicFile(List<string> infos) 
        {
            cbMicCalibration.Items.Clear();
            cbMicCalibration.Items.Add("无");
            int j = 0;
            int i = 0;
            foreach (var item in infos)
            {
                cbMicCalibration.Items.Add(item);
                i++;
                if(item == selectedValue)
                {
                    j = i;
                }
            }
            cbMicCalibration.SelectedIndex = j;
        }

        public bool IsOutput
        {
            set
            {
                // Hiding the combo also stops reporting, because the change handler checks
                // Visible.
                cbMicCalibration.Visible = !value;
            }
        }

        private void cbMicCalibration_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedValue = cbMicCalibration.SelectedItem.ToString();
            if (isClick)
            {
                if (cbMicCalibration.Visible && SoundCardForm.Instance != null)
                {
                    // For example, device 2, channel 3 gives "2_3".
                    string uniqueInfo = DevNo.ToString() + "_" + serialNum.ToString();
                    SoundCardForm.Instance.UpdateSoundFile(uniqueInfo, selectedValue);
                }
            }

            isClick = false;
        }

        private void cbMicCalibration_MouseClick(object sender, MouseEventArgs e)
        {
            isClick = true;
        }
    }
}

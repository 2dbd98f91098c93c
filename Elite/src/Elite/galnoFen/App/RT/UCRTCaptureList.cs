/*
 * A list row that stands for one saved reverberation-time result file. It shows the name, a colour
 * icon and an eye button, and it keeps the numeric results in public fields. Pointing at the row
 * draws a blue border, and a click on the panel, label or icon toggles selection. The eye flips
 * visibility and reports the change through MyVisibleChange. A double-click renames the file on
 * disk, and the row's names change only after the move succeeds.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Elite.galnoFen.App.RT
{
    public partial class UCRTCaptureList : UserControl
    {
        public UCRTCaptureList()
        {
            InitializeComponent();
            // Every control returned by Tools.GetAllControls gets the hover handlers, so the
            // border lights up wherever the pointer is inside the row.
            List<Control> list = Tools.GetAllControls(this);
            foreach (var ctrl in list)
            {
                ctrl.MouseEnter += new EventHandler(control_MouseEnter);
                ctrl.MouseLeave += new EventHandler(control_MouseLeave);
            }
            // The eye box is left out here, so clicking it changes visibility without also
            // toggling selection.
            uiPanel1.Click += Selected_Click;
            lbFileName.Click += Selected_Click;
            pbIcon.Click += Selected_Click;
        }

        private bool IsMouseLeave = false;
        private void control_MouseEnter(object sender, EventArgs e)
        {
            IsMouseLeave = false;
            // Only the colour changes here; RectSize stays whatever the last leave or selection
            // set.
            this.uiPanel1.RectColor = Color.FromArgb(80, 160, 255);
        }

        private void uiPanel1_MouseHover(object sender, EventArgs e)
        {

        }

        private void control_MouseLeave(object sender, EventArgs e)
        {
            IsMouseLeave = true;
            // A selected row keeps its selection border when the pointer leaves, and only an
            // unselected row drops back to a 1-pixel transparent border.
            if (!Selected)
            {
                this.uiPanel1.RectSize = 1;
                this.uiPanel1.RectColor = Color.Transparent;
            }
        }

        public Color ChannelColor
        {
            get
            {
                return pbIcon.BackColor;
            }
            set
            {
                pbIcon.BackColor = value;
            }
        }

        private bool isVisible { get; set; }
        public bool IsVisible
        {
            get { return isVisible; }
            set
            {
                isVisible = value;
                // The eye image always follows the stored flag, so setting IsVisible from code
                // also updates the picture.
                pbVisible.Image = isVisible ? Resources.Frame_2x : Resources.diseye;
            }
        }

        private bool selected { get; set; }

        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                this.uiPanel1.RectSize = 2;
                // Deselecting keeps the 2-pixel border but paints it in the panel's fill colour
                // (49, 52, 61), so it blends in rather than disappearing.
                this.uiPanel1.RectColor = selected ? Color.FromArgb(80, 160, 255) : Color.FromArgb(49, 52, 61);
            }
        }

        public string ChannelName
        {
            // The label holds the name without extension and the getter adds ".ertf" back, so
            // "a.ertf" set here reads back as "a.ertf", and "b" reads back as "b.ertf".
            get { return lbFileName.Text + ".ertf"; }
            set
            {
                if (value.EndsWith(".ertf"))
                {
                    lbFileName.Text = StringHelper.GetFileNameNoExt(value);
                }
                else
                {
                    lbFileName.Text = value;
                }
            }
        }
        public bool IsStartRename { get; set; }

        public string ChannelNo { get; set; }
        public string CapturePath { get; set; }
        public event EventHandler MyVisibleChange;
        public Business.ReverbTime reverbTime;
        public float[] RTA;
        public float[] MaxValue;

        public void Recover(bool flag = true)
        {
            if (FormRT.Instance != null)
            {
                // Clears the rename flag on FormRT, and only does so when that form's instance
                // exists.
                FormRT.Instance.m_isStartRename = false;
            }
        }

        public void pbVisible_Click(object sender, EventArgs e)
        {
            // While FormRT is running, the click is ignored and neither the flag nor the event
            // changes.
            if (FormRT.Instance.IsRunning)
            {
                return;
            }
            IsVisible = !IsVisible;
            if (MyVisibleChange != null)
            {
                // Param1 carries the name with ".ertf" and Param2 carries "True" or "False".
                MyEventArgs myEventArg = new MyEventArgs
                {
                    Param1 = ChannelName,
                    Param2 = IsVisible.ToString()
                };
                MyVisibleChange(this, myEventArg);
            }
        }

        private void Selected_Click(object sender, EventArgs e)
        {
            Selected = !Selected;
        }

        private void txtName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A file whose data is on display cannot be renamed.
            if (IsVisible)
            {
                MessageForm.Show("数据正在显示，无法重命名！", false);
                return;
            }
            // With a capture path of C:\cap and a row named "a", the old file is C:\cap\RT\a.ertf.
            CapturePath = Path.Combine(GlobalConfig.instance.CapturePath, "RT");
            string oldname = CapturePath + "\\" + ChannelName;
            FormRTRename rename = new FormRTRename(oldname);
            if (rename.ShowDialog() == DialogResult.OK)
            {
                string newname = CapturePath + "\\" + rename.ReName + ".ertf";
                try
                {
                    // The move comes before any name update, so a failed move leaves the row still
                    // matching the file on disk.
                    File.Move(oldname, newname);
                }
                catch (Exception ex)
                {
                    MessageForm.Show(ex.Message, false);
                    return;
                }
                // ChannelName gets the bare name for the label, while ChannelNo and the control
                // Name get the full file name with ".ertf".
                ChannelName = rename.ReName;
                ChannelNo = rename.ReName + ".ertf";
                this.Name = rename.ReName + ".ertf";

            }
        }
    }
}

/*
 * Shows one THD capture file as a row with a coloured icon, a name label and an eye toggle.
 * Clicking the row toggles Selected and its border. Hovering paints a blue border, and leaving
 * clears it unless the row is selected. The eye flips IsVisible and raises MyVisibleChange with
 * the channel name and new state. Double-clicking renames the .edf file on disk through
 * FormTFRename and then updates the row's names.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.TF;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Elite.galnoFen.App.THD {
    public partial class UCTHDCaptureList : UserControl {
        /// <summary>
        /// Raised by pbVisible_Click after the toggle, with a MyEventArgs whose Param1 is
        /// ChannelName (with ".edf") and Param2 is "True" or "False".
        /// </summary>
        public event EventHandler MyVisibleChange;

        public List<PointF> THDInfo;

        private bool IsMouseLeave = false;
        private bool isKeyEnter = false;

        public UCTHDCaptureList() {
            InitializeComponent();

            // Hooks the hover handlers on every child from Tools.GetAllControls, so moving the
            // pointer from the panel onto the label or icons sets the highlight again.
            var controls = Tools.GetAllControls(this);
            foreach (var c in controls) {
                c.MouseEnter += new EventHandler(control_MouseEnter);
                c.MouseLeave += new EventHandler(control_MouseLeave);
            }

            // Clicks on the panel, label and icon toggle selection; the eye picture box is left
            // out, so its click only toggles visibility.
            this.uiPanel1.Click += new EventHandler(Selected_Click);
            this.lbFileName.Click += new EventHandler(Selected_Click);
            this.pbIcon.Click += new EventHandler(Selected_Click);
        }

        private void control_MouseEnter(object sender, EventArgs e) {
            IsMouseLeave = false;

            uiPanel1.RectColor = ColorTranslator.FromHtml("#50a0ff");
        }

        private void uiPanel1_MouseHover(object sender, EventArgs e) {
        }

        /// <summary>
        /// Only an unselected row loses its border on leave; a selected row keeps the 2-pixel
        /// highlight set by Selected.
        /// </summary>
        private void control_MouseLeave(object sender, EventArgs e) {
            IsMouseLeave = true;

            if (!Selected) {
                uiPanel1.RectSize = 1;
                uiPanel1.RectColor = Color.Transparent;
            }
        }

        public Color ChannelColor {
            get => this.pbIcon.BackColor;
            set {
                this.pbIcon.BackColor = value;
            }
        }

        private bool isVisible { get; set; }

        public bool IsVisible {
            get => isVisible;
            set {
                isVisible = value;
                this.pbVisible.Image = isVisible ? Elite.galnoFen.App.Properties.Resources.Frame_2x : Elite.galnoFen.App.Properties.Resources.diseye;
            }
        }

        private bool selected { get; set; }

        public bool Selected {
            get => this.selected;
            set {
                this.selected = value;

                // Deselecting keeps a 2-pixel border coloured #31343d, the same as the panel fill
                // (49, 52, 61), so it is hidden until a mouse leave resets the size to 1.
                uiPanel1.RectSize = 2;
                uiPanel1.RectColor = selected ? ColorTranslator.FromHtml("#50a0ff") : ColorTranslator.FromHtml("#31343d");
            }
        }

        /// <summary>
        /// The label holds the bare name and the getter always adds ".edf", e.g. label "left1"
        /// reads back as "left1.edf"; a null value throws in EndsWith.
        /// </summary>
        public string ChannelName {
            get {
                return lbFileName.Text + ".edf";
            }
            set {
                if (value.EndsWith(".edf")) {
                    lbFileName.Text = value.GetFileNameNoExt();
                } else {
                    lbFileName.Text = value;
                }
            }
        }

        public bool IsStartRename { get; set; }
        public string ChannelNo { get; set; }

        public string CapturePath { get; set; }

        public void StartRename() {
        }

        private void Rename() {
        }

        private void tbFileName_KeyUp(object sender, KeyEventArgs e) {
        }

        private void tbFileName_KeyDown(object sender, KeyEventArgs e) {
        }

        private void tbFileName_KeyPress(object sender, KeyPressEventArgs e) {
        }

        public void ShowInfoTip(string text, int delay = 2000, bool floating = false) => Sunny.UI.UIMessageTip.Show(text, null, delay, floating);

        private void tbFileName_Leave(object sender, EventArgs e) {
            Rename();
        }

        public void Recover(bool flag = true) {
            // This clears the shared rename flag only when a FormTHD instance exists.
            if (FormTHD.Instance is not null) {
                FormTHD.Instance.m_isStartRename = false;
            }
        }

        #region 可视化操作

        /// <summary>
        /// 可视化操作
        /// </summary>

        public void pbVisible_Click(object sender, EventArgs e) {
            IsVisible = !IsVisible;
            MyEventArgs args = new MyEventArgs() { Param1 = ChannelName, Param2 = IsVisible.ToString() };
            MyVisibleChange?.Invoke(this, args);
        }

        #endregion

        private void Selected_Click(object sender, EventArgs e) {
            Selected = !Selected;
        }

        /// <summary>
        /// Renaming is refused while the data is visible. The old path is CapturePath\THD\ plus
        /// ChannelName, and the new path is the dialog's ReName plus ".edf". If File.Move throws,
        /// its message is shown and every name field stays unchanged. On success the label gets the
        /// bare name, while ChannelNo and Name get the ".edf" form.
        /// </summary>
        private void txtName_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (IsVisible) {
                MessageForm.Show("数据正在显示，无法重命名！", false);
                return;
            }
            CapturePath = Path.Combine(GlobalConfig.instance.CapturePath, "THD");
            string oldName = CapturePath + "\\" + ChannelName;
            FormTFRename formCaptureDataRename = new FormTFRename(oldName);
            if (formCaptureDataRename.ShowDialog().Equals(DialogResult.OK))
            {
                string NewName = CapturePath + "\\" +  formCaptureDataRename.ReName + ".edf";
                try {
                    File.Move(oldName, NewName);
                } catch (Exception ex) {
                    MessageForm.Show(ex.Message, false);
                    return;
                }
                this.ChannelName = formCaptureDataRename.ReName;
                this.ChannelNo = formCaptureDataRename.ReName + ".edf";
                this.Name = formCaptureDataRename.ReName + ".edf";
            }
        }
    }
}

/*
 * A single row in a list of ".etf" files, showing the file name, a colour swatch and an eye icon,
 * and handling highlight, selection, visibility and renaming. The border of uiPanel1 is shared
 * state: hover, mouse leave and the Selected setter all write its colour and width, so the last of
 * these to run sets what is shown. Changes are reported through two events that carry the ".etf"
 * name and the new state as text. A double-click on the row renames the file on disk under the
 * configured capture path and then updates the row's names.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace Elite.galnoFen.App.UCControl
{
    public class UCTFCaptureListNew : UserControl
    {
        public float[] FrequencyPoint;
        private bool IsMouseLeave = false;
        /// <summary>
        /// Per-row computation data filled in by callers. Dispose drops the reference to this
        /// object and to the processed one.
        /// </summary>
        public TFComputeInfo m_tFComputeInfo { get; set; } = new TFComputeInfo();
        public bool IsCoupling = false;
        public int m_phaseOctave = 0;
        public int m_freOctave = 0;
        public TFProcessedComputeInfo m_tFProcessedComputeInfo { get; set; } = new TFProcessedComputeInfo();
        public UCTFCaptureListNew()
        {
            // This must run first, because it creates the child controls that the handler wiring
            // below walks through.
            InitializeComponent();
            //筛选出本控件及其下属的所有控件，以达到更好的显示效果3
            List<Control> controls = Tools.GetAllControls(this);
            // Every child gets the enter and leave handlers, so moving from the panel onto the
            // label or icon keeps the border highlighted.
            foreach (Control item in controls)
            {
                item.MouseEnter += new EventHandler(control_MouseEnter);
                item.MouseLeave += new EventHandler(control_MouseLeave);
            }
            // pbVisible is left out, so clicking the eye toggles visibility without changing the
            // selection.
            this.uiPanel1.Click += new EventHandler(Selected_Click);
            this.lbFileName.Click += new EventHandler(Selected_Click);
            this.pbIcon.Click += new EventHandler(Selected_Click);

            // MouseDown fires before Click, so the Ctrl handler has already run when
            // Selected_Click toggles the selection.
            this.uiPanel1.MouseDown += new MouseEventHandler(Select_MouseDown);
            this.lbFileName.MouseDown += new MouseEventHandler(Select_MouseDown);
            this.pbIcon.MouseDown += new MouseEventHandler(Select_MouseDown);
        }
        private void control_MouseEnter(object sender, EventArgs e)
        {
            IsMouseLeave = false;
            // This is the same colour as a selected border, so a hovered row looks selected until
            // the mouse leaves. The border width is not changed here and keeps its last value.
            uiPanel1.RectColor = Color.FromArgb(80, 160, 255);
        }
        private void uiPanel1_MouseHover(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// A selected entry keeps its border when the pointer leaves.
        /// </summary>
        private void control_MouseLeave(object sender, EventArgs e)
        {
            IsMouseLeave = true;
            if (!Selected)
            {
                // The width goes back to 1 because the Selected setter always leaves it at 2.
                uiPanel1.RectSize = 1;
                uiPanel1.RectColor = Color.Transparent;
            }
        }
        /// <summary>
        /// The colour is stored as the icon's back colour, and the file icon is drawn over it as a
        /// zoomed background image.
        /// </summary>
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
        /// <summary>
        /// Setting the property only swaps the image and raises no event. The default of false
        /// matches the crossed-eye image set in InitializeComponent.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                isVisible = value;
                if (isVisible)
                {
                    pbVisible.Image = Resources.Frame_2x;
                }
                else
                {
                    pbVisible.Image = Resources.diseye;
                }
            }
        }
        /// <summary>
        /// 是否被选择
        /// </summary>
        private bool selected { get; set; }
        public bool Selected
        {
            get
            {
                return selected;
            }
            // The border is set to width 2 whether or not the entry is selected. Only a mouse
            // leave on an unselected entry sets it back to 1.
            set
            {
                selected = value;
                uiPanel1.RectSize = 2;
                // An unselected row keeps a border 2 wide in (49,52,61), the panel's own fill
                // colour, so the border blends into the fill.
                uiPanel1.RectColor = selected ? Color.FromArgb(80, 160, 255) : Color.FromArgb(49, 52, 61);
            }
        }
        /// <summary>
        /// The label holds the bare name and the getter adds ".etf". Setting "a.etf" or "a" both
        /// show "a" and read back as "a.etf". The suffix check is case-sensitive, so "a.ETF" reads
        /// back as "a.ETF.etf".
        /// </summary>
        public string ChannelName
        {
            get
            {
                return lbFileName.Text + ".etf"; ;
            }
            set
            {
                if (value.EndsWith(".etf"))
                {
                    lbFileName.Text = value.GetFileNameNoExt();
                }
                else 
                {
                    lbFileName.Text = value;
                }
            }
        }
        public bool IsStartRename { get; set; }
        /// <summary>
        /// Both events send MyEventArgs with Param1 set to ChannelName, which includes ".etf", and
        /// Param2 set to "True" or "False".
        /// </summary>
        public event EventHandler MyVisibleChange;
        public event EventHandler IsCtrlSelectDelegate;
        public string ChannelNo { get; set; }
        public string CapturePath { get; set; }
        public void StartRename()
        {
        }
        private void Rename()
        {
        }

        private void tbFileName_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void tbFileName_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void tbFileName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// 展示提示
        /// </summary>
        public void ShowInfoTip(string text, int delay = 2000, bool floating = false) => UIMessageTip.Show(text, null, delay, floating);

        private void tbFileName_Leave(object sender, EventArgs e)
        {
            Rename();
        }
        /// <summary>
        /// Clears the form's rename flag if the form exists.
        /// </summary>
        public void Recover(bool flag = true)
        {
            if (FormTF.Instance != null)
            {
                FormTF.Instance.m_isStartRename = false;
            }
        }

        public void pbVisible_Click(object sender, EventArgs e)
        {
            // The state is flipped before the event is raised, so handlers read the new value.
            IsVisible = !IsVisible;
            // Param2 carries the new state as "True" or "False", as produced by bool.ToString.
            if (MyVisibleChange != null)
            {
                MyEventArgs args = new MyEventArgs();
                args.Param1 = ChannelName;
                args.Param2 = (IsVisible).ToString();
                MyVisibleChange(this, args);
            }
        }
        private bool isShift = false;
        private bool isKeyEnter = false;
        /// <summary>
        /// A plain click toggles the row, so a second click deselects it. When isShift is set, the
        /// click only clears that flag and leaves the selection as it was.
        /// </summary>
        private void Selected_Click(object sender, EventArgs e)
        {
            if (isShift)
            {
                isShift = false;
            }
            else
                Selected = !Selected;
        }

        /// <summary>
        /// A file whose trace is shown cannot be renamed. The directory is rebuilt from the config
        /// each time.
        /// </summary>
        private void txtName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (IsVisible)
            {
                MessageForm.Show("数据正在显示，无法重命名！",false);
            }
            else
            {
                // CapturePath is rebuilt here, which overwrites anything a caller assigned. For
                // example, a configured path P and the name "a" give P\TF\a.etf as the old path.
                CapturePath = Path.Combine(GlobalConfig.instance.CapturePath, "TF");
                string oldPathName = CapturePath + "\\" + ChannelName;
                TF.FormTFRename renameForm = new TF.FormTFRename(oldPathName);
                if (renameForm.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's name is read without an extension and ".etf" is appended, so
                    // "b" becomes P\TF\b.etf.
                    string newPathName = CapturePath + "\\" + renameForm.ReName + ".etf";
                    // The file is moved before any name is updated, so if the move throws, the
                    // entry keeps its old names.
                    try
                    {
                        File.Move(oldPathName, newPathName);
                    }
                    catch (Exception ex)
                    {
                        MessageForm.Show(ex.Message, false);
                        return;
                    }
                    // The setter stores the bare name, while ChannelNo and Name get the ".etf"
                    // form. This keeps them equal to what the ChannelName getter returns.
                    ChannelName = renameForm.ReName;
                    ChannelNo = renameForm.ReName + ".etf";
                    this.Name = renameForm.ReName + ".etf";
                }
            }
        }
        /// <summary>
        /// Ctrl+left press flips Selected, raises the event so handlers read the new state, then
        /// flips it back; the Click that follows runs Selected_Click and applies the flip for real.
        /// Without the flip back, that Click would undo it. Only exactly Ctrl counts, so Ctrl+Shift
        /// does nothing here.
        /// </summary>
        private void Select_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ModifierKeys == Keys.Control)
            {
                this.Selected = !this.Selected;
                if (IsCtrlSelectDelegate != null)
                {
                    MyEventArgs args = new MyEventArgs();
                    args.Param1 = ChannelName;
                    args.Param2 = (Selected).ToString();
                    IsCtrlSelectDelegate(this, args);
                }
                this.Selected = !this.Selected;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // The compute info objects are released before the base disposal runs.
            this.m_tFComputeInfo = null;
            this.m_tFProcessedComputeInfo = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The container stays null unless components are added to it, which is why Dispose checks
        /// it first.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Builds the row as a 152x32 panel holding the icon on the left, the eye docked on the
        /// right and the name label between them. A double-click on the panel, label or icon opens
        /// the rename. The label's text is only a placeholder until ChannelName is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.lbFileName = new Label();
            this.pbVisible = new PictureBox();
            this.pbIcon = new PictureBox();
            this.uiPanel1.SuspendLayout();
            ((ISupportInitialize)(this.pbVisible)).BeginInit();
            ((ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // uiPanel1
            // 
            this.uiPanel1.BackColor = Color.FromArgb(49, 52, 61);
            this.uiPanel1.Controls.Add(this.lbFileName);
            this.uiPanel1.Controls.Add(this.pbVisible);
            this.uiPanel1.Controls.Add(this.pbIcon);
            this.uiPanel1.Dock = DockStyle.Fill;
            this.uiPanel1.FillColor = Color.FromArgb(49, 52, 61);
            this.uiPanel1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new Point(0, 0);
            this.uiPanel1.Margin = new Padding(0);
            this.uiPanel1.MinimumSize = new Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Padding = new Padding(1);
            this.uiPanel1.RectColor = Color.Transparent;
            this.uiPanel1.Size = new Size(152, 32);
            this.uiPanel1.Style = UIStyle.Custom;
            this.uiPanel1.StyleCustomMode = true;
            this.uiPanel1.TabIndex = 7;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = ContentAlignment.MiddleCenter;
            this.uiPanel1.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            this.uiPanel1.MouseDoubleClick += new MouseEventHandler(this.txtName_MouseDoubleClick);
            this.uiPanel1.MouseEnter += new EventHandler(this.control_MouseEnter);
            this.uiPanel1.MouseLeave += new EventHandler(this.control_MouseLeave);
            this.uiPanel1.MouseHover += new EventHandler(this.uiPanel1_MouseHover);
            // 
            // lbFileName
            // 
            this.lbFileName.AutoEllipsis = true;
            this.lbFileName.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbFileName.ForeColor = Color.White;
            this.lbFileName.Location = new Point(25, 7);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new Size(118, 17);
            this.lbFileName.TabIndex = 11;
            this.lbFileName.Text = "左通道1.trf";
            this.lbFileName.MouseDoubleClick += new MouseEventHandler(this.txtName_MouseDoubleClick);
            // 
            // pbVisible
            // 
            this.pbVisible.BackColor = Color.Transparent;
            this.pbVisible.Dock = DockStyle.Right;
            this.pbVisible.Image = Resources.diseye;
            this.pbVisible.Location = new Point(133, 1);
            this.pbVisible.Name = "pbVisible";
            this.pbVisible.Size = new Size(18, 30);
            this.pbVisible.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbVisible.TabIndex = 9;
            this.pbVisible.TabStop = false;
            this.pbVisible.Click += new EventHandler(this.pbVisible_Click);
            // 
            // pbIcon
            // 
            this.pbIcon.Anchor = AnchorStyles.Left;
            this.pbIcon.BackColor = SystemColors.Highlight;
            this.pbIcon.BackgroundImage = Resources.fileIcon;
            this.pbIcon.BackgroundImageLayout = ImageLayout.Zoom;
            this.pbIcon.Location = new Point(6, 6);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new Size(13, 16);
            this.pbIcon.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbIcon.TabIndex = 3;
            this.pbIcon.TabStop = false;
            this.pbIcon.MouseDoubleClick += new MouseEventHandler(this.txtName_MouseDoubleClick);
            // 
            // UCTFCaptureListNew
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.uiPanel1);
            this.Margin = new Padding(1);
            this.Name = "UCTFCaptureListNew";
            this.Size = new Size(152, 32);
            this.uiPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.pbVisible)).EndInit();
            ((ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The panel's border is the selection and hover indicator, and the label holds the name
        /// without its extension.
        /// </summary>
        Sunny.UI.UIPanel uiPanel1;
        private PictureBox pbIcon;
        private PictureBox pbVisible;
        private Label lbFileName;
       
    }
}

/*
 * A single row for a saved capture file, showing a colored file icon, the file name and an eye
 * toggle. A click on the panel, label or icon both flips Checked, which redraws the border, and,
 * only while the row is visible, marks it selected and raises MySelectedChange. The eye flips
 * IsVisible and raises MyVisibleClick. A double-click renames the file on disk, but only while the
 * row is hidden. For resizing, each child's size, position and font size are stored as
 * colon-separated text in its Tag, and Resize scales every child from those stored values, so
 * setTag must have run before any scaling.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.App.TF;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;

namespace Elite.galnoFen.App.UCControl
{
    public partial class UCCaptureList : UserControl, IMessageFilter
    {
        private bool isKeyEnter = false;

        private bool IsRightClick = false;
        private bool IsProcess = false;
        private bool IsMouseLeave = true;

        /// <summary>
        /// X and Y take the designer size (152×32) as the baseline for Resize ratios, and setTag
        /// records each child's original geometry. Checked_Click is added on top of the designer's
        /// UCCaptureList_Click, so one click runs both handlers. The label is disabled in the
        /// designer and enabled here, so it draws in LineColor rather than greyed.
        /// </summary>
        public UCCaptureList()
        {
            InitializeComponent();
            X = Width;
            Y = Height;
            setTag(this);
            lbFileName.ForeColor = LineColor;
            lbFileName.Enabled = true;
            uiPanel1.Click += Checked_Click;
            lbFileName.Click += Checked_Click;
            pbIcon.Click += Checked_Click;
        }

        /// <summary>
        /// Read only in the constructor, where it still holds its White initializer, so a value set
        /// later does not recolor the label.
        /// </summary>
        public Color LineColor { get; set; } = Color.White;

        /// <summary>
        /// 通道颜色
        /// </summary>
        public Color ChannelColor
        {
            // Stored directly in the icon's BackColor, which shows behind the zoomed file image.
            get
            {
                return pbIcon.BackColor;
            }
            set
            {
                this.pbIcon.BackColor = value;
            }
        }

        public bool IsSelected { get; set; }

        public bool IsVisible { get; set; } = false;

        private bool IsChecked { get; set; }

        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool Checked
        {
            get
            {
                return this.IsChecked;
            }
            // Every set forces a 2-pixel border, blue when checked and dark grey when not. The
            // mouse-leave handler drops it to a 1-pixel transparent border only for unchecked
            // rows.
            set
            {
                this.IsChecked = value;
                this.uiPanel1.RectSize = 2;
                uiPanel1.RectColor = this.IsChecked ? Color.FromArgb(80, 160, 255) : Color.FromArgb(49, 52, 61);

            }
        }


        /// <summary>
        /// 名称
        /// </summary>
        public string ChannelName
        {
            // The getter appends ".ert" but the setter stores the value as given, so setting "a"
            // then reading gives "a.ert". The rename handler depends on this by assigning the bare
            // new name.
            get
            {
                return lbFileName.Text + ".ert";
            }
            set
            {
                this.lbFileName.Text = value;
            }
        }


        /// <summary>
        /// 名称
        /// </summary>
        public string ChannelNo { get; set; }

        public string CapturePath { get; set; }

        /// <summary>
        /// Baseline width and height that Resize divides by. For example, a width change from 152
        /// to 304 gives newx = 2.
        /// </summary>
        private float X;
        private float Y;

        /// <summary>
        /// 是否显示
        /// </summary>
        public event EventHandler MyVisibleClick;

        public event EventHandler MySelectedChange;

        public void StartRename()
        {
          

        }

        private void UCCaptureList_Paint(object sender, PaintEventArgs e)
        {
        }

        private void Checked_Click(object sender, EventArgs e)
        {
            this.Checked = !Checked;
        }

        /// <summary>
        /// 显示关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void pbVisible_Click(object sender, EventArgs e)
        {
            // Flips visibility, swaps the eye image, and reports ChannelNo with "True" or "False"
            // to MyVisibleClick listeners.
            IsVisible = !IsVisible;
            if (IsVisible)
                pbVisible.Image = Resources.Frame_2x;
            else
                pbVisible.Image = Resources.diseye;

            if (MyVisibleClick != null)
            {
                MyEventArgs arg = new MyEventArgs();
                arg.Param1 = ChannelNo;
                arg.Param2 = IsVisible.ToString();
                MyVisibleClick(this, arg);
            }
        }

        /// <summary>
        /// 刷新频谱
        /// </summary>
        public void RefreshCapture()
        {
            // Sends a hide notice and a selection notice, then a show notice and a second
            // selection notice, so listeners drop and reload this capture. It ends with IsVisible
            // true whatever it was before, without changing the eye image or IsSelected.
            IsVisible = false;
            if (MyVisibleClick != null)
            {
                MyEventArgs arg = new MyEventArgs();
                arg.Param1 = ChannelNo;
                arg.Param2 = IsVisible.ToString();
                MyVisibleClick(this, arg);
            }

            if (MySelectedChange != null)
            {
                MyEventArgs arg = new MyEventArgs()
                {
                    Param1 = ChannelName,
                    Param2 = IsSelected.ToString()
                };
                MySelectedChange(this, arg);
            }


            IsVisible = true;
            if (MyVisibleClick != null)
            {
                MyEventArgs arg = new MyEventArgs();
                arg.Param1 = ChannelNo;
                arg.Param2 = IsVisible.ToString();
                MyVisibleClick(this, arg);
            }

            if (MySelectedChange != null)
            {
                MyEventArgs arg = new MyEventArgs()
                {
                    Param1 = ChannelName,
                    Param2 = IsSelected.ToString()
                };
                MySelectedChange(this, arg);
            }
        }

        private void UCCaptureList_Click(object sender, EventArgs e)
        {
            // Ignored while hidden. It only ever sets IsSelected to true, and it reports
            // ChannelName (with ".ert") rather than ChannelNo.
            if (IsVisible == false) return;
            IsSelected = true;

            Invalidate();
            if (MySelectedChange != null)
            {
                MyEventArgs arg = new MyEventArgs()
                {
                    Param1 = ChannelName,
                    Param2 = IsSelected.ToString()
                };
                MySelectedChange(this, arg);
            }
        }

        private void txtName_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Returning false lets every message go on to its target. Recover removes this filter.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            return false;
        }

        /// <summary>
        /// Takes the baseline again at load, after any parent layout has resized the control. For
        /// this control itself, the Tag also holds its Location and font size.
        /// </summary>
        private void UCCaptureList_Load(object sender, EventArgs e)
        {
            //获取窗体的宽度和高度
            X = this.Width;
            Y = this.Height;

            //添加自定义 填充控件到 Tag 属性
            this.setTag(this);
            //只获取自定义控件本身宽度和高度，其他东西在循环
            this.Tag = this.Size.Width.ToString() + ":" + this.Size.Height.ToString() + ":" + this.Location.X.ToString() + ":" + this.Location.Y.ToString() + ":" + this.Font.Size.ToString();
        }

        /// <summary>
        /// Ratios are always taken against the load-time baseline, and children scale from their
        /// original Tag values, so repeated resizes do not pile up rounding. For example, a height
        /// of 48 gives newy = 1.5, and a child at Top 5 moves to 7 after the int cast truncates
        /// 7.5.
        /// </summary>
        private void UCCaptureList_Resize(object sender, EventArgs e)
        {
            //计算相比之前改变了多少  新尺寸除以 原始尺寸
            float newx = (this.Width) / X;
            float newy = (this.Height) / Y;
            setControls(newx, newy, this);
            //在循环外统一设置自定义控件
            this.Tag = this.Size.Width.ToString() + ":" + this.Size.Height.ToString() + ":" + this.Location.X.ToString() + ":" + this.Location.Y.ToString() + ":" + this.Font.Size.ToString();
        }

        /// <summary>
        /// Writes "Width:Height:Left:Top:FontSize" into each descendant's Tag, recursing into
        /// containers. If a control throws, the exception is swallowed and that control keeps its
        /// previous Tag.
        /// </summary>
        private void setTag(Control cons)
        {
            //遍历窗体中的控件，重新保存坐标、大小、字体。
            foreach (Control con in cons.Controls)
            {
                try
                {
                    con.Tag = con.Width.ToString() + ":" + con.Height.ToString() + ":" + con.Left.ToString() + ":" + con.Top.ToString() + ":" + con.Font.Size.ToString();
                    if (con.Controls.Count > 0)
                        setTag(con);
                }
                catch { }
            }
        }
        /// <summary>
        /// Width and Left scale by newx; Height, Top and font size scale by newy. Casts truncate. A
        /// missing or unparsable Tag throws inside the try, so that control and all its children
        /// are left unscaled.
        /// </summary>
        private void setControls(float newx, float newy, Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                try
                {
                    string[] mytag = con.Tag.ToString().Split(new char[] { ':' });

                    float a = System.Convert.ToSingle(mytag[0]) * newx;
                    con.Width = (int)a;

                    a = System.Convert.ToSingle(mytag[1]) * newy;
                    con.Height = (int)a;

                    a = System.Convert.ToSingle(mytag[2]) * newx;
                    con.Left = (int)a;

                    a = System.Convert.ToSingle(mytag[3]) * newy;
                    con.Top = (int)a;

                    float currentSize = System.Convert.ToSingle(mytag[4]) * newy;
                    con.Font = new System.Drawing.Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);

                    if (con.Controls.Count > 0)
                    {
                        setControls(newx, newy, con);
                    }

                }
                catch { }
            }

        }

        private void UCCaptureList_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Shows the blue border on hover without changing its thickness.
        /// </summary>
        private void uiPanel1_MouseHover(object sender, EventArgs e)
        {
            IsMouseLeave = false;
            IsRightClick = false;
            uiPanel1.RectColor = Color.FromArgb(80, 160, 255);
        }

        /// <summary>
        /// Checked rows keep the blue 2-pixel border set by Checked.
        /// </summary>
        private void uiPanel1_MouseLeave(object sender, EventArgs e)
        {
            IsMouseLeave = true;
            if (!Checked)
            {
                uiPanel1.RectSize = 1;
                uiPanel1.RectColor = Color.Transparent;
            }
        }

        /// <summary>
        /// While IsRightClick stays true, it polls every 100 ms for up to 50 rounds (about 5 s),
        /// blocking the calling thread, and returns at once if IsProcess is set. The border is
        /// cleared through BeginInvoke only when called off the UI thread.
        /// </summary>
        private void NewMouseLeave()
        {
            int iTimer = 0;
            while (true)
            {
                if (IsProcess)
                {
                    return;
                }
                if (IsRightClick == false)
                {
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            uiPanel1.RectColor = Color.Transparent;
                        }));
                    }
                    break;
                }
                System.Threading.Thread.Sleep(100);
                iTimer++;
                if (iTimer >= 50)
                {
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            uiPanel1.RectColor = Color.Transparent;
                        }));
                    }
                    break;
                }
            }
        }

        public void StartProcess()
        {
            
        }

        /// <summary>
        /// Removes this message filter and clears the rename flag on the FormRTA instance, if one
        /// exists.
        /// </summary>
        public void Recover()
        {
            Application.RemoveMessageFilter(this);
            if (FormRTA.Instance != null)
            {
                FormRTA.Instance.m_isStartRename = false;
            }
        }

        private void uiPanel1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void uiPanel1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// Refuses while the data is displayed. The path is rebuilt on each double-click as
        /// CapturePath + "\RTA\" + ChannelName; for example, a label "a" gives "...\RTA\a.ert". If
        /// File.Move fails, the error is shown and all names stay unchanged. On success the label
        /// gets the bare new name, while ChannelNo and Name get it with ".ert".
        /// </summary>
        private void uiPanel1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (IsVisible)
            {
                MessageForm.Show("数据正在显示，无法重命名！", false);
                return;
            }
            this.CapturePath = GlobalConfig.instance.CapturePath+ "\\RTA";
            string oldName =  this.CapturePath + "\\" + ChannelName;
            FormTFRename FormTF = new FormTFRename(oldName);
            if (FormTF.ShowDialog() == DialogResult.OK)
            {
                string newName = this.CapturePath + "\\" + FormTF.ReName + ".ert";
                try
                {
                    File.Move(oldName, newName);
                }
                catch (Exception ex)
                {
                    MessageForm.Show(ex.Message, false);
                    return;
                }
                this.ChannelName = FormTF.ReName;
                this.ChannelNo = FormTF.ReName + ".ert";
                this.Name = FormTF.ReName + ".ert";
            }
        }
    }
}

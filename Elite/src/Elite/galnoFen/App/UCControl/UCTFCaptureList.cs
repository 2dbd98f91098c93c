/*
 * A list-item control stands for one capture file. It shows a coloured file icon next to a name
 * box, switches selection when clicked, and can rename the file on disk in place. The constructor
 * keeps the name box disabled and wires ClickToSelect to the controls returned by
 * Tools.GetAllControls. StartRename enables the box; Enter or leaving the box then runs Rename,
 * which builds the new name, moves the file inside CapturePath and updates ChannelNo and Name.
 * Escape abandons the edit. Mouse-hover handlers tint the border only while the item is
 * unselected.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Elite.galnoFen.App.UCControl
{
    public partial class UCTFCaptureList : UserControl
    {
        public event EventHandler MyVisibleClick;
        public event EventHandler MySelectedChange;
        public UCTFCaptureList()
        {
            InitializeComponent();
            // The name box stays read-only until StartRename enables it, and it is disabled again
            // when a rename finishes or is cancelled.
            this.tbFileName.Enabled = false;

            List<Control> usualCtrlList = Tools.GetAllControls(this);
            foreach (Control ctrl in usualCtrlList)
            {
                ctrl.Click += ClickToSelect;
            }
        }
        #region 属性
        public Color LineColor { get; set; } = Color.Gray;
        /// <summary>
        /// 通道属性
        /// </summary>
        public bool IsVisible { get; set; } = false;
        //通道测量结果
        public TFComputeInfo m_tFComputeInfo { get; } = new TFComputeInfo();//传递频谱测量的参数
        public int m_phaseOctave = 0;
        public int m_freOctave = 0;
        public TFProcessedComputeInfo m_tFProcessedComputeInfo { get; } = new TFProcessedComputeInfo();//传递谐波测量的参数


        #endregion

        private bool IsClick = false;
        /// <summary>
        /// Flips selection through the IsSelected setter, so the border is restyled, then raises
        /// MySelectedChange with null arguments. Handlers therefore cannot read the name or state
        /// from the event arguments here.
        /// </summary>
        private void ClickToSelect(object sender, EventArgs e)
        {
            IsSelected = !IsSelected;//每次执行取反操作
            Invalidate();
            if (null != MySelectedChange)
            {
                this.MySelectedChange(this, null);
            }
        }
        /// <summary>
        /// 文件对应的图标的颜色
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

        private bool isSelected { get; set; }
        /// <summary>
        /// 文件是否被选中
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                // Selected items get a 2-pixel blue border. Unselected items get a 1-pixel border
                // in the panel's own fill colour, so the border blends in.
                uiPanel1.RectColor = isSelected ? Color.FromArgb(0, 120, 215) : Color.FromArgb(49, 52, 61);
                uiPanel1.RectSize = isSelected ? 2 : 1;
            }
        }

        /// <summary>
        /// 文件名（用于显示在专业模式右边list列表）
        /// </summary>
        public string ChannelName
        {
            get
            {
                return tbFileName.Text;
            }
            set
            {
                tbFileName.Text = value;
            }
        }
        public void StartRename()
        {
            // The box receives only the base name, because Rename appends ChannelNo's extension
            // back. For example, if ChannelNo is "run1.csv" and the helpers split it as "run1" and
            // ".csv", the user edits "run1".
            tbFileName.Text = StringHelper.GetFileNameNoExt(ChannelNo);
            IsStartRename = true;
            tbFileName.Enabled = true;
            tbFileName.Focus();
        }
        /// <summary>
        /// 是否开始重命名
        /// </summary>
        public bool IsStartRename { get; set; }
        /// <summary>
        /// 采集文件重命名后对应的旧文件名（记录文件名未改变之前对应的名称）
        /// </summary>
        public string ChannelNo { get; set; }
        /// <summary>
        /// 采集文件存储路径
        /// </summary>
        public string CapturePath
        {
            get;
            set;
        }
        /// <summary>
        /// 点按
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCCaptureList_Click(object sender, EventArgs e)
        {
            // Toggles the backing value directly instead of going through the IsSelected setter.
            // The event arguments then carry the displayed name in Param1 and the new state as
            // "True" or "False" in Param2.
            isSelected = !isSelected;//每次执行取反操作
            Invalidate();
            if (null != MySelectedChange)
            {
                MyEventArgs myEventArgs = new MyEventArgs
                {
                    Param1 = ChannelName,
                    Param2 = isSelected.ToString(),
                };
                this.MySelectedChange(this, myEventArgs);
            }

        }
        /// <summary>
        /// 文件重命名功能
        /// </summary>
        private void Rename()
        {
            // Both Enter and leaving the box call Rename. IsStartRename is cleared before the box
            // is disabled (which fires Leave), so any later call returns here instead of appending
            // the extension a second time.
            if (!IsStartRename)//不是重命名阶段，不需要执行重命名操作
            {
                return;
            }

            tbFileName.Text = tbFileName.Text + StringHelper.GetFileExtendName(ChannelNo);
            // The path is joined with a single backslash, so CapturePath is expected to have no
            // trailing separator.
            string FileNameOnly = CapturePath + "\\" + tbFileName.Text;//当前文件的绝对路径
            // An unchanged name skips all disk work, but the code below still leaves rename mode.
            if (!tbFileName.Text.Equals(ChannelNo))//如果文件名没有变化，就不需要重命名操作
            {
                // On a name clash the item stays in rename mode with the base name restored, and
                // focus goes back to the box so the user can try again.
                if (File.Exists(FileNameOnly))//确认不存在这个名称的文件，再执行重命名操作
                {
                    MessageForm.Show("文件名已存在，请重新修改！", false);
                    tbFileName.Text = StringHelper.GetFileNameNoExt(ChannelNo);
                    tbFileName.Focus();
                    return;
                }
                try
                {
                    // A failed move is logged and leaves rename mode on with the old name restored.
                    File.Move(CapturePath + "\\" + ChannelNo, FileNameOnly);
                }
                catch (Exception exp)
                {
                    Serilog.Log.Error(string.Format("UCTFCaptureList.cs/tbFileName_KeyUp() Exception：{0}{1}",Environment.NewLine, exp));
                    tbFileName.Text = StringHelper.GetFileNameNoExt(ChannelNo);
                    tbFileName.Focus();
                    return;
                }
               
            }
            // From here on ChannelNo holds the new full file name, so a later StartRename or
            // Escape works from it. The control's Name is kept equal to the file name as well.
            ChannelNo = tbFileName.Text;
            IsStartRename = false;
            tbFileName.Enabled = false;
            this.Name = tbFileName.Text;
            Recover(true);
        }
        /// <summary>
        /// 回车，esc键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbFileName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Rename();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape puts the full stored name back, including its extension. IsStartRename is
                // cleared before the box is disabled, so the Leave that follows makes Rename
                // return early.
                tbFileName.Text = ChannelNo;
                IsStartRename = false;
                tbFileName.Enabled = false;
                Recover(true);
            }
            
        }
        /// <summary>
        /// 文件命名控制 题库扫描标准18
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbFileName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Esc (27) and Enter are let through untouched so that KeyUp can act on them.
            if (e.KeyChar == 27 || e.KeyChar == '\r')
                return;
            // Backspace (8) is exempt because GetInvalidFileNameChars also lists control
            // characters, and Backspace would otherwise be blocked.
            if (e.KeyChar != 8)
            {
                char[] chars = System.IO.Path.GetInvalidFileNameChars();
                if (chars.Contains(e.KeyChar))
                {
                    e.Handled = true;
                    ShowInfoTip("名称不能包含下列任意字符：\r\n\\ / : * ? \" < > |");
                }
            }
            if (char.IsControl(e.KeyChar))//判断是否是控制字符
                return;

            // The selected text is subtracted because typing replaces it. For example, if the
            // helper measures 19 for text plus key and 2 for the selection, 17 is within 18 and
            // the key is accepted; with no selection it would be rejected.
            int nl = Tools.GetTextBoxLength(tbFileName.Text + e.KeyChar);
            if (nl - Tools.GetTextBoxLength(tbFileName.SelectedText) > 18)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="text"></param>
        /// <param name="delay"></param>
        /// <param name="floating"></param>
        public void ShowInfoTip(string text, int delay = 2000, bool floating = false)
        {
            // Shows a Sunny.UI message tip for delay milliseconds, 2000 by default.
            UIMessageTip.Show(text, delay: delay, floating: floating);
        }
        /// <summary>
        /// 光标离开，进行重命名操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbFileName_Leave(object sender, EventArgs e)
        {
            Rename();
        }
        /// <summary>
        /// 文件名不可用的时候，重新刷新样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbFileName_EnabledChanged(object sender, EventArgs e)
        {
            this.tbFileName.Invalidate();
        }

        private void uiPanel1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 控件可见性恢复，恢复控件样式
        /// </summary>
        /// <param name="flag"></param>
        public void Recover(bool flag = true)
        {
        }
        /// <summary>
        /// Set by MouseEnter and cleared by MouseLeave, only while unselected. MouseMove checks it
        /// before painting the grey hover border.
        /// </summary>
        private bool hoverFlag = false;
        private void uiPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            // A selected item keeps its blue border, because all three hover handlers do nothing
            // while selected.
            if (!isSelected)
            {
                if (hoverFlag)
                {
                    uiPanel1.RectColor = Color.FromArgb(112, 119, 117);
                }
                
            }
        }
        private void uiPanel1_MouseEnter(object sender, EventArgs e)
        {
            if (!isSelected)
            {
                hoverFlag = true;
            }
        }
        private void uiPanel1_MouseLeave(object sender, EventArgs e)
        {
            if (!isSelected)
            {
                hoverFlag = false;
                // Leaving an unselected item makes its border transparent rather than restoring
                // the fill colour used by the IsSelected setter.
                uiPanel1.RectColor = Color.Transparent ;
            }
        }


    }
}

/*
 * Provides a borderless window with a 30-pixel custom title bar that minimises, maximises,
 * restores, closes and drags the form, plus a helper that lays out simple 确定/取消 dialogs in code.
 * InitializeComponent builds the bar, and SetTitleLeft or SetTitleMid then places and shows the
 * title label inside panel1. Dragging runs through paired handlers: a mouse-down on panel1 or the
 * label stores the grab point in the shared MyPoint and sets MyDown, each left-button move then
 * puts the window at the cursor minus that point, and a left-button release clears MyDown.
 */
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Forms
{
    /// <summary>
    /// Borderless base window whose custom title bar moves the window. Its title label is hidden
    /// until SetTitleLeft or SetTitleMid is called.
    /// </summary>
    public class FormBase : Form
    {
        public TableLayoutPanel tableLayoutPanel1;
        public PictureBox pbClose;
        public PictureBox pbMax;
        public UILabel lbTitle;
        public PictureBox pbMin;
        private Panel panel1;
        private IContainer components = null;

        public FormBase()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which has already set Icon from the form's
            // resources.
            SetIconHelper.SetFormIcon(this);
        }
        /// <summary>
        /// 左标题
        /// </summary>
        public void SetTitleLeft()
        {
            // The drag offsets assume the label's coordinates are relative to panel1.
            lbTitle.Parent = panel1;
            var fontSize = TextRenderer.MeasureText(lbTitle.Text, lbTitle.Font);
            // Puts the text at x = 3 and centres it vertically. Example: bar height 30 and text
            // height 21 give y = (30-21)/2 = 4, using integer division.
            lbTitle.Location = new Point(3, (panel1.Height - fontSize.Height) / 2);
            lbTitle.Visible = true;
        }
        /// <summary>
        /// 中间
        /// </summary>
        public void SetTitleMid()
        {
            lbTitle.Parent = panel1;
            var fontSize = TextRenderer.MeasureText(lbTitle.Text, lbTitle.Font);
            // Uses panel1's current width and the text size at call time, so call it again after a
            // resize or a text change. Example: width 990, text 42: (990-42)/2+45 = 519.
            lbTitle.Location = new Point((panel1.Width - fontSize.Width) / 2 + 45, (panel1.Height - fontSize.Height) / 2);
            lbTitle.Visible = true;

        }
        /// <summary>
        /// 标题栏背景颜色
        /// </summary>
        /// <param name="color"></param>
        public void SetTitleBackColor(Color color)
        {
            // panel1 sets no BackColor of its own, so it shows its parent's, and the label is
            // transparent, so this recolours the whole bar behind the title and the buttons.
            this.tableLayoutPanel1.BackColor = color;
        }

        /// <summary>
        /// Lays out a code-built dialog: a label and its field a row, the tip under them, and the
        /// 确定/取消 row at the bottom (取消 closes, 确定 calls okClick).
        /// </summary>
        protected void AddFieldsAndButtons(Label tip, EventHandler okClick, params (string Label, Control Field)[] rows)
        {
            // Column 0 holds the captions and column 1 the fields, one row per tuple. The tip
            // takes the row after the last field, so with no rows it lands in row 0, spanning both
            // columns.
            TableLayoutPanel body = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(20, 12, 20, 0) };
            for (int i = 0; i < rows.Length; i++)
            {
                body.Controls.Add(new Label { Text = rows[i].Label, AutoSize = true }, 0, i);
                body.Controls.Add(rows[i].Field, 1, i);
            }
            body.Controls.Add(tip, 0, rows.Length);
            body.SetColumnSpan(tip, 2);

            // RightToLeft flow puts the first-added 取消 at the right edge and 确定 to its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 48, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(0, 6, 12, 0) };
            Button btnCancel = new Button { Text = "取消", Size = new Size(90, 32), DialogResult = DialogResult.Cancel };
            // 确定 has no DialogResult, so the window stays open unless okClick closes it or sets
            // DialogResult.
            Button btnOk = new Button { Text = "确定", Size = new Size(90, 32) };
            btnOk.Click += okClick;
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);

            Controls.Add(body);
            Controls.Add(buttons);
            // Docking is applied from the back of the z-order. Bringing body to the front makes
            // its Fill take only the space left by the title bar and the button strip, instead of
            // lying under them.
            body.BringToFront();
            // Enter clicks 确定 and Esc clicks 取消.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
        /// <summary>
        /// Static, so every FormBase window shares one grab point.
        /// </summary>
        public static Point MyPoint;
        /// <summary>
        /// Any button press sets this, only a left-button release clears it, and only left-button
        /// moves drag.
        /// </summary>
        private bool MyDown = false;//标记是否采取行为拖动操作

        #region 窗体拖动

        /// <summary>
        /// A press on the bar outside panel1, such as in the button cells, records the grab point
        /// but clears MyDown, so moves over the bar itself do not drag.
        /// </summary>
        private void tableLayoutPanel1_MouseDown(object sender, MouseEventArgs e)
        {
            MyPoint = new Point(e.X, e.Y);
            MyDown = false;
        }



        private void tableLayoutPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (MyDown)  //当mouseDown为true时候进行拖动
            {
                if (e.Button == MouseButtons.Left)
                {
                    Point tmpPoint = Control.MousePosition;//Control.MousePosition获取鼠标在屏幕上的位置
                    tmpPoint.Offset(-MyPoint.X, -MyPoint.Y);
                    this.DesktopLocation = tmpPoint;
                }
            }
        }


        #endregion


        #region 标题栏按钮事件
        private void pbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pbMax_Click(object sender, EventArgs e)
        {
            // A minimised window matches neither branch, so the click does nothing.
            if (this.WindowState == FormWindowState.Maximized)   //最大化时点击还原
            {
                this.WindowState = FormWindowState.Normal;
                pbMax.BackgroundImage = Properties.Resources.Maximize_1;
            }
            else if (this.WindowState == FormWindowState.Normal)  //还原时点击最大化
            {
                // Must be set before maximising. It keeps a borderless maximised window inside the
                // working area instead of the whole screen.
                this.MaximumSize = new Size(Screen.GetWorkingArea(this).Width, Screen.GetWorkingArea(this).Height);
                this.WindowState = FormWindowState.Maximized;
                pbMax.BackgroundImage = Properties.Resources.maximum;
            }
        }

        private void pbMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion

        #region 标题文字事件  事件移交给标题栏
        private void lbTitle_MouseDown(object sender, MouseEventArgs e)
        {
            MyPoint = new Point(e.X, e.Y);
            MyDown = true;
        }

        private void lbTitle_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)  //判断鼠标左键
            {
                MyDown = false;
            }
        }

        private void lbTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (MyDown)  //当mouseDown为true时候进行拖动
            {
                if (e.Button == MouseButtons.Left)
                {
                    Point tmpPoint = Control.MousePosition;//Control.MousePosition获取鼠标在屏幕上的位置
                    // e is relative to the label, so its position in panel1 is added to get the
                    // grab point relative to the form. Example: label at (480,6), pressed at
                    // (10,5), cursor at screen (700,300), so the window goes to (210,289).
                    tmpPoint.Offset(-MyPoint.X - lbTitle.Location.X, -MyPoint.Y - lbTitle.Location.Y);
                    this.DesktopLocation = tmpPoint;
                }
            }
        }
        #endregion

        #region 标题栏事件
        /// <summary>
        /// e is relative to panel1, which sits at the bar's origin with no margin. The move handler
        /// adds panel1.Location so the grab point stays relative to the form.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            MyPoint = new Point(e.X, e.Y);
            MyDown = true;
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (MyDown)  //当mouseDown为true时候进行拖动
            {
                if (e.Button == MouseButtons.Left)
                {
                    Point tmpPoint = Control.MousePosition;//Control.MousePosition获取鼠标在屏幕上的位置
                    // Example: pressed at (100,10), panel1 at (0,0), cursor at screen (600,400),
                    // so the window goes to (500,390).
                    tmpPoint.Offset(-MyPoint.X - panel1.Location.X, -MyPoint.Y - panel1.Location.Y);
                    this.DesktopLocation = tmpPoint;
                }
            }
        }

        private void FormBase_Load(object sender, EventArgs e)
        {

        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)  //判断鼠标左键
            {
                MyDown = false;
            }
        }
        #endregion

        /// <summary>
        /// base.Dispose runs last and also disposes the child controls held in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 30-pixel bar, whose minimum and maximum heights are both 30, with
        /// panel1 filling column 0 and the three 24-pixel picture buttons in 30-pixel columns.
        /// AutoScaleMode is None, so these pixel sizes are not scaled for DPI.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBase));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.lbTitle = new UILabel();
            this.pbClose = new PictureBox();
            this.pbMax = new PictureBox();
            this.pbMin = new PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pbClose)).BeginInit();
            ((ISupportInitialize)(this.pbMax)).BeginInit();
            ((ISupportInitialize)(this.pbMin)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.FromArgb(33, 128, 98);
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbClose, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbMax, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbMin, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.MaximumSize = new Size(0, 30);
            this.tableLayoutPanel1.MinimumSize = new Size(0, 30);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(1080, 30);
            this.tableLayoutPanel1.TabIndex = 6;
            this.tableLayoutPanel1.MouseDown += new MouseEventHandler(this.tableLayoutPanel1_MouseDown);
            this.tableLayoutPanel1.MouseMove += new MouseEventHandler(this.tableLayoutPanel1_MouseMove);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbTitle);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(990, 30);
            this.panel1.TabIndex = 7;
            this.panel1.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new MouseEventHandler(this.panel1_MouseUp);
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = Color.Transparent;
            this.lbTitle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = Color.White;
            this.lbTitle.Location = new Point(480, 6);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(42, 21);
            this.lbTitle.Style = UIStyle.Custom;
            this.lbTitle.TabIndex = 6;
            this.lbTitle.Text = "Title";
            this.lbTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lbTitle.Visible = false;
            this.lbTitle.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            this.lbTitle.MouseDown += new MouseEventHandler(this.lbTitle_MouseDown);
            this.lbTitle.MouseMove += new MouseEventHandler(this.lbTitle_MouseMove);
            this.lbTitle.MouseUp += new MouseEventHandler(this.lbTitle_MouseUp);
            // 
            // pbClose
            // 
            this.pbClose.BackgroundImage = Properties.Resources.close_home;
            this.pbClose.BackgroundImageLayout = ImageLayout.Center;
            this.pbClose.Location = new Point(1053, 3);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new Size(24, 24);
            this.pbClose.TabIndex = 10;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new EventHandler(this.pbClose_Click);
            // 
            // pbMax
            // 
            this.pbMax.BackgroundImage = Properties.Resources.Maximize_1;
            this.pbMax.BackgroundImageLayout = ImageLayout.Center;
            this.pbMax.Location = new Point(1023, 3);
            this.pbMax.Name = "pbMax";
            this.pbMax.Size = new Size(24, 24);
            this.pbMax.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbMax.TabIndex = 9;
            this.pbMax.TabStop = false;
            this.pbMax.Click += new EventHandler(this.pbMax_Click);
            // 
            // pbMin
            // 
            this.pbMin.BackgroundImage = Properties.Resources.minisize;
            this.pbMin.BackgroundImageLayout = ImageLayout.Center;
            this.pbMin.Location = new Point(993, 3);
            this.pbMin.Name = "pbMin";
            this.pbMin.Size = new Size(24, 24);
            this.pbMin.TabIndex = 8;
            this.pbMin.TabStop = false;
            this.pbMin.Click += new EventHandler(this.pbMin_Click);
            // 
            // FormBase
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(42, 45, 52);
            this.ClientSize = new Size(1080, 810);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormBase";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FormBase";
            this.Load += new EventHandler(this.FormBase_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pbClose)).EndInit();
            ((ISupportInitialize)(this.pbMax)).EndInit();
            ((ISupportInitialize)(this.pbMin)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

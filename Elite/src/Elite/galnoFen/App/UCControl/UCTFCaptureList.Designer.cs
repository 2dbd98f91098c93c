namespace Elite.galnoFen.App.UCControl
{
    partial class UCTFCaptureList
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.tbFileName = new Sunny.UI.UITextBox();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.uiPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // uiPanel1
            // 
            this.uiPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.uiPanel1.Controls.Add(this.tbFileName);
            this.uiPanel1.Controls.Add(this.pbIcon);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.uiPanel1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.uiPanel1.Size = new System.Drawing.Size(170, 49);
            this.uiPanel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel1.StyleCustomMode = true;
            this.uiPanel1.TabIndex = 7;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.uiPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uiPanel1_MouseDown);
            this.uiPanel1.MouseEnter += new System.EventHandler(this.uiPanel1_MouseEnter);
            this.uiPanel1.MouseLeave += new System.EventHandler(this.uiPanel1_MouseLeave);
            this.uiPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uiPanel1_MouseMove);
            // 
            // tbFileName
            // 
            this.tbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFileName.BackColor = System.Drawing.Color.Transparent;
            this.tbFileName.ButtonSymbol = 61761;
            this.tbFileName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbFileName.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.tbFileName.FocusedSelectAll = true;
            this.tbFileName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbFileName.ForeDisableColor = System.Drawing.Color.White;
            this.tbFileName.Location = new System.Drawing.Point(34, 8);
            this.tbFileName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbFileName.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.RectDisableColor = System.Drawing.Color.Transparent;
            this.tbFileName.ShowText = false;
            this.tbFileName.Size = new System.Drawing.Size(131, 29);
            this.tbFileName.Style = Sunny.UI.UIStyle.Custom;
            this.tbFileName.StyleCustomMode = true;
            this.tbFileName.TabIndex = 4;
            this.tbFileName.Text = "tbFileName";
            this.tbFileName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbFileName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.tbFileName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uiPanel1_MouseDown);
            this.tbFileName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbFileName_KeyUp);
            this.tbFileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFileName_KeyPress);
            this.tbFileName.Leave += new System.EventHandler(this.tbFileName_Leave);
            // 
            // pbIcon
            // 
            this.pbIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbIcon.BackColor = System.Drawing.SystemColors.Highlight;
            this.pbIcon.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.fileIcon;
            this.pbIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbIcon.Location = new System.Drawing.Point(6, 14);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(13, 16);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbIcon.TabIndex = 3;
            this.pbIcon.TabStop = false;
            this.pbIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uiPanel1_MouseDown);
            // 
            // UCTFCaptureList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.uiPanel1);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "UCTFCaptureList";
            this.Size = new System.Drawing.Size(170, 49);
            this.Click += new System.EventHandler(this.UCCaptureList_Click);
            this.uiPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.PictureBox pbIcon;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UITextBox tbFileName;
    }
}

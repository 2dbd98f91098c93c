namespace Elite.galnoFen.App.UCControl
{
    partial class UCCaptureList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.pbVisible = new System.Windows.Forms.PictureBox();
            this.lbFileName = new System.Windows.Forms.Label();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.uiPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.pbVisible);
            this.uiPanel1.Controls.Add(this.lbFileName);
            this.uiPanel1.Controls.Add(this.pbIcon);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel1.FillColor = System.Drawing.Color.Transparent;
            this.uiPanel1.FillColor2 = System.Drawing.Color.Transparent;
            this.uiPanel1.FillDisableColor = System.Drawing.Color.Transparent;
            this.uiPanel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.ForeColor = System.Drawing.Color.White;
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.RectColor = System.Drawing.Color.Transparent;
            this.uiPanel1.RectDisableColor = System.Drawing.Color.Transparent;
            this.uiPanel1.Size = new System.Drawing.Size(152, 32);
            this.uiPanel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel1.TabIndex = 0;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.uiPanel1.Click += new System.EventHandler(this.UCCaptureList_Click);
            this.uiPanel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.uiPanel1_MouseClick);
            this.uiPanel1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.uiPanel1_MouseDoubleClick);
            this.uiPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uiPanel1_MouseDown);
            this.uiPanel1.MouseLeave += new System.EventHandler(this.uiPanel1_MouseLeave);
            this.uiPanel1.MouseHover += new System.EventHandler(this.uiPanel1_MouseHover);
            // 
            // pbVisible
            // 
            this.pbVisible.BackColor = System.Drawing.Color.Transparent;
            this.pbVisible.Image = global::Elite.galnoFen.App.Properties.Resources.diseye;
            this.pbVisible.Location = new System.Drawing.Point(131, 5);
            this.pbVisible.Name = "pbVisible";
            this.pbVisible.Size = new System.Drawing.Size(16, 16);
            this.pbVisible.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbVisible.TabIndex = 8;
            this.pbVisible.TabStop = false;
            this.pbVisible.Click += new System.EventHandler(this.pbVisible_Click);
            this.pbVisible.MouseClick += new System.Windows.Forms.MouseEventHandler(this.uiPanel1_MouseClick);
            this.pbVisible.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uiPanel1_MouseDown);
            this.pbVisible.MouseLeave += new System.EventHandler(this.uiPanel1_MouseLeave);
            this.pbVisible.MouseHover += new System.EventHandler(this.uiPanel1_MouseHover);
            // 
            // lbFileName
            // 
            this.lbFileName.AutoEllipsis = true;
            this.lbFileName.Enabled = false;
            this.lbFileName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbFileName.Location = new System.Drawing.Point(23, 5);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(102, 17);
            this.lbFileName.TabIndex = 9;
            this.lbFileName.Text = "左通道1.trf";
            this.lbFileName.Click += new System.EventHandler(this.UCCaptureList_Click);
            this.lbFileName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.uiPanel1_MouseClick);
            this.lbFileName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.uiPanel1_MouseDoubleClick);
            this.lbFileName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uiPanel1_MouseDown);
            this.lbFileName.MouseLeave += new System.EventHandler(this.uiPanel1_MouseLeave);
            this.lbFileName.MouseHover += new System.EventHandler(this.uiPanel1_MouseHover);
            // 
            // pbIcon
            // 
            this.pbIcon.BackColor = System.Drawing.Color.Silver;
            this.pbIcon.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.fileImage;
            this.pbIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbIcon.Location = new System.Drawing.Point(5, 6);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(12, 14);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbIcon.TabIndex = 7;
            this.pbIcon.TabStop = false;
            this.pbIcon.Click += new System.EventHandler(this.UCCaptureList_Click);
            this.pbIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.uiPanel1_MouseClick);
            this.pbIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.uiPanel1_MouseDoubleClick);
            this.pbIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uiPanel1_MouseDown);
            this.pbIcon.MouseLeave += new System.EventHandler(this.uiPanel1_MouseLeave);
            this.pbIcon.MouseHover += new System.EventHandler(this.uiPanel1_MouseHover);
            // 
            // UCCaptureList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.uiPanel1);
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UCCaptureList";
            this.Size = new System.Drawing.Size(152, 32);
            this.Load += new System.EventHandler(this.UCCaptureList_Load);
            this.Click += new System.EventHandler(this.UCCaptureList_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCCaptureList_Paint);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UCCaptureList_KeyPress);
            this.Resize += new System.EventHandler(this.UCCaptureList_Resize);
            this.uiPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UIPanel uiPanel1;
        private System.Windows.Forms.PictureBox pbVisible;
        private System.Windows.Forms.Label lbFileName;
        private System.Windows.Forms.PictureBox pbIcon;
    }
}

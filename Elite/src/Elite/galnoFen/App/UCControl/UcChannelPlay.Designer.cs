namespace Elite.galnoFen.App.UcControl
{
    partial class UcChannelPlay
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
            this.pbColor = new System.Windows.Forms.PictureBox();
            this.cbChannel = new System.Windows.Forms.ComboBox();
            this.pbVisible = new System.Windows.Forms.PictureBox();
            this.pbPlay = new System.Windows.Forms.PictureBox();
            this.lbDevice = new System.Windows.Forms.Label();
            this.volumeBar = new Elite.galnoFen.App.UCControl.UCVolumeBar();
            this.uiPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlay)).BeginInit();
            this.SuspendLayout();
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.pbColor);
            this.uiPanel1.Controls.Add(this.cbChannel);
            this.uiPanel1.Controls.Add(this.pbVisible);
            this.uiPanel1.Controls.Add(this.pbPlay);
            this.uiPanel1.Controls.Add(this.lbDevice);
            this.uiPanel1.Controls.Add(this.volumeBar);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(40)))), ((int)(((byte)(48)))));
            this.uiPanel1.ForeColor = System.Drawing.Color.White;
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.uiPanel1.RectSize = 2;
            this.uiPanel1.Size = new System.Drawing.Size(170, 70);
            this.uiPanel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel1.TabIndex = 0;
            this.uiPanel1.Text = null;
            this.uiPanel1.Click += new System.EventHandler(this.UcChannelPlay_Click);
            // 
            // pbColor
            // 
            this.pbColor.BackColor = System.Drawing.Color.Silver;
            this.pbColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor.Location = new System.Drawing.Point(6, 9);
            this.pbColor.Name = "pbColor";
            this.pbColor.Size = new System.Drawing.Size(12, 14);
            this.pbColor.TabIndex = 1;
            this.pbColor.TabStop = false;
            this.pbColor.Click += new System.EventHandler(this.UcChannelPlay_Click);
            // 
            // cbChannel
            // 
            this.cbChannel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(40)))), ((int)(((byte)(48)))));
            this.cbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChannel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbChannel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cbChannel.ForeColor = System.Drawing.Color.White;
            this.cbChannel.Location = new System.Drawing.Point(22, 5);
            this.cbChannel.Name = "cbChannel";
            this.cbChannel.Size = new System.Drawing.Size(92, 25);
            this.cbChannel.TabIndex = 2;
            this.cbChannel.DropDown += new System.EventHandler(this.cbChannel_DropDown);
            this.cbChannel.SelectionChangeCommitted += new System.EventHandler(this.cbChannel_SelectionChangeCommitted);
            // 
            // pbVisible
            // 
            this.pbVisible.Image = global::Elite.galnoFen.App.Properties.Resources.diseye;
            this.pbVisible.Location = new System.Drawing.Point(120, 8);
            this.pbVisible.Name = "pbVisible";
            this.pbVisible.Size = new System.Drawing.Size(16, 16);
            this.pbVisible.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbVisible.TabIndex = 3;
            this.pbVisible.TabStop = false;
            this.pbVisible.Click += new System.EventHandler(this.pbVisible_Click);
            // 
            // pbPlay
            // 
            this.pbPlay.Image = global::Elite.galnoFen.App.Properties.Resources.btnStartTF;
            this.pbPlay.Location = new System.Drawing.Point(142, 5);
            this.pbPlay.Name = "pbPlay";
            this.pbPlay.Size = new System.Drawing.Size(22, 22);
            this.pbPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlay.TabIndex = 4;
            this.pbPlay.TabStop = false;
            this.pbPlay.Click += new System.EventHandler(this.pbPlay_Click);
            // 
            // lbDevice
            // 
            this.lbDevice.AutoEllipsis = true;
            this.lbDevice.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lbDevice.ForeColor = System.Drawing.Color.Silver;
            this.lbDevice.Location = new System.Drawing.Point(6, 31);
            this.lbDevice.Name = "lbDevice";
            this.lbDevice.Size = new System.Drawing.Size(158, 16);
            this.lbDevice.TabIndex = 5;
            this.lbDevice.Click += new System.EventHandler(this.UcChannelPlay_Click);
            // 
            // volumeBar
            // 
            this.volumeBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(40)))), ((int)(((byte)(48)))));
            this.volumeBar.Location = new System.Drawing.Point(2, 47);
            this.volumeBar.Name = "volumeBar";
            this.volumeBar.Size = new System.Drawing.Size(166, 20);
            this.volumeBar.TabIndex = 6;
            this.volumeBar.Click += new System.EventHandler(this.UcChannelPlay_Click);
            // 
            // UcChannelPlay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.uiPanel1);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UcChannelPlay";
            this.Size = new System.Drawing.Size(170, 70);
            this.Click += new System.EventHandler(this.UcChannelPlay_Click);
            this.uiPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlay)).EndInit();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UIPanel uiPanel1;
        private System.Windows.Forms.PictureBox pbColor;
        private System.Windows.Forms.ComboBox cbChannel;
        private System.Windows.Forms.PictureBox pbVisible;
        private System.Windows.Forms.PictureBox pbPlay;
        private System.Windows.Forms.Label lbDevice;
        private Elite.galnoFen.App.UCControl.UCVolumeBar volumeBar;
    }
}

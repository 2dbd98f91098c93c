namespace Elite.galnoFen.App.RT
{
    partial class UCRTChannel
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
            this.lbMeasureDb = new System.Windows.Forms.Label();
            this.MeasureVolumeBar = new Elite.galnoFen.App.UCControl.UCVolumeBar();
            this.lbMeasureName = new System.Windows.Forms.Label();
            this.cbMeasureChannel = new Elite.galnoFen.App.Setting.UCNewComboBox();
            this.uiPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanel1
            // 
            this.uiPanel1.BackColor = System.Drawing.Color.FromArgb(49, 52, 61);
            this.uiPanel1.Controls.Add(this.lbMeasureDb);
            this.uiPanel1.Controls.Add(this.MeasureVolumeBar);
            this.uiPanel1.Controls.Add(this.lbMeasureName);
            this.uiPanel1.Controls.Add(this.cbMeasureChannel);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel1.FillColor = System.Drawing.Color.FromArgb(49, 52, 61);
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.RectColor = System.Drawing.Color.FromArgb(49, 52, 61);
            this.uiPanel1.Size = new System.Drawing.Size(200, 78);
            this.uiPanel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel1.TabIndex = 23;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbMeasureDb
            // 
            this.lbMeasureDb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMeasureDb.BackColor = System.Drawing.Color.Transparent;
            this.lbMeasureDb.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbMeasureDb.ForeColor = System.Drawing.Color.FromArgb(6, 191, 141);
            this.lbMeasureDb.Location = new System.Drawing.Point(133, 47);
            this.lbMeasureDb.Name = "lbMeasureDb";
            this.lbMeasureDb.Size = new System.Drawing.Size(67, 17);
            this.lbMeasureDb.TabIndex = 23;
            this.lbMeasureDb.Text = "-- dBFS";
            this.lbMeasureDb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MeasureVolumeBar
            // 
            this.MeasureVolumeBar.BackColor = System.Drawing.Color.Transparent;
            this.MeasureVolumeBar.Location = new System.Drawing.Point(-4, 44);
            this.MeasureVolumeBar.Margin = new System.Windows.Forms.Padding(62, 86, 62, 86);
            this.MeasureVolumeBar.Name = "MeasureVolumeBar";
            this.MeasureVolumeBar.Size = new System.Drawing.Size(138, 23);
            this.MeasureVolumeBar.TabIndex = 22;
            this.MeasureVolumeBar.Volume = -90;
            // 
            // lbMeasureName
            // 
            this.lbMeasureName.AutoSize = true;
            this.lbMeasureName.BackColor = System.Drawing.Color.Transparent;
            this.lbMeasureName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbMeasureName.ForeColor = System.Drawing.Color.FromArgb(6, 191, 141);
            this.lbMeasureName.Location = new System.Drawing.Point(3, 10);
            this.lbMeasureName.Name = "lbMeasureName";
            this.lbMeasureName.Size = new System.Drawing.Size(61, 19);
            this.lbMeasureName.TabIndex = 21;
            this.lbMeasureName.Text = "测量通道";
            this.lbMeasureName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbMeasureChannel
            // 
            this.cbMeasureChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMeasureChannel.BackColor = System.Drawing.Color.Transparent;
            this.cbMeasureChannel.DataSource = null;
            this.cbMeasureChannel.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbMeasureChannel.DropDownWidth = 124;
            this.cbMeasureChannel.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbMeasureChannel.FillColor2 = System.Drawing.Color.FromArgb(242, 242, 244);
            this.cbMeasureChannel.FillDisableColor = System.Drawing.Color.Gray;
            this.cbMeasureChannel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbMeasureChannel.ForeColor = System.Drawing.Color.White;
            this.cbMeasureChannel.ForeDisableColor = System.Drawing.Color.White;
            this.cbMeasureChannel.ItemFillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbMeasureChannel.ItemForeColor = System.Drawing.Color.White;
            this.cbMeasureChannel.ItemHoverColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbMeasureChannel.ItemRectColor = System.Drawing.Color.Transparent;
            this.cbMeasureChannel.Items.AddRange(new object[] {
            "1Sec",
            "2Sec",
            "3Sec",
            "4Sec",
            "5Sec",
            "6Sec",
            "7Sec",
            "8Sec",
            "9Sec",
            "10Sec"});
            this.cbMeasureChannel.ItemSelectBackColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbMeasureChannel.ItemSelectForeColor = System.Drawing.Color.FromArgb(242, 242, 244);
            this.cbMeasureChannel.Location = new System.Drawing.Point(71, 7);
            this.cbMeasureChannel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbMeasureChannel.MaxDropDownItems = 6;
            this.cbMeasureChannel.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbMeasureChannel.Name = "cbMeasureChannel";
            this.cbMeasureChannel.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbMeasureChannel.RectColor = System.Drawing.Color.White;
            this.cbMeasureChannel.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbMeasureChannel.SetScrollBarBackColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbMeasureChannel.SetScrollBarColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.cbMeasureChannel.Size = new System.Drawing.Size(125, 25);
            this.cbMeasureChannel.Style = Sunny.UI.UIStyle.Custom;
            this.cbMeasureChannel.StyleCustomMode = true;
            this.cbMeasureChannel.SymbolDropDown = 361656;
            this.cbMeasureChannel.SymbolNormal = 361655;
            this.cbMeasureChannel.TabIndex = 20;
            this.cbMeasureChannel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbMeasureChannel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbMeasureChannel.SelectedIndexChanged += new System.EventHandler(this.cbMeasureChannel_SelectedIndexChanged);
            // 
            // UCRTChannel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.uiPanel1);
            this.Name = "UCRTChannel";
            this.Size = new System.Drawing.Size(200, 78);
            this.uiPanel1.ResumeLayout(false);
            this.uiPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Sunny.UI.UIPanel uiPanel1;
        private System.Windows.Forms.Label lbMeasureDb;
        private Elite.galnoFen.App.UCControl.UCVolumeBar MeasureVolumeBar;
        private System.Windows.Forms.Label lbMeasureName;
        private Elite.galnoFen.App.Setting.UCNewComboBox cbMeasureChannel;
    }
}

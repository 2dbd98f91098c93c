namespace Elite.galnoFen.App.Setting
{
    partial class UCSoundChannel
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
            tableChannel1 = new System.Windows.Forms.TableLayoutPanel();
            lbChannelName = new Elite.Common.Controls.LabelZoom();
            lbSerial = new Elite.Common.Controls.LabelZoom();
            cbMicCalibration = new Sunny.UI.UIComboBox();
            barVolume = new UCControl.UCVolumeBar();
            tableChannel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableChannel1
            // 
            tableChannel1.ColumnCount = 4;
            tableChannel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tableChannel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableChannel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            tableChannel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            tableChannel1.Controls.Add(lbChannelName, 0, 0);
            tableChannel1.Controls.Add(lbSerial, 0, 0);
            tableChannel1.Controls.Add(cbMicCalibration, 3, 0);
            tableChannel1.Controls.Add(barVolume, 2, 0);
            tableChannel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableChannel1.Location = new System.Drawing.Point(0, 0);
            tableChannel1.Margin = new System.Windows.Forms.Padding(0);
            tableChannel1.Name = "tableChannel1";
            tableChannel1.RowCount = 1;
            tableChannel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableChannel1.Size = new System.Drawing.Size(638, 34);
            tableChannel1.TabIndex = 2;
            // 
            // lbChannelName
            // 
            lbChannelName.AllowZoom = true;
            lbChannelName.AutoSize = true;
            lbChannelName.Dock = System.Windows.Forms.DockStyle.Fill;
            lbChannelName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lbChannelName.ForeColor = System.Drawing.Color.White;
            lbChannelName.Location = new System.Drawing.Point(95, 0);
            lbChannelName.Margin = new System.Windows.Forms.Padding(0);
            lbChannelName.Name = "lbChannelName";
            lbChannelName.Size = new System.Drawing.Size(159, 34);
            lbChannelName.TabIndex = 7;
            lbChannelName.Text = "输入通道1";
            lbChannelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSerial
            // 
            lbSerial.AllowZoom = true;
            lbSerial.AutoSize = true;
            lbSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            lbSerial.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lbSerial.ForeColor = System.Drawing.Color.White;
            lbSerial.Location = new System.Drawing.Point(0, 0);
            lbSerial.Margin = new System.Windows.Forms.Padding(0);
            lbSerial.Name = "lbSerial";
            lbSerial.Size = new System.Drawing.Size(95, 34);
            lbSerial.TabIndex = 6;
            lbSerial.Text = "1";
            lbSerial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbMicCalibration
            // 
            cbMicCalibration.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cbMicCalibration.BackColor = System.Drawing.Color.Transparent;
            cbMicCalibration.DataSource = null;
            cbMicCalibration.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            cbMicCalibration.DropDownWidth = 93;
            cbMicCalibration.FillColor = System.Drawing.Color.FromArgb(23, 23, 23);
            cbMicCalibration.FillColor2 = System.Drawing.Color.Transparent;
            cbMicCalibration.FillDisableColor = System.Drawing.Color.Gray;
            cbMicCalibration.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cbMicCalibration.ForeColor = System.Drawing.Color.White;
            cbMicCalibration.ForeDisableColor = System.Drawing.Color.White;
            cbMicCalibration.ItemFillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            cbMicCalibration.ItemForeColor = System.Drawing.Color.White;
            cbMicCalibration.ItemHoverColor = System.Drawing.Color.FromArgb(112, 185, 185, 185);
            cbMicCalibration.Items.AddRange(new object[] { "无" });
            cbMicCalibration.ItemSelectBackColor = System.Drawing.Color.FromArgb(37, 86, 70);
            cbMicCalibration.ItemSelectForeColor = System.Drawing.Color.White;
            cbMicCalibration.Location = new System.Drawing.Point(480, 9);
            cbMicCalibration.Margin = new System.Windows.Forms.Padding(35, 4, 35, 4);
            cbMicCalibration.MaxDropDownItems = 12;
            cbMicCalibration.MinimumSize = new System.Drawing.Size(47, 0);
            cbMicCalibration.Name = "cbMicCalibration";
            cbMicCalibration.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            cbMicCalibration.RectColor = System.Drawing.Color.White;
            cbMicCalibration.RectDisableColor = System.Drawing.Color.Transparent;
            cbMicCalibration.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            cbMicCalibration.Size = new System.Drawing.Size(123, 16);
            cbMicCalibration.Style = Sunny.UI.UIStyle.Custom;
            cbMicCalibration.StyleCustomMode = true;
            cbMicCalibration.TabIndex = 58;
            cbMicCalibration.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            cbMicCalibration.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            cbMicCalibration.SelectedIndexChanged += cbMicCalibration_SelectedIndexChanged;
            cbMicCalibration.MouseClick += cbMicCalibration_MouseClick;
            // 
            // barVolume
            // 
            barVolume.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            barVolume.Location = new System.Drawing.Point(279, 9);
            barVolume.Margin = new System.Windows.Forms.Padding(25, 0, 25, 0);
            barVolume.Name = "barVolume";
            barVolume.Size = new System.Drawing.Size(141, 16);
            barVolume.TabIndex = 59;
            barVolume.Volume = -90;
            // 
            // UCSoundChannel
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(23, 23, 23);
            Controls.Add(tableChannel1);
            Name = "UCSoundChannel";
            Size = new System.Drawing.Size(638, 34);
            Load += UCSoundChannel_Load;
            tableChannel1.ResumeLayout(false);
            tableChannel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableChannel1;
        private Elite.Common.Controls.LabelZoom lbChannelName;
        private Elite.Common.Controls.LabelZoom lbSerial;
        private Sunny.UI.UIComboBox cbMicCalibration;
        private UCControl.UCVolumeBar barVolume;
    }
}

namespace Elite.galnoFen.App.SPL
{
    partial class UCSplMeterNew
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
            this.cbChannel = new System.Windows.Forms.ComboBox();
            this.cbWeighting = new System.Windows.Forms.ComboBox();
            this.cbTime = new System.Windows.Forms.ComboBox();
            this.lbLeq = new System.Windows.Forms.Label();
            this.lbSpl = new System.Windows.Forms.Label();
            this.lbUnit = new System.Windows.Forms.Label();
            this.lbPeak = new System.Windows.Forms.Label();
            this.lbPeakFactor = new System.Windows.Forms.Label();
            this.lbCalibration = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbChannel
            // 
            this.cbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChannel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.cbChannel.Location = new System.Drawing.Point(16, 16);
            this.cbChannel.Name = "cbChannel";
            this.cbChannel.Size = new System.Drawing.Size(130, 27);
            this.cbChannel.TabIndex = 0;
            // 
            // cbWeighting
            // 
            this.cbWeighting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWeighting.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.cbWeighting.Items.AddRange(new object[] { "A", "C", "Z" });
            this.cbWeighting.Location = new System.Drawing.Point(160, 16);
            this.cbWeighting.Name = "cbWeighting";
            this.cbWeighting.Size = new System.Drawing.Size(130, 27);
            this.cbWeighting.TabIndex = 1;
            // 
            // cbTime
            // 
            this.cbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.cbTime.Items.AddRange(new object[] { "快(F)", "慢(S)", "脉冲(I)" });
            this.cbTime.Location = new System.Drawing.Point(304, 16);
            this.cbTime.Name = "cbTime";
            this.cbTime.Size = new System.Drawing.Size(130, 27);
            this.cbTime.TabIndex = 2;
            // 
            // lbLeq
            // 
            this.lbLeq.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lbLeq.Location = new System.Drawing.Point(16, 70);
            this.lbLeq.Name = "lbLeq";
            this.lbLeq.Size = new System.Drawing.Size(120, 30);
            this.lbLeq.Text = "Leq";
            // 
            // lbSpl
            // 
            this.lbSpl.Font = new System.Drawing.Font("微软雅黑", 48F, System.Drawing.FontStyle.Bold);
            this.lbSpl.Location = new System.Drawing.Point(16, 100);
            this.lbSpl.Name = "lbSpl";
            this.lbSpl.Size = new System.Drawing.Size(300, 100);
            this.lbSpl.Text = "--";
            this.lbSpl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbUnit
            // 
            this.lbUnit.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.lbUnit.Location = new System.Drawing.Point(320, 150);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new System.Drawing.Size(110, 40);
            this.lbUnit.Text = "dB(A)";
            // 
            // lbPeak
            // 
            this.lbPeak.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbPeak.Location = new System.Drawing.Point(16, 230);
            this.lbPeak.Name = "lbPeak";
            this.lbPeak.Size = new System.Drawing.Size(416, 30);
            this.lbPeak.Text = "峰值：-- dB";
            // 
            // lbPeakFactor
            // 
            this.lbPeakFactor.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbPeakFactor.Location = new System.Drawing.Point(16, 270);
            this.lbPeakFactor.Name = "lbPeakFactor";
            this.lbPeakFactor.Size = new System.Drawing.Size(416, 30);
            this.lbPeakFactor.Text = "峰值因子：-- dB";
            // 
            // lbCalibration
            // 
            this.lbCalibration.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbCalibration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(158)))), ((int)(((byte)(158)))));
            this.lbCalibration.Location = new System.Drawing.Point(16, 330);
            this.lbCalibration.Name = "lbCalibration";
            this.lbCalibration.Size = new System.Drawing.Size(416, 30);
            this.lbCalibration.Text = "校准值：0.0 dB";
            // 
            // UCSplMeterNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.cbChannel);
            this.Controls.Add(this.cbWeighting);
            this.Controls.Add(this.cbTime);
            this.Controls.Add(this.lbLeq);
            this.Controls.Add(this.lbSpl);
            this.Controls.Add(this.lbUnit);
            this.Controls.Add(this.lbPeak);
            this.Controls.Add(this.lbPeakFactor);
            this.Controls.Add(this.lbCalibration);
            this.Name = "UCSplMeterNew";
            this.Size = new System.Drawing.Size(448, 385);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cbChannel;
        private System.Windows.Forms.ComboBox cbWeighting;
        private System.Windows.Forms.ComboBox cbTime;
        private System.Windows.Forms.Label lbLeq;
        private System.Windows.Forms.Label lbSpl;
        private System.Windows.Forms.Label lbUnit;
        private System.Windows.Forms.Label lbPeak;
        private System.Windows.Forms.Label lbPeakFactor;
        private System.Windows.Forms.Label lbCalibration;
    }
}

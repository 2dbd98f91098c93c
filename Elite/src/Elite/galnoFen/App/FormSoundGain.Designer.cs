namespace Elite.galnoFen.App
{
    partial class FormSoundGain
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.plTool = new System.Windows.Forms.Panel();
            this.plResult = new System.Windows.Forms.Panel();
            this.chartGain = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.timerGain = new System.Windows.Forms.Timer(this.components);
            this.lbDevice = new System.Windows.Forms.Label();
            this.lbRefChannel = new System.Windows.Forms.Label();
            this.cbRefChannel = new Sunny.UI.UIComboBox();
            this.lbMeasureChannel = new System.Windows.Forms.Label();
            this.btnStart = new Sunny.UI.UIButton();
            this.lbDelay = new System.Windows.Forms.Label();
            this.lbGain = new System.Windows.Forms.Label();
            this.lbAverageGain = new System.Windows.Forms.Label();
            this.lbRefNoise = new System.Windows.Forms.Label();
            this.lbMeasureNoise = new System.Windows.Forms.Label();
            this.plTool.SuspendLayout();
            this.plResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartGain)).BeginInit();
            this.SuspendLayout();
            // 
            // plTool
            // 
            this.plTool.Controls.Add(this.lbDevice);
            this.plTool.Controls.Add(this.lbRefChannel);
            this.plTool.Controls.Add(this.cbRefChannel);
            this.plTool.Controls.Add(this.lbMeasureChannel);
            this.plTool.Controls.Add(this.btnStart);
            this.plTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTool.Location = new System.Drawing.Point(0, 30);
            this.plTool.Name = "plTool";
            this.plTool.Size = new System.Drawing.Size(1000, 50);
            this.plTool.TabIndex = 1;
            // 
            // plResult
            // 
            this.plResult.Controls.Add(this.lbDelay);
            this.plResult.Controls.Add(this.lbGain);
            this.plResult.Controls.Add(this.lbAverageGain);
            this.plResult.Controls.Add(this.lbRefNoise);
            this.plResult.Controls.Add(this.lbMeasureNoise);
            this.plResult.Dock = System.Windows.Forms.DockStyle.Right;
            this.plResult.Location = new System.Drawing.Point(750, 80);
            this.plResult.Name = "plResult";
            this.plResult.Size = new System.Drawing.Size(250, 520);
            this.plResult.TabIndex = 2;
            // 
            // lbDevice
            // 
            this.lbDevice.ForeColor = System.Drawing.Color.White;
            this.lbDevice.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDevice.Location = new System.Drawing.Point(10, 10);
            this.lbDevice.Name = "lbDevice";
            this.lbDevice.Size = new System.Drawing.Size(330, 30);
            this.lbDevice.TabIndex = 1;
            this.lbDevice.Text = "声卡：";
            this.lbDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRefChannel
            // 
            this.lbRefChannel.ForeColor = System.Drawing.Color.White;
            this.lbRefChannel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRefChannel.Location = new System.Drawing.Point(350, 10);
            this.lbRefChannel.Name = "lbRefChannel";
            this.lbRefChannel.Size = new System.Drawing.Size(80, 30);
            this.lbRefChannel.TabIndex = 2;
            this.lbRefChannel.Text = "参考通道";
            this.lbRefChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbRefChannel
            // 
            this.cbRefChannel.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbRefChannel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbRefChannel.Location = new System.Drawing.Point(435, 12);
            this.cbRefChannel.Name = "cbRefChannel";
            this.cbRefChannel.Size = new System.Drawing.Size(100, 30);
            this.cbRefChannel.TabIndex = 3;
            this.cbRefChannel.Items.AddRange(new object[] {
            "通道1",
            "通道2"});
            this.cbRefChannel.Style = Sunny.UI.UIStyle.Custom;
            this.cbRefChannel.SelectedIndexChanged += new System.EventHandler(this.cbRefChannel_SelectedIndexChanged);
            // 
            // lbMeasureChannel
            // 
            this.lbMeasureChannel.ForeColor = System.Drawing.Color.White;
            this.lbMeasureChannel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMeasureChannel.Location = new System.Drawing.Point(560, 10);
            this.lbMeasureChannel.Name = "lbMeasureChannel";
            this.lbMeasureChannel.Size = new System.Drawing.Size(160, 30);
            this.lbMeasureChannel.TabIndex = 4;
            this.lbMeasureChannel.Text = "测量通道：通道2";
            this.lbMeasureChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnStart
            // 
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnStart.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStart.Location = new System.Drawing.Point(740, 10);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 30);
            this.btnStart.TabIndex = 5;
            this.btnStart.Style = Sunny.UI.UIStyle.Custom;
            this.btnStart.Text = "开始";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lbDelay
            // 
            this.lbDelay.ForeColor = System.Drawing.Color.White;
            this.lbDelay.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDelay.Location = new System.Drawing.Point(10, 20);
            this.lbDelay.Name = "lbDelay";
            this.lbDelay.Size = new System.Drawing.Size(230, 30);
            this.lbDelay.TabIndex = 6;
            this.lbDelay.Text = "延时：-- ms";
            this.lbDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbGain
            // 
            this.lbGain.ForeColor = System.Drawing.Color.White;
            this.lbGain.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGain.Location = new System.Drawing.Point(10, 65);
            this.lbGain.Name = "lbGain";
            this.lbGain.Size = new System.Drawing.Size(230, 30);
            this.lbGain.TabIndex = 7;
            this.lbGain.Text = "增益：-- dB";
            this.lbGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAverageGain
            // 
            this.lbAverageGain.ForeColor = System.Drawing.Color.White;
            this.lbAverageGain.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAverageGain.Location = new System.Drawing.Point(10, 110);
            this.lbAverageGain.Name = "lbAverageGain";
            this.lbAverageGain.Size = new System.Drawing.Size(230, 30);
            this.lbAverageGain.TabIndex = 8;
            this.lbAverageGain.Text = "平均增益：-- dB";
            this.lbAverageGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRefNoise
            // 
            this.lbRefNoise.ForeColor = System.Drawing.Color.White;
            this.lbRefNoise.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRefNoise.Location = new System.Drawing.Point(10, 155);
            this.lbRefNoise.Name = "lbRefNoise";
            this.lbRefNoise.Size = new System.Drawing.Size(230, 30);
            this.lbRefNoise.TabIndex = 9;
            this.lbRefNoise.Text = "参考通道噪声：-- dB";
            this.lbRefNoise.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMeasureNoise
            // 
            this.lbMeasureNoise.ForeColor = System.Drawing.Color.White;
            this.lbMeasureNoise.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMeasureNoise.Location = new System.Drawing.Point(10, 200);
            this.lbMeasureNoise.Name = "lbMeasureNoise";
            this.lbMeasureNoise.Size = new System.Drawing.Size(230, 30);
            this.lbMeasureNoise.TabIndex = 10;
            this.lbMeasureNoise.Text = "测量通道噪声：-- dB";
            this.lbMeasureNoise.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chartGain
            // 
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(74)))), ((int)(((byte)(84)))));
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(74)))), ((int)(((byte)(84)))));
            chartArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(45)))));
            chartArea1.Name = "ChartArea1";
            this.chartGain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.chartGain.ChartAreas.Add(chartArea1);
            this.chartGain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartGain.Location = new System.Drawing.Point(0, 80);
            this.chartGain.Name = "chartGain";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(196)))), ((int)(((byte)(150)))));
            series1.Name = "Gain";
            this.chartGain.Series.Add(series1);
            this.chartGain.Size = new System.Drawing.Size(750, 520);
            this.chartGain.TabIndex = 3;
            // 
            // timerGain
            // 
            this.timerGain.Interval = 200;
            this.timerGain.Tick += new System.EventHandler(this.timerGain_Tick);
            // 
            // FormSoundGain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.chartGain);
            this.Controls.Add(this.plResult);
            this.Controls.Add(this.plTool);
            this.Name = "FormSoundGain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "扩声增益测量";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSoundGain_FormClosed);
            this.Load += new System.EventHandler(this.FormSoundGain_Load);
            this.Controls.SetChildIndex(this.plTool, 0);
            this.Controls.SetChildIndex(this.plResult, 0);
            this.Controls.SetChildIndex(this.chartGain, 0);
            this.plTool.ResumeLayout(false);
            this.plResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartGain)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel plTool;
        private System.Windows.Forms.Panel plResult;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartGain;
        private System.Windows.Forms.Timer timerGain;
        private System.Windows.Forms.Label lbDevice;
        private System.Windows.Forms.Label lbRefChannel;
        private Sunny.UI.UIComboBox cbRefChannel;
        private System.Windows.Forms.Label lbMeasureChannel;
        private Sunny.UI.UIButton btnStart;
        private System.Windows.Forms.Label lbDelay;
        private System.Windows.Forms.Label lbGain;
        private System.Windows.Forms.Label lbAverageGain;
        private System.Windows.Forms.Label lbRefNoise;
        private System.Windows.Forms.Label lbMeasureNoise;
    }
}

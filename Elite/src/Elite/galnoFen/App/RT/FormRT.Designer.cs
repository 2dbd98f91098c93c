namespace Elite.galnoFen.App.RT
{
    partial class FormRT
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
            this.plLeft = new Sunny.UI.UIPanel();
            this.plCapList = new System.Windows.Forms.Panel();
            this.lbCapture = new System.Windows.Forms.Label();
            this.btnApply = new Sunny.UI.UIButton();
            this.btnDelete = new Sunny.UI.UIButton();
            this.btnImport = new Sunny.UI.UIButton();
            this.btnCapture = new Sunny.UI.UIButton();
            this.btnStart = new Sunny.UI.UIButton();
            this.rbPulse = new Sunny.UI.UIRadioButton();
            this.rbSweep = new Sunny.UI.UIRadioButton();
            this.ucRTChannel = new Elite.galnoFen.App.RT.UCRTChannel();
            this.chartRT = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            this.lbState = new System.Windows.Forms.Label();
            this.timerRT = new System.Windows.Forms.Timer(this.components);
            this.plLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartRT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.SuspendLayout();
            // 
            // plLeft
            // 
            this.plLeft.BackColor = System.Drawing.Color.FromArgb(49, 52, 61);
            this.plLeft.Controls.Add(this.plCapList);
            this.plLeft.Controls.Add(this.lbCapture);
            this.plLeft.Controls.Add(this.btnApply);
            this.plLeft.Controls.Add(this.btnDelete);
            this.plLeft.Controls.Add(this.btnImport);
            this.plLeft.Controls.Add(this.btnCapture);
            this.plLeft.Controls.Add(this.btnStart);
            this.plLeft.Controls.Add(this.rbPulse);
            this.plLeft.Controls.Add(this.rbSweep);
            this.plLeft.Controls.Add(this.ucRTChannel);
            this.plLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.plLeft.FillColor = System.Drawing.Color.FromArgb(49, 52, 61);
            this.plLeft.Name = "plLeft";
            this.plLeft.RectColor = System.Drawing.Color.FromArgb(49, 52, 61);
            this.plLeft.Size = new System.Drawing.Size(204, 650);
            this.plLeft.Style = Sunny.UI.UIStyle.Custom;
            this.plLeft.TabIndex = 1;
            this.plLeft.Text = null;
            // 
            // ucRTChannel
            // 
            this.ucRTChannel.Location = new System.Drawing.Point(2, 4);
            this.ucRTChannel.Name = "ucRTChannel";
            this.ucRTChannel.Size = new System.Drawing.Size(200, 78);
            this.ucRTChannel.TabIndex = 0;
            // 
            // rbSweep
            // 
            this.rbSweep.Checked = true;
            this.rbSweep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbSweep.ForeColor = System.Drawing.Color.White;
            this.rbSweep.Location = new System.Drawing.Point(10, 88);
            this.rbSweep.Name = "rbSweep";
            this.rbSweep.Size = new System.Drawing.Size(90, 24);
            this.rbSweep.Style = Sunny.UI.UIStyle.Custom;
            this.rbSweep.TabIndex = 1;
            this.rbSweep.TabStop = true;
            this.rbSweep.Text = "扫频";
            // 
            // rbPulse
            // 
            this.rbPulse.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbPulse.ForeColor = System.Drawing.Color.White;
            this.rbPulse.Location = new System.Drawing.Point(104, 88);
            this.rbPulse.Name = "rbPulse";
            this.rbPulse.Size = new System.Drawing.Size(90, 24);
            this.rbPulse.Style = Sunny.UI.UIStyle.Custom;
            this.rbPulse.TabIndex = 2;
            this.rbPulse.Text = "脉冲";
            // 
            // btnStart
            // 
            this.btnStart.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnStart.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnStart.Location = new System.Drawing.Point(10, 118);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(184, 32);
            this.btnStart.Style = Sunny.UI.UIStyle.Custom;
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "开始测量";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCapture
            // 
            this.btnCapture.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.btnCapture.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCapture.Location = new System.Drawing.Point(10, 156);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(58, 28);
            this.btnCapture.Style = Sunny.UI.UIStyle.Custom;
            this.btnCapture.TabIndex = 4;
            this.btnCapture.Text = "抓取";
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // btnImport
            // 
            this.btnImport.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.btnImport.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnImport.Location = new System.Drawing.Point(73, 156);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(58, 28);
            this.btnImport.Style = Sunny.UI.UIStyle.Custom;
            this.btnImport.TabIndex = 5;
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnDelete.Location = new System.Drawing.Point(136, 156);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(58, 28);
            this.btnDelete.Style = Sunny.UI.UIStyle.Custom;
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnApply
            // 
            this.btnApply.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnApply.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnApply.Location = new System.Drawing.Point(10, 190);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(184, 32);
            this.btnApply.Style = Sunny.UI.UIStyle.Custom;
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "作为评价数据";
            this.btnApply.Visible = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lbCapture
            // 
            this.lbCapture.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbCapture.ForeColor = System.Drawing.Color.FromArgb(6, 191, 141);
            this.lbCapture.Location = new System.Drawing.Point(10, 228);
            this.lbCapture.Name = "lbCapture";
            this.lbCapture.Size = new System.Drawing.Size(184, 20);
            this.lbCapture.Text = "抓取列表";
            // 
            // plCapList
            // 
            this.plCapList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plCapList.AutoScroll = true;
            this.plCapList.Location = new System.Drawing.Point(10, 250);
            this.plCapList.Name = "plCapList";
            this.plCapList.Size = new System.Drawing.Size(188, 394);
            this.plCapList.TabIndex = 8;
            // 
            // chartRT
            // 
            this.chartRT.BackColor = System.Drawing.Color.FromArgb(37, 39, 46);
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64);
            chartArea1.AxisX.Maximum = 8.5D;
            chartArea1.AxisX.Minimum = 0.5D;
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.LabelStyle.Format = "0.00";
            chartArea1.AxisY.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64);
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.BackColor = System.Drawing.Color.FromArgb(37, 39, 46);
            chartArea1.Name = "ChartArea1";
            this.chartRT.ChartAreas.Add(chartArea1);
            this.chartRT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartRT.Name = "chartRT";
            this.chartRT.TabIndex = 2;
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.AllowUserToDeleteRows = false;
            this.dgvResult.AllowUserToResizeRows = false;
            this.dgvResult.BackgroundColor = System.Drawing.Color.FromArgb(49, 52, 61);
            this.dgvResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResult.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(49, 52, 61);
            this.dgvResult.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this.dgvResult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.ReadOnly = true;
            this.dgvResult.RowHeadersVisible = false;
            this.dgvResult.Size = new System.Drawing.Size(796, 110);
            this.dgvResult.TabIndex = 3;
            // 
            // lbState
            // 
            this.lbState.BackColor = System.Drawing.Color.FromArgb(37, 39, 46);
            this.lbState.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbState.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbState.ForeColor = System.Drawing.Color.FromArgb(6, 191, 141);
            this.lbState.Name = "lbState";
            this.lbState.Size = new System.Drawing.Size(796, 24);
            this.lbState.TabIndex = 4;
            this.lbState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timerRT
            // 
            this.timerRT.Interval = 100;
            this.timerRT.Tick += new System.EventHandler(this.timerRT_Tick);
            // 
            // FormRT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(37, 39, 46);
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.chartRT);
            this.Controls.Add(this.lbState);
            this.Controls.Add(this.dgvResult);
            this.Controls.Add(this.plLeft);
            this.Name = "FormRT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "混响时间";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRT_FormClosing);
            this.plLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartRT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.ResumeLayout(false);
        }

        private Sunny.UI.UIPanel plLeft;
        private System.Windows.Forms.Panel plCapList;
        private System.Windows.Forms.Label lbCapture;
        private Sunny.UI.UIButton btnApply;
        private Sunny.UI.UIButton btnDelete;
        private Sunny.UI.UIButton btnImport;
        private Sunny.UI.UIButton btnCapture;
        private Sunny.UI.UIButton btnStart;
        private Sunny.UI.UIRadioButton rbPulse;
        private Sunny.UI.UIRadioButton rbSweep;
        private Elite.galnoFen.App.RT.UCRTChannel ucRTChannel;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartRT;
        private System.Windows.Forms.DataGridView dgvResult;
        private System.Windows.Forms.Label lbState;
        private System.Windows.Forms.Timer timerRT;
    }
}

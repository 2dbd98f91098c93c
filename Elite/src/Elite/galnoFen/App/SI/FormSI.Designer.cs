namespace Elite.galnoFen.App.SI
{
    partial class FormSI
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.ucsiCheckBoxPanel1 = new Elite.galnoFen.App.SI.UCSICheckBoxPanel();
            this.plTool = new System.Windows.Forms.Panel();
            this.plMain = new System.Windows.Forms.Panel();
            this.chartData = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartResult = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lbResult = new System.Windows.Forms.Label();
            this.btnImport = new Sunny.UI.UIButton();
            this.btnCompute = new Sunny.UI.UIButton();
            this.btnExport = new Sunny.UI.UIButton();
            this.lbArea = new System.Windows.Forms.Label();
            this.tbArea = new Sunny.UI.UITextBox();
            this.lbRecvVolume = new System.Windows.Forms.Label();
            this.tbRecvVolume = new Sunny.UI.UITextBox();
            this.lbSourceVolume = new System.Windows.Forms.Label();
            this.tbSourceVolume = new Sunny.UI.UITextBox();
            this.lbReportID = new System.Windows.Forms.Label();
            this.tbReportID = new Sunny.UI.UITextBox();
            this.lbAgency = new System.Windows.Forms.Label();
            this.tbAgency = new Sunny.UI.UITextBox();
            this.lbTester = new System.Windows.Forms.Label();
            this.tbTester = new Sunny.UI.UITextBox();
            this.lbType = new System.Windows.Forms.Label();
            this.cbType = new Sunny.UI.UIComboBox();
            this.plTool.SuspendLayout();
            this.plMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartResult)).BeginInit();
            this.SuspendLayout();
            // 
            // ucsiCheckBoxPanel1
            // 
            this.ucsiCheckBoxPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucsiCheckBoxPanel1.Location = new System.Drawing.Point(0, 30);
            this.ucsiCheckBoxPanel1.Name = "ucsiCheckBoxPanel1";
            this.ucsiCheckBoxPanel1.Size = new System.Drawing.Size(208, 730);
            this.ucsiCheckBoxPanel1.TabIndex = 1;
            this.ucsiCheckBoxPanel1.MyVisibleChange += new System.EventHandler(this.ucsiCheckBoxPanel1_MyVisibleChange);
            this.ucsiCheckBoxPanel1.MyColorChange += new System.EventHandler(this.ucsiCheckBoxPanel1_MyColorChange);
            // 
            // plTool
            // 
            this.plTool.Controls.Add(this.btnImport);
            this.plTool.Controls.Add(this.btnCompute);
            this.plTool.Controls.Add(this.btnExport);
            this.plTool.Controls.Add(this.lbArea);
            this.plTool.Controls.Add(this.tbArea);
            this.plTool.Controls.Add(this.lbRecvVolume);
            this.plTool.Controls.Add(this.tbRecvVolume);
            this.plTool.Controls.Add(this.lbSourceVolume);
            this.plTool.Controls.Add(this.tbSourceVolume);
            this.plTool.Controls.Add(this.lbReportID);
            this.plTool.Controls.Add(this.tbReportID);
            this.plTool.Controls.Add(this.lbAgency);
            this.plTool.Controls.Add(this.tbAgency);
            this.plTool.Controls.Add(this.lbTester);
            this.plTool.Controls.Add(this.tbTester);
            this.plTool.Controls.Add(this.lbType);
            this.plTool.Controls.Add(this.cbType);
            this.plTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTool.Location = new System.Drawing.Point(208, 30);
            this.plTool.Name = "plTool";
            this.plTool.Size = new System.Drawing.Size(992, 84);
            this.plTool.TabIndex = 2;
            // 
            // btnImport
            // 
            this.btnImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImport.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnImport.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnImport.Location = new System.Drawing.Point(10, 8);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 30);
            this.btnImport.TabIndex = 1;
            this.btnImport.Style = Sunny.UI.UIStyle.Custom;
            this.btnImport.Text = "导入数据";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCompute
            // 
            this.btnCompute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCompute.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnCompute.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCompute.Location = new System.Drawing.Point(120, 8);
            this.btnCompute.Name = "btnCompute";
            this.btnCompute.Size = new System.Drawing.Size(100, 30);
            this.btnCompute.TabIndex = 2;
            this.btnCompute.Style = Sunny.UI.UIStyle.Custom;
            this.btnCompute.Text = "计算";
            this.btnCompute.Click += new System.EventHandler(this.btnCompute_Click);
            // 
            // btnExport
            // 
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.Location = new System.Drawing.Point(230, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 30);
            this.btnExport.TabIndex = 3;
            this.btnExport.Style = Sunny.UI.UIStyle.Custom;
            this.btnExport.Text = "导出报告";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lbArea
            // 
            this.lbArea.ForeColor = System.Drawing.Color.White;
            this.lbArea.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbArea.Location = new System.Drawing.Point(340, 8);
            this.lbArea.Name = "lbArea";
            this.lbArea.Size = new System.Drawing.Size(100, 30);
            this.lbArea.TabIndex = 4;
            this.lbArea.Text = "面积(m²)";
            this.lbArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbArea
            // 
            this.tbArea.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbArea.Location = new System.Drawing.Point(445, 8);
            this.tbArea.Name = "tbArea";
            this.tbArea.Size = new System.Drawing.Size(70, 30);
            this.tbArea.TabIndex = 5;
            this.tbArea.Style = Sunny.UI.UIStyle.Custom;
            this.tbArea.Text = "10";
            // 
            // lbRecvVolume
            // 
            this.lbRecvVolume.ForeColor = System.Drawing.Color.White;
            this.lbRecvVolume.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRecvVolume.Location = new System.Drawing.Point(520, 8);
            this.lbRecvVolume.Name = "lbRecvVolume";
            this.lbRecvVolume.Size = new System.Drawing.Size(130, 30);
            this.lbRecvVolume.TabIndex = 6;
            this.lbRecvVolume.Text = "接收室体积(m³)";
            this.lbRecvVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbRecvVolume
            // 
            this.tbRecvVolume.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbRecvVolume.Location = new System.Drawing.Point(655, 8);
            this.tbRecvVolume.Name = "tbRecvVolume";
            this.tbRecvVolume.Size = new System.Drawing.Size(70, 30);
            this.tbRecvVolume.TabIndex = 7;
            this.tbRecvVolume.Style = Sunny.UI.UIStyle.Custom;
            this.tbRecvVolume.Text = "50";
            // 
            // lbSourceVolume
            // 
            this.lbSourceVolume.ForeColor = System.Drawing.Color.White;
            this.lbSourceVolume.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSourceVolume.Location = new System.Drawing.Point(730, 8);
            this.lbSourceVolume.Name = "lbSourceVolume";
            this.lbSourceVolume.Size = new System.Drawing.Size(130, 30);
            this.lbSourceVolume.TabIndex = 8;
            this.lbSourceVolume.Text = "声源室体积(m³)";
            this.lbSourceVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSourceVolume
            // 
            this.tbSourceVolume.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbSourceVolume.Location = new System.Drawing.Point(865, 8);
            this.tbSourceVolume.Name = "tbSourceVolume";
            this.tbSourceVolume.Size = new System.Drawing.Size(70, 30);
            this.tbSourceVolume.TabIndex = 9;
            this.tbSourceVolume.Style = Sunny.UI.UIStyle.Custom;
            this.tbSourceVolume.Text = "50";
            // 
            // lbReportID
            // 
            this.lbReportID.ForeColor = System.Drawing.Color.White;
            this.lbReportID.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReportID.Location = new System.Drawing.Point(10, 46);
            this.lbReportID.Name = "lbReportID";
            this.lbReportID.Size = new System.Drawing.Size(80, 30);
            this.lbReportID.TabIndex = 10;
            this.lbReportID.Text = "报告编号";
            this.lbReportID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbReportID
            // 
            this.tbReportID.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbReportID.Location = new System.Drawing.Point(95, 46);
            this.tbReportID.Name = "tbReportID";
            this.tbReportID.Size = new System.Drawing.Size(140, 30);
            this.tbReportID.TabIndex = 11;
            this.tbReportID.Style = Sunny.UI.UIStyle.Custom;
            this.tbReportID.Text = "";
            // 
            // lbAgency
            // 
            this.lbAgency.ForeColor = System.Drawing.Color.White;
            this.lbAgency.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAgency.Location = new System.Drawing.Point(240, 46);
            this.lbAgency.Name = "lbAgency";
            this.lbAgency.Size = new System.Drawing.Size(80, 30);
            this.lbAgency.TabIndex = 12;
            this.lbAgency.Text = "检测单位";
            this.lbAgency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAgency
            // 
            this.tbAgency.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbAgency.Location = new System.Drawing.Point(325, 46);
            this.tbAgency.Name = "tbAgency";
            this.tbAgency.Size = new System.Drawing.Size(200, 30);
            this.tbAgency.TabIndex = 13;
            this.tbAgency.Style = Sunny.UI.UIStyle.Custom;
            this.tbAgency.Text = "";
            // 
            // lbTester
            // 
            this.lbTester.ForeColor = System.Drawing.Color.White;
            this.lbTester.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTester.Location = new System.Drawing.Point(530, 46);
            this.lbTester.Name = "lbTester";
            this.lbTester.Size = new System.Drawing.Size(80, 30);
            this.lbTester.TabIndex = 14;
            this.lbTester.Text = "测试人员";
            this.lbTester.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTester
            // 
            this.tbTester.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbTester.Location = new System.Drawing.Point(615, 46);
            this.tbTester.Name = "tbTester";
            this.tbTester.Size = new System.Drawing.Size(120, 30);
            this.tbTester.TabIndex = 15;
            this.tbTester.Style = Sunny.UI.UIStyle.Custom;
            this.tbTester.Text = "";
            // 
            // lbType
            // 
            this.lbType.ForeColor = System.Drawing.Color.White;
            this.lbType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbType.Location = new System.Drawing.Point(740, 46);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(80, 30);
            this.lbType.TabIndex = 16;
            this.lbType.Text = "隔声曲线";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbType.Location = new System.Drawing.Point(825, 48);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(110, 30);
            this.cbType.TabIndex = 17;
            this.cbType.Items.AddRange(new object[] {
            "D",
            "Dn",
            "DnT",
            "R'"});
            this.cbType.Style = Sunny.UI.UIStyle.Custom;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.chartResult);
            this.plMain.Controls.Add(this.lbResult);
            this.plMain.Controls.Add(this.chartData);
            this.plMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Location = new System.Drawing.Point(208, 114);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(992, 646);
            this.plMain.TabIndex = 3;
            // 
            // chartData
            // 
            chartArea1.AxisX.IsLogarithmic = true;
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(74)))), ((int)(((byte)(84)))));
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(74)))), ((int)(((byte)(84)))));
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(45)))));
            chartArea1.Name = "ChartArea1";
            this.chartData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.chartData.ChartAreas.Add(chartArea1);
            this.chartData.Dock = System.Windows.Forms.DockStyle.Top;
            this.chartData.Location = new System.Drawing.Point(0, 0);
            this.chartData.Name = "chartData";
            this.chartData.Size = new System.Drawing.Size(992, 300);
            this.chartData.TabIndex = 0;
            // 
            // lbResult
            // 
            this.lbResult.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbResult.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbResult.ForeColor = System.Drawing.Color.White;
            this.lbResult.Location = new System.Drawing.Point(732, 300);
            this.lbResult.Name = "lbResult";
            this.lbResult.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbResult.Size = new System.Drawing.Size(260, 346);
            this.lbResult.TabIndex = 1;
            this.lbResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chartResult
            // 
            chartArea2.AxisX.IsLogarithmic = true;
            chartArea2.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(74)))), ((int)(((byte)(84)))));
            chartArea2.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(74)))), ((int)(((byte)(84)))));
            chartArea2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(45)))));
            chartArea2.Name = "ChartArea1";
            this.chartResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.chartResult.ChartAreas.Add(chartArea2);
            this.chartResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartResult.Location = new System.Drawing.Point(0, 300);
            this.chartResult.Name = "chartResult";
            this.chartResult.Size = new System.Drawing.Size(732, 346);
            this.chartResult.TabIndex = 2;
            // 
            // FormSI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.plMain);
            this.Controls.Add(this.plTool);
            this.Controls.Add(this.ucsiCheckBoxPanel1);
            this.Name = "FormSI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "隔声测量";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSI_FormClosed);
            this.Controls.SetChildIndex(this.ucsiCheckBoxPanel1, 0);
            this.Controls.SetChildIndex(this.plTool, 0);
            this.Controls.SetChildIndex(this.plMain, 0);
            this.plTool.ResumeLayout(false);
            this.plMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartResult)).EndInit();
            this.ResumeLayout(false);

        }

        private Elite.galnoFen.App.SI.UCSICheckBoxPanel ucsiCheckBoxPanel1;
        private System.Windows.Forms.Panel plTool;
        private System.Windows.Forms.Panel plMain;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartData;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartResult;
        private System.Windows.Forms.Label lbResult;
        private Sunny.UI.UIButton btnImport;
        private Sunny.UI.UIButton btnCompute;
        private Sunny.UI.UIButton btnExport;
        private System.Windows.Forms.Label lbArea;
        private Sunny.UI.UITextBox tbArea;
        private System.Windows.Forms.Label lbRecvVolume;
        private Sunny.UI.UITextBox tbRecvVolume;
        private System.Windows.Forms.Label lbSourceVolume;
        private Sunny.UI.UITextBox tbSourceVolume;
        private System.Windows.Forms.Label lbReportID;
        private Sunny.UI.UITextBox tbReportID;
        private System.Windows.Forms.Label lbAgency;
        private Sunny.UI.UITextBox tbAgency;
        private System.Windows.Forms.Label lbTester;
        private Sunny.UI.UITextBox tbTester;
        private System.Windows.Forms.Label lbType;
        private Sunny.UI.UIComboBox cbType;
    }
}

namespace Elite.galnoFen.App.SI
{
    partial class FormSIImage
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
            this.lbInfo = new System.Windows.Forms.Label();
            this.lbRating = new System.Windows.Forms.Label();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.colFrequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInfo.Location = new System.Drawing.Point(0, 0);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbInfo.Size = new System.Drawing.Size(900, 40);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRating
            // 
            this.lbRating.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbRating.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRating.Location = new System.Drawing.Point(0, 640);
            this.lbRating.Name = "lbRating";
            this.lbRating.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbRating.Size = new System.Drawing.Size(900, 40);
            this.lbRating.TabIndex = 1;
            this.lbRating.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.ColumnHeadersHeight = 24;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFrequency,
            this.colValue});
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvData.Location = new System.Drawing.Point(0, 40);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 24;
            this.dgvData.Size = new System.Drawing.Size(202, 600);
            this.dgvData.TabIndex = 2;
            // 
            // colFrequency
            // 
            this.colFrequency.HeaderText = "频率/Hz";
            this.colFrequency.Name = "colFrequency";
            // 
            // colValue
            // 
            this.colValue.HeaderText = "dB";
            this.colValue.Name = "colValue";
            // 
            // chart
            // 
            chartArea1.AxisX.IsLogarithmic = true;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.Name = "ChartArea1";
            this.chart.ChartAreas.Add(chartArea1);
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart.Location = new System.Drawing.Point(202, 40);
            this.chart.Name = "chart";
            this.chart.Size = new System.Drawing.Size(698, 600);
            this.chart.TabIndex = 3;
            // 
            // FormSIImage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 680);
            this.Controls.Add(this.chart);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.lbRating);
            this.Controls.Add(this.lbInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSIImage";
            this.ShowInTaskbar = false;
            this.Text = "FormSIImage";
            this.Shown += new System.EventHandler(this.FormSIImage_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Label lbRating;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFrequency;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart;
    }
}

namespace Elite.galnoFen.App.SSQE
{
    partial class FormSSQECurve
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ChartMagnitude = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartMagnitude)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ChartMagnitude);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(984, 292);
            this.panel2.TabIndex = 7;
            // 
            // ChartMagnitude
            // 
            this.ChartMagnitude.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            chartArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(45)))));
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 87.21292F;
            chartArea1.Position.Width = 94F;
            chartArea1.Position.X = 3F;
            chartArea1.Position.Y = 9.787076F;
            this.ChartMagnitude.ChartAreas.Add(chartArea1);
            this.ChartMagnitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartMagnitude.Location = new System.Drawing.Point(0, 0);
            this.ChartMagnitude.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.ChartMagnitude.Name = "ChartMagnitude";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series1.Color = System.Drawing.Color.Red;
            series1.Name = "Series1";
            this.ChartMagnitude.Series.Add(series1);
            this.ChartMagnitude.Size = new System.Drawing.Size(984, 292);
            this.ChartMagnitude.TabIndex = 7;
            this.ChartMagnitude.Text = "chart1";
            title1.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            title1.ForeColor = System.Drawing.Color.White;
            title1.Name = "Title1";
            title1.Text = "频响";
            this.ChartMagnitude.Titles.Add(title1);
            // 
            // FormSSQECurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 322);
            this.Controls.Add(this.panel2);
            this.Name = "FormSSQECurve";
            this.Text = "FormSSQECurve";
            this.Load += new System.EventHandler(this.FormSSQECurve_Load);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartMagnitude)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartMagnitude;
        private System.Drawing.Color MajorLineColor = System.Drawing.Color.FromArgb(20, 185, 185, 185);
        private System.Drawing.Color ChartLabelForeColor = System.Drawing.Color.FromArgb(184, 255, 255, 255);
    }
}

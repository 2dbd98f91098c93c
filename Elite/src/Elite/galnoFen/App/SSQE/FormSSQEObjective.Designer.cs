namespace Elite.galnoFen.App.SSQE
{
    partial class FormSSQEObjective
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSSQEObjective));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panelTF = new System.Windows.Forms.Panel();
            this.ChartMagnitude = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.btnStartResponse = new Sunny.UI.UIButton();
            this.panelTHD = new System.Windows.Forms.Panel();
            this.ChartTHD = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.btnStartThd = new Sunny.UI.UIButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnLoudspeakerBox1 = new Sunny.UI.UISymbolButton();
            this.btnLoudspeakerBox2 = new Sunny.UI.UISymbolButton();
            this.btnLoudspeakerBox3 = new Sunny.UI.UISymbolButton();
            this.btnLoudspeakerBox4 = new Sunny.UI.UISymbolButton();
            this.btnLoudspeakerBox5 = new Sunny.UI.UISymbolButton();
            this.btnLoudspeakerBox6 = new Sunny.UI.UISymbolButton();
            this.btnLoudspeakerBox7 = new Sunny.UI.UISymbolButton();
            this.btnLoudspeakerBox8 = new Sunny.UI.UISymbolButton();
            this.btnLoudspeakerBox9 = new Sunny.UI.UISymbolButton();
            this.btnLoudspeakerBox10 = new Sunny.UI.UISymbolButton();
            this.btnSubjective = new Sunny.UI.UIImageButton();
            this.ucObjectiveItem1 = new UCObjectiveItem();
            this.ucObjectiveItem2 = new UCObjectiveItem();
            this.ucObjectiveItem3 = new UCObjectiveItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panelTF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartMagnitude)).BeginInit();
            this.panelTHD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartTHD)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSubjective)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSubjective, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1074, 711);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 12;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.btnLoudspeakerBox1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnLoudspeakerBox2, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnLoudspeakerBox3, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnLoudspeakerBox4, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnLoudspeakerBox5, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnLoudspeakerBox6, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnLoudspeakerBox7, 7, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnLoudspeakerBox8, 8, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnLoudspeakerBox9, 9, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnLoudspeakerBox10, 10, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1046, 34);
            this.tableLayoutPanel3.TabIndex = 9;
            // 
            // panelTF
            // 
            this.panelTF.Controls.Add(this.btnStartResponse);
            this.panelTF.Controls.Add(this.ChartMagnitude);
            this.panelTF.Location = new System.Drawing.Point(3, 163);
            this.panelTF.Name = "panelTF";
            this.panelTF.Size = new System.Drawing.Size(1046, 270);
            this.panelTF.TabIndex = 7;
            // 
            // ChartMagnitude
            // 
            this.ChartMagnitude.BackColor = System.Drawing.Color.FromArgb(49, 52, 61);
            chartArea1.BackColor = System.Drawing.Color.FromArgb(37, 37, 45);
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
            this.ChartMagnitude.Size = new System.Drawing.Size(1046, 270);
            this.ChartMagnitude.TabIndex = 6;
            this.ChartMagnitude.Text = "`";
            title1.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            title1.ForeColor = System.Drawing.Color.White;
            title1.Name = "Title1";
            title1.Text = "幅度响应测量";
            this.ChartMagnitude.Titles.Add(title1);
            // 
            // btnStartResponse
            // 
            this.btnStartResponse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartResponse.BackColor = System.Drawing.Color.FromArgb(37, 82, 67);
            this.btnStartResponse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartResponse.FillColor = System.Drawing.Color.FromArgb(37, 82, 67);
            this.btnStartResponse.FillColor2 = System.Drawing.Color.FromArgb(37, 82, 67);
            this.btnStartResponse.FillDisableColor = System.Drawing.Color.FromArgb(140, 162, 170);
            this.btnStartResponse.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnStartResponse.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnStartResponse.FillSelectedColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnStartResponse.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStartResponse.ForeDisableColor = System.Drawing.Color.White;
            this.btnStartResponse.Location = new System.Drawing.Point(911, -1);
            this.btnStartResponse.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnStartResponse.Name = "btnStartResponse";
            this.btnStartResponse.RectColor = System.Drawing.Color.FromArgb(37, 82, 67);
            this.btnStartResponse.RectDisableColor = System.Drawing.Color.FromArgb(140, 162, 170);
            this.btnStartResponse.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnStartResponse.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnStartResponse.RectSelectedColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnStartResponse.Size = new System.Drawing.Size(104, 30);
            this.btnStartResponse.Style = Sunny.UI.UIStyle.Custom;
            this.btnStartResponse.StyleCustomMode = true;
            this.btnStartResponse.TabIndex = 7;
            this.btnStartResponse.Text = "开始测量";
            this.btnStartResponse.TipsFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStartResponse.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStartResponse.Click += new System.EventHandler(this.btnStartResponse_Click);
            // 
            // panelTHD
            // 
            this.panelTHD.Controls.Add(this.btnStartThd);
            this.panelTHD.Controls.Add(this.ChartTHD);
            this.panelTHD.Location = new System.Drawing.Point(3, 439);
            this.panelTHD.Name = "panelTHD";
            this.panelTHD.Size = new System.Drawing.Size(1046, 270);
            this.panelTHD.TabIndex = 8;
            // 
            // ChartTHD
            // 
            this.ChartTHD.BackColor = System.Drawing.Color.FromArgb(49, 52, 61);
            chartArea2.BackColor = System.Drawing.Color.FromArgb(37, 37, 45);
            chartArea2.Name = "ChartArea1";
            chartArea2.Position.Auto = false;
            chartArea2.Position.Height = 87.21292F;
            chartArea2.Position.Width = 94F;
            chartArea2.Position.X = 3F;
            chartArea2.Position.Y = 9.787076F;
            this.ChartTHD.ChartAreas.Add(chartArea2);
            this.ChartTHD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartTHD.Location = new System.Drawing.Point(0, 0);
            this.ChartTHD.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.ChartTHD.Name = "ChartTHD";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series2.Color = System.Drawing.Color.Red;
            series2.Name = "Series1";
            this.ChartTHD.Series.Add(series2);
            this.ChartTHD.Size = new System.Drawing.Size(1046, 270);
            this.ChartTHD.TabIndex = 6;
            this.ChartTHD.Text = "chart1";
            title2.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            title2.ForeColor = System.Drawing.Color.White;
            title2.Name = "Title1";
            title2.Text = "失真测量";
            this.ChartTHD.Titles.Add(title2);
            // 
            // btnStartThd
            // 
            this.btnStartThd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartThd.BackColor = System.Drawing.Color.FromArgb(37, 82, 67);
            this.btnStartThd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartThd.FillColor = System.Drawing.Color.FromArgb(37, 82, 67);
            this.btnStartThd.FillColor2 = System.Drawing.Color.FromArgb(37, 82, 67);
            this.btnStartThd.FillDisableColor = System.Drawing.Color.FromArgb(140, 162, 170);
            this.btnStartThd.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnStartThd.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnStartThd.FillSelectedColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnStartThd.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStartThd.ForeDisableColor = System.Drawing.Color.White;
            this.btnStartThd.Location = new System.Drawing.Point(911, -2);
            this.btnStartThd.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnStartThd.Name = "btnStartThd";
            this.btnStartThd.RectColor = System.Drawing.Color.FromArgb(37, 82, 67);
            this.btnStartThd.RectDisableColor = System.Drawing.Color.FromArgb(140, 162, 170);
            this.btnStartThd.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnStartThd.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnStartThd.RectSelectedColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnStartThd.Size = new System.Drawing.Size(104, 30);
            this.btnStartThd.Style = Sunny.UI.UIStyle.Custom;
            this.btnStartThd.StyleCustomMode = true;
            this.btnStartThd.TabIndex = 7;
            this.btnStartThd.Text = "开始测量";
            this.btnStartThd.TipsFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStartThd.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStartThd.Click += new System.EventHandler(this.btnStartThd_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1052, 711);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel3);
            this.flowLayoutPanel1.Controls.Add(this.ucObjectiveItem1);
            this.flowLayoutPanel1.Controls.Add(this.ucObjectiveItem2);
            this.flowLayoutPanel1.Controls.Add(this.ucObjectiveItem3);
            this.flowLayoutPanel1.Controls.Add(this.panelTF);
            this.flowLayoutPanel1.Controls.Add(this.panelTHD);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1052, 711);
            this.flowLayoutPanel1.TabIndex = 10;
            // 
            // btnLoudspeakerBox1
            // 
            this.btnLoudspeakerBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoudspeakerBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoudspeakerBox1.FillColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox1.FillColor2 = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox1.FillDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox1.FillHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox1.FillPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox1.FillSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox1.ForeDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox1.Image = global::Elite.galnoFen.App.Properties.Resources.客观评价音箱完成;
            this.btnLoudspeakerBox1.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnLoudspeakerBox1.ImageInterval = 0;
            this.btnLoudspeakerBox1.Location = new System.Drawing.Point(23, 5);
            this.btnLoudspeakerBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnLoudspeakerBox1.Name = "btnLoudspeakerBox1";
            this.btnLoudspeakerBox1.RectColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox1.RectDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox1.RectHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox1.RectPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox1.RectSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox1.Size = new System.Drawing.Size(80, 23);
            this.btnLoudspeakerBox1.Style = Sunny.UI.UIStyle.Custom;
            this.btnLoudspeakerBox1.StyleCustomMode = true;
            this.btnLoudspeakerBox1.SymbolDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox1.TabIndex = 77;
            this.btnLoudspeakerBox1.Text = "音箱1";
            this.btnLoudspeakerBox1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnLoudspeakerBox1.Click += new System.EventHandler(this.btnLoudspeakerBox1_Click);
            // 
            // btnLoudspeakerBox2
            // 
            this.btnLoudspeakerBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoudspeakerBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoudspeakerBox2.FillColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox2.FillColor2 = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox2.FillDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox2.FillHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox2.FillPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox2.FillSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox2.ForeDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox2.Image = global::Elite.galnoFen.App.Properties.Resources.客观评价音箱普通;
            this.btnLoudspeakerBox2.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnLoudspeakerBox2.Location = new System.Drawing.Point(123, 5);
            this.btnLoudspeakerBox2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnLoudspeakerBox2.Name = "btnLoudspeakerBox2";
            this.btnLoudspeakerBox2.RectColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox2.RectDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox2.RectHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox2.RectPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox2.RectSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox2.Size = new System.Drawing.Size(80, 23);
            this.btnLoudspeakerBox2.Style = Sunny.UI.UIStyle.Custom;
            this.btnLoudspeakerBox2.StyleCustomMode = true;
            this.btnLoudspeakerBox2.SymbolDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox2.TabIndex = 78;
            this.btnLoudspeakerBox2.Text = "音箱2";
            this.btnLoudspeakerBox2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnLoudspeakerBox2.Click += new System.EventHandler(this.btnLoudspeakerBox2_Click);
            // 
            // btnLoudspeakerBox3
            // 
            this.btnLoudspeakerBox3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoudspeakerBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoudspeakerBox3.FillColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox3.FillColor2 = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox3.FillDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox3.FillHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox3.FillPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox3.FillSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox3.ForeDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox3.Image = global::Elite.galnoFen.App.Properties.Resources.客观评价音箱普通;
            this.btnLoudspeakerBox3.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnLoudspeakerBox3.Location = new System.Drawing.Point(223, 5);
            this.btnLoudspeakerBox3.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnLoudspeakerBox3.Name = "btnLoudspeakerBox3";
            this.btnLoudspeakerBox3.RectColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox3.RectDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox3.RectHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox3.RectPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox3.RectSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox3.Size = new System.Drawing.Size(80, 23);
            this.btnLoudspeakerBox3.Style = Sunny.UI.UIStyle.Custom;
            this.btnLoudspeakerBox3.StyleCustomMode = true;
            this.btnLoudspeakerBox3.SymbolDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox3.TabIndex = 79;
            this.btnLoudspeakerBox3.Text = "音箱3";
            this.btnLoudspeakerBox3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnLoudspeakerBox3.Click += new System.EventHandler(this.btnLoudspeakerBox3_Click);
            // 
            // btnLoudspeakerBox4
            // 
            this.btnLoudspeakerBox4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoudspeakerBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoudspeakerBox4.FillColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox4.FillColor2 = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox4.FillDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox4.FillHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox4.FillPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox4.FillSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox4.ForeDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox4.Image = global::Elite.galnoFen.App.Properties.Resources.客观评价音箱普通;
            this.btnLoudspeakerBox4.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnLoudspeakerBox4.Location = new System.Drawing.Point(323, 5);
            this.btnLoudspeakerBox4.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnLoudspeakerBox4.Name = "btnLoudspeakerBox4";
            this.btnLoudspeakerBox4.RectColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox4.RectDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox4.RectHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox4.RectPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox4.RectSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox4.Size = new System.Drawing.Size(80, 23);
            this.btnLoudspeakerBox4.Style = Sunny.UI.UIStyle.Custom;
            this.btnLoudspeakerBox4.StyleCustomMode = true;
            this.btnLoudspeakerBox4.SymbolDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox4.TabIndex = 80;
            this.btnLoudspeakerBox4.Text = "音箱4";
            this.btnLoudspeakerBox4.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnLoudspeakerBox4.Click += new System.EventHandler(this.btnLoudspeakerBox4_Click);
            // 
            // btnLoudspeakerBox5
            // 
            this.btnLoudspeakerBox5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoudspeakerBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoudspeakerBox5.FillColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox5.FillColor2 = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox5.FillDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox5.FillHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox5.FillPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox5.FillSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox5.ForeDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox5.Image = global::Elite.galnoFen.App.Properties.Resources.客观评价音箱普通;
            this.btnLoudspeakerBox5.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnLoudspeakerBox5.Location = new System.Drawing.Point(423, 5);
            this.btnLoudspeakerBox5.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnLoudspeakerBox5.Name = "btnLoudspeakerBox5";
            this.btnLoudspeakerBox5.RectColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox5.RectDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox5.RectHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox5.RectPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox5.RectSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox5.Size = new System.Drawing.Size(80, 23);
            this.btnLoudspeakerBox5.Style = Sunny.UI.UIStyle.Custom;
            this.btnLoudspeakerBox5.StyleCustomMode = true;
            this.btnLoudspeakerBox5.SymbolDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox5.TabIndex = 81;
            this.btnLoudspeakerBox5.Text = "音箱5";
            this.btnLoudspeakerBox5.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnLoudspeakerBox5.Click += new System.EventHandler(this.btnLoudspeakerBox5_Click);
            // 
            // btnLoudspeakerBox6
            // 
            this.btnLoudspeakerBox6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoudspeakerBox6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoudspeakerBox6.FillColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox6.FillColor2 = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox6.FillDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox6.FillHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox6.FillPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox6.FillSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox6.ForeDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox6.Image = global::Elite.galnoFen.App.Properties.Resources.客观评价音箱普通;
            this.btnLoudspeakerBox6.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnLoudspeakerBox6.Location = new System.Drawing.Point(523, 5);
            this.btnLoudspeakerBox6.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnLoudspeakerBox6.Name = "btnLoudspeakerBox6";
            this.btnLoudspeakerBox6.RectColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox6.RectDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox6.RectHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox6.RectPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox6.RectSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox6.Size = new System.Drawing.Size(80, 23);
            this.btnLoudspeakerBox6.Style = Sunny.UI.UIStyle.Custom;
            this.btnLoudspeakerBox6.StyleCustomMode = true;
            this.btnLoudspeakerBox6.SymbolDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox6.TabIndex = 82;
            this.btnLoudspeakerBox6.Text = "音箱6";
            this.btnLoudspeakerBox6.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox6.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnLoudspeakerBox6.Click += new System.EventHandler(this.btnLoudspeakerBox6_Click);
            // 
            // btnLoudspeakerBox7
            // 
            this.btnLoudspeakerBox7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoudspeakerBox7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoudspeakerBox7.FillColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox7.FillColor2 = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox7.FillDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox7.FillHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox7.FillPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox7.FillSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox7.ForeDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox7.Image = global::Elite.galnoFen.App.Properties.Resources.客观评价音箱普通;
            this.btnLoudspeakerBox7.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnLoudspeakerBox7.Location = new System.Drawing.Point(623, 5);
            this.btnLoudspeakerBox7.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnLoudspeakerBox7.Name = "btnLoudspeakerBox7";
            this.btnLoudspeakerBox7.RectColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox7.RectDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox7.RectHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox7.RectPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox7.RectSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox7.Size = new System.Drawing.Size(80, 23);
            this.btnLoudspeakerBox7.Style = Sunny.UI.UIStyle.Custom;
            this.btnLoudspeakerBox7.StyleCustomMode = true;
            this.btnLoudspeakerBox7.SymbolDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox7.TabIndex = 83;
            this.btnLoudspeakerBox7.Text = "音箱7";
            this.btnLoudspeakerBox7.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox7.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnLoudspeakerBox7.Click += new System.EventHandler(this.btnLoudspeakerBox7_Click);
            // 
            // btnLoudspeakerBox8
            // 
            this.btnLoudspeakerBox8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoudspeakerBox8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoudspeakerBox8.FillColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox8.FillColor2 = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox8.FillDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox8.FillHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox8.FillPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox8.FillSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox8.ForeDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox8.Image = global::Elite.galnoFen.App.Properties.Resources.客观评价音箱普通;
            this.btnLoudspeakerBox8.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnLoudspeakerBox8.Location = new System.Drawing.Point(723, 5);
            this.btnLoudspeakerBox8.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnLoudspeakerBox8.Name = "btnLoudspeakerBox8";
            this.btnLoudspeakerBox8.RectColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox8.RectDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox8.RectHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox8.RectPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox8.RectSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox8.Size = new System.Drawing.Size(80, 23);
            this.btnLoudspeakerBox8.Style = Sunny.UI.UIStyle.Custom;
            this.btnLoudspeakerBox8.StyleCustomMode = true;
            this.btnLoudspeakerBox8.SymbolDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox8.TabIndex = 84;
            this.btnLoudspeakerBox8.Text = "音箱8";
            this.btnLoudspeakerBox8.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox8.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnLoudspeakerBox8.Click += new System.EventHandler(this.btnLoudspeakerBox8_Click);
            // 
            // btnLoudspeakerBox9
            // 
            this.btnLoudspeakerBox9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoudspeakerBox9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoudspeakerBox9.FillColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox9.FillColor2 = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox9.FillDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox9.FillHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox9.FillPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox9.FillSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox9.ForeDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox9.Image = global::Elite.galnoFen.App.Properties.Resources.客观评价音箱普通;
            this.btnLoudspeakerBox9.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnLoudspeakerBox9.Location = new System.Drawing.Point(823, 5);
            this.btnLoudspeakerBox9.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnLoudspeakerBox9.Name = "btnLoudspeakerBox9";
            this.btnLoudspeakerBox9.RectColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox9.RectDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox9.RectHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox9.RectPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox9.RectSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox9.Size = new System.Drawing.Size(80, 23);
            this.btnLoudspeakerBox9.Style = Sunny.UI.UIStyle.Custom;
            this.btnLoudspeakerBox9.StyleCustomMode = true;
            this.btnLoudspeakerBox9.SymbolDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox9.TabIndex = 85;
            this.btnLoudspeakerBox9.Text = "音箱9";
            this.btnLoudspeakerBox9.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox9.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnLoudspeakerBox9.Click += new System.EventHandler(this.btnLoudspeakerBox9_Click);
            // 
            // btnLoudspeakerBox10
            // 
            this.btnLoudspeakerBox10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoudspeakerBox10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoudspeakerBox10.FillColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox10.FillColor2 = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox10.FillDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox10.FillHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox10.FillPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox10.FillSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox10.ForeDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox10.Image = global::Elite.galnoFen.App.Properties.Resources.客观评价音箱普通;
            this.btnLoudspeakerBox10.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnLoudspeakerBox10.Location = new System.Drawing.Point(923, 5);
            this.btnLoudspeakerBox10.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnLoudspeakerBox10.Name = "btnLoudspeakerBox10";
            this.btnLoudspeakerBox10.RectColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnLoudspeakerBox10.RectDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoudspeakerBox10.RectHoverColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox10.RectPressColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox10.RectSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoudspeakerBox10.Size = new System.Drawing.Size(80, 23);
            this.btnLoudspeakerBox10.Style = Sunny.UI.UIStyle.Custom;
            this.btnLoudspeakerBox10.StyleCustomMode = true;
            this.btnLoudspeakerBox10.SymbolDisableColor = System.Drawing.Color.White;
            this.btnLoudspeakerBox10.TabIndex = 86;
            this.btnLoudspeakerBox10.Text = "音箱10";
            this.btnLoudspeakerBox10.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoudspeakerBox10.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnLoudspeakerBox10.Click += new System.EventHandler(this.btnLoudspeakerBox10_Click);
            // 
            // btnSubjective
            // 
            this.btnSubjective.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSubjective.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.客观评价;
            this.btnSubjective.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubjective.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubjective.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubjective.Location = new System.Drawing.Point(1055, 308);
            this.btnSubjective.Margin = new System.Windows.Forms.Padding(0);
            this.btnSubjective.Name = "btnSubjective";
            this.btnSubjective.Size = new System.Drawing.Size(19, 94);
            this.btnSubjective.TabIndex = 2;
            this.btnSubjective.TabStop = false;
            this.btnSubjective.Text = null;
            this.btnSubjective.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSubjective.Click += new System.EventHandler(this.btnSubjective_Click);
            // 
            // ucObjectiveItem1
            // 
            this.ucObjectiveItem1.BackColor = System.Drawing.Color.Transparent;
            this.ucObjectiveItem1.Location = new System.Drawing.Point(3, 43);
            this.ucObjectiveItem1.Name = "ucObjectiveItem1";
            this.ucObjectiveItem1.Size = new System.Drawing.Size(1046, 34);
            this.ucObjectiveItem1.TabIndex = 10;
            // 
            // ucObjectiveItem2
            // 
            this.ucObjectiveItem2.BackColor = System.Drawing.Color.Transparent;
            this.ucObjectiveItem2.Location = new System.Drawing.Point(3, 83);
            this.ucObjectiveItem2.Name = "ucObjectiveItem2";
            this.ucObjectiveItem2.Size = new System.Drawing.Size(1046, 34);
            this.ucObjectiveItem2.TabIndex = 11;
            // 
            // ucObjectiveItem3
            // 
            this.ucObjectiveItem3.BackColor = System.Drawing.Color.Transparent;
            this.ucObjectiveItem3.Location = new System.Drawing.Point(3, 123);
            this.ucObjectiveItem3.Name = "ucObjectiveItem3";
            this.ucObjectiveItem3.Size = new System.Drawing.Size(1046, 34);
            this.ucObjectiveItem3.TabIndex = 12;
            // 
            // FormSSQEObjective
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(49, 52, 61);
            this.ClientSize = new System.Drawing.Size(1074, 711);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSSQEObjective";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormSSQEObjective";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSSQEObjective_FormClosing);
            this.Load += new System.EventHandler(this.FormSSQEObjective_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panelTF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartMagnitude)).EndInit();
            this.panelTHD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartTHD)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSubjective)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Sunny.UI.UIImageButton btnSubjective;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panelTHD;
        private Sunny.UI.UIButton btnStartThd;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartTHD;
        private System.Windows.Forms.Panel panelTF;
        private Sunny.UI.UIButton btnStartResponse;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartMagnitude;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Sunny.UI.UISymbolButton btnLoudspeakerBox1;
        private Sunny.UI.UISymbolButton btnLoudspeakerBox2;
        private Sunny.UI.UISymbolButton btnLoudspeakerBox3;
        private Sunny.UI.UISymbolButton btnLoudspeakerBox4;
        private Sunny.UI.UISymbolButton btnLoudspeakerBox5;
        private Sunny.UI.UISymbolButton btnLoudspeakerBox6;
        private Sunny.UI.UISymbolButton btnLoudspeakerBox7;
        private Sunny.UI.UISymbolButton btnLoudspeakerBox8;
        private Sunny.UI.UISymbolButton btnLoudspeakerBox9;
        private Sunny.UI.UISymbolButton btnLoudspeakerBox10;
        private UCObjectiveItem ucObjectiveItem1;
        private UCObjectiveItem ucObjectiveItem2;
        private UCObjectiveItem ucObjectiveItem3;
    }
}

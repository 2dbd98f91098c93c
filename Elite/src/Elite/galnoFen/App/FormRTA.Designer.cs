namespace Elite.galnoFen.App
{
    partial class FormRTA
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRTA));
            this.plCenter = new Elite.Common.Controls.PanelBorderC(this.components);
            this.cbSelectedSeries = new Sunny.UI.UIComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btndBReduce = new Sunny.UI.UIButton();
            this.btnAdd = new Sunny.UI.UIButton();
            this.lbdB = new System.Windows.Forms.Label();
            this.plChartInfo = new Elite.Common.Controls.PanelC(this.components);
            this.tblInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lbMaxFre = new System.Windows.Forms.Label();
            this.lbCursorFre = new System.Windows.Forms.Label();
            this.chartRTA = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.swPeakStarted = new Sunny.UI.UISwitch();
            this.plChannel = new Elite.Common.Controls.PanelC(this.components);
            this.swPeakLocked = new Sunny.UI.UISwitch();
            this.plLeft = new Elite.Common.Controls.PanelBorderC(this.components);
            this.btnSave = new Sunny.UI.UIButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.plCapList = new Elite.galnoFen.App.UCControl.UCNewPanel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miImportDataPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.miHidePanel = new System.Windows.Forms.ToolStripMenuItem();
            this.muCaptureList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.miRename = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.miSetColor = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileLocation = new System.Windows.Forms.ToolStripMenuItem();
            this.miImportData = new System.Windows.Forms.ToolStripMenuItem();
            this.miExportData = new System.Windows.Forms.ToolStripMenuItem();
            this.miCaptureDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.btnHideAll = new System.Windows.Forms.ToolStripMenuItem();
            this.labelZoom4 = new Elite.Common.Controls.LabelZoom();
            this.labelZoom3 = new Elite.Common.Controls.LabelZoom();
            this.labelZoom2 = new Elite.Common.Controls.LabelZoom();
            this.label2 = new System.Windows.Forms.Label();
            this.plRight = new Elite.Common.Controls.PanelBorderC(this.components);
            this.panelNoiseDetection = new System.Windows.Forms.TableLayoutPanel();
            this.uiPanelNoise = new Sunny.UI.UIPanel();
            this.swNoiseDetection = new Sunny.UI.UISwitch();
            this.label8 = new System.Windows.Forms.Label();
            this.listNoiseDetection = new Sunny.UI.UIListBox();
            this.lcChannelName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAddChannel = new Sunny.UI.UIButton();
            this.cbAverageTime = new Sunny.UI.UIComboBox();
            this.cbBanding = new Sunny.UI.UIComboBox();
            this.labelZoom1 = new Elite.Common.Controls.LabelZoom();
            this.miPlayDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.miColor = new System.Windows.Forms.ToolStripMenuItem();
            this.miRun = new System.Windows.Forms.ToolStripMenuItem();
            this.muPlayList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pbMin = new System.Windows.Forms.PictureBox();
            this.pbMax = new System.Windows.Forms.PictureBox();
            this.pbExit = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.plCenter.SuspendLayout();
            this.panel4.SuspendLayout();
            this.plChartInfo.SuspendLayout();
            this.tblInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartRTA)).BeginInit();
            this.plLeft.SuspendLayout();
            this.panel3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.muCaptureList.SuspendLayout();
            this.plRight.SuspendLayout();
            this.panelNoiseDetection.SuspendLayout();
            this.uiPanelNoise.SuspendLayout();
            this.panel1.SuspendLayout();
            this.muPlayList.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExit)).BeginInit();
            this.SuspendLayout();
            // 
            // plCenter
            // 
            this.plCenter.AllowZoom = true;
            this.plCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plCenter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.plCenter.BottomBorder = false;
            this.plCenter.Controls.Add(this.cbSelectedSeries);
            this.plCenter.Controls.Add(this.panel4);
            this.plCenter.Controls.Add(this.plChartInfo);
            this.plCenter.Controls.Add(this.chartRTA);
            this.plCenter.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plCenter.LeftBorder = false;
            this.plCenter.Location = new System.Drawing.Point(193, 35);
            this.plCenter.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.plCenter.Name = "plCenter";
            this.plCenter.Padding = new System.Windows.Forms.Padding(1);
            this.plCenter.RightBorder = false;
            this.plCenter.Size = new System.Drawing.Size(695, 778);
            this.plCenter.TabIndex = 13;
            this.plCenter.TopBorder = false;
            // 
            // cbSelectedSeries
            // 
            this.cbSelectedSeries.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSelectedSeries.BackColor = System.Drawing.Color.Transparent;
            this.cbSelectedSeries.DataSource = null;
            this.cbSelectedSeries.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbSelectedSeries.DropDownWidth = 124;
            this.cbSelectedSeries.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.cbSelectedSeries.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(244)))));
            this.cbSelectedSeries.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbSelectedSeries.ForeColor = System.Drawing.Color.White;
            this.cbSelectedSeries.ItemFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.cbSelectedSeries.ItemForeColor = System.Drawing.Color.White;
            this.cbSelectedSeries.ItemHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(127)))), ((int)(((byte)(119)))));
            this.cbSelectedSeries.ItemSelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(127)))), ((int)(((byte)(119)))));
            this.cbSelectedSeries.ItemSelectForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(244)))));
            this.cbSelectedSeries.Location = new System.Drawing.Point(555, 39);
            this.cbSelectedSeries.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cbSelectedSeries.MaxDropDownItems = 12;
            this.cbSelectedSeries.MinimumSize = new System.Drawing.Size(81, 0);
            this.cbSelectedSeries.Name = "cbSelectedSeries";
            this.cbSelectedSeries.Padding = new System.Windows.Forms.Padding(3, 0, 39, 2);
            this.cbSelectedSeries.RectColor = System.Drawing.Color.White;
            this.cbSelectedSeries.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbSelectedSeries.Size = new System.Drawing.Size(124, 25);
            this.cbSelectedSeries.Style = Sunny.UI.UIStyle.Custom;
            this.cbSelectedSeries.StyleCustomMode = true;
            this.cbSelectedSeries.SymbolDropDown = 361656;
            this.cbSelectedSeries.SymbolNormal = 361655;
            this.cbSelectedSeries.TabIndex = 14;
            this.cbSelectedSeries.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbSelectedSeries.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbSelectedSeries.SelectedValueChanged += new System.EventHandler(this.cbSelectedSeries_SelectedValueChanged);
            this.cbSelectedSeries.DropDownClosed += new System.EventHandler(this.cbSelectedSeries_DropDownClosed);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.btndBReduce);
            this.panel4.Controls.Add(this.btnAdd);
            this.panel4.Controls.Add(this.lbdB);
            this.panel4.Location = new System.Drawing.Point(0, 32);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(548, 36);
            this.panel4.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(31, 7);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 22);
            this.label4.TabIndex = 1;
            this.label4.Text = "频谱";
            // 
            // btndBReduce
            // 
            this.btndBReduce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btndBReduce.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btndBReduce.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.btndBReduce.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btndBReduce.Location = new System.Drawing.Point(413, 7);
            this.btndBReduce.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btndBReduce.MinimumSize = new System.Drawing.Size(1, 1);
            this.btndBReduce.Name = "btndBReduce";
            this.btndBReduce.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.btndBReduce.Size = new System.Drawing.Size(40, 22);
            this.btndBReduce.Style = Sunny.UI.UIStyle.Custom;
            this.btndBReduce.TabIndex = 1;
            this.btndBReduce.Text = "dB-";
            this.btndBReduce.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btndBReduce.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btndBReduce.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Location = new System.Drawing.Point(505, 7);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAdd.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.btnAdd.Size = new System.Drawing.Size(40, 22);
            this.btnAdd.Style = Sunny.UI.UIStyle.Custom;
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "dB+";
            this.btnAdd.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbdB
            // 
            this.lbdB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbdB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.lbdB.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbdB.ForeColor = System.Drawing.Color.White;
            this.lbdB.Location = new System.Drawing.Point(459, 7);
            this.lbdB.Name = "lbdB";
            this.lbdB.Size = new System.Drawing.Size(40, 22);
            this.lbdB.TabIndex = 7;
            this.lbdB.Text = "0";
            this.lbdB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plChartInfo
            // 
            this.plChartInfo.AllowZoom = true;
            this.plChartInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plChartInfo.Controls.Add(this.tblInfo);
            this.plChartInfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plChartInfo.Location = new System.Drawing.Point(0, 0);
            this.plChartInfo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.plChartInfo.Name = "plChartInfo";
            this.plChartInfo.Size = new System.Drawing.Size(695, 32);
            this.plChartInfo.TabIndex = 2;
            // 
            // tblInfo
            // 
            this.tblInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(78)))), ((int)(((byte)(67)))));
            this.tblInfo.ColumnCount = 3;
            this.tblInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblInfo.Controls.Add(this.lbMaxFre, 0, 0);
            this.tblInfo.Controls.Add(this.lbCursorFre, 2, 0);
            this.tblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblInfo.Location = new System.Drawing.Point(0, 0);
            this.tblInfo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tblInfo.Name = "tblInfo";
            this.tblInfo.RowCount = 2;
            this.tblInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblInfo.Size = new System.Drawing.Size(695, 32);
            this.tblInfo.TabIndex = 3;
            // 
            // lbMaxFre
            // 
            this.lbMaxFre.AutoSize = true;
            this.lbMaxFre.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbMaxFre.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMaxFre.ForeColor = System.Drawing.Color.Coral;
            this.lbMaxFre.Location = new System.Drawing.Point(245, 0);
            this.lbMaxFre.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMaxFre.Name = "lbMaxFre";
            this.lbMaxFre.Size = new System.Drawing.Size(85, 32);
            this.lbMaxFre.TabIndex = 2;
            this.lbMaxFre.Text = "lbMaxFre";
            this.lbMaxFre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCursorFre
            // 
            this.lbCursorFre.AutoSize = true;
            this.lbCursorFre.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbCursorFre.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCursorFre.ForeColor = System.Drawing.Color.White;
            this.lbCursorFre.Location = new System.Drawing.Point(364, 0);
            this.lbCursorFre.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbCursorFre.Name = "lbCursorFre";
            this.lbCursorFre.Size = new System.Drawing.Size(105, 32);
            this.lbCursorFre.TabIndex = 0;
            this.lbCursorFre.Text = "lbCursorFre";
            this.lbCursorFre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chartRTA
            // 
            this.chartRTA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartRTA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.chartRTA.BorderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(45)))));
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.MinorTickMark.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY.MinorTickMark.LineColor = System.Drawing.Color.Transparent;
            chartArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(45)))));
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            chartArea1.Name = "ChartArea1";
            chartArea1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.chartRTA.ChartAreas.Add(chartArea1);
            this.chartRTA.Location = new System.Drawing.Point(1, 73);
            this.chartRTA.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chartRTA.Name = "chartRTA";
            series1.ChartArea = "ChartArea1";
            series1.Color = System.Drawing.Color.Red;
            series1.Name = "Series1";
            series2.ChartArea = "ChartArea1";
            series2.Name = "Series2";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bubble;
            series3.Name = "Series3";
            series3.YValuesPerPoint = 2;
            this.chartRTA.Series.Add(series1);
            this.chartRTA.Series.Add(series2);
            this.chartRTA.Series.Add(series3);
            this.chartRTA.Size = new System.Drawing.Size(691, 705);
            this.chartRTA.TabIndex = 4;
            this.chartRTA.Text = "chart1";
            this.chartRTA.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chartRTA_SelectionRangeChanged);
            this.chartRTA.AxisViewChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ViewEventArgs>(this.chartRTA_AxisViewChanged);
            this.chartRTA.Paint += new System.Windows.Forms.PaintEventHandler(this.chartRTA_Paint);
            this.chartRTA.DoubleClick += new System.EventHandler(this.chartRTA_DoubleClick);
            this.chartRTA.MouseLeave += new System.EventHandler(this.chartRTA_MouseLeave);
            this.chartRTA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartRTA_MouseMove);
            this.chartRTA.Resize += new System.EventHandler(this.chartRTA_Resize);
            // 
            // swPeakStarted
            // 
            this.swPeakStarted.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(250)))));
            this.swPeakStarted.ActiveText = "";
            this.swPeakStarted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.swPeakStarted.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.swPeakStarted.InActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(69)))), ((int)(((byte)(75)))));
            this.swPeakStarted.InActiveText = "";
            this.swPeakStarted.Location = new System.Drawing.Point(139, 154);
            this.swPeakStarted.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.swPeakStarted.MinimumSize = new System.Drawing.Size(1, 1);
            this.swPeakStarted.Name = "swPeakStarted";
            this.swPeakStarted.Size = new System.Drawing.Size(34, 16);
            this.swPeakStarted.Style = Sunny.UI.UIStyle.Custom;
            this.swPeakStarted.TabIndex = 3;
            this.swPeakStarted.Text = "uiSwitch2";
            this.swPeakStarted.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.swPeakStarted.ValueChanged += new Sunny.UI.UISwitch.OnValueChanged(this.swPeakStarted_ValueChanged);
            // 
            // plChannel
            // 
            this.plChannel.AllowZoom = true;
            this.plChannel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plChannel.AutoScroll = true;
            this.plChannel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plChannel.Location = new System.Drawing.Point(3, 193);
            this.plChannel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.plChannel.Name = "plChannel";
            this.plChannel.Size = new System.Drawing.Size(181, 180);
            this.plChannel.TabIndex = 14;
            // 
            // swPeakLocked
            // 
            this.swPeakLocked.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(250)))));
            this.swPeakLocked.ActiveText = "";
            this.swPeakLocked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.swPeakLocked.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.swPeakLocked.InActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(69)))), ((int)(((byte)(75)))));
            this.swPeakLocked.InActiveText = "";
            this.swPeakLocked.Location = new System.Drawing.Point(139, 117);
            this.swPeakLocked.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.swPeakLocked.MinimumSize = new System.Drawing.Size(1, 1);
            this.swPeakLocked.Name = "swPeakLocked";
            this.swPeakLocked.Size = new System.Drawing.Size(34, 16);
            this.swPeakLocked.Style = Sunny.UI.UIStyle.Custom;
            this.swPeakLocked.TabIndex = 2;
            this.swPeakLocked.Text = "uiSwitch1";
            this.swPeakLocked.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.swPeakLocked.ValueChanged += new Sunny.UI.UISwitch.OnValueChanged(this.swPeakLocked_ValueChanged);
            // 
            // plLeft
            // 
            this.plLeft.AllowZoom = true;
            this.plLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.plLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.plLeft.BottomBorder = false;
            this.plLeft.Controls.Add(this.btnSave);
            this.plLeft.Controls.Add(this.panel3);
            this.plLeft.Controls.Add(this.plCapList);
            this.plLeft.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plLeft.LeftBorder = false;
            this.plLeft.Location = new System.Drawing.Point(3, 35);
            this.plLeft.Margin = new System.Windows.Forms.Padding(0);
            this.plLeft.Name = "plLeft";
            this.plLeft.Padding = new System.Windows.Forms.Padding(1);
            this.plLeft.RightBorder = false;
            this.plLeft.Size = new System.Drawing.Size(187, 778);
            this.plLeft.TabIndex = 12;
            this.plLeft.TopBorder = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnSave.FillColor2 = System.Drawing.Color.Transparent;
            this.btnSave.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.btnSave.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(174)))), ((int)(((byte)(137)))));
            this.btnSave.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(61)))), ((int)(((byte)(49)))));
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Location = new System.Drawing.Point(39, 703);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnSave.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.btnSave.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(174)))), ((int)(((byte)(137)))));
            this.btnSave.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(61)))), ((int)(((byte)(49)))));
            this.btnSave.Size = new System.Drawing.Size(105, 28);
            this.btnSave.Style = Sunny.UI.UIStyle.Custom;
            this.btnSave.StyleCustomMode = true;
            this.btnSave.TabIndex = 37;
            this.btnSave.Text = "数据捕获";
            this.btnSave.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.panel3.Controls.Add(this.label1);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(186, 32);
            this.panel3.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(13, 8);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据";
            // 
            // plCapList
            // 
            this.plCapList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plCapList.AutoScroll = true;
            this.plCapList.ContextMenuStrip = this.contextMenuStrip1;
            this.plCapList.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.plCapList.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.plCapList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plCapList.Location = new System.Drawing.Point(2, 37);
            this.plCapList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.plCapList.MinimumSize = new System.Drawing.Size(1, 1);
            this.plCapList.Name = "plCapList";
            this.plCapList.Padding = new System.Windows.Forms.Padding(2);
            this.plCapList.RectColor = System.Drawing.Color.Transparent;
            this.plCapList.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.plCapList.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.plCapList.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.plCapList.SetScrollValue = 0;
            this.plCapList.SetVBarValue = 0;
            this.plCapList.ShowText = false;
            this.plCapList.Size = new System.Drawing.Size(185, 641);
            this.plCapList.Style = Sunny.UI.UIStyle.Custom;
            this.plCapList.StyleCustomMode = true;
            this.plCapList.TabIndex = 15;
            this.plCapList.Text = null;
            this.plCapList.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.plCapList.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.contextMenuStrip1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miImportDataPanel,
            this.miHidePanel});
            this.contextMenuStrip1.Name = "contextMenuStripLeft";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(145, 52);
            // 
            // miImportDataPanel
            // 
            this.miImportDataPanel.ForeColor = System.Drawing.Color.White;
            this.miImportDataPanel.Name = "miImportDataPanel";
            this.miImportDataPanel.Size = new System.Drawing.Size(144, 24);
            this.miImportDataPanel.Text = "曲线导入 (.ert)";
            this.miImportDataPanel.Click += new System.EventHandler(this.miImportData_Click);
            // 
            // miHidePanel
            // 
            this.miHidePanel.ForeColor = System.Drawing.Color.White;
            this.miHidePanel.Name = "miHidePanel";
            this.miHidePanel.Size = new System.Drawing.Size(144, 24);
            this.miHidePanel.Text = "隐藏全部曲线";
            this.miHidePanel.Click += new System.EventHandler(this.btnHideAll_Click);
            // 
            // muCaptureList
            // 
            this.muCaptureList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.muCaptureList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.muCaptureList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.muCaptureList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.muCaptureList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.muCaptureList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDetail,
            this.miRename,
            this.miSaveAs,
            this.miSetColor,
            this.miFileLocation,
            this.miImportData,
            this.miExportData,
            this.miCaptureDelete,
            this.btnHideAll});
            this.muCaptureList.Name = "contextMenuStripLeft";
            this.muCaptureList.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.muCaptureList.ShowImageMargin = false;
            this.muCaptureList.Size = new System.Drawing.Size(141, 220);
            // 
            // miDetail
            // 
            this.miDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.miDetail.ForeColor = System.Drawing.Color.White;
            this.miDetail.Name = "miDetail";
            this.miDetail.Size = new System.Drawing.Size(140, 24);
            this.miDetail.Text = "详细信息";
            this.miDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.miDetail.Click += new System.EventHandler(this.miDetail_Click);
            // 
            // miRename
            // 
            this.miRename.ForeColor = System.Drawing.Color.White;
            this.miRename.Name = "miRename";
            this.miRename.Size = new System.Drawing.Size(140, 24);
            this.miRename.Text = "重命名";
            this.miRename.Click += new System.EventHandler(this.miRename_Click);
            // 
            // miSaveAs
            // 
            this.miSaveAs.ForeColor = System.Drawing.Color.White;
            this.miSaveAs.Name = "miSaveAs";
            this.miSaveAs.Size = new System.Drawing.Size(140, 24);
            this.miSaveAs.Text = "另存为";
            this.miSaveAs.Click += new System.EventHandler(this.miSaveAs_Click);
            // 
            // miSetColor
            // 
            this.miSetColor.ForeColor = System.Drawing.Color.White;
            this.miSetColor.Name = "miSetColor";
            this.miSetColor.Size = new System.Drawing.Size(140, 24);
            this.miSetColor.Text = "自定义颜色";
            this.miSetColor.Click += new System.EventHandler(this.miSetColor_Click);
            // 
            // miFileLocation
            // 
            this.miFileLocation.ForeColor = System.Drawing.Color.White;
            this.miFileLocation.Name = "miFileLocation";
            this.miFileLocation.Size = new System.Drawing.Size(140, 24);
            this.miFileLocation.Text = "文件所在位置";
            this.miFileLocation.Click += new System.EventHandler(this.miFileLocation_Click);
            // 
            // miImportData
            // 
            this.miImportData.ForeColor = System.Drawing.Color.White;
            this.miImportData.Name = "miImportData";
            this.miImportData.Size = new System.Drawing.Size(140, 24);
            this.miImportData.Text = "曲线导入(.ert)";
            this.miImportData.Click += new System.EventHandler(this.miImportData_Click);
            // 
            // miExportData
            // 
            this.miExportData.ForeColor = System.Drawing.Color.White;
            this.miExportData.Name = "miExportData";
            this.miExportData.Size = new System.Drawing.Size(140, 24);
            this.miExportData.Text = "曲线导出(.txt)";
            this.miExportData.Click += new System.EventHandler(this.miExportData_Click);
            // 
            // miCaptureDelete
            // 
            this.miCaptureDelete.ForeColor = System.Drawing.Color.White;
            this.miCaptureDelete.Name = "miCaptureDelete";
            this.miCaptureDelete.Size = new System.Drawing.Size(140, 24);
            this.miCaptureDelete.Text = "删除";
            this.miCaptureDelete.Click += new System.EventHandler(this.miCaptureDelete_Click);
            // 
            // btnHideAll
            // 
            this.btnHideAll.ForeColor = System.Drawing.Color.White;
            this.btnHideAll.Name = "btnHideAll";
            this.btnHideAll.Size = new System.Drawing.Size(140, 24);
            this.btnHideAll.Text = "隐藏全部曲线";
            this.btnHideAll.Click += new System.EventHandler(this.btnHideAll_Click);
            // 
            // labelZoom4
            // 
            this.labelZoom4.AllowZoom = true;
            this.labelZoom4.AutoSize = true;
            this.labelZoom4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom4.ForeColor = System.Drawing.Color.White;
            this.labelZoom4.Location = new System.Drawing.Point(8, 152);
            this.labelZoom4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelZoom4.Name = "labelZoom4";
            this.labelZoom4.Size = new System.Drawing.Size(65, 20);
            this.labelZoom4.TabIndex = 2;
            this.labelZoom4.Text = "峰值跟踪";
            this.labelZoom4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZoom3
            // 
            this.labelZoom3.AllowZoom = true;
            this.labelZoom3.AutoSize = true;
            this.labelZoom3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom3.ForeColor = System.Drawing.Color.White;
            this.labelZoom3.Location = new System.Drawing.Point(8, 115);
            this.labelZoom3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelZoom3.Name = "labelZoom3";
            this.labelZoom3.Size = new System.Drawing.Size(65, 20);
            this.labelZoom3.TabIndex = 2;
            this.labelZoom3.Text = "峰值保持";
            this.labelZoom3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZoom2
            // 
            this.labelZoom2.AllowZoom = true;
            this.labelZoom2.AutoSize = true;
            this.labelZoom2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom2.ForeColor = System.Drawing.Color.White;
            this.labelZoom2.Location = new System.Drawing.Point(8, 78);
            this.labelZoom2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelZoom2.Name = "labelZoom2";
            this.labelZoom2.Size = new System.Drawing.Size(37, 20);
            this.labelZoom2.TabIndex = 2;
            this.labelZoom2.Text = "平均";
            this.labelZoom2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(10, 8);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "频谱设置";
            // 
            // plRight
            // 
            this.plRight.AllowZoom = true;
            this.plRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.plRight.BottomBorder = false;
            this.plRight.Controls.Add(this.panelNoiseDetection);
            this.plRight.Controls.Add(this.panel1);
            this.plRight.Controls.Add(this.btnAddChannel);
            this.plRight.Controls.Add(this.cbAverageTime);
            this.plRight.Controls.Add(this.cbBanding);
            this.plRight.Controls.Add(this.swPeakStarted);
            this.plRight.Controls.Add(this.plChannel);
            this.plRight.Controls.Add(this.swPeakLocked);
            this.plRight.Controls.Add(this.labelZoom4);
            this.plRight.Controls.Add(this.labelZoom3);
            this.plRight.Controls.Add(this.labelZoom1);
            this.plRight.Controls.Add(this.labelZoom2);
            this.plRight.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plRight.LeftBorder = false;
            this.plRight.Location = new System.Drawing.Point(891, 35);
            this.plRight.Margin = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.plRight.Name = "plRight";
            this.plRight.Padding = new System.Windows.Forms.Padding(1);
            this.plRight.RightBorder = false;
            this.plRight.Size = new System.Drawing.Size(187, 778);
            this.plRight.TabIndex = 14;
            this.plRight.TopBorder = false;
            // 
            // panelNoiseDetection
            // 
            this.panelNoiseDetection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNoiseDetection.ColumnCount = 1;
            this.panelNoiseDetection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelNoiseDetection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelNoiseDetection.Controls.Add(this.uiPanelNoise, 0, 0);
            this.panelNoiseDetection.Controls.Add(this.listNoiseDetection, 0, 2);
            this.panelNoiseDetection.Controls.Add(this.lcChannelName, 0, 1);
            this.panelNoiseDetection.Location = new System.Drawing.Point(4, 378);
            this.panelNoiseDetection.Name = "panelNoiseDetection";
            this.panelNoiseDetection.RowCount = 3;
            this.panelNoiseDetection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.panelNoiseDetection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.panelNoiseDetection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelNoiseDetection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelNoiseDetection.Size = new System.Drawing.Size(179, 396);
            this.panelNoiseDetection.TabIndex = 37;
            // 
            // uiPanelNoise
            // 
            this.uiPanelNoise.Controls.Add(this.swNoiseDetection);
            this.uiPanelNoise.Controls.Add(this.label8);
            this.uiPanelNoise.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanelNoise.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.uiPanelNoise.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanelNoise.ForeColor = System.Drawing.Color.White;
            this.uiPanelNoise.Location = new System.Drawing.Point(0, 0);
            this.uiPanelNoise.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.uiPanelNoise.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanelNoise.Name = "uiPanelNoise";
            this.uiPanelNoise.RectColor = System.Drawing.Color.Transparent;
            this.uiPanelNoise.Size = new System.Drawing.Size(179, 30);
            this.uiPanelNoise.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanelNoise.StyleCustomMode = true;
            this.uiPanelNoise.TabIndex = 6;
            this.uiPanelNoise.Text = null;
            this.uiPanelNoise.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiPanelNoise.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // swNoiseDetection
            // 
            this.swNoiseDetection.ActiveText = "";
            this.swNoiseDetection.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.swNoiseDetection.BackColor = System.Drawing.Color.Transparent;
            this.swNoiseDetection.DisabledColor = System.Drawing.Color.Silver;
            this.swNoiseDetection.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.swNoiseDetection.InActiveText = "";
            this.swNoiseDetection.Location = new System.Drawing.Point(133, 6);
            this.swNoiseDetection.MinimumSize = new System.Drawing.Size(1, 1);
            this.swNoiseDetection.Name = "swNoiseDetection";
            this.swNoiseDetection.Size = new System.Drawing.Size(37, 17);
            this.swNoiseDetection.Style = Sunny.UI.UIStyle.Custom;
            this.swNoiseDetection.StyleCustomMode = true;
            this.swNoiseDetection.TabIndex = 16;
            this.swNoiseDetection.Text = "uiSwitch1";
            this.swNoiseDetection.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.swNoiseDetection.ValueChanged += new Sunny.UI.UISwitch.OnValueChanged(this.swNoiseDetection_ValueChanged);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(5, 5);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 19);
            this.label8.TabIndex = 20;
            this.label8.Text = "啸叫点检测";
            // 
            // listNoiseDetection
            // 
            this.listNoiseDetection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listNoiseDetection.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.listNoiseDetection.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.listNoiseDetection.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.listNoiseDetection.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listNoiseDetection.ForeColor = System.Drawing.Color.White;
            this.listNoiseDetection.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.listNoiseDetection.ItemSelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.listNoiseDetection.ItemSelectForeColor = System.Drawing.Color.White;
            this.listNoiseDetection.Location = new System.Drawing.Point(4, 75);
            this.listNoiseDetection.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listNoiseDetection.MinimumSize = new System.Drawing.Size(1, 1);
            this.listNoiseDetection.Name = "listNoiseDetection";
            this.listNoiseDetection.Padding = new System.Windows.Forms.Padding(2);
            this.listNoiseDetection.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.listNoiseDetection.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.listNoiseDetection.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.listNoiseDetection.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.listNoiseDetection.ShowText = false;
            this.listNoiseDetection.Size = new System.Drawing.Size(171, 316);
            this.listNoiseDetection.Style = Sunny.UI.UIStyle.Custom;
            this.listNoiseDetection.StyleCustomMode = true;
            this.listNoiseDetection.TabIndex = 7;
            this.listNoiseDetection.Text = null;
            this.listNoiseDetection.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lcChannelName
            // 
            this.lcChannelName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lcChannelName.AutoSize = true;
            this.lcChannelName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lcChannelName.ForeColor = System.Drawing.Color.White;
            this.lcChannelName.Location = new System.Drawing.Point(3, 35);
            this.lcChannelName.Name = "lcChannelName";
            this.lcChannelName.Size = new System.Drawing.Size(173, 35);
            this.lcChannelName.TabIndex = 8;
            this.lcChannelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(186, 32);
            this.panel1.TabIndex = 36;
            // 
            // btnAddChannel
            // 
            this.btnAddChannel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddChannel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddChannel.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.btnAddChannel.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.btnAddChannel.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.btnAddChannel.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(174)))), ((int)(((byte)(137)))));
            this.btnAddChannel.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(61)))), ((int)(((byte)(49)))));
            this.btnAddChannel.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.btnAddChannel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddChannel.Location = new System.Drawing.Point(12, 175);
            this.btnAddChannel.Margin = new System.Windows.Forms.Padding(4);
            this.btnAddChannel.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnAddChannel.Name = "btnAddChannel";
            this.btnAddChannel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.btnAddChannel.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.btnAddChannel.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(174)))), ((int)(((byte)(137)))));
            this.btnAddChannel.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(61)))), ((int)(((byte)(49)))));
            this.btnAddChannel.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.btnAddChannel.Size = new System.Drawing.Size(161, 13);
            this.btnAddChannel.Style = Sunny.UI.UIStyle.Custom;
            this.btnAddChannel.StyleCustomMode = true;
            this.btnAddChannel.TabIndex = 35;
            this.btnAddChannel.Text = "+";
            this.btnAddChannel.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddChannel.Visible = false;
            this.btnAddChannel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnAddChannel.Click += new System.EventHandler(this.btnAddChannel_Click);
            // 
            // cbAverageTime
            // 
            this.cbAverageTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAverageTime.BackColor = System.Drawing.Color.Transparent;
            this.cbAverageTime.DataSource = null;
            this.cbAverageTime.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbAverageTime.DropDownWidth = 78;
            this.cbAverageTime.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.cbAverageTime.FillColor2 = System.Drawing.Color.Transparent;
            this.cbAverageTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbAverageTime.ForeColor = System.Drawing.Color.White;
            this.cbAverageTime.ItemFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.cbAverageTime.ItemForeColor = System.Drawing.Color.White;
            this.cbAverageTime.ItemHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.cbAverageTime.Items.AddRange(new object[] {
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
            this.cbAverageTime.ItemSelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.cbAverageTime.ItemSelectForeColor = System.Drawing.Color.White;
            this.cbAverageTime.Location = new System.Drawing.Point(81, 78);
            this.cbAverageTime.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cbAverageTime.MaxDropDownItems = 12;
            this.cbAverageTime.MinimumSize = new System.Drawing.Size(81, 0);
            this.cbAverageTime.Name = "cbAverageTime";
            this.cbAverageTime.Padding = new System.Windows.Forms.Padding(3, 0, 39, 2);
            this.cbAverageTime.RectColor = System.Drawing.Color.White;
            this.cbAverageTime.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbAverageTime.Size = new System.Drawing.Size(92, 22);
            this.cbAverageTime.Style = Sunny.UI.UIStyle.Custom;
            this.cbAverageTime.StyleCustomMode = true;
            this.cbAverageTime.SymbolDropDown = 361656;
            this.cbAverageTime.SymbolNormal = 361655;
            this.cbAverageTime.TabIndex = 32;
            this.cbAverageTime.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbAverageTime.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbAverageTime.SelectedIndexChanged += new System.EventHandler(this.cbAverageTime_SelectedIndexChanged);
            // 
            // cbBanding
            // 
            this.cbBanding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBanding.BackColor = System.Drawing.Color.Transparent;
            this.cbBanding.DataSource = null;
            this.cbBanding.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbBanding.DropDownWidth = 78;
            this.cbBanding.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.cbBanding.FillColor2 = System.Drawing.Color.Transparent;
            this.cbBanding.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(69)))), ((int)(((byte)(75)))));
            this.cbBanding.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBanding.ForeColor = System.Drawing.Color.White;
            this.cbBanding.ItemFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.cbBanding.ItemForeColor = System.Drawing.Color.White;
            this.cbBanding.ItemHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.cbBanding.Items.AddRange(new object[] {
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
            this.cbBanding.ItemSelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.cbBanding.ItemSelectForeColor = System.Drawing.Color.White;
            this.cbBanding.Location = new System.Drawing.Point(81, 40);
            this.cbBanding.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cbBanding.MaxDropDownItems = 12;
            this.cbBanding.MinimumSize = new System.Drawing.Size(81, 0);
            this.cbBanding.Name = "cbBanding";
            this.cbBanding.Padding = new System.Windows.Forms.Padding(3, 0, 39, 2);
            this.cbBanding.RectColor = System.Drawing.Color.White;
            this.cbBanding.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbBanding.Size = new System.Drawing.Size(92, 22);
            this.cbBanding.Style = Sunny.UI.UIStyle.Custom;
            this.cbBanding.StyleCustomMode = true;
            this.cbBanding.SymbolDropDown = 361656;
            this.cbBanding.SymbolNormal = 361655;
            this.cbBanding.TabIndex = 31;
            this.cbBanding.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbBanding.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbBanding.SelectedIndexChanged += new System.EventHandler(this.cbBanding_SelectedIndexChanged);
            this.cbBanding.Click += new System.EventHandler(this.cbBanding_Click);
            // 
            // labelZoom1
            // 
            this.labelZoom1.AllowZoom = true;
            this.labelZoom1.AutoSize = true;
            this.labelZoom1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom1.ForeColor = System.Drawing.Color.White;
            this.labelZoom1.Location = new System.Drawing.Point(8, 41);
            this.labelZoom1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelZoom1.Name = "labelZoom1";
            this.labelZoom1.Size = new System.Drawing.Size(37, 20);
            this.labelZoom1.TabIndex = 0;
            this.labelZoom1.Text = "带宽";
            this.labelZoom1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // miPlayDelete
            // 
            this.miPlayDelete.ForeColor = System.Drawing.Color.White;
            this.miPlayDelete.Name = "miPlayDelete";
            this.miPlayDelete.Size = new System.Drawing.Size(123, 24);
            this.miPlayDelete.Text = "删除";
            this.miPlayDelete.Visible = false;
            this.miPlayDelete.Click += new System.EventHandler(this.miPlayDelete_Click);
            // 
            // miColor
            // 
            this.miColor.ForeColor = System.Drawing.Color.White;
            this.miColor.Name = "miColor";
            this.miColor.Size = new System.Drawing.Size(123, 24);
            this.miColor.Text = "自定义颜色";
            this.miColor.Click += new System.EventHandler(this.miColor_Click);
            // 
            // miRun
            // 
            this.miRun.ForeColor = System.Drawing.Color.White;
            this.miRun.Name = "miRun";
            this.miRun.Size = new System.Drawing.Size(123, 24);
            this.miRun.Text = "运行";
            this.miRun.Click += new System.EventHandler(this.miRun_Click);
            // 
            // muPlayList
            // 
            this.muPlayList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.muPlayList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.muPlayList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.muPlayList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRun,
            this.miColor,
            this.miPlayDelete});
            this.muPlayList.Name = "contextMenuStripRight";
            this.muPlayList.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.muPlayList.ShowImageMargin = false;
            this.muPlayList.Size = new System.Drawing.Size(124, 76);
            this.muPlayList.Opening += new System.ComponentModel.CancelEventHandler(this.muPlayList_Opening);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1080, 30);
            this.panel2.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Controls.Add(this.pbMin, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbMax, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbExit, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1080, 30);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tableHead_MouseDown);
            this.tableLayoutPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableHead_MouseMove);
            this.tableLayoutPanel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tableHead_MouseUp);
            // 
            // pbMin
            // 
            this.pbMin.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.minisize;
            this.pbMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbMin.Location = new System.Drawing.Point(995, 5);
            this.pbMin.Margin = new System.Windows.Forms.Padding(5);
            this.pbMin.Name = "pbMin";
            this.pbMin.Size = new System.Drawing.Size(20, 20);
            this.pbMin.TabIndex = 2;
            this.pbMin.TabStop = false;
            this.pbMin.Click += new System.EventHandler(this.pbMin_Click);
            this.pbMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbMin_MouseDown);
            this.pbMin.MouseLeave += new System.EventHandler(this.pbMin_MouseLeave);
            this.pbMin.MouseHover += new System.EventHandler(this.pbMin_MouseHover);
            this.pbMin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbMin_MouseUp);
            // 
            // pbMax
            // 
            this.pbMax.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.Maximize_1;
            this.pbMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbMax.Location = new System.Drawing.Point(1025, 5);
            this.pbMax.Margin = new System.Windows.Forms.Padding(5);
            this.pbMax.Name = "pbMax";
            this.pbMax.Size = new System.Drawing.Size(20, 20);
            this.pbMax.TabIndex = 3;
            this.pbMax.TabStop = false;
            this.pbMax.Click += new System.EventHandler(this.pbMax_Click);
            this.pbMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbMax_MouseDown);
            this.pbMax.MouseLeave += new System.EventHandler(this.pbMin_MouseLeave);
            this.pbMax.MouseHover += new System.EventHandler(this.pbMax_MouseHover);
            this.pbMax.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbMax_MouseUp);
            // 
            // pbExit
            // 
            this.pbExit.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.close_home;
            this.pbExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbExit.Location = new System.Drawing.Point(1055, 5);
            this.pbExit.Margin = new System.Windows.Forms.Padding(5);
            this.pbExit.Name = "pbExit";
            this.pbExit.Size = new System.Drawing.Size(20, 20);
            this.pbExit.TabIndex = 4;
            this.pbExit.TabStop = false;
            this.pbExit.Click += new System.EventHandler(this.pbExit_Click);
            this.pbExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbExit_MouseDown);
            this.pbExit.MouseLeave += new System.EventHandler(this.pbExit_MouseLeave);
            this.pbExit.MouseHover += new System.EventHandler(this.pbExit_MouseHover);
            this.pbExit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbExit_MouseUp);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(4, 3);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(190, 24);
            this.label3.TabIndex = 1;
            this.label3.Text = "频谱测量";
            this.label3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbHead_MouseDown);
            this.label3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableHead_MouseMove);
            this.label3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbHead_MouseUp);
            // 
            // FormRTA
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(45)))));
            this.ClientSize = new System.Drawing.Size(1080, 810);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.plCenter);
            this.Controls.Add(this.plRight);
            this.Controls.Add(this.plLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormRTA";
            this.Text = "频谱测量";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRTA_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormRTA_Closed);
            this.Load += new System.EventHandler(this.FormRTA_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormRTA_KeyDown);
            this.Resize += new System.EventHandler(this.FormRTA_Resize);
            this.StyleChanged += new System.EventHandler(this.FormRTA_SizeChanged);
            this.plCenter.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.plChartInfo.ResumeLayout(false);
            this.tblInfo.ResumeLayout(false);
            this.tblInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartRTA)).EndInit();
            this.plLeft.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.muCaptureList.ResumeLayout(false);
            this.plRight.ResumeLayout(false);
            this.plRight.PerformLayout();
            this.panelNoiseDetection.ResumeLayout(false);
            this.panelNoiseDetection.PerformLayout();
            this.uiPanelNoise.ResumeLayout(false);
            this.uiPanelNoise.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.muPlayList.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Elite.Common.Controls.PanelBorderC plCenter;
        private System.Windows.Forms.Label lbdB;
        private Sunny.UI.UIButton btnAdd;
        private Sunny.UI.UIButton btndBReduce;
        private Elite.Common.Controls.PanelC plChartInfo;
        private System.Windows.Forms.TableLayoutPanel tblInfo;
        private System.Windows.Forms.Label lbMaxFre;
        private System.Windows.Forms.Label lbCursorFre;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartRTA;
        private Sunny.UI.UISwitch swPeakStarted;
        private Elite.Common.Controls.PanelC plChannel;
        private Sunny.UI.UISwitch swPeakLocked;
        private Elite.Common.Controls.PanelBorderC plLeft;
        private Elite.galnoFen.App.UCControl.UCNewPanel plCapList;
        private System.Windows.Forms.ToolStripMenuItem miDetail;
        private System.Windows.Forms.ToolStripMenuItem miRename;
        private System.Windows.Forms.ToolStripMenuItem miSaveAs;
        private System.Windows.Forms.ToolStripMenuItem miFileLocation;
        private System.Windows.Forms.ToolStripMenuItem miCaptureDelete;
        private System.Windows.Forms.Label label1;
        private Elite.Common.Controls.LabelZoom labelZoom4;
        private Elite.Common.Controls.LabelZoom labelZoom3;
        private Elite.Common.Controls.LabelZoom labelZoom2;
        private System.Windows.Forms.Label label2;
        private Elite.Common.Controls.PanelBorderC plRight;
        private Elite.Common.Controls.LabelZoom labelZoom1;
        private System.Windows.Forms.ToolStripMenuItem miPlayDelete;
        private System.Windows.Forms.ToolStripMenuItem miColor;
        private System.Windows.Forms.ToolStripMenuItem miRun;
        private System.Windows.Forms.ContextMenuStrip muPlayList;
        private Sunny.UI.UIComboBox cbAverageTime;
        private Sunny.UI.UIComboBox cbBanding;
        private Sunny.UI.UIButton btnAddChannel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pbMin;
        private System.Windows.Forms.PictureBox pbMax;
        private System.Windows.Forms.PictureBox pbExit;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ContextMenuStrip muCaptureList;
        private Sunny.UI.UIButton btnSave;
        private System.Windows.Forms.ToolStripMenuItem btnHideAll;
        private Sunny.UI.UIComboBox cbSelectedSeries;
        private System.Windows.Forms.ToolStripMenuItem miSetColor;
        private System.Windows.Forms.ToolStripMenuItem miImportData;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem miImportDataPanel;
        private System.Windows.Forms.ToolStripMenuItem miHidePanel;
        private System.Windows.Forms.TableLayoutPanel panelNoiseDetection;
        private Sunny.UI.UIPanel uiPanelNoise;
        private Sunny.UI.UISwitch swNoiseDetection;
        private System.Windows.Forms.Label label8;
        private Sunny.UI.UIListBox listNoiseDetection;
        private System.Windows.Forms.Label lcChannelName;
        private System.Windows.Forms.ToolStripMenuItem miExportData;
        private System.Windows.Forms.FolderBrowserDialog dlgFolder;
    }
}

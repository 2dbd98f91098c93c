using Elite.galnoFen.App.Forms;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elite.galnoFen.App.MicrophoneMeasurement
{
    partial class MicrophoneMeasurementForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MicrophoneMeasurementForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelZoom2 = new Elite.Common.Controls.LabelZoom();
            this.pbMax = new System.Windows.Forms.PictureBox();
            this.pbMin = new System.Windows.Forms.PictureBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uiTableLayoutPanel1 = new Sunny.UI.UITableLayoutPanel();
            this.ChartMagnitude = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lbCursorPhase = new System.Windows.Forms.Label();
            this.lbCursorMagnitude = new System.Windows.Forms.Label();
            this.lbCursorFre = new System.Windows.Forms.Label();
            this.ChartPhase = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSaveCurve = new Sunny.UI.UIButton();
            this.btnCreateCurve = new Sunny.UI.UIButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbMeasureCurve = new Sunny.UI.UIComboBox();
            this.btnMeasureImport = new Sunny.UI.UIButton();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbRefCurve = new Sunny.UI.UIComboBox();
            this.btnRefImport = new Sunny.UI.UIButton();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.btnTest = new Sunny.UI.UIButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.panel1.SuspendLayout();
            this.uiTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartMagnitude)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartPhase)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.FromArgb(37, 37, 45);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1080, 810);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = Color.FromArgb(33, 128, 98);
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.45454F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58.54546F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Controls.Add(this.labelZoom2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pbMax, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.pbMin, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.pbClose, 4, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1080, 30);
            this.tableLayoutPanel2.TabIndex = 1;
            this.tableLayoutPanel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tableHead_MouseDown);
            this.tableLayoutPanel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableHead_MouseMove);
            this.tableLayoutPanel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tableHead_MouseUp);
            // 
            // labelZoom2
            // 
            this.labelZoom2.AllowZoom = true;
            this.labelZoom2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelZoom2.AutoSize = true;
            this.labelZoom2.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom2.ForeColor = System.Drawing.Color.White;
            this.labelZoom2.Location = new System.Drawing.Point(3, 5);
            this.labelZoom2.Name = "labelZoom2";
            this.labelZoom2.Size = new System.Drawing.Size(65, 20);
            this.labelZoom2.TabIndex = 39;
            this.labelZoom2.Text = "话筒测量";
            this.labelZoom2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelZoom2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbHead_MouseDown);
            this.labelZoom2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbHead_MouseMove);
            this.labelZoom2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbHead_MouseUp);
            // 
            // pbMax
            // 
            this.pbMax.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.Maximize_1;
            this.pbMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbMax.Location = new System.Drawing.Point(1022, 3);
            this.pbMax.Name = "pbMax";
            this.pbMax.Size = new System.Drawing.Size(24, 24);
            this.pbMax.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMax.TabIndex = 41;
            this.pbMax.TabStop = false;
            this.pbMax.Click += new System.EventHandler(this.pbMax_Click);
            // 
            // pbMin
            // 
            this.pbMin.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.minisize;
            this.pbMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbMin.Location = new System.Drawing.Point(992, 3);
            this.pbMin.Name = "pbMin";
            this.pbMin.Size = new System.Drawing.Size(24, 24);
            this.pbMin.TabIndex = 40;
            this.pbMin.TabStop = false;
            this.pbMin.Click += new System.EventHandler(this.pbMin_Click);
            // 
            // pbClose
            // 
            this.pbClose.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.close_home;
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbClose.Location = new System.Drawing.Point(1052, 3);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(24, 24);
            this.pbClose.TabIndex = 42;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(37, 37, 45);
            this.panel1.Controls.Add(this.uiTableLayoutPanel1);
            this.panel1.Controls.Add(this.tableLayoutPanel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1074, 774);
            this.panel1.TabIndex = 0;
            // 
            // uiTableLayoutPanel1
            // 
            this.uiTableLayoutPanel1.ColumnCount = 1;
            this.uiTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uiTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.uiTableLayoutPanel1.Controls.Add(this.ChartMagnitude, 0, 1);
            this.uiTableLayoutPanel1.Controls.Add(this.panel5, 0, 0);
            this.uiTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTableLayoutPanel1.Location = new System.Drawing.Point(0, 113);
            this.uiTableLayoutPanel1.Name = "uiTableLayoutPanel1";
            this.uiTableLayoutPanel1.RowCount = 2;
            this.uiTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.uiTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.uiTableLayoutPanel1.Size = new System.Drawing.Size(1074, 661);
            this.uiTableLayoutPanel1.TabIndex = 1;
            this.uiTableLayoutPanel1.TagString = null;
            // 
            // ChartMagnitude
            // 
            this.ChartMagnitude.BackColor = System.Drawing.Color.FromArgb(36, 41, 39);
            chartArea2.AxisX.IsLabelAutoFit = false;
            chartArea2.AxisY.IsLabelAutoFit = false;
            chartArea2.BackColor = System.Drawing.Color.FromArgb(37, 37, 45);
            chartArea2.Name = "ChartArea1";
            this.ChartMagnitude.ChartAreas.Add(chartArea2);
            this.ChartMagnitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartMagnitude.Location = new System.Drawing.Point(2, 330);
            this.ChartMagnitude.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.ChartMagnitude.Name = "ChartMagnitude";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series2.Color = System.Drawing.Color.Red;
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.ChartMagnitude.Series.Add(series2);
            this.ChartMagnitude.Size = new System.Drawing.Size(1070, 329);
            this.ChartMagnitude.TabIndex = 6;
            this.ChartMagnitude.Text = "chart1";
            title3.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            title3.ForeColor = System.Drawing.Color.White;
            title3.Name = "Title1";
            title3.Text = "Magnitude";
            this.ChartMagnitude.Titles.Add(title3);
            this.ChartMagnitude.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ChartMagnitude_MouseDoubleClick);
            this.ChartMagnitude.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChartMagnitude_MouseMove);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lbCursorPhase);
            this.panel5.Controls.Add(this.lbCursorMagnitude);
            this.panel5.Controls.Add(this.lbCursorFre);
            this.panel5.Controls.Add(this.ChartPhase);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1068, 324);
            this.panel5.TabIndex = 7;
            // 
            // lbCursorPhase
            // 
            this.lbCursorPhase.AutoSize = true;
            this.lbCursorPhase.BackColor = System.Drawing.Color.FromArgb(36, 41, 39);
            this.lbCursorPhase.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCursorPhase.ForeColor = System.Drawing.Color.FromArgb(11, 255, 153);
            this.lbCursorPhase.Location = new System.Drawing.Point(991, 10);
            this.lbCursorPhase.Name = "lbCursorPhase";
            this.lbCursorPhase.Size = new System.Drawing.Size(30, 27);
            this.lbCursorPhase.TabIndex = 13;
            this.lbCursorPhase.Text = "--";
            // 
            // lbCursorMagnitude
            // 
            this.lbCursorMagnitude.AutoSize = true;
            this.lbCursorMagnitude.BackColor = System.Drawing.Color.FromArgb(36, 41, 39);
            this.lbCursorMagnitude.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCursorMagnitude.ForeColor = System.Drawing.Color.FromArgb(11, 255, 153);
            this.lbCursorMagnitude.Location = new System.Drawing.Point(880, 10);
            this.lbCursorMagnitude.Name = "lbCursorMagnitude";
            this.lbCursorMagnitude.Size = new System.Drawing.Size(30, 27);
            this.lbCursorMagnitude.TabIndex = 12;
            this.lbCursorMagnitude.Text = "--";
            // 
            // lbCursorFre
            // 
            this.lbCursorFre.AutoSize = true;
            this.lbCursorFre.BackColor = System.Drawing.Color.FromArgb(36, 41, 39);
            this.lbCursorFre.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCursorFre.ForeColor = System.Drawing.Color.FromArgb(11, 255, 153);
            this.lbCursorFre.Location = new System.Drawing.Point(761, 10);
            this.lbCursorFre.Name = "lbCursorFre";
            this.lbCursorFre.Size = new System.Drawing.Size(30, 27);
            this.lbCursorFre.TabIndex = 11;
            this.lbCursorFre.Text = "--";
            // 
            // ChartPhase
            // 
            this.ChartPhase.BackColor = System.Drawing.Color.FromArgb(36, 41, 39);
            chartArea1.BackColor = System.Drawing.Color.FromArgb(37, 37, 45);
            chartArea1.Name = "ChartArea1";
            this.ChartPhase.ChartAreas.Add(chartArea1);
            this.ChartPhase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartPhase.Location = new System.Drawing.Point(0, 0);
            this.ChartPhase.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.ChartPhase.Name = "ChartPhase";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series1.Color = System.Drawing.Color.Red;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.ChartPhase.Series.Add(series1);
            this.ChartPhase.Size = new System.Drawing.Size(1068, 324);
            this.ChartPhase.TabIndex = 7;
            this.ChartPhase.Text = "chart2";
            title4.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            title4.ForeColor = System.Drawing.Color.White;
            title4.Name = "Title1";
            title4.Text = "Phase";
            this.ChartPhase.Titles.Add(title4);
            this.ChartPhase.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChartPhase_MouseMove);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.37374F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.37374F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.25253F));
            this.tableLayoutPanel3.Controls.Add(this.panel4, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1074, 113);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSaveCurve);
            this.panel4.Controls.Add(this.btnCreateCurve);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(805, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(266, 107);
            this.panel4.TabIndex = 2;
            // 
            // btnSaveCurve
            // 
            this.btnSaveCurve.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveCurve.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSaveCurve.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveCurve.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.btnSaveCurve.FillColor2 = System.Drawing.Color.Transparent;
            this.btnSaveCurve.FillDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btnSaveCurve.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnSaveCurve.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnSaveCurve.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveCurve.Location = new System.Drawing.Point(154, 35);
            this.btnSaveCurve.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSaveCurve.Name = "btnSaveCurve";
            this.btnSaveCurve.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnSaveCurve.RectDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btnSaveCurve.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnSaveCurve.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnSaveCurve.Size = new System.Drawing.Size(79, 28);
            this.btnSaveCurve.Style = Sunny.UI.UIStyle.Custom;
            this.btnSaveCurve.StyleCustomMode = true;
            this.btnSaveCurve.TabIndex = 2;
            this.btnSaveCurve.Text = "导出曲线";
            this.btnSaveCurve.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveCurve.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSaveCurve.Click += new System.EventHandler(this.btnSaveCurve_Click);
            // 
            // btnCreateCurve
            // 
            this.btnCreateCurve.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateCurve.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCreateCurve.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateCurve.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.btnCreateCurve.FillColor2 = System.Drawing.Color.Transparent;
            this.btnCreateCurve.FillDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btnCreateCurve.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnCreateCurve.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnCreateCurve.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCreateCurve.Location = new System.Drawing.Point(53, 35);
            this.btnCreateCurve.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCreateCurve.Name = "btnCreateCurve";
            this.btnCreateCurve.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnCreateCurve.RectDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btnCreateCurve.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnCreateCurve.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnCreateCurve.Size = new System.Drawing.Size(79, 28);
            this.btnCreateCurve.Style = Sunny.UI.UIStyle.Custom;
            this.btnCreateCurve.StyleCustomMode = true;
            this.btnCreateCurve.TabIndex = 1;
            this.btnCreateCurve.Text = "生成曲线";
            this.btnCreateCurve.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCreateCurve.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCreateCurve.Click += new System.EventHandler(this.btnCreateCurve_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cbMeasureCurve);
            this.panel3.Controls.Add(this.btnMeasureImport);
            this.panel3.Controls.Add(this.uiLabel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(404, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(395, 107);
            this.panel3.TabIndex = 1;
            // 
            // cbMeasureCurve
            // 
            this.cbMeasureCurve.BackColor = System.Drawing.Color.Transparent;
            this.cbMeasureCurve.DataSource = null;
            this.cbMeasureCurve.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbMeasureCurve.DropDownWidth = 106;
            this.cbMeasureCurve.FillColor = Color.FromArgb(37, 86, 70);
            this.cbMeasureCurve.FillColor2 = Color.FromArgb(242, 242, 244);
            this.cbMeasureCurve.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbMeasureCurve.ForeColor = Color.White;
            this.cbMeasureCurve.ItemFillColor = Color.FromArgb(37, 86, 70);
            this.cbMeasureCurve.ItemForeColor = Color.White;
            this.cbMeasureCurve.ItemHoverColor = Color.FromArgb(102, 127, 119);
            this.cbMeasureCurve.ItemSelectBackColor = Color.FromArgb(102, 127, 119);
            this.cbMeasureCurve.ItemSelectForeColor = Color.FromArgb(242, 242, 244);
            this.cbMeasureCurve.Location = new System.Drawing.Point(271, 35);
            this.cbMeasureCurve.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbMeasureCurve.MaxDropDownItems = 12;
            this.cbMeasureCurve.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbMeasureCurve.Name = "cbMeasureCurve";
            this.cbMeasureCurve.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbMeasureCurve.RectColor = System.Drawing.Color.White;
            this.cbMeasureCurve.RectSides = ToolStripStatusLabelBorderSides.None;
            this.cbMeasureCurve.Size = new System.Drawing.Size(117, 28);
            this.cbMeasureCurve.Style = UIStyle.Custom;
            this.cbMeasureCurve.StyleCustomMode = true;
            this.cbMeasureCurve.SymbolDropDown = 0;
            this.cbMeasureCurve.SymbolNormal = 0;
            this.cbMeasureCurve.TabIndex = 15;
            this.cbMeasureCurve.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbMeasureCurve.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbMeasureCurve.SelectedIndexChanged += new System.EventHandler(this.cbMeasureCurve_SelectedIndexChanged);
            // 
            // btnMeasureImport
            // 
            this.btnMeasureImport.BackColor = System.Drawing.Color.Transparent;
            this.btnMeasureImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMeasureImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMeasureImport.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.btnMeasureImport.FillColor2 = System.Drawing.Color.Transparent;
            this.btnMeasureImport.FillDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btnMeasureImport.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnMeasureImport.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnMeasureImport.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMeasureImport.Location = new System.Drawing.Point(197, 35);
            this.btnMeasureImport.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnMeasureImport.Name = "btnMeasureImport";
            this.btnMeasureImport.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnMeasureImport.RectDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btnMeasureImport.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnMeasureImport.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnMeasureImport.Size = new System.Drawing.Size(65, 28);
            this.btnMeasureImport.Style = Sunny.UI.UIStyle.Custom;
            this.btnMeasureImport.StyleCustomMode = true;
            this.btnMeasureImport.TabIndex = 1;
            this.btnMeasureImport.Text = "导入";
            this.btnMeasureImport.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMeasureImport.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnMeasureImport.Click += new System.EventHandler(this.btnMeasureImport_Click);
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.ForeColor = System.Drawing.Color.White;
            this.uiLabel2.Location = new System.Drawing.Point(27, 38);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(166, 23);
            this.uiLabel2.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel2.TabIndex = 0;
            this.uiLabel2.Text = "被测话筒测量音响的曲线";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnTest);
            this.panel2.Controls.Add(this.cbRefCurve);
            this.panel2.Controls.Add(this.btnRefImport);
            this.panel2.Controls.Add(this.uiLabel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(395, 107);
            this.panel2.TabIndex = 0;
            // 
            // cbRefCurve
            // 
            this.cbRefCurve.BackColor = System.Drawing.Color.Transparent;
            this.cbRefCurve.DataSource = null;
            this.cbRefCurve.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbRefCurve.DropDownWidth = 106;
            this.cbRefCurve.FillColor = Color.FromArgb(37, 86, 70);
            this.cbRefCurve.FillColor2 = Color.FromArgb(242, 242, 244);
            this.cbRefCurve.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbRefCurve.ForeColor = Color.White;
            this.cbRefCurve.ItemFillColor = Color.FromArgb(37, 86, 70);
            this.cbRefCurve.ItemForeColor = Color.White;
            this.cbRefCurve.ItemHoverColor = Color.FromArgb(102, 127, 119);
            this.cbRefCurve.ItemSelectBackColor = Color.FromArgb(102, 127, 119);
            this.cbRefCurve.ItemSelectForeColor = Color.FromArgb(242, 242, 244);
            this.cbRefCurve.Location = new System.Drawing.Point(262, 35);
            this.cbRefCurve.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbRefCurve.MaxDropDownItems = 12;
            this.cbRefCurve.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbRefCurve.Name = "cbRefCurve";
            this.cbRefCurve.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbRefCurve.RectColor = System.Drawing.Color.White;
            this.cbRefCurve.RectSides = ToolStripStatusLabelBorderSides.None;
            this.cbRefCurve.Size = new System.Drawing.Size(126, 28);
            this.cbRefCurve.Style = UIStyle.Custom;
            this.cbRefCurve.StyleCustomMode = true;
            this.cbRefCurve.SymbolDropDown = 0;
            this.cbRefCurve.SymbolNormal = 0;
            this.cbRefCurve.TabIndex = 15;
            this.cbRefCurve.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbRefCurve.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbRefCurve.SelectedIndexChanged += new System.EventHandler(this.cbRefCurve_SelectedIndexChanged);
            // 
            // btnRefImport
            // 
            this.btnRefImport.BackColor = System.Drawing.Color.Transparent;
            this.btnRefImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRefImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefImport.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.btnRefImport.FillColor2 = System.Drawing.Color.Transparent;
            this.btnRefImport.FillDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btnRefImport.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnRefImport.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnRefImport.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefImport.Location = new System.Drawing.Point(189, 35);
            this.btnRefImport.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnRefImport.Name = "btnRefImport";
            this.btnRefImport.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnRefImport.RectDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btnRefImport.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnRefImport.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnRefImport.Size = new System.Drawing.Size(65, 28);
            this.btnRefImport.Style = Sunny.UI.UIStyle.Custom;
            this.btnRefImport.StyleCustomMode = true;
            this.btnRefImport.TabIndex = 1;
            this.btnRefImport.Text = "导入";
            this.btnRefImport.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefImport.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRefImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.ForeColor = System.Drawing.Color.White;
            this.uiLabel1.Location = new System.Drawing.Point(18, 38);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(166, 23);
            this.uiLabel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel1.TabIndex = 0;
            this.uiLabel1.Text = "标准话筒测量音响的曲线";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnTest
            // 
            this.btnTest.BackColor = System.Drawing.Color.Transparent;
            this.btnTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTest.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.btnTest.FillColor2 = System.Drawing.Color.Transparent;
            this.btnTest.FillDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btnTest.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnTest.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnTest.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTest.Location = new System.Drawing.Point(189, 69);
            this.btnTest.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnTest.Name = "btnTest";
            this.btnTest.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnTest.RectDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btnTest.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnTest.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnTest.Size = new System.Drawing.Size(65, 28);
            this.btnTest.Style = Sunny.UI.UIStyle.Custom;
            this.btnTest.StyleCustomMode = true;
            this.btnTest.TabIndex = 16;
            this.btnTest.Text = "测试";
            this.btnTest.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTest.Visible = false;
            this.btnTest.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // MicrophoneMeasurementForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(42, 45, 52);
            this.ClientSize = new System.Drawing.Size(1080, 810);
            this.Controls.Add(this.tableLayoutPanel1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MicrophoneMeasurementForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "话筒测量";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MicrophoneMeasurementForm_FormClosing);
            this.Load += new System.EventHandler(this.MicrophoneMeasurementForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.panel1.ResumeLayout(false);
            this.uiTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartMagnitude)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartPhase)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Elite.Common.Controls.LabelZoom labelZoom2;
        private Panel panel1;
        public PictureBox pbMax;
        public PictureBox pbClose;
        public PictureBox pbMin;
        private TableLayoutPanel tableLayoutPanel3;
        private UITableLayoutPanel uiTableLayoutPanel1;
        private Chart ChartMagnitude;
        private Panel panel2;
        private UILabel uiLabel1;
        private UIButton btnRefImport;
        private UIComboBox cbRefCurve;
        private Panel panel3;
        private UIComboBox cbMeasureCurve;
        private UIButton btnMeasureImport;
        private UILabel uiLabel2;
        private Panel panel4;
        private UIButton btnCreateCurve;
        private UIButton btnSaveCurve;
        private Panel panel5;
        private Chart ChartPhase;
        private System.Windows.Forms.Label lbCursorFre;
        private System.Windows.Forms.Label lbCursorPhase;
        private System.Windows.Forms.Label lbCursorMagnitude;
        private UIButton btnTest;
    }
}

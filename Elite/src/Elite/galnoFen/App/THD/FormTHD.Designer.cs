namespace Elite.galnoFen.App.THD
{
    partial class FormTHD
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.pbMin = new System.Windows.Forms.PictureBox();
            this.pbMax = new System.Windows.Forms.PictureBox();
            this.pbExit = new System.Windows.Forms.PictureBox();
            this.plLeft = new Elite.Common.Controls.PanelBorderC(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.plCapList = new Elite.galnoFen.App.UCControl.UCNewPanel();
            this.btnSave = new Sunny.UI.UIButton();
            this.plCenter = new Elite.Common.Controls.PanelBorderC(this.components);
            this.lbInfo = new System.Windows.Forms.Label();
            this.chartTHD = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.plRight = new Elite.Common.Controls.PanelBorderC(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.ucTHDChannel1 = new Elite.galnoFen.App.THD.UCTHDChannel();
            this.label4 = new System.Windows.Forms.Label();
            this.cbBanding = new Sunny.UI.UIComboBox();
            this.btnStart = new Sunny.UI.UIButton();
            this.muCaptureList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miRename = new System.Windows.Forms.ToolStripMenuItem();
            this.miCaptureDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.timerMeasure = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExit)).BeginInit();
            this.plLeft.SuspendLayout();
            this.panel3.SuspendLayout();
            this.plCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartTHD)).BeginInit();
            this.plRight.SuspendLayout();
            this.panel1.SuspendLayout();
            this.muCaptureList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Location = new System.Drawing.Point(0, 0);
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
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbMin, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbMax, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbExit, 4, 0);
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
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(4, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(190, 24);
            this.label3.TabIndex = 1;
            this.label3.Text = "失真测量";
            this.label3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tableHead_MouseDown);
            this.label3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableHead_MouseMove);
            this.label3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tableHead_MouseUp);
            // 
            // pbMin
            // 
            this.pbMin.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.minisize;
            this.pbMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbMin.Margin = new System.Windows.Forms.Padding(5);
            this.pbMin.Name = "pbMin";
            this.pbMin.Size = new System.Drawing.Size(20, 20);
            this.pbMin.TabIndex = 2;
            this.pbMin.TabStop = false;
            this.pbMin.Click += new System.EventHandler(this.pbMin_Click);
            // 
            // pbMax
            // 
            this.pbMax.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.Maximize_1;
            this.pbMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbMax.Margin = new System.Windows.Forms.Padding(5);
            this.pbMax.Name = "pbMax";
            this.pbMax.Size = new System.Drawing.Size(20, 20);
            this.pbMax.TabIndex = 3;
            this.pbMax.TabStop = false;
            this.pbMax.Click += new System.EventHandler(this.pbMax_Click);
            // 
            // pbExit
            // 
            this.pbExit.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.close_home;
            this.pbExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbExit.Margin = new System.Windows.Forms.Padding(5);
            this.pbExit.Name = "pbExit";
            this.pbExit.Size = new System.Drawing.Size(20, 20);
            this.pbExit.TabIndex = 4;
            this.pbExit.TabStop = false;
            this.pbExit.Click += new System.EventHandler(this.pbExit_Click);
            // 
            // plLeft
            // 
            this.plLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.plLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.plLeft.Controls.Add(this.btnSave);
            this.plLeft.Controls.Add(this.panel3);
            this.plLeft.Controls.Add(this.plCapList);
            this.plLeft.Location = new System.Drawing.Point(3, 35);
            this.plLeft.Name = "plLeft";
            this.plLeft.Padding = new System.Windows.Forms.Padding(1);
            this.plLeft.Size = new System.Drawing.Size(187, 772);
            this.plLeft.TabIndex = 12;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.panel3.Controls.Add(this.label1);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(187, 32);
            this.panel3.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(13, 8);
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
            this.plCapList.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.plCapList.Location = new System.Drawing.Point(2, 37);
            this.plCapList.Name = "plCapList";
            this.plCapList.Padding = new System.Windows.Forms.Padding(2);
            this.plCapList.RectColor = System.Drawing.Color.Transparent;
            this.plCapList.Size = new System.Drawing.Size(183, 650);
            this.plCapList.Style = Sunny.UI.UIStyle.Custom;
            this.plCapList.TabIndex = 15;
            this.plCapList.Text = null;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnSave.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(174)))), ((int)(((byte)(137)))));
            this.btnSave.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(61)))), ((int)(((byte)(49)))));
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Location = new System.Drawing.Point(39, 712);
            this.btnSave.Name = "btnSave";
            this.btnSave.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnSave.Size = new System.Drawing.Size(105, 28);
            this.btnSave.Style = Sunny.UI.UIStyle.Custom;
            this.btnSave.TabIndex = 37;
            this.btnSave.Text = "数据捕获";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // plCenter
            // 
            this.plCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plCenter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.plCenter.Controls.Add(this.lbInfo);
            this.plCenter.Controls.Add(this.chartTHD);
            this.plCenter.Location = new System.Drawing.Point(193, 35);
            this.plCenter.Name = "plCenter";
            this.plCenter.Padding = new System.Windows.Forms.Padding(1);
            this.plCenter.Size = new System.Drawing.Size(695, 772);
            this.plCenter.TabIndex = 13;
            // 
            // lbInfo
            // 
            this.lbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInfo.ForeColor = System.Drawing.Color.White;
            this.lbInfo.Location = new System.Drawing.Point(12, 6);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(670, 24);
            this.lbInfo.TabIndex = 5;
            this.lbInfo.Text = "总谐波失真 THD (%)";
            this.lbInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chartTHD
            // 
            this.chartTHD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartTHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            chartArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(45)))));
            chartArea1.Name = "ChartArea1";
            this.chartTHD.ChartAreas.Add(chartArea1);
            this.chartTHD.Location = new System.Drawing.Point(1, 36);
            this.chartTHD.Name = "chartTHD";
            this.chartTHD.Size = new System.Drawing.Size(691, 734);
            this.chartTHD.TabIndex = 4;
            this.chartTHD.Text = "chartTHD";
            // 
            // plRight
            // 
            this.plRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.plRight.Controls.Add(this.btnStart);
            this.plRight.Controls.Add(this.cbBanding);
            this.plRight.Controls.Add(this.label4);
            this.plRight.Controls.Add(this.ucTHDChannel1);
            this.plRight.Controls.Add(this.panel1);
            this.plRight.Location = new System.Drawing.Point(891, 35);
            this.plRight.Name = "plRight";
            this.plRight.Padding = new System.Windows.Forms.Padding(1);
            this.plRight.Size = new System.Drawing.Size(187, 772);
            this.plRight.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(187, 32);
            this.panel1.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(10, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "测量设置";
            // 
            // ucTHDChannel1
            // 
            this.ucTHDChannel1.BackColor = System.Drawing.Color.Transparent;
            this.ucTHDChannel1.Location = new System.Drawing.Point(1, 40);
            this.ucTHDChannel1.Name = "ucTHDChannel1";
            this.ucTHDChannel1.Size = new System.Drawing.Size(185, 78);
            this.ucTHDChannel1.TabIndex = 20;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(191)))), ((int)(((byte)(141)))));
            this.label4.Location = new System.Drawing.Point(3, 132);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 20);
            this.label4.TabIndex = 21;
            this.label4.Text = "频率步进";
            // 
            // cbBanding
            // 
            this.cbBanding.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbBanding.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.cbBanding.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBanding.ForeColor = System.Drawing.Color.White;
            this.cbBanding.Location = new System.Drawing.Point(65, 129);
            this.cbBanding.Name = "cbBanding";
            this.cbBanding.Size = new System.Drawing.Size(118, 25);
            this.cbBanding.Style = Sunny.UI.UIStyle.Custom;
            this.cbBanding.TabIndex = 22;
            this.cbBanding.SelectedIndexChanged += new System.EventHandler(this.cbBanding_SelectedIndexChanged);
            // 
            // btnStart
            // 
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnStart.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(174)))), ((int)(((byte)(137)))));
            this.btnStart.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(61)))), ((int)(((byte)(49)))));
            this.btnStart.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStart.Location = new System.Drawing.Point(39, 172);
            this.btnStart.Name = "btnStart";
            this.btnStart.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnStart.Size = new System.Drawing.Size(105, 28);
            this.btnStart.Style = Sunny.UI.UIStyle.Custom;
            this.btnStart.TabIndex = 23;
            this.btnStart.Text = "开始测量";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // muCaptureList
            // 
            this.muCaptureList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.muCaptureList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.muCaptureList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRename,
            this.miCaptureDelete});
            this.muCaptureList.Name = "muCaptureList";
            this.muCaptureList.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.muCaptureList.ShowImageMargin = false;
            this.muCaptureList.Size = new System.Drawing.Size(141, 52);
            // 
            // miRename
            // 
            this.miRename.ForeColor = System.Drawing.Color.White;
            this.miRename.Name = "miRename";
            this.miRename.Size = new System.Drawing.Size(140, 24);
            this.miRename.Text = "重命名";
            this.miRename.Click += new System.EventHandler(this.miRename_Click);
            // 
            // miCaptureDelete
            // 
            this.miCaptureDelete.ForeColor = System.Drawing.Color.White;
            this.miCaptureDelete.Name = "miCaptureDelete";
            this.miCaptureDelete.Size = new System.Drawing.Size(140, 24);
            this.miCaptureDelete.Text = "删除";
            this.miCaptureDelete.Click += new System.EventHandler(this.miCaptureDelete_Click);
            // 
            // timerMeasure
            // 
            this.timerMeasure.Tick += new System.EventHandler(this.timerMeasure_Tick);
            // 
            // FormTHD
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(45)))));
            this.ClientSize = new System.Drawing.Size(1080, 810);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.plCenter);
            this.Controls.Add(this.plRight);
            this.Controls.Add(this.plLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormTHD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "失真测量";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTHD_FormClosing);
            this.Load += new System.EventHandler(this.FormTHD_Load);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExit)).EndInit();
            this.plLeft.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.plCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartTHD)).EndInit();
            this.plRight.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.muCaptureList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pbMin;
        private System.Windows.Forms.PictureBox pbMax;
        private System.Windows.Forms.PictureBox pbExit;
        private Elite.Common.Controls.PanelBorderC plLeft;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private Elite.galnoFen.App.UCControl.UCNewPanel plCapList;
        private Sunny.UI.UIButton btnSave;
        private Elite.Common.Controls.PanelBorderC plCenter;
        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTHD;
        private Elite.Common.Controls.PanelBorderC plRight;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private Elite.galnoFen.App.THD.UCTHDChannel ucTHDChannel1;
        private System.Windows.Forms.Label label4;
        private Sunny.UI.UIComboBox cbBanding;
        private Sunny.UI.UIButton btnStart;
        private System.Windows.Forms.ContextMenuStrip muCaptureList;
        private System.Windows.Forms.ToolStripMenuItem miRename;
        private System.Windows.Forms.ToolStripMenuItem miCaptureDelete;
        private System.Windows.Forms.Timer timerMeasure;
    }
}

namespace Elite.galnoFen.App
{
    partial class DlgSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSettings));
            this.labelZoom21 = new Elite.Common.Controls.LabelZoom();
            this.labelZoom20 = new Elite.Common.Controls.LabelZoom();
            this.labelZoom19 = new Elite.Common.Controls.LabelZoom();
            this.btClose = new Sunny.UI.UIButton();
            this.tbSave = new Sunny.UI.UIButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.groupBoxShow = new System.Windows.Forms.GroupBox();
            this.labelZoom10 = new Elite.Common.Controls.LabelZoom();
            this.rbBar = new System.Windows.Forms.RadioButton();
            this.rbLine = new System.Windows.Forms.RadioButton();
            this.cbBoxFreqScale = new HZH_Controls.Controls.UCCombox();
            this.rbBarAndLine = new System.Windows.Forms.RadioButton();
            this.labelZoom11 = new Elite.Common.Controls.LabelZoom();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.tbPeakLockTime = new Sunny.UI.UITextBox();
            this.labelZoom9 = new Elite.Common.Controls.LabelZoom();
            this.switchPeakLock = new Sunny.UI.UISwitch();
            this.switchPeakTrack = new Sunny.UI.UISwitch();
            this.cbBoxPeakTypeNew = new Sunny.UI.UIComboBox();
            this.cbRTAAverageTimeNew = new Sunny.UI.UIComboBox();
            this.labelZoom4 = new Elite.Common.Controls.LabelZoom();
            this.cbBandingNew = new Sunny.UI.UIComboBox();
            this.labelZoom6 = new Elite.Common.Controls.LabelZoom();
            this.labelZoom7 = new Elite.Common.Controls.LabelZoom();
            this.labelZoom8 = new Elite.Common.Controls.LabelZoom();
            this.labelZoom5 = new Elite.Common.Controls.LabelZoom();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.utbTHDThreshold = new Sunny.UI.UITextBox();
            this.switchRTACalibration = new Sunny.UI.UISwitch();
            this.labelZoom1 = new Elite.Common.Controls.LabelZoom();
            this.labelZoom3 = new Elite.Common.Controls.LabelZoom();
            this.cbBoxWindowTypeNew = new Sunny.UI.UIComboBox();
            this.cbBoxWeightingTypeNew = new Sunny.UI.UIComboBox();
            this.labelZoom12 = new Elite.Common.Controls.LabelZoom();
            this.labelZoom13 = new Elite.Common.Controls.LabelZoom();
            this.uiTabControl1 = new Sunny.UI.UITabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uiPanel5 = new Sunny.UI.UIPanel();
            this.rbWAVE = new Sunny.UI.UIRadioButton();
            this.btnASIO = new Sunny.UI.UIButton();
            this.rbASIO = new Sunny.UI.UIRadioButton();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.uiPanel4 = new Sunny.UI.UIPanel();
            this.SwitchAutoStopPlay = new Sunny.UI.UISwitch();
            this.labelZoom14 = new Elite.Common.Controls.LabelZoom();
            this.uiButton1 = new Sunny.UI.UIButton();
            this.uiButton2 = new Sunny.UI.UIButton();
            this.cbTFOrderSmoothNew = new Sunny.UI.UIComboBox();
            this.cbTFPhaseSmoothNew = new Sunny.UI.UIComboBox();
            this.cbTFAverageTimeNew = new Sunny.UI.UIComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uiPanel6 = new Sunny.UI.UIPanel();
            this.uiPanel7 = new Sunny.UI.UIPanel();
            this.cbFrequencySweepDuration = new Sunny.UI.UIComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rbT20 = new Sunny.UI.UIRadioButton();
            this.cbMeanNoiseTime = new Sunny.UI.UIComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rbT30 = new Sunny.UI.UIRadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.btReverberationTime = new Sunny.UI.UIButton();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelZoom2 = new Elite.Common.Controls.LabelZoom();
            this.pbExit = new System.Windows.Forms.PictureBox();
            this.tabPage4.SuspendLayout();
            this.uiPanel3.SuspendLayout();
            this.groupBoxShow.SuspendLayout();
            this.uiPanel1.SuspendLayout();
            this.uiPanel2.SuspendLayout();
            this.uiTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.uiPanel5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.uiPanel4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.uiPanel6.SuspendLayout();
            this.uiPanel7.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbExit)).BeginInit();
            this.SuspendLayout();
            // 
            // labelZoom21
            // 
            this.labelZoom21.AllowZoom = true;
            this.labelZoom21.AutoSize = true;
            this.labelZoom21.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom21.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom21.ForeColor = System.Drawing.Color.White;
            this.labelZoom21.Location = new System.Drawing.Point(169, 201);
            this.labelZoom21.Name = "labelZoom21";
            this.labelZoom21.Size = new System.Drawing.Size(65, 19);
            this.labelZoom21.TabIndex = 31;
            this.labelZoom21.Text = "相位平滑";
            this.labelZoom21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelZoom20
            // 
            this.labelZoom20.AllowZoom = true;
            this.labelZoom20.AutoSize = true;
            this.labelZoom20.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom20.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom20.ForeColor = System.Drawing.Color.White;
            this.labelZoom20.Location = new System.Drawing.Point(169, 263);
            this.labelZoom20.Name = "labelZoom20";
            this.labelZoom20.Size = new System.Drawing.Size(65, 19);
            this.labelZoom20.TabIndex = 29;
            this.labelZoom20.Text = "幅度平滑";
            this.labelZoom20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelZoom19
            // 
            this.labelZoom19.AllowZoom = true;
            this.labelZoom19.AutoSize = true;
            this.labelZoom19.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom19.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom19.ForeColor = System.Drawing.Color.White;
            this.labelZoom19.Location = new System.Drawing.Point(197, 139);
            this.labelZoom19.Name = "labelZoom19";
            this.labelZoom19.Size = new System.Drawing.Size(37, 19);
            this.labelZoom19.TabIndex = 27;
            this.labelZoom19.Text = "平均";
            this.labelZoom19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btClose.FillColor = System.Drawing.Color.FromArgb(24, 26, 25);
            this.btClose.FillHoverColor = System.Drawing.Color.FromArgb(24, 26, 25);
            this.btClose.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btClose.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btClose.ForeColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btClose.ForeHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btClose.Location = new System.Drawing.Point(337, 399);
            this.btClose.Margin = new System.Windows.Forms.Padding(2, 3, 3, 3);
            this.btClose.MinimumSize = new System.Drawing.Size(1, 1);
            this.btClose.Name = "btClose";
            this.btClose.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btClose.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btClose.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btClose.Size = new System.Drawing.Size(80, 35);
            this.btClose.Style = Sunny.UI.UIStyle.Custom;
            this.btClose.StyleCustomMode = true;
            this.btClose.TabIndex = 35;
            this.btClose.Text = "关闭";
            this.btClose.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btClose.Visible = false;
            this.btClose.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // tbSave
            // 
            this.tbSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbSave.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.tbSave.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.tbSave.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.tbSave.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbSave.Location = new System.Drawing.Point(445, 399);
            this.tbSave.Margin = new System.Windows.Forms.Padding(3, 3, 2, 3);
            this.tbSave.MinimumSize = new System.Drawing.Size(1, 1);
            this.tbSave.Name = "tbSave";
            this.tbSave.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.tbSave.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.tbSave.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.tbSave.Size = new System.Drawing.Size(80, 35);
            this.tbSave.Style = Sunny.UI.UIStyle.Custom;
            this.tbSave.StyleCustomMode = true;
            this.tbSave.TabIndex = 34;
            this.tbSave.Text = "确定";
            this.tbSave.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbSave.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.tbSave.Click += new System.EventHandler(this.tbSave_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(24, 26, 25);
            this.tabPage4.Controls.Add(this.uiPanel3);
            this.tabPage4.Location = new System.Drawing.Point(0, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(538, 446);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "频谱";
            // 
            // uiPanel3
            // 
            this.uiPanel3.BackColor = System.Drawing.Color.Transparent;
            this.uiPanel3.Controls.Add(this.btClose);
            this.uiPanel3.Controls.Add(this.groupBoxShow);
            this.uiPanel3.Controls.Add(this.tbSave);
            this.uiPanel3.Controls.Add(this.uiPanel1);
            this.uiPanel3.Controls.Add(this.uiLabel2);
            this.uiPanel3.Controls.Add(this.uiLabel1);
            this.uiPanel3.Controls.Add(this.uiPanel2);
            this.uiPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel3.FillColor = System.Drawing.Color.Transparent;
            this.uiPanel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new System.Drawing.Point(0, 0);
            this.uiPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.RectColor = System.Drawing.Color.FromArgb(31, 59, 49);
            this.uiPanel3.Size = new System.Drawing.Size(538, 446);
            this.uiPanel3.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel3.StyleCustomMode = true;
            this.uiPanel3.TabIndex = 34;
            this.uiPanel3.Text = null;
            this.uiPanel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // groupBoxShow
            // 
            this.groupBoxShow.Controls.Add(this.labelZoom10);
            this.groupBoxShow.Controls.Add(this.rbBar);
            this.groupBoxShow.Controls.Add(this.rbLine);
            this.groupBoxShow.Controls.Add(this.cbBoxFreqScale);
            this.groupBoxShow.Controls.Add(this.rbBarAndLine);
            this.groupBoxShow.Controls.Add(this.labelZoom11);
            this.groupBoxShow.Enabled = false;
            this.groupBoxShow.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxShow.ForeColor = System.Drawing.Color.White;
            this.groupBoxShow.Location = new System.Drawing.Point(15, 370);
            this.groupBoxShow.Name = "groupBoxShow";
            this.groupBoxShow.Size = new System.Drawing.Size(237, 27);
            this.groupBoxShow.TabIndex = 1;
            this.groupBoxShow.TabStop = false;
            this.groupBoxShow.Text = "显示设置";
            this.groupBoxShow.Visible = false;
            // 
            // labelZoom10
            // 
            this.labelZoom10.AllowZoom = true;
            this.labelZoom10.AutoSize = true;
            this.labelZoom10.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom10.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom10.ForeColor = System.Drawing.Color.White;
            this.labelZoom10.Location = new System.Drawing.Point(38, 42);
            this.labelZoom10.Name = "labelZoom10";
            this.labelZoom10.Size = new System.Drawing.Size(65, 20);
            this.labelZoom10.TabIndex = 15;
            this.labelZoom10.Text = "带状数据";
            // 
            // rbBar
            // 
            this.rbBar.AutoSize = true;
            this.rbBar.Checked = true;
            this.rbBar.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbBar.Location = new System.Drawing.Point(116, 40);
            this.rbBar.Name = "rbBar";
            this.rbBar.Size = new System.Drawing.Size(53, 18);
            this.rbBar.TabIndex = 16;
            this.rbBar.TabStop = true;
            this.rbBar.Text = "柱形";
            this.rbBar.UseVisualStyleBackColor = true;
            this.rbBar.CheckedChanged += new System.EventHandler(this.rbBar_CheckedChanged);
            // 
            // rbLine
            // 
            this.rbLine.AutoSize = true;
            this.rbLine.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbLine.Location = new System.Drawing.Point(182, 40);
            this.rbLine.Name = "rbLine";
            this.rbLine.Size = new System.Drawing.Size(53, 18);
            this.rbLine.TabIndex = 17;
            this.rbLine.Text = "线形";
            this.rbLine.UseVisualStyleBackColor = true;
            this.rbLine.CheckedChanged += new System.EventHandler(this.rbLine_CheckedChanged);
            // 
            // cbBoxFreqScale
            // 
            this.cbBoxFreqScale.BackColor = System.Drawing.Color.Transparent;
            this.cbBoxFreqScale.BackColorExt = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbBoxFreqScale.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxFreqScale.ConerRadius = 5;
            this.cbBoxFreqScale.DropPanelHeight = -1;
            this.cbBoxFreqScale.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbBoxFreqScale.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBoxFreqScale.IsRadius = true;
            this.cbBoxFreqScale.IsShowRect = true;
            this.cbBoxFreqScale.ItemWidth = 70;
            this.cbBoxFreqScale.Location = new System.Drawing.Point(447, 28);
            this.cbBoxFreqScale.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbBoxFreqScale.Name = "cbBoxFreqScale";
            this.cbBoxFreqScale.RectColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbBoxFreqScale.RectWidth = 1;
            this.cbBoxFreqScale.SelectedIndex = -1;
            this.cbBoxFreqScale.SelectedValue = "";
            this.cbBoxFreqScale.Size = new System.Drawing.Size(124, 28);
            this.cbBoxFreqScale.Source = null;
            this.cbBoxFreqScale.TabIndex = 28;
            this.cbBoxFreqScale.TextValue = "";
            this.cbBoxFreqScale.TriangleColor = System.Drawing.Color.White;
            this.cbBoxFreqScale.SelectedChangedEvent += new System.EventHandler(this.cbBoxFreqScale_SelectedChangedEvent);
            // 
            // rbBarAndLine
            // 
            this.rbBarAndLine.AutoSize = true;
            this.rbBarAndLine.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbBarAndLine.Location = new System.Drawing.Point(249, 40);
            this.rbBarAndLine.Name = "rbBarAndLine";
            this.rbBarAndLine.Size = new System.Drawing.Size(95, 18);
            this.rbBarAndLine.TabIndex = 18;
            this.rbBarAndLine.Text = "柱形与线形";
            this.rbBarAndLine.UseVisualStyleBackColor = true;
            this.rbBarAndLine.CheckedChanged += new System.EventHandler(this.rbBarAndLine_CheckedChanged);
            // 
            // labelZoom11
            // 
            this.labelZoom11.AllowZoom = true;
            this.labelZoom11.AutoSize = true;
            this.labelZoom11.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom11.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom11.ForeColor = System.Drawing.Color.White;
            this.labelZoom11.Location = new System.Drawing.Point(366, 38);
            this.labelZoom11.Name = "labelZoom11";
            this.labelZoom11.Size = new System.Drawing.Size(65, 20);
            this.labelZoom11.TabIndex = 19;
            this.labelZoom11.Text = "频率刻度";
            // 
            // uiPanel1
            // 
            this.uiPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel1.Controls.Add(this.tbPeakLockTime);
            this.uiPanel1.Controls.Add(this.labelZoom9);
            this.uiPanel1.Controls.Add(this.switchPeakLock);
            this.uiPanel1.Controls.Add(this.switchPeakTrack);
            this.uiPanel1.Controls.Add(this.cbBoxPeakTypeNew);
            this.uiPanel1.Controls.Add(this.cbRTAAverageTimeNew);
            this.uiPanel1.Controls.Add(this.labelZoom4);
            this.uiPanel1.Controls.Add(this.cbBandingNew);
            this.uiPanel1.Controls.Add(this.labelZoom6);
            this.uiPanel1.Controls.Add(this.labelZoom7);
            this.uiPanel1.Controls.Add(this.labelZoom8);
            this.uiPanel1.Controls.Add(this.labelZoom5);
            this.uiPanel1.FillColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(4, 50);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel1.Size = new System.Drawing.Size(530, 115);
            this.uiPanel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel1.StyleCustomMode = true;
            this.uiPanel1.TabIndex = 31;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbPeakLockTime
            // 
            this.tbPeakLockTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPeakLockTime.ButtonSymbol = 61761;
            this.tbPeakLockTime.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbPeakLockTime.FillColor = System.Drawing.Color.FromArgb(29, 30, 30);
            this.tbPeakLockTime.FillDisableColor = System.Drawing.Color.LightGray;
            this.tbPeakLockTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbPeakLockTime.ForeColor = System.Drawing.Color.White;
            this.tbPeakLockTime.Location = new System.Drawing.Point(466, 71);
            this.tbPeakLockTime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbPeakLockTime.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbPeakLockTime.Name = "tbPeakLockTime";
            this.tbPeakLockTime.RectColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.tbPeakLockTime.ShowText = false;
            this.tbPeakLockTime.Size = new System.Drawing.Size(39, 22);
            this.tbPeakLockTime.Style = Sunny.UI.UIStyle.Custom;
            this.tbPeakLockTime.StyleCustomMode = true;
            this.tbPeakLockTime.TabIndex = 33;
            this.tbPeakLockTime.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.tbPeakLockTime.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.tbPeakLockTime.TextChanged += new System.EventHandler(this.tbPeakLockTime_TextChanged);
            // 
            // labelZoom9
            // 
            this.labelZoom9.AllowZoom = true;
            this.labelZoom9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelZoom9.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom9.ForeColor = System.Drawing.Color.White;
            this.labelZoom9.Location = new System.Drawing.Point(508, 72);
            this.labelZoom9.Name = "labelZoom9";
            this.labelZoom9.Size = new System.Drawing.Size(17, 20);
            this.labelZoom9.TabIndex = 14;
            this.labelZoom9.Text = "S";
            // 
            // switchPeakLock
            // 
            this.switchPeakLock.ActiveText = "";
            this.switchPeakLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchPeakLock.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.switchPeakLock.InActiveText = "";
            this.switchPeakLock.Location = new System.Drawing.Point(214, 73);
            this.switchPeakLock.MinimumSize = new System.Drawing.Size(1, 1);
            this.switchPeakLock.Name = "switchPeakLock";
            this.switchPeakLock.Size = new System.Drawing.Size(34, 16);
            this.switchPeakLock.Style = Sunny.UI.UIStyle.Custom;
            this.switchPeakLock.StyleCustomMode = true;
            this.switchPeakLock.TabIndex = 32;
            this.switchPeakLock.Text = "uiSwitch1";
            this.switchPeakLock.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.switchPeakLock.ValueChanged += new Sunny.UI.UISwitch.OnValueChanged(this.uiSwitch1_ValueChanged);
            // 
            // switchPeakTrack
            // 
            this.switchPeakTrack.ActiveText = "";
            this.switchPeakTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchPeakTrack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.switchPeakTrack.InActiveText = "";
            this.switchPeakTrack.Location = new System.Drawing.Point(92, 73);
            this.switchPeakTrack.MinimumSize = new System.Drawing.Size(1, 1);
            this.switchPeakTrack.Name = "switchPeakTrack";
            this.switchPeakTrack.Size = new System.Drawing.Size(34, 16);
            this.switchPeakTrack.Style = Sunny.UI.UIStyle.Custom;
            this.switchPeakTrack.StyleCustomMode = true;
            this.switchPeakTrack.TabIndex = 31;
            this.switchPeakTrack.Text = "uiSwitch1";
            this.switchPeakTrack.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.switchPeakTrack.ValueChanged += new Sunny.UI.UISwitch.OnValueChanged(this.switchPeakTrack_ValueChanged);
            // 
            // cbBoxPeakTypeNew
            // 
            this.cbBoxPeakTypeNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBoxPeakTypeNew.BackColor = System.Drawing.Color.Transparent;
            this.cbBoxPeakTypeNew.DataSource = null;
            this.cbBoxPeakTypeNew.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbBoxPeakTypeNew.DropDownWidth = 102;
            this.cbBoxPeakTypeNew.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbBoxPeakTypeNew.FillColor2 = System.Drawing.Color.Transparent;
            this.cbBoxPeakTypeNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBoxPeakTypeNew.ForeColor = System.Drawing.Color.White;
            this.cbBoxPeakTypeNew.ItemFillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbBoxPeakTypeNew.ItemForeColor = System.Drawing.Color.White;
            this.cbBoxPeakTypeNew.ItemHoverColor = System.Drawing.Color.FromArgb(112, 185, 185, 185);
            this.cbBoxPeakTypeNew.Items.AddRange(new object[] {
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
            this.cbBoxPeakTypeNew.ItemSelectBackColor = System.Drawing.Color.FromArgb(112, 185, 185, 185);
            this.cbBoxPeakTypeNew.ItemSelectForeColor = System.Drawing.Color.White;
            this.cbBoxPeakTypeNew.Location = new System.Drawing.Point(356, 71);
            this.cbBoxPeakTypeNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbBoxPeakTypeNew.MaxDropDownItems = 12;
            this.cbBoxPeakTypeNew.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbBoxPeakTypeNew.Name = "cbBoxPeakTypeNew";
            this.cbBoxPeakTypeNew.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbBoxPeakTypeNew.RectColor = System.Drawing.Color.White;
            this.cbBoxPeakTypeNew.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbBoxPeakTypeNew.Size = new System.Drawing.Size(102, 22);
            this.cbBoxPeakTypeNew.Style = Sunny.UI.UIStyle.Custom;
            this.cbBoxPeakTypeNew.StyleCustomMode = true;
            this.cbBoxPeakTypeNew.SymbolDropDown = 361656;
            this.cbBoxPeakTypeNew.SymbolNormal = 361655;
            this.cbBoxPeakTypeNew.TabIndex = 30;
            this.cbBoxPeakTypeNew.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbBoxPeakTypeNew.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbBoxPeakTypeNew.SelectedIndexChanged += new System.EventHandler(this.cbBoxPeakTypeNew_SelectedIndexChanged);
            // 
            // cbRTAAverageTimeNew
            // 
            this.cbRTAAverageTimeNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRTAAverageTimeNew.BackColor = System.Drawing.Color.Transparent;
            this.cbRTAAverageTimeNew.DataSource = null;
            this.cbRTAAverageTimeNew.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbRTAAverageTimeNew.DropDownWidth = 102;
            this.cbRTAAverageTimeNew.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbRTAAverageTimeNew.FillColor2 = System.Drawing.Color.Transparent;
            this.cbRTAAverageTimeNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbRTAAverageTimeNew.ForeColor = System.Drawing.Color.White;
            this.cbRTAAverageTimeNew.ItemFillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbRTAAverageTimeNew.ItemForeColor = System.Drawing.Color.White;
            this.cbRTAAverageTimeNew.ItemHoverColor = System.Drawing.Color.FromArgb(112, 185, 185, 185);
            this.cbRTAAverageTimeNew.Items.AddRange(new object[] {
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
            this.cbRTAAverageTimeNew.ItemSelectBackColor = System.Drawing.Color.FromArgb(112, 185, 185, 185);
            this.cbRTAAverageTimeNew.ItemSelectForeColor = System.Drawing.Color.White;
            this.cbRTAAverageTimeNew.Location = new System.Drawing.Point(356, 24);
            this.cbRTAAverageTimeNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbRTAAverageTimeNew.MaxDropDownItems = 12;
            this.cbRTAAverageTimeNew.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbRTAAverageTimeNew.Name = "cbRTAAverageTimeNew";
            this.cbRTAAverageTimeNew.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbRTAAverageTimeNew.RectColor = System.Drawing.Color.White;
            this.cbRTAAverageTimeNew.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbRTAAverageTimeNew.Size = new System.Drawing.Size(102, 22);
            this.cbRTAAverageTimeNew.Style = Sunny.UI.UIStyle.Custom;
            this.cbRTAAverageTimeNew.StyleCustomMode = true;
            this.cbRTAAverageTimeNew.SymbolDropDown = 361656;
            this.cbRTAAverageTimeNew.SymbolNormal = 361655;
            this.cbRTAAverageTimeNew.TabIndex = 29;
            this.cbRTAAverageTimeNew.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbRTAAverageTimeNew.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbRTAAverageTimeNew.SelectedIndexChanged += new System.EventHandler(this.cbRTAAverageTimeNew_SelectedIndexChanged);
            // 
            // labelZoom4
            // 
            this.labelZoom4.AllowZoom = true;
            this.labelZoom4.AutoSize = true;
            this.labelZoom4.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom4.ForeColor = System.Drawing.Color.White;
            this.labelZoom4.Location = new System.Drawing.Point(14, 25);
            this.labelZoom4.Name = "labelZoom4";
            this.labelZoom4.Size = new System.Drawing.Size(37, 20);
            this.labelZoom4.TabIndex = 3;
            this.labelZoom4.Text = "带宽";
            // 
            // cbBandingNew
            // 
            this.cbBandingNew.BackColor = System.Drawing.Color.Transparent;
            this.cbBandingNew.DataSource = null;
            this.cbBandingNew.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbBandingNew.DropDownWidth = 102;
            this.cbBandingNew.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbBandingNew.FillColor2 = System.Drawing.Color.Transparent;
            this.cbBandingNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBandingNew.ForeColor = System.Drawing.Color.White;
            this.cbBandingNew.ItemFillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbBandingNew.ItemForeColor = System.Drawing.Color.White;
            this.cbBandingNew.ItemHoverColor = System.Drawing.Color.FromArgb(112, 185, 185, 185);
            this.cbBandingNew.Items.AddRange(new object[] {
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
            this.cbBandingNew.ItemSelectBackColor = System.Drawing.Color.FromArgb(112, 185, 185, 185);
            this.cbBandingNew.ItemSelectForeColor = System.Drawing.Color.White;
            this.cbBandingNew.Location = new System.Drawing.Point(64, 24);
            this.cbBandingNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbBandingNew.MaxDropDownItems = 12;
            this.cbBandingNew.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbBandingNew.Name = "cbBandingNew";
            this.cbBandingNew.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbBandingNew.RectColor = System.Drawing.Color.White;
            this.cbBandingNew.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbBandingNew.Size = new System.Drawing.Size(102, 22);
            this.cbBandingNew.Style = Sunny.UI.UIStyle.Custom;
            this.cbBandingNew.StyleCustomMode = true;
            this.cbBandingNew.SymbolDropDown = 361656;
            this.cbBandingNew.SymbolNormal = 361655;
            this.cbBandingNew.TabIndex = 28;
            this.cbBandingNew.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbBandingNew.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbBandingNew.SelectedIndexChanged += new System.EventHandler(this.cbBandingNew_SelectedIndexChanged);
            // 
            // labelZoom6
            // 
            this.labelZoom6.AllowZoom = true;
            this.labelZoom6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelZoom6.AutoSize = true;
            this.labelZoom6.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom6.ForeColor = System.Drawing.Color.White;
            this.labelZoom6.Location = new System.Drawing.Point(14, 71);
            this.labelZoom6.Name = "labelZoom6";
            this.labelZoom6.Size = new System.Drawing.Size(65, 20);
            this.labelZoom6.TabIndex = 7;
            this.labelZoom6.Text = "峰值跟踪";
            // 
            // labelZoom7
            // 
            this.labelZoom7.AllowZoom = true;
            this.labelZoom7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelZoom7.AutoSize = true;
            this.labelZoom7.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom7.ForeColor = System.Drawing.Color.White;
            this.labelZoom7.Location = new System.Drawing.Point(136, 71);
            this.labelZoom7.Name = "labelZoom7";
            this.labelZoom7.Size = new System.Drawing.Size(65, 20);
            this.labelZoom7.TabIndex = 8;
            this.labelZoom7.Text = "峰值保持";
            // 
            // labelZoom8
            // 
            this.labelZoom8.AllowZoom = true;
            this.labelZoom8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelZoom8.AutoSize = true;
            this.labelZoom8.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom8.ForeColor = System.Drawing.Color.White;
            this.labelZoom8.Location = new System.Drawing.Point(278, 71);
            this.labelZoom8.Name = "labelZoom8";
            this.labelZoom8.Size = new System.Drawing.Size(65, 20);
            this.labelZoom8.TabIndex = 9;
            this.labelZoom8.Text = "峰值类型";
            // 
            // labelZoom5
            // 
            this.labelZoom5.AllowZoom = true;
            this.labelZoom5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelZoom5.AutoSize = true;
            this.labelZoom5.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom5.ForeColor = System.Drawing.Color.White;
            this.labelZoom5.Location = new System.Drawing.Point(306, 25);
            this.labelZoom5.Name = "labelZoom5";
            this.labelZoom5.Size = new System.Drawing.Size(37, 20);
            this.labelZoom5.TabIndex = 6;
            this.labelZoom5.Text = "平均";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.ForeColor = System.Drawing.Color.White;
            this.uiLabel2.Location = new System.Drawing.Point(23, 192);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(100, 23);
            this.uiLabel2.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel2.StyleCustomMode = true;
            this.uiLabel2.TabIndex = 33;
            this.uiLabel2.Text = "更多";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.ForeColor = System.Drawing.Color.White;
            this.uiLabel1.Location = new System.Drawing.Point(23, 22);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(100, 23);
            this.uiLabel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel1.StyleCustomMode = true;
            this.uiLabel1.TabIndex = 1;
            this.uiLabel1.Text = "常规";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPanel2
            // 
            this.uiPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel2.Controls.Add(this.uiLabel4);
            this.uiPanel2.Controls.Add(this.utbTHDThreshold);
            this.uiPanel2.Controls.Add(this.switchRTACalibration);
            this.uiPanel2.Controls.Add(this.labelZoom1);
            this.uiPanel2.Controls.Add(this.labelZoom3);
            this.uiPanel2.Controls.Add(this.cbBoxWindowTypeNew);
            this.uiPanel2.Controls.Add(this.cbBoxWeightingTypeNew);
            this.uiPanel2.Controls.Add(this.labelZoom12);
            this.uiPanel2.Controls.Add(this.labelZoom13);
            this.uiPanel2.FillColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.uiPanel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel2.Location = new System.Drawing.Point(4, 220);
            this.uiPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel2.Size = new System.Drawing.Size(530, 119);
            this.uiPanel2.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel2.StyleCustomMode = true;
            this.uiPanel2.TabIndex = 32;
            this.uiPanel2.Text = null;
            this.uiPanel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel4
            // 
            this.uiLabel4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel4.ForeColor = System.Drawing.Color.White;
            this.uiLabel4.Location = new System.Drawing.Point(196, 12);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(127, 23);
            this.uiLabel4.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel4.StyleCustomMode = true;
            this.uiLabel4.TabIndex = 37;
            this.uiLabel4.Text = "(100-10000)";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // utbTHDThreshold
            // 
            this.utbTHDThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.utbTHDThreshold.ButtonSymbol = 61761;
            this.utbTHDThreshold.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.utbTHDThreshold.FillColor = System.Drawing.Color.FromArgb(29, 30, 30);
            this.utbTHDThreshold.FillDisableColor = System.Drawing.Color.LightGray;
            this.utbTHDThreshold.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.utbTHDThreshold.ForeColor = System.Drawing.Color.White;
            this.utbTHDThreshold.HasMaximum = true;
            this.utbTHDThreshold.HasMinimum = true;
            this.utbTHDThreshold.Location = new System.Drawing.Point(134, 13);
            this.utbTHDThreshold.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.utbTHDThreshold.Maximum = 10000D;
            this.utbTHDThreshold.MaximumEnabled = true;
            this.utbTHDThreshold.MaxLength = 5;
            this.utbTHDThreshold.Minimum = 100D;
            this.utbTHDThreshold.MinimumEnabled = true;
            this.utbTHDThreshold.MinimumSize = new System.Drawing.Size(1, 16);
            this.utbTHDThreshold.Name = "utbTHDThreshold";
            this.utbTHDThreshold.RectColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.utbTHDThreshold.ShowText = false;
            this.utbTHDThreshold.Size = new System.Drawing.Size(54, 20);
            this.utbTHDThreshold.Style = Sunny.UI.UIStyle.Custom;
            this.utbTHDThreshold.StyleCustomMode = true;
            this.utbTHDThreshold.TabIndex = 36;
            this.utbTHDThreshold.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.utbTHDThreshold.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.utbTHDThreshold.TextChanged += new System.EventHandler(this.utbTHDThreshold_TextChanged);
            // 
            // switchRTACalibration
            // 
            this.switchRTACalibration.ActiveText = "";
            this.switchRTACalibration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchRTACalibration.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.switchRTACalibration.InActiveText = "";
            this.switchRTACalibration.Location = new System.Drawing.Point(196, 86);
            this.switchRTACalibration.MinimumSize = new System.Drawing.Size(1, 1);
            this.switchRTACalibration.Name = "switchRTACalibration";
            this.switchRTACalibration.Size = new System.Drawing.Size(34, 16);
            this.switchRTACalibration.Style = Sunny.UI.UIStyle.Custom;
            this.switchRTACalibration.StyleCustomMode = true;
            this.switchRTACalibration.TabIndex = 34;
            this.switchRTACalibration.Text = "uiSwitch1";
            this.switchRTACalibration.Visible = false;
            this.switchRTACalibration.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.switchRTACalibration.ValueChanged += new Sunny.UI.UISwitch.OnValueChanged(this.switchRTACalibration_ValueChanged);
            // 
            // labelZoom1
            // 
            this.labelZoom1.AllowZoom = true;
            this.labelZoom1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelZoom1.AutoSize = true;
            this.labelZoom1.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom1.ForeColor = System.Drawing.Color.White;
            this.labelZoom1.Location = new System.Drawing.Point(34, 84);
            this.labelZoom1.Name = "labelZoom1";
            this.labelZoom1.Size = new System.Drawing.Size(149, 20);
            this.labelZoom1.TabIndex = 33;
            this.labelZoom1.Text = "是否应用声压级校准值";
            this.labelZoom1.Visible = false;
            // 
            // labelZoom3
            // 
            this.labelZoom3.AllowZoom = true;
            this.labelZoom3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelZoom3.AutoSize = true;
            this.labelZoom3.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom3.ForeColor = System.Drawing.Color.White;
            this.labelZoom3.Location = new System.Drawing.Point(36, 13);
            this.labelZoom3.Name = "labelZoom3";
            this.labelZoom3.Size = new System.Drawing.Size(93, 20);
            this.labelZoom3.TabIndex = 35;
            this.labelZoom3.Text = "啸叫检测阈值";
            // 
            // cbBoxWindowTypeNew
            // 
            this.cbBoxWindowTypeNew.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbBoxWindowTypeNew.BackColor = System.Drawing.Color.Transparent;
            this.cbBoxWindowTypeNew.DataSource = null;
            this.cbBoxWindowTypeNew.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbBoxWindowTypeNew.DropDownWidth = 102;
            this.cbBoxWindowTypeNew.Enabled = false;
            this.cbBoxWindowTypeNew.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbBoxWindowTypeNew.FillColor2 = System.Drawing.Color.Transparent;
            this.cbBoxWindowTypeNew.FillDisableColor = System.Drawing.Color.Gray;
            this.cbBoxWindowTypeNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBoxWindowTypeNew.ForeColor = System.Drawing.Color.White;
            this.cbBoxWindowTypeNew.ForeDisableColor = System.Drawing.Color.White;
            this.cbBoxWindowTypeNew.ItemFillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbBoxWindowTypeNew.ItemForeColor = System.Drawing.Color.White;
            this.cbBoxWindowTypeNew.ItemHoverColor = System.Drawing.Color.FromArgb(112, 185, 185, 185);
            this.cbBoxWindowTypeNew.Items.AddRange(new object[] {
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
            this.cbBoxWindowTypeNew.ItemSelectBackColor = System.Drawing.Color.FromArgb(112, 185, 185, 185);
            this.cbBoxWindowTypeNew.ItemSelectForeColor = System.Drawing.Color.White;
            this.cbBoxWindowTypeNew.Location = new System.Drawing.Point(356, 54);
            this.cbBoxWindowTypeNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbBoxWindowTypeNew.MaxDropDownItems = 12;
            this.cbBoxWindowTypeNew.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbBoxWindowTypeNew.Name = "cbBoxWindowTypeNew";
            this.cbBoxWindowTypeNew.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbBoxWindowTypeNew.RectColor = System.Drawing.Color.White;
            this.cbBoxWindowTypeNew.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbBoxWindowTypeNew.Size = new System.Drawing.Size(102, 22);
            this.cbBoxWindowTypeNew.Style = Sunny.UI.UIStyle.Custom;
            this.cbBoxWindowTypeNew.StyleCustomMode = true;
            this.cbBoxWindowTypeNew.SymbolDropDown = 361656;
            this.cbBoxWindowTypeNew.SymbolNormal = 361655;
            this.cbBoxWindowTypeNew.TabIndex = 32;
            this.cbBoxWindowTypeNew.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbBoxWindowTypeNew.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbBoxWindowTypeNew.SelectedIndexChanged += new System.EventHandler(this.cbBoxWindowTypeNew_SelectedIndexChanged);
            // 
            // cbBoxWeightingTypeNew
            // 
            this.cbBoxWeightingTypeNew.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbBoxWeightingTypeNew.BackColor = System.Drawing.Color.Transparent;
            this.cbBoxWeightingTypeNew.DataSource = null;
            this.cbBoxWeightingTypeNew.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbBoxWeightingTypeNew.DropDownWidth = 102;
            this.cbBoxWeightingTypeNew.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbBoxWeightingTypeNew.FillColor2 = System.Drawing.Color.Transparent;
            this.cbBoxWeightingTypeNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBoxWeightingTypeNew.ForeColor = System.Drawing.Color.White;
            this.cbBoxWeightingTypeNew.ItemFillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbBoxWeightingTypeNew.ItemForeColor = System.Drawing.Color.White;
            this.cbBoxWeightingTypeNew.ItemHoverColor = System.Drawing.Color.FromArgb(112, 185, 185, 185);
            this.cbBoxWeightingTypeNew.Items.AddRange(new object[] {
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
            this.cbBoxWeightingTypeNew.ItemSelectBackColor = System.Drawing.Color.FromArgb(112, 185, 185, 185);
            this.cbBoxWeightingTypeNew.ItemSelectForeColor = System.Drawing.Color.White;
            this.cbBoxWeightingTypeNew.Location = new System.Drawing.Point(86, 54);
            this.cbBoxWeightingTypeNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbBoxWeightingTypeNew.MaxDropDownItems = 12;
            this.cbBoxWeightingTypeNew.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbBoxWeightingTypeNew.Name = "cbBoxWeightingTypeNew";
            this.cbBoxWeightingTypeNew.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbBoxWeightingTypeNew.RectColor = System.Drawing.Color.White;
            this.cbBoxWeightingTypeNew.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbBoxWeightingTypeNew.Size = new System.Drawing.Size(102, 22);
            this.cbBoxWeightingTypeNew.Style = Sunny.UI.UIStyle.Custom;
            this.cbBoxWeightingTypeNew.StyleCustomMode = true;
            this.cbBoxWeightingTypeNew.SymbolDropDown = 361656;
            this.cbBoxWeightingTypeNew.SymbolNormal = 361655;
            this.cbBoxWeightingTypeNew.TabIndex = 31;
            this.cbBoxWeightingTypeNew.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbBoxWeightingTypeNew.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbBoxWeightingTypeNew.SelectedIndexChanged += new System.EventHandler(this.cbBoxWeightingTypeNew_SelectedIndexChanged);
            // 
            // labelZoom12
            // 
            this.labelZoom12.AllowZoom = true;
            this.labelZoom12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelZoom12.AutoSize = true;
            this.labelZoom12.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom12.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom12.ForeColor = System.Drawing.Color.White;
            this.labelZoom12.Location = new System.Drawing.Point(36, 55);
            this.labelZoom12.Name = "labelZoom12";
            this.labelZoom12.Size = new System.Drawing.Size(37, 20);
            this.labelZoom12.TabIndex = 21;
            this.labelZoom12.Text = "计权";
            // 
            // labelZoom13
            // 
            this.labelZoom13.AllowZoom = true;
            this.labelZoom13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelZoom13.AutoSize = true;
            this.labelZoom13.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom13.ForeColor = System.Drawing.Color.White;
            this.labelZoom13.Location = new System.Drawing.Point(292, 55);
            this.labelZoom13.Name = "labelZoom13";
            this.labelZoom13.Size = new System.Drawing.Size(51, 20);
            this.labelZoom13.TabIndex = 23;
            this.labelZoom13.Text = "数据窗";
            // 
            // uiTabControl1
            // 
            this.uiTabControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiTabControl1.Controls.Add(this.tabPage1);
            this.uiTabControl1.Controls.Add(this.tabPage4);
            this.uiTabControl1.Controls.Add(this.tabPage6);
            this.uiTabControl1.Controls.Add(this.tabPage2);
            this.uiTabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.uiTabControl1.FillColor = System.Drawing.Color.FromArgb(24, 26, 25);
            this.uiTabControl1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTabControl1.ItemSize = new System.Drawing.Size(110, 22);
            this.uiTabControl1.Location = new System.Drawing.Point(12, 42);
            this.uiTabControl1.MainPage = "";
            this.uiTabControl1.MenuStyle = Sunny.UI.UIMenuStyle.Custom;
            this.uiTabControl1.Name = "uiTabControl1";
            this.uiTabControl1.SelectedIndex = 0;
            this.uiTabControl1.Size = new System.Drawing.Size(538, 468);
            this.uiTabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.uiTabControl1.Style = Sunny.UI.UIStyle.Custom;
            this.uiTabControl1.StyleCustomMode = true;
            this.uiTabControl1.TabBackColor = System.Drawing.Color.FromArgb(24, 26, 25);
            this.uiTabControl1.TabIndex = 36;
            this.uiTabControl1.TabSelectedColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.uiTabControl1.TabSelectedForeColor = System.Drawing.Color.White;
            this.uiTabControl1.TabSelectedHighColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.uiTabControl1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTabControl1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(24, 26, 25);
            this.tabPage1.Controls.Add(this.uiPanel5);
            this.tabPage1.Location = new System.Drawing.Point(0, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(538, 446);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "声卡模式";
            // 
            // uiPanel5
            // 
            this.uiPanel5.Controls.Add(this.rbWAVE);
            this.uiPanel5.Controls.Add(this.btnASIO);
            this.uiPanel5.Controls.Add(this.rbASIO);
            this.uiPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel5.FillColor = System.Drawing.Color.Transparent;
            this.uiPanel5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel5.Location = new System.Drawing.Point(0, 0);
            this.uiPanel5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel5.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel5.Name = "uiPanel5";
            this.uiPanel5.RectColor = System.Drawing.Color.FromArgb(31, 59, 49);
            this.uiPanel5.Size = new System.Drawing.Size(538, 446);
            this.uiPanel5.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel5.StyleCustomMode = true;
            this.uiPanel5.TabIndex = 82;
            this.uiPanel5.Text = null;
            this.uiPanel5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbWAVE
            // 
            this.rbWAVE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbWAVE.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbWAVE.ForeColor = System.Drawing.Color.White;
            this.rbWAVE.Location = new System.Drawing.Point(186, 29);
            this.rbWAVE.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbWAVE.Name = "rbWAVE";
            this.rbWAVE.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rbWAVE.RadioButtonColor = System.Drawing.Color.White;
            this.rbWAVE.Size = new System.Drawing.Size(86, 29);
            this.rbWAVE.Style = Sunny.UI.UIStyle.Custom;
            this.rbWAVE.StyleCustomMode = true;
            this.rbWAVE.TabIndex = 83;
            this.rbWAVE.Text = "WAVE";
            this.rbWAVE.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnASIO
            // 
            this.btnASIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnASIO.BackColor = System.Drawing.Color.Transparent;
            this.btnASIO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnASIO.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnASIO.FillColor2 = System.Drawing.Color.FromArgb(65, 159, 128);
            this.btnASIO.FillDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btnASIO.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnASIO.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnASIO.FillSelectedColor = System.Drawing.Color.FromArgb(65, 159, 128);
            this.btnASIO.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnASIO.ForeDisableColor = System.Drawing.Color.White;
            this.btnASIO.Location = new System.Drawing.Point(445, 398);
            this.btnASIO.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnASIO.Name = "btnASIO";
            this.btnASIO.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnASIO.RectDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btnASIO.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnASIO.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnASIO.RectSelectedColor = System.Drawing.Color.Transparent;
            this.btnASIO.Size = new System.Drawing.Size(80, 35);
            this.btnASIO.Style = Sunny.UI.UIStyle.Custom;
            this.btnASIO.StyleCustomMode = true;
            this.btnASIO.TabIndex = 79;
            this.btnASIO.Text = "确定";
            this.btnASIO.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnASIO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnASIO.Click += new System.EventHandler(this.btnASIO_Click);
            // 
            // rbASIO
            // 
            this.rbASIO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbASIO.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbASIO.ForeColor = System.Drawing.Color.White;
            this.rbASIO.Location = new System.Drawing.Point(42, 29);
            this.rbASIO.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbASIO.Name = "rbASIO";
            this.rbASIO.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rbASIO.RadioButtonColor = System.Drawing.Color.White;
            this.rbASIO.Size = new System.Drawing.Size(86, 29);
            this.rbASIO.Style = Sunny.UI.UIStyle.Custom;
            this.rbASIO.StyleCustomMode = true;
            this.rbASIO.TabIndex = 82;
            this.rbASIO.Text = "ASIO";
            this.rbASIO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(24, 26, 25);
            this.tabPage6.Controls.Add(this.uiPanel4);
            this.tabPage6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage6.Location = new System.Drawing.Point(0, 40);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(200, 60);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "传递函数";
            // 
            // uiPanel4
            // 
            this.uiPanel4.Controls.Add(this.SwitchAutoStopPlay);
            this.uiPanel4.Controls.Add(this.labelZoom14);
            this.uiPanel4.Controls.Add(this.uiButton1);
            this.uiPanel4.Controls.Add(this.uiButton2);
            this.uiPanel4.Controls.Add(this.labelZoom19);
            this.uiPanel4.Controls.Add(this.cbTFOrderSmoothNew);
            this.uiPanel4.Controls.Add(this.labelZoom20);
            this.uiPanel4.Controls.Add(this.cbTFPhaseSmoothNew);
            this.uiPanel4.Controls.Add(this.labelZoom21);
            this.uiPanel4.Controls.Add(this.cbTFAverageTimeNew);
            this.uiPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel4.FillColor = System.Drawing.Color.Transparent;
            this.uiPanel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel4.Location = new System.Drawing.Point(0, 0);
            this.uiPanel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel4.Name = "uiPanel4";
            this.uiPanel4.RectColor = System.Drawing.Color.FromArgb(31, 59, 49);
            this.uiPanel4.Size = new System.Drawing.Size(200, 60);
            this.uiPanel4.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel4.StyleCustomMode = true;
            this.uiPanel4.TabIndex = 36;
            this.uiPanel4.Text = null;
            this.uiPanel4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // SwitchAutoStopPlay
            // 
            this.SwitchAutoStopPlay.ActiveText = "";
            this.SwitchAutoStopPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SwitchAutoStopPlay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SwitchAutoStopPlay.InActiveText = "";
            this.SwitchAutoStopPlay.Location = new System.Drawing.Point(-91, 317);
            this.SwitchAutoStopPlay.MinimumSize = new System.Drawing.Size(1, 1);
            this.SwitchAutoStopPlay.Name = "SwitchAutoStopPlay";
            this.SwitchAutoStopPlay.Size = new System.Drawing.Size(34, 16);
            this.SwitchAutoStopPlay.Style = Sunny.UI.UIStyle.Custom;
            this.SwitchAutoStopPlay.StyleCustomMode = true;
            this.SwitchAutoStopPlay.TabIndex = 39;
            this.SwitchAutoStopPlay.Text = "uiSwitch1";
            this.SwitchAutoStopPlay.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.SwitchAutoStopPlay.ValueChanged += new Sunny.UI.UISwitch.OnValueChanged(this.SwitchAutoStopPlay_ValueChanged);
            // 
            // labelZoom14
            // 
            this.labelZoom14.AllowZoom = true;
            this.labelZoom14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelZoom14.AutoSize = true;
            this.labelZoom14.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.labelZoom14.ForeColor = System.Drawing.Color.White;
            this.labelZoom14.Location = new System.Drawing.Point(71, -71);
            this.labelZoom14.Name = "labelZoom14";
            this.labelZoom14.Size = new System.Drawing.Size(163, 19);
            this.labelZoom14.TabIndex = 38;
            this.labelZoom14.Text = "数据捕获时粉噪自动停止";
            // 
            // uiButton1
            // 
            this.uiButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton1.FillColor = System.Drawing.Color.FromArgb(24, 26, 25);
            this.uiButton1.FillHoverColor = System.Drawing.Color.FromArgb(24, 26, 25);
            this.uiButton1.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.uiButton1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton1.ForeColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.uiButton1.ForeHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.uiButton1.Location = new System.Drawing.Point(-1, 12);
            this.uiButton1.Margin = new System.Windows.Forms.Padding(2, 3, 3, 3);
            this.uiButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.uiButton1.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.uiButton1.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.uiButton1.Size = new System.Drawing.Size(80, 35);
            this.uiButton1.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton1.StyleCustomMode = true;
            this.uiButton1.TabIndex = 37;
            this.uiButton1.Text = "关闭";
            this.uiButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton1.Visible = false;
            this.uiButton1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.uiButton1.Click += new System.EventHandler(this.btClose_Click);
            // 
            // uiButton2
            // 
            this.uiButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton2.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.uiButton2.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.uiButton2.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.uiButton2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton2.Location = new System.Drawing.Point(107, 12);
            this.uiButton2.Margin = new System.Windows.Forms.Padding(3, 3, 2, 3);
            this.uiButton2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.uiButton2.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.uiButton2.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.uiButton2.Size = new System.Drawing.Size(80, 35);
            this.uiButton2.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton2.StyleCustomMode = true;
            this.uiButton2.TabIndex = 36;
            this.uiButton2.Text = "确定";
            this.uiButton2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.uiButton2.Click += new System.EventHandler(this.tbSave_Click);
            // 
            // cbTFOrderSmoothNew
            // 
            this.cbTFOrderSmoothNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTFOrderSmoothNew.BackColor = System.Drawing.Color.Transparent;
            this.cbTFOrderSmoothNew.DataSource = null;
            this.cbTFOrderSmoothNew.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbTFOrderSmoothNew.DropDownWidth = 122;
            this.cbTFOrderSmoothNew.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbTFOrderSmoothNew.FillColor2 = System.Drawing.Color.Transparent;
            this.cbTFOrderSmoothNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbTFOrderSmoothNew.ForeColor = System.Drawing.Color.White;
            this.cbTFOrderSmoothNew.ItemFillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbTFOrderSmoothNew.ItemForeColor = System.Drawing.Color.White;
            this.cbTFOrderSmoothNew.ItemHoverColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbTFOrderSmoothNew.Items.AddRange(new object[] {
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
            this.cbTFOrderSmoothNew.ItemSelectBackColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbTFOrderSmoothNew.ItemSelectForeColor = System.Drawing.Color.White;
            this.cbTFOrderSmoothNew.Location = new System.Drawing.Point(-91, 262);
            this.cbTFOrderSmoothNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbTFOrderSmoothNew.MaxDropDownItems = 12;
            this.cbTFOrderSmoothNew.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbTFOrderSmoothNew.Name = "cbTFOrderSmoothNew";
            this.cbTFOrderSmoothNew.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbTFOrderSmoothNew.RectColor = System.Drawing.Color.White;
            this.cbTFOrderSmoothNew.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbTFOrderSmoothNew.Size = new System.Drawing.Size(122, 22);
            this.cbTFOrderSmoothNew.Style = Sunny.UI.UIStyle.Custom;
            this.cbTFOrderSmoothNew.StyleCustomMode = true;
            this.cbTFOrderSmoothNew.SymbolDropDown = 361656;
            this.cbTFOrderSmoothNew.SymbolNormal = 361655;
            this.cbTFOrderSmoothNew.TabIndex = 35;
            this.cbTFOrderSmoothNew.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbTFOrderSmoothNew.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbTFOrderSmoothNew.SelectedIndexChanged += new System.EventHandler(this.cbTFOrderSmoothNew_SelectedIndexChanged);
            // 
            // cbTFPhaseSmoothNew
            // 
            this.cbTFPhaseSmoothNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTFPhaseSmoothNew.BackColor = System.Drawing.Color.Transparent;
            this.cbTFPhaseSmoothNew.DataSource = null;
            this.cbTFPhaseSmoothNew.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbTFPhaseSmoothNew.DropDownWidth = 122;
            this.cbTFPhaseSmoothNew.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbTFPhaseSmoothNew.FillColor2 = System.Drawing.Color.Transparent;
            this.cbTFPhaseSmoothNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbTFPhaseSmoothNew.ForeColor = System.Drawing.Color.White;
            this.cbTFPhaseSmoothNew.ItemFillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbTFPhaseSmoothNew.ItemForeColor = System.Drawing.Color.White;
            this.cbTFPhaseSmoothNew.ItemHoverColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbTFPhaseSmoothNew.Items.AddRange(new object[] {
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
            this.cbTFPhaseSmoothNew.ItemSelectBackColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbTFPhaseSmoothNew.ItemSelectForeColor = System.Drawing.Color.White;
            this.cbTFPhaseSmoothNew.Location = new System.Drawing.Point(-91, 200);
            this.cbTFPhaseSmoothNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbTFPhaseSmoothNew.MaxDropDownItems = 12;
            this.cbTFPhaseSmoothNew.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbTFPhaseSmoothNew.Name = "cbTFPhaseSmoothNew";
            this.cbTFPhaseSmoothNew.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbTFPhaseSmoothNew.RectColor = System.Drawing.Color.White;
            this.cbTFPhaseSmoothNew.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbTFPhaseSmoothNew.Size = new System.Drawing.Size(122, 22);
            this.cbTFPhaseSmoothNew.Style = Sunny.UI.UIStyle.Custom;
            this.cbTFPhaseSmoothNew.StyleCustomMode = true;
            this.cbTFPhaseSmoothNew.SymbolDropDown = 361656;
            this.cbTFPhaseSmoothNew.SymbolNormal = 361655;
            this.cbTFPhaseSmoothNew.TabIndex = 34;
            this.cbTFPhaseSmoothNew.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbTFPhaseSmoothNew.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbTFPhaseSmoothNew.SelectedIndexChanged += new System.EventHandler(this.cbTFPhaseSmoothNew_SelectedIndexChanged);
            // 
            // cbTFAverageTimeNew
            // 
            this.cbTFAverageTimeNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTFAverageTimeNew.BackColor = System.Drawing.Color.Transparent;
            this.cbTFAverageTimeNew.DataSource = null;
            this.cbTFAverageTimeNew.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbTFAverageTimeNew.DropDownWidth = 122;
            this.cbTFAverageTimeNew.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbTFAverageTimeNew.FillColor2 = System.Drawing.Color.Transparent;
            this.cbTFAverageTimeNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbTFAverageTimeNew.ForeColor = System.Drawing.Color.White;
            this.cbTFAverageTimeNew.ItemFillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbTFAverageTimeNew.ItemForeColor = System.Drawing.Color.White;
            this.cbTFAverageTimeNew.ItemHoverColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbTFAverageTimeNew.Items.AddRange(new object[] {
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
            this.cbTFAverageTimeNew.ItemSelectBackColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbTFAverageTimeNew.ItemSelectForeColor = System.Drawing.Color.White;
            this.cbTFAverageTimeNew.Location = new System.Drawing.Point(-91, 138);
            this.cbTFAverageTimeNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbTFAverageTimeNew.MaxDropDownItems = 12;
            this.cbTFAverageTimeNew.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbTFAverageTimeNew.Name = "cbTFAverageTimeNew";
            this.cbTFAverageTimeNew.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbTFAverageTimeNew.RectColor = System.Drawing.Color.White;
            this.cbTFAverageTimeNew.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbTFAverageTimeNew.Size = new System.Drawing.Size(122, 22);
            this.cbTFAverageTimeNew.Style = Sunny.UI.UIStyle.Custom;
            this.cbTFAverageTimeNew.StyleCustomMode = true;
            this.cbTFAverageTimeNew.SymbolDropDown = 361656;
            this.cbTFAverageTimeNew.SymbolNormal = 361655;
            this.cbTFAverageTimeNew.TabIndex = 33;
            this.cbTFAverageTimeNew.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbTFAverageTimeNew.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbTFAverageTimeNew.SelectedIndexChanged += new System.EventHandler(this.cbTFAverageTimeNew_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(24, 26, 25);
            this.tabPage2.Controls.Add(this.uiPanel6);
            this.tabPage2.Location = new System.Drawing.Point(0, 40);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(200, 60);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "混响时间";
            // 
            // uiPanel6
            // 
            this.uiPanel6.Controls.Add(this.uiPanel7);
            this.uiPanel6.Controls.Add(this.btReverberationTime);
            this.uiPanel6.Controls.Add(this.uiLabel3);
            this.uiPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel6.FillColor = System.Drawing.Color.Transparent;
            this.uiPanel6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel6.Location = new System.Drawing.Point(0, 0);
            this.uiPanel6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel6.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel6.Name = "uiPanel6";
            this.uiPanel6.RectColor = System.Drawing.Color.FromArgb(31, 59, 49);
            this.uiPanel6.Size = new System.Drawing.Size(200, 60);
            this.uiPanel6.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel6.StyleCustomMode = true;
            this.uiPanel6.TabIndex = 103;
            this.uiPanel6.Text = null;
            this.uiPanel6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel6.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPanel7
            // 
            this.uiPanel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel7.Controls.Add(this.cbFrequencySweepDuration);
            this.uiPanel7.Controls.Add(this.label1);
            this.uiPanel7.Controls.Add(this.rbT20);
            this.uiPanel7.Controls.Add(this.cbMeanNoiseTime);
            this.uiPanel7.Controls.Add(this.label3);
            this.uiPanel7.Controls.Add(this.rbT30);
            this.uiPanel7.Controls.Add(this.label2);
            this.uiPanel7.FillColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.uiPanel7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel7.Location = new System.Drawing.Point(4, -143);
            this.uiPanel7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel7.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel7.Name = "uiPanel7";
            this.uiPanel7.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel7.Size = new System.Drawing.Size(192, 115);
            this.uiPanel7.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel7.StyleCustomMode = true;
            this.uiPanel7.TabIndex = 103;
            this.uiPanel7.Text = null;
            this.uiPanel7.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel7.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbFrequencySweepDuration
            // 
            this.cbFrequencySweepDuration.BackColor = System.Drawing.Color.Transparent;
            this.cbFrequencySweepDuration.DataSource = null;
            this.cbFrequencySweepDuration.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbFrequencySweepDuration.DropDownWidth = 112;
            this.cbFrequencySweepDuration.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbFrequencySweepDuration.FillColor2 = System.Drawing.Color.FromArgb(242, 242, 244);
            this.cbFrequencySweepDuration.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbFrequencySweepDuration.ForeColor = System.Drawing.Color.White;
            this.cbFrequencySweepDuration.ItemFillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbFrequencySweepDuration.ItemForeColor = System.Drawing.Color.White;
            this.cbFrequencySweepDuration.ItemHoverColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbFrequencySweepDuration.ItemSelectBackColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbFrequencySweepDuration.ItemSelectForeColor = System.Drawing.Color.FromArgb(242, 242, 244);
            this.cbFrequencySweepDuration.Location = new System.Drawing.Point(139, 23);
            this.cbFrequencySweepDuration.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbFrequencySweepDuration.MaxDropDownItems = 12;
            this.cbFrequencySweepDuration.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbFrequencySweepDuration.Name = "cbFrequencySweepDuration";
            this.cbFrequencySweepDuration.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbFrequencySweepDuration.RectColor = System.Drawing.Color.White;
            this.cbFrequencySweepDuration.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbFrequencySweepDuration.Size = new System.Drawing.Size(112, 25);
            this.cbFrequencySweepDuration.Style = Sunny.UI.UIStyle.Custom;
            this.cbFrequencySweepDuration.StyleCustomMode = true;
            this.cbFrequencySweepDuration.SymbolDropDown = 361656;
            this.cbFrequencySweepDuration.SymbolNormal = 361655;
            this.cbFrequencySweepDuration.TabIndex = 96;
            this.cbFrequencySweepDuration.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbFrequencySweepDuration.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(288, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 20);
            this.label1.TabIndex = 97;
            this.label1.Text = "噪声平均时间";
            // 
            // rbT20
            // 
            this.rbT20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbT20.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbT20.ForeColor = System.Drawing.Color.White;
            this.rbT20.Location = new System.Drawing.Point(139, 67);
            this.rbT20.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbT20.Name = "rbT20";
            this.rbT20.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rbT20.RadioButtonColor = System.Drawing.Color.White;
            this.rbT20.Size = new System.Drawing.Size(112, 29);
            this.rbT20.Style = Sunny.UI.UIStyle.Custom;
            this.rbT20.StyleCustomMode = true;
            this.rbT20.TabIndex = 99;
            this.rbT20.Text = "T20 35dB";
            this.rbT20.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbMeanNoiseTime
            // 
            this.cbMeanNoiseTime.BackColor = System.Drawing.Color.Transparent;
            this.cbMeanNoiseTime.DataSource = null;
            this.cbMeanNoiseTime.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbMeanNoiseTime.DropDownWidth = 112;
            this.cbMeanNoiseTime.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbMeanNoiseTime.FillColor2 = System.Drawing.Color.FromArgb(242, 242, 244);
            this.cbMeanNoiseTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbMeanNoiseTime.ForeColor = System.Drawing.Color.White;
            this.cbMeanNoiseTime.ItemFillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbMeanNoiseTime.ItemForeColor = System.Drawing.Color.White;
            this.cbMeanNoiseTime.ItemHoverColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbMeanNoiseTime.Items.AddRange(new object[] {
            "快",
            "中",
            "慢"});
            this.cbMeanNoiseTime.ItemSelectBackColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbMeanNoiseTime.ItemSelectForeColor = System.Drawing.Color.FromArgb(242, 242, 244);
            this.cbMeanNoiseTime.Location = new System.Drawing.Point(394, 23);
            this.cbMeanNoiseTime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbMeanNoiseTime.MaxDropDownItems = 12;
            this.cbMeanNoiseTime.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbMeanNoiseTime.Name = "cbMeanNoiseTime";
            this.cbMeanNoiseTime.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbMeanNoiseTime.RectColor = System.Drawing.Color.White;
            this.cbMeanNoiseTime.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbMeanNoiseTime.Size = new System.Drawing.Size(112, 25);
            this.cbMeanNoiseTime.Style = Sunny.UI.UIStyle.Custom;
            this.cbMeanNoiseTime.StyleCustomMode = true;
            this.cbMeanNoiseTime.SymbolDropDown = 361656;
            this.cbMeanNoiseTime.SymbolNormal = 361655;
            this.cbMeanNoiseTime.TabIndex = 98;
            this.cbMeanNoiseTime.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbMeanNoiseTime.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(33, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 101;
            this.label3.Text = "信噪比阈值";
            // 
            // rbT30
            // 
            this.rbT30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbT30.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbT30.ForeColor = System.Drawing.Color.White;
            this.rbT30.Location = new System.Drawing.Point(288, 67);
            this.rbT30.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbT30.Name = "rbT30";
            this.rbT30.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rbT30.RadioButtonColor = System.Drawing.Color.White;
            this.rbT30.Size = new System.Drawing.Size(108, 29);
            this.rbT30.Style = Sunny.UI.UIStyle.Custom;
            this.rbT30.StyleCustomMode = true;
            this.rbT30.TabIndex = 100;
            this.rbT30.Text = "T30 45dB";
            this.rbT30.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(33, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 20);
            this.label2.TabIndex = 95;
            this.label2.Text = "扫频时间长度";
            // 
            // btReverberationTime
            // 
            this.btReverberationTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btReverberationTime.BackColor = System.Drawing.Color.Transparent;
            this.btReverberationTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReverberationTime.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btReverberationTime.FillColor2 = System.Drawing.Color.FromArgb(65, 159, 128);
            this.btReverberationTime.FillDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btReverberationTime.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btReverberationTime.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btReverberationTime.FillSelectedColor = System.Drawing.Color.FromArgb(65, 159, 128);
            this.btReverberationTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btReverberationTime.ForeDisableColor = System.Drawing.Color.White;
            this.btReverberationTime.Location = new System.Drawing.Point(107, 12);
            this.btReverberationTime.MinimumSize = new System.Drawing.Size(1, 1);
            this.btReverberationTime.Name = "btReverberationTime";
            this.btReverberationTime.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btReverberationTime.RectDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btReverberationTime.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btReverberationTime.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btReverberationTime.RectSelectedColor = System.Drawing.Color.Transparent;
            this.btReverberationTime.Size = new System.Drawing.Size(80, 35);
            this.btReverberationTime.Style = Sunny.UI.UIStyle.Custom;
            this.btReverberationTime.StyleCustomMode = true;
            this.btReverberationTime.TabIndex = 102;
            this.btReverberationTime.Text = "确定";
            this.btReverberationTime.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btReverberationTime.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btReverberationTime.Click += new System.EventHandler(this.btReverberationTime_Click);
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.ForeColor = System.Drawing.Color.White;
            this.uiLabel3.Location = new System.Drawing.Point(23, 22);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(100, 23);
            this.uiLabel3.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel3.StyleCustomMode = true;
            this.uiLabel3.TabIndex = 2;
            this.uiLabel3.Text = "参数设置";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.tableLayoutPanel3.ColumnCount = 7;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel3.Controls.Add(this.labelZoom2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.pbExit, 6, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(562, 25);
            this.tableLayoutPanel3.TabIndex = 37;
            this.tableLayoutPanel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel3_MouseDown);
            this.tableLayoutPanel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel3_MouseMove);
            // 
            // labelZoom2
            // 
            this.labelZoom2.AllowZoom = true;
            this.labelZoom2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelZoom2.AutoSize = true;
            this.labelZoom2.BackColor = System.Drawing.Color.Transparent;
            this.labelZoom2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZoom2.ForeColor = System.Drawing.Color.White;
            this.labelZoom2.Location = new System.Drawing.Point(3, 2);
            this.labelZoom2.Name = "labelZoom2";
            this.labelZoom2.Size = new System.Drawing.Size(65, 20);
            this.labelZoom2.TabIndex = 38;
            this.labelZoom2.Text = "偏好设置";
            this.labelZoom2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelZoom2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel3_MouseDown);
            this.labelZoom2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel3_MouseMove);
            // 
            // pbExit
            // 
            this.pbExit.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.close_home;
            this.pbExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbExit.Location = new System.Drawing.Point(537, 5);
            this.pbExit.Margin = new System.Windows.Forms.Padding(5);
            this.pbExit.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbExit.MinimumSize = new System.Drawing.Size(20, 20);
            this.pbExit.Name = "pbExit";
            this.pbExit.Size = new System.Drawing.Size(20, 20);
            this.pbExit.TabIndex = 5;
            this.pbExit.TabStop = false;
            this.pbExit.Click += new System.EventHandler(this.pbExit_Click);
            // 
            // DlgSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(24, 26, 25);
            this.ClientSize = new System.Drawing.Size(562, 522);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.uiTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DlgSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "偏好设置";
            this.Load += new System.EventHandler(this.DlgSettings_Load);
            this.tabPage4.ResumeLayout(false);
            this.uiPanel3.ResumeLayout(false);
            this.groupBoxShow.ResumeLayout(false);
            this.groupBoxShow.PerformLayout();
            this.uiPanel1.ResumeLayout(false);
            this.uiPanel1.PerformLayout();
            this.uiPanel2.ResumeLayout(false);
            this.uiPanel2.PerformLayout();
            this.uiTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.uiPanel5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.uiPanel4.ResumeLayout(false);
            this.uiPanel4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.uiPanel6.ResumeLayout(false);
            this.uiPanel7.ResumeLayout(false);
            this.uiPanel7.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbExit)).EndInit();
            this.ResumeLayout(false);

        }

        private Elite.Common.Controls.LabelZoom labelZoom19;
        private Elite.Common.Controls.LabelZoom labelZoom21;
        private Elite.Common.Controls.LabelZoom labelZoom20;
        private System.Windows.Forms.TabPage tabPage4;
        private Elite.Common.Controls.LabelZoom labelZoom13;
        private Elite.Common.Controls.LabelZoom labelZoom12;
        private Elite.Common.Controls.LabelZoom labelZoom4;
        private Elite.Common.Controls.LabelZoom labelZoom5;
        private Elite.Common.Controls.LabelZoom labelZoom6;
        private Elite.Common.Controls.LabelZoom labelZoom7;
        private Elite.Common.Controls.LabelZoom labelZoom8;
        private Elite.Common.Controls.LabelZoom labelZoom9;
        private System.Windows.Forms.GroupBox groupBoxShow;
        private Elite.Common.Controls.LabelZoom labelZoom10;
        private System.Windows.Forms.RadioButton rbBar;
        private System.Windows.Forms.RadioButton rbLine;
        private HZH_Controls.Controls.UCCombox cbBoxFreqScale;
        private System.Windows.Forms.RadioButton rbBarAndLine;
        private Elite.Common.Controls.LabelZoom labelZoom11;
        private Sunny.UI.UITabControl uiTabControl1;
        private System.Windows.Forms.TabPage tabPage6;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UIComboBox cbBandingNew;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UIPanel uiPanel2;
        private Sunny.UI.UIComboBox cbRTAAverageTimeNew;
        private Sunny.UI.UIComboBox cbBoxPeakTypeNew;
        private Sunny.UI.UIComboBox cbBoxWeightingTypeNew;
        private Sunny.UI.UIComboBox cbBoxWindowTypeNew;
        private Sunny.UI.UIComboBox cbTFOrderSmoothNew;
        private Sunny.UI.UIComboBox cbTFPhaseSmoothNew;
        private Sunny.UI.UIComboBox cbTFAverageTimeNew;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Sunny.UI.UISwitch switchPeakTrack;
        private Sunny.UI.UISwitch switchPeakLock;
        private Sunny.UI.UIPanel uiPanel3;
        private Sunny.UI.UITextBox tbPeakLockTime;
        private Sunny.UI.UIButton tbSave;
        private Sunny.UI.UIButton btClose;
        private Sunny.UI.UIPanel uiPanel4;
        private Elite.Common.Controls.LabelZoom labelZoom1;
        private Sunny.UI.UISwitch switchRTACalibration;
        private Sunny.UI.UIButton uiButton1;
        private Sunny.UI.UIButton uiButton2;
        private System.Windows.Forms.PictureBox pbExit;
        private Elite.Common.Controls.LabelZoom labelZoom2;
        private System.Windows.Forms.TabPage tabPage1;
        private Sunny.UI.UIButton btnASIO;
        private System.Windows.Forms.TabPage tabPage2;
        private Sunny.UI.UILabel uiLabel3;
        private System.Windows.Forms.Label label2;
        private Sunny.UI.UIComboBox cbFrequencySweepDuration;
        private System.Windows.Forms.Label label1;
        private Sunny.UI.UIComboBox cbMeanNoiseTime;
        private System.Windows.Forms.Label label3;
        private Sunny.UI.UIRadioButton rbT30;
        private Sunny.UI.UIRadioButton rbT20;
        private Sunny.UI.UIButton btReverberationTime;
        private Sunny.UI.UIPanel uiPanel5;
        private Sunny.UI.UIRadioButton rbWAVE;
        private Sunny.UI.UIRadioButton rbASIO;
        private Sunny.UI.UIPanel uiPanel6;
        private Sunny.UI.UIPanel uiPanel7;
        private Elite.Common.Controls.LabelZoom labelZoom3;
        private Sunny.UI.UITextBox utbTHDThreshold;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UISwitch SwitchAutoStopPlay;
        private Elite.Common.Controls.LabelZoom labelZoom14;
    }
}

namespace Elite.galnoFen.App.UCControl
{
    partial class UCTFChannelNew
    {
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.lbMeasureName = new System.Windows.Forms.Label();
            this.lbDelayDifference = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbLastDelay = new System.Windows.Forms.Label();
            this.uiLine1 = new Sunny.UI.UILine();
            this.lbMeasureDb = new System.Windows.Forms.Label();
            this.lbRefDb = new System.Windows.Forms.Label();
            this.cbMeasureChannel = new Elite.galnoFen.App.Setting.UCNewComboBox();
            this.cbRefChannel = new Elite.galnoFen.App.Setting.UCNewComboBox();
            this.MeasureVolumeBar = new UCVolumeBar();
            this.RefVolumeBar = new UCVolumeBar();
            this.lbRefName = new System.Windows.Forms.Label();
            this.btnInsertDelay = new Sunny.UI.UIButton();
            this.lbDelay = new System.Windows.Forms.Label();
            this.btnFindDelay = new Sunny.UI.UIButton();
            this.tbDelay = new Sunny.UI.UITextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnStart = new Sunny.UI.UIImageButton();
            this.ChannelColorLight = new Sunny.UI.UILight();
            this.uiPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStart)).BeginInit();
            this.SuspendLayout();
            // 
            // uiPanel1
            // 
            this.uiPanel1.BackColor = System.Drawing.Color.Transparent;
            this.uiPanel1.Controls.Add(this.lbMeasureName);
            this.uiPanel1.Controls.Add(this.lbDelayDifference);
            this.uiPanel1.Controls.Add(this.label8);
            this.uiPanel1.Controls.Add(this.lbLastDelay);
            this.uiPanel1.Controls.Add(this.uiLine1);
            this.uiPanel1.Controls.Add(this.lbMeasureDb);
            this.uiPanel1.Controls.Add(this.lbRefDb);
            this.uiPanel1.Controls.Add(this.cbMeasureChannel);
            this.uiPanel1.Controls.Add(this.cbRefChannel);
            this.uiPanel1.Controls.Add(this.MeasureVolumeBar);
            this.uiPanel1.Controls.Add(this.RefVolumeBar);
            this.uiPanel1.Controls.Add(this.lbRefName);
            this.uiPanel1.Controls.Add(this.btnInsertDelay);
            this.uiPanel1.Controls.Add(this.lbDelay);
            this.uiPanel1.Controls.Add(this.btnFindDelay);
            this.uiPanel1.Controls.Add(this.tbDelay);
            this.uiPanel1.Controls.Add(this.label2);
            this.uiPanel1.Controls.Add(this.label1);
            this.uiPanel1.Controls.Add(this.btnStart);
            this.uiPanel1.Controls.Add(this.ChannelColorLight);
            this.uiPanel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel1.FillColor = System.Drawing.Color.FromArgb(49, 52, 61);
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.uiPanel1.RectColor = System.Drawing.Color.Transparent;
            this.uiPanel1.Size = new System.Drawing.Size(200, 276);
            this.uiPanel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel1.StyleCustomMode = true;
            this.uiPanel1.TabIndex = 2;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.uiPanel1.Click += new System.EventHandler(this.uiPanel1_Click);
            // 
            // lbMeasureName
            // 
            this.lbMeasureName.AutoSize = true;
            this.lbMeasureName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbMeasureName.ForeColor = System.Drawing.Color.FromArgb(6, 191, 141);
            this.lbMeasureName.Location = new System.Drawing.Point(4, 68);
            this.lbMeasureName.Name = "lbMeasureName";
            this.lbMeasureName.Size = new System.Drawing.Size(61, 19);
            this.lbMeasureName.TabIndex = 19;
            this.lbMeasureName.Text = "测量通道";
            this.lbMeasureName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDelayDifference
            // 
            this.lbDelayDifference.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbDelayDifference.ForeColor = System.Drawing.Color.White;
            this.lbDelayDifference.Location = new System.Drawing.Point(70, 180);
            this.lbDelayDifference.Margin = new System.Windows.Forms.Padding(0);
            this.lbDelayDifference.Name = "lbDelayDifference";
            this.lbDelayDifference.Size = new System.Drawing.Size(44, 17);
            this.lbDelayDifference.TabIndex = 18;
            this.lbDelayDifference.Text = "0.00";
            this.lbDelayDifference.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(25, 180);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 16);
            this.label8.TabIndex = 17;
            this.label8.Text = "延时差";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbLastDelay
            // 
            this.lbLastDelay.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbLastDelay.ForeColor = System.Drawing.Color.White;
            this.lbLastDelay.Location = new System.Drawing.Point(70, 155);
            this.lbLastDelay.Margin = new System.Windows.Forms.Padding(0);
            this.lbLastDelay.Name = "lbLastDelay";
            this.lbLastDelay.Size = new System.Drawing.Size(44, 17);
            this.lbLastDelay.TabIndex = 16;
            this.lbLastDelay.Text = "0.00";
            this.lbLastDelay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLine1
            // 
            this.uiLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLine1.FillColor = System.Drawing.Color.Transparent;
            this.uiLine1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLine1.LineColor = System.Drawing.Color.FromArgb(40, 78, 68);
            this.uiLine1.Location = new System.Drawing.Point(4, 117);
            this.uiLine1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiLine1.Name = "uiLine1";
            this.uiLine1.Size = new System.Drawing.Size(192, 5);
            this.uiLine1.Style = Sunny.UI.UIStyle.Custom;
            this.uiLine1.StyleCustomMode = true;
            this.uiLine1.TabIndex = 15;
            this.uiLine1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbMeasureDb
            // 
            this.lbMeasureDb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMeasureDb.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbMeasureDb.ForeColor = System.Drawing.Color.FromArgb(6, 191, 141);
            this.lbMeasureDb.Location = new System.Drawing.Point(129, 97);
            this.lbMeasureDb.Name = "lbMeasureDb";
            this.lbMeasureDb.Size = new System.Drawing.Size(67, 17);
            this.lbMeasureDb.TabIndex = 14;
            this.lbMeasureDb.Text = "-- dBFS";
            this.lbMeasureDb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRefDb
            // 
            this.lbRefDb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbRefDb.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbRefDb.ForeColor = System.Drawing.Color.FromArgb(6, 191, 141);
            this.lbRefDb.Location = new System.Drawing.Point(129, 41);
            this.lbRefDb.Name = "lbRefDb";
            this.lbRefDb.Size = new System.Drawing.Size(67, 17);
            this.lbRefDb.TabIndex = 13;
            this.lbRefDb.Text = "-- dBFS";
            this.lbRefDb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbMeasureChannel
            // 
            this.cbMeasureChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMeasureChannel.BackColor = System.Drawing.Color.Transparent;
            this.cbMeasureChannel.DataSource = null;
            this.cbMeasureChannel.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbMeasureChannel.DropDownWidth = 124;
            this.cbMeasureChannel.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbMeasureChannel.FillColor2 = System.Drawing.Color.FromArgb(242, 242, 244);
            this.cbMeasureChannel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbMeasureChannel.ForeColor = System.Drawing.Color.White;
            this.cbMeasureChannel.ItemFillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbMeasureChannel.ItemForeColor = System.Drawing.Color.White;
            this.cbMeasureChannel.ItemHoverColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbMeasureChannel.ItemRectColor = System.Drawing.Color.Transparent;
            this.cbMeasureChannel.Items.AddRange(new object[] {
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
            this.cbMeasureChannel.ItemSelectBackColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbMeasureChannel.ItemSelectForeColor = System.Drawing.Color.FromArgb(242, 242, 244);
            this.cbMeasureChannel.Location = new System.Drawing.Point(72, 65);
            this.cbMeasureChannel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbMeasureChannel.MaxDropDownItems = 6;
            this.cbMeasureChannel.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbMeasureChannel.Name = "cbMeasureChannel";
            this.cbMeasureChannel.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbMeasureChannel.RectColor = System.Drawing.Color.White;
            this.cbMeasureChannel.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbMeasureChannel.SetScrollBarBackColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbMeasureChannel.SetScrollBarColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.cbMeasureChannel.Size = new System.Drawing.Size(124, 25);
            this.cbMeasureChannel.Style = Sunny.UI.UIStyle.Custom;
            this.cbMeasureChannel.StyleCustomMode = true;
            this.cbMeasureChannel.SymbolDropDown = 361656;
            this.cbMeasureChannel.SymbolNormal = 361655;
            this.cbMeasureChannel.TabIndex = 12;
            this.cbMeasureChannel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbMeasureChannel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbMeasureChannel.SelectedIndexChanged += new System.EventHandler(this.cbMeasureChannel_SelectedIndexChanged);
            // 
            // cbRefChannel
            // 
            this.cbRefChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRefChannel.BackColor = System.Drawing.Color.Transparent;
            this.cbRefChannel.DataSource = null;
            this.cbRefChannel.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbRefChannel.DropDownWidth = 124;
            this.cbRefChannel.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbRefChannel.FillColor2 = System.Drawing.Color.FromArgb(242, 242, 244);
            this.cbRefChannel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbRefChannel.ForeColor = System.Drawing.Color.White;
            this.cbRefChannel.ItemFillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbRefChannel.ItemForeColor = System.Drawing.Color.White;
            this.cbRefChannel.ItemHoverColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbRefChannel.ItemRectColor = System.Drawing.Color.Transparent;
            this.cbRefChannel.Items.AddRange(new object[] {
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
            this.cbRefChannel.ItemSelectBackColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbRefChannel.ItemSelectForeColor = System.Drawing.Color.FromArgb(242, 242, 244);
            this.cbRefChannel.Location = new System.Drawing.Point(72, 9);
            this.cbRefChannel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbRefChannel.MaxDropDownItems = 6;
            this.cbRefChannel.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbRefChannel.Name = "cbRefChannel";
            this.cbRefChannel.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbRefChannel.RectColor = System.Drawing.Color.White;
            this.cbRefChannel.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbRefChannel.SetScrollBarBackColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbRefChannel.SetScrollBarColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.cbRefChannel.Size = new System.Drawing.Size(124, 25);
            this.cbRefChannel.Style = Sunny.UI.UIStyle.Custom;
            this.cbRefChannel.StyleCustomMode = true;
            this.cbRefChannel.SymbolDropDown = 361656;
            this.cbRefChannel.SymbolNormal = 361655;
            this.cbRefChannel.TabIndex = 11;
            this.cbRefChannel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbRefChannel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbRefChannel.SelectedIndexChanged += new System.EventHandler(this.cbRefChannel_SelectedIndexChanged);
            // 
            // MeasureVolumeBar
            // 
            this.MeasureVolumeBar.Location = new System.Drawing.Point(0, 94);
            this.MeasureVolumeBar.Margin = new System.Windows.Forms.Padding(62, 86, 62, 86);
            this.MeasureVolumeBar.Name = "MeasureVolumeBar";
            this.MeasureVolumeBar.Size = new System.Drawing.Size(125, 23);
            this.MeasureVolumeBar.TabIndex = 10;
            this.MeasureVolumeBar.Volume = -90;
            // 
            // RefVolumeBar
            // 
            this.RefVolumeBar.Location = new System.Drawing.Point(0, 38);
            this.RefVolumeBar.Margin = new System.Windows.Forms.Padding(37, 49, 37, 49);
            this.RefVolumeBar.Name = "RefVolumeBar";
            this.RefVolumeBar.Size = new System.Drawing.Size(125, 23);
            this.RefVolumeBar.TabIndex = 9;
            this.RefVolumeBar.Volume = -90;
            // 
            // lbRefName
            // 
            this.lbRefName.AutoSize = true;
            this.lbRefName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbRefName.ForeColor = System.Drawing.Color.FromArgb(6, 191, 141);
            this.lbRefName.Location = new System.Drawing.Point(4, 12);
            this.lbRefName.Name = "lbRefName";
            this.lbRefName.Size = new System.Drawing.Size(61, 19);
            this.lbRefName.TabIndex = 8;
            this.lbRefName.Text = "参考通道";
            this.lbRefName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnInsertDelay
            // 
            this.btnInsertDelay.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnInsertDelay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertDelay.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.btnInsertDelay.FillColor2 = System.Drawing.Color.White;
            this.btnInsertDelay.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnInsertDelay.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnInsertDelay.FillSelectedColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.btnInsertDelay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInsertDelay.ForeDisableColor = System.Drawing.Color.White;
            this.btnInsertDelay.Location = new System.Drawing.Point(105, 253);
            this.btnInsertDelay.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnInsertDelay.Name = "btnInsertDelay";
            this.btnInsertDelay.RectColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.btnInsertDelay.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnInsertDelay.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnInsertDelay.Size = new System.Drawing.Size(36, 20);
            this.btnInsertDelay.Style = Sunny.UI.UIStyle.Custom;
            this.btnInsertDelay.StyleCustomMode = true;
            this.btnInsertDelay.TabIndex = 7;
            this.btnInsertDelay.Text = "插入";
            this.btnInsertDelay.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInsertDelay.Visible = false;
            this.btnInsertDelay.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnInsertDelay.Click += new System.EventHandler(this.btnInsertDelay_Click);
            // 
            // lbDelay
            // 
            this.lbDelay.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbDelay.ForeColor = System.Drawing.Color.White;
            this.lbDelay.Location = new System.Drawing.Point(113, 130);
            this.lbDelay.Margin = new System.Windows.Forms.Padding(0);
            this.lbDelay.Name = "lbDelay";
            this.lbDelay.Size = new System.Drawing.Size(25, 17);
            this.lbDelay.TabIndex = 6;
            this.lbDelay.Text = "ms";
            // 
            // btnFindDelay
            // 
            this.btnFindDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFindDelay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFindDelay.FillColor = System.Drawing.Color.FromArgb(52, 131, 105);
            this.btnFindDelay.FillColor2 = System.Drawing.Color.White;
            this.btnFindDelay.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnFindDelay.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnFindDelay.FillSelectedColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.btnFindDelay.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnFindDelay.ForeDisableColor = System.Drawing.Color.White;
            this.btnFindDelay.Location = new System.Drawing.Point(140, 128);
            this.btnFindDelay.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnFindDelay.Name = "btnFindDelay";
            this.btnFindDelay.RectColor = System.Drawing.Color.FromArgb(52, 131, 105);
            this.btnFindDelay.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnFindDelay.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnFindDelay.Size = new System.Drawing.Size(56, 56);
            this.btnFindDelay.Style = Sunny.UI.UIStyle.Custom;
            this.btnFindDelay.StyleCustomMode = true;
            this.btnFindDelay.TabIndex = 1;
            this.btnFindDelay.Text = "延时查找";
            this.btnFindDelay.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFindDelay.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnFindDelay.Click += new System.EventHandler(this.btnFindDelay_Click);
            // 
            // tbDelay
            // 
            this.tbDelay.ButtonSymbol = 61761;
            this.tbDelay.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbDelay.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.tbDelay.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbDelay.ForeColor = System.Drawing.Color.White;
            this.tbDelay.Location = new System.Drawing.Point(70, 128);
            this.tbDelay.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbDelay.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbDelay.Name = "tbDelay";
            this.tbDelay.RectColor = System.Drawing.Color.FromArgb(29, 68, 55);
            this.tbDelay.ShowText = false;
            this.tbDelay.Size = new System.Drawing.Size(44, 20);
            this.tbDelay.Style = Sunny.UI.UIStyle.Custom;
            this.tbDelay.StyleCustomMode = true;
            this.tbDelay.TabIndex = 5;
            this.tbDelay.Text = "0.00";
            this.tbDelay.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.tbDelay.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.tbDelay.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.tbDelay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbDelay_KeyUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(3, 155);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "上一次延时";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(14, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "当前延时";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStart
            // 
            this.btnStart.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnStart.BackgroundImage = Elite.galnoFen.App.Properties.Resources.三角3;
            this.btnStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStart.Location = new System.Drawing.Point(178, 237);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(18, 18);
            this.btnStart.StyleCustomMode = true;
            this.btnStart.TabIndex = 3;
            this.btnStart.TabStop = false;
            this.btnStart.Text = null;
            this.btnStart.Visible = false;
            this.btnStart.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // ChannelColorLight
            // 
            this.ChannelColorLight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ChannelColorLight.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChannelColorLight.Location = new System.Drawing.Point(137, 229);
            this.ChannelColorLight.MinimumSize = new System.Drawing.Size(1, 1);
            this.ChannelColorLight.Name = "ChannelColorLight";
            this.ChannelColorLight.Radius = 18;
            this.ChannelColorLight.ShowCenterColor = false;
            this.ChannelColorLight.Size = new System.Drawing.Size(18, 18);
            this.ChannelColorLight.StyleCustomMode = true;
            this.ChannelColorLight.TabIndex = 1;
            this.ChannelColorLight.Text = "uiLight1";
            this.ChannelColorLight.Visible = false;
            this.ChannelColorLight.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // UCTFChannelNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.uiPanel1);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "UCTFChannelNew";
            this.Size = new System.Drawing.Size(200, 276);
            this.uiPanel1.ResumeLayout(false);
            this.uiPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIButton btnFindDelay;
        private Sunny.UI.UITextBox tbDelay;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Sunny.UI.UIImageButton btnStart;
        private System.Windows.Forms.Label lbDelay;
        private Sunny.UI.UIButton btnInsertDelay;
        private System.Windows.Forms.Label lbRefName;
        private Sunny.UI.UILight ChannelColorLight;
        private UCVolumeBar MeasureVolumeBar;
        private UCVolumeBar RefVolumeBar;
        private Elite.galnoFen.App.Setting.UCNewComboBox cbRefChannel;
        private System.Windows.Forms.Label lbLastDelay;
        private Sunny.UI.UILine uiLine1;
        private System.Windows.Forms.Label lbMeasureDb;
        private System.Windows.Forms.Label lbRefDb;
        private Elite.galnoFen.App.Setting.UCNewComboBox cbMeasureChannel;
        private System.Windows.Forms.Label lbDelayDifference;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbMeasureName;
    }
}

namespace Elite.galnoFen.App.SSQE
{
    partial class FormEvalExecute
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
            this.components = new System.ComponentModel.Container();
            this.uiToolTip1 = new Sunny.UI.UIToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnNext = new Sunny.UI.UIButton();
            this.btnObjective = new Sunny.UI.UIImageButton();
            this.ucScrollPanel1 = new Elite.galnoFen.App.UCControl.UCScrollPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.tlpEvalStep = new Sunny.UI.UITableLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.plEvalObject = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.uiButton1 = new Sunny.UI.UIButton();
            this.btnSaveModel = new Sunny.UI.UIButton();
            this.btnCreateLink = new Sunny.UI.UIButton();
            this.tlp = new Sunny.UI.UITableLayoutPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lbEvalDate = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnStartEval = new Sunny.UI.UIButton();
            this.lbPrepareInfo = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbEvalAge = new System.Windows.Forms.Label();
            this.lbEvalSex = new System.Windows.Forms.Label();
            this.lbEvalJob = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbEvalName = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbGridName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbEvalNo = new System.Windows.Forms.Label();
            this.lbSpeakerType = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbPosition = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnObjective)).BeginInit();
            this.ucScrollPanel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tlpEvalStep.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.plEvalObject.SuspendLayout();
            this.tlp.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiToolTip1
            // 
            this.uiToolTip1.BackColor = System.Drawing.Color.FromArgb(39, 39, 36);
            this.uiToolTip1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiToolTip1.ForeColor = System.Drawing.Color.White;
            this.uiToolTip1.OwnerDraw = true;
            this.uiToolTip1.RectColor = System.Drawing.Color.FromArgb(39, 39, 36);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(37, 82, 67);
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FillColor = System.Drawing.Color.FromArgb(37, 82, 67);
            this.btnNext.FillColor2 = System.Drawing.Color.FromArgb(37, 82, 67);
            this.btnNext.FillDisableColor = System.Drawing.Color.FromArgb(140, 162, 170);
            this.btnNext.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnNext.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnNext.FillSelectedColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnNext.ForeDisableColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(861, 621);
            this.btnNext.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnNext.Name = "btnNext";
            this.btnNext.RectColor = System.Drawing.Color.FromArgb(37, 82, 67);
            this.btnNext.RectDisableColor = System.Drawing.Color.FromArgb(140, 162, 170);
            this.btnNext.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnNext.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnNext.RectSelectedColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnNext.Size = new System.Drawing.Size(140, 24);
            this.btnNext.Style = Sunny.UI.UIStyle.Custom;
            this.btnNext.StyleCustomMode = true;
            this.btnNext.TabIndex = 134;
            this.btnNext.Text = " 完成评价";
            this.btnNext.TipsFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnNext.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnObjective
            // 
            this.btnObjective.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnObjective.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.主观评价;
            this.btnObjective.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnObjective.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnObjective.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnObjective.Location = new System.Drawing.Point(998, 308);
            this.btnObjective.Margin = new System.Windows.Forms.Padding(0);
            this.btnObjective.Name = "btnObjective";
            this.btnObjective.Size = new System.Drawing.Size(19, 94);
            this.btnObjective.TabIndex = 135;
            this.btnObjective.TabStop = false;
            this.btnObjective.Text = null;
            this.btnObjective.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnObjective.Click += new System.EventHandler(this.btnObjective_Click);
            // 
            // ucScrollPanel1
            // 
            this.ucScrollPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ucScrollPanel1.Controls.Add(this.panel6);
            this.ucScrollPanel1.Controls.Add(this.tlpEvalStep);
            this.ucScrollPanel1.Controls.Add(this.uiButton1);
            this.ucScrollPanel1.Controls.Add(this.btnSaveModel);
            this.ucScrollPanel1.Controls.Add(this.btnCreateLink);
            this.ucScrollPanel1.Controls.Add(this.tlp);
            this.ucScrollPanel1.FillColor = System.Drawing.Color.FromArgb(37, 37, 45);
            this.ucScrollPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.ucScrollPanel1.Location = new System.Drawing.Point(13, 14);
            this.ucScrollPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucScrollPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.ucScrollPanel1.Name = "ucScrollPanel1";
            this.ucScrollPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.ucScrollPanel1.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.ucScrollPanel1.RectColor = System.Drawing.Color.Transparent;
            this.ucScrollPanel1.ScrollBarBackColor = System.Drawing.Color.FromArgb(37, 37, 45);
            this.ucScrollPanel1.ScrollBarColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.ucScrollPanel1.ScrollBarWidth = 6;
            this.ucScrollPanel1.SetScrollValue = 0;
            this.ucScrollPanel1.SetVBarValue = 0;
            this.ucScrollPanel1.ShowText = false;
            this.ucScrollPanel1.Size = new System.Drawing.Size(980, 579);
            this.ucScrollPanel1.Style = Sunny.UI.UIStyle.Custom;
            this.ucScrollPanel1.StyleCustomMode = true;
            this.ucScrollPanel1.TabIndex = 133;
            this.ucScrollPanel1.Text = "ucScrollPanel1";
            this.ucScrollPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.ucScrollPanel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label14);
            this.panel6.Location = new System.Drawing.Point(32, 23);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(100, 41);
            this.panel6.TabIndex = 10;
            this.panel6.Visible = false;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 41);
            this.label14.TabIndex = 5;
            this.label14.Text = "评价内容";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpEvalStep
            // 
            this.tlpEvalStep.AutoSize = true;
            this.tlpEvalStep.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpEvalStep.ColumnCount = 4;
            this.tlpEvalStep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpEvalStep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpEvalStep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpEvalStep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpEvalStep.Controls.Add(this.panel7, 2, 0);
            this.tlpEvalStep.Controls.Add(this.panel4, 0, 0);
            this.tlpEvalStep.Controls.Add(this.panel5, 1, 0);
            this.tlpEvalStep.Controls.Add(this.plEvalObject, 3, 0);
            this.tlpEvalStep.Location = new System.Drawing.Point(10, 292);
            this.tlpEvalStep.Margin = new System.Windows.Forms.Padding(0);
            this.tlpEvalStep.Name = "tlpEvalStep";
            this.tlpEvalStep.RowCount = 2;
            this.tlpEvalStep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tlpEvalStep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpEvalStep.Size = new System.Drawing.Size(923, 43);
            this.tlpEvalStep.Style = Sunny.UI.UIStyle.Custom;
            this.tlpEvalStep.TabIndex = 132;
            this.tlpEvalStep.TagString = null;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label17);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(153, 1);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.tlpEvalStep.SetRowSpan(this.panel7, 2);
            this.panel7.Size = new System.Drawing.Size(200, 41);
            this.panel7.TabIndex = 11;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(200, 41);
            this.label17.TabIndex = 5;
            this.label17.Text = "歌曲";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label13);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(1, 1);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.tlpEvalStep.SetRowSpan(this.panel4, 2);
            this.panel4.Size = new System.Drawing.Size(50, 41);
            this.panel4.TabIndex = 8;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 41);
            this.label13.TabIndex = 5;
            this.label13.Text = "序号";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label19);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(52, 1);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.tlpEvalStep.SetRowSpan(this.panel5, 2);
            this.panel5.Size = new System.Drawing.Size(100, 41);
            this.panel5.TabIndex = 9;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 41);
            this.label19.TabIndex = 5;
            this.label19.Text = "评价项";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plEvalObject
            // 
            this.plEvalObject.Controls.Add(this.label18);
            this.plEvalObject.Dock = System.Windows.Forms.DockStyle.Top;
            this.plEvalObject.Location = new System.Drawing.Point(354, 1);
            this.plEvalObject.Margin = new System.Windows.Forms.Padding(0);
            this.plEvalObject.Name = "plEvalObject";
            this.plEvalObject.Size = new System.Drawing.Size(568, 19);
            this.plEvalObject.TabIndex = 12;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(568, 19);
            this.label18.TabIndex = 5;
            this.label18.Text = "评价样品";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiButton1
            // 
            this.uiButton1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.uiButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton1.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.uiButton1.FillColor2 = System.Drawing.Color.Transparent;
            this.uiButton1.FillDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.uiButton1.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.uiButton1.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.uiButton1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiButton1.Location = new System.Drawing.Point(199, 23);
            this.uiButton1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.uiButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.uiButton1.RectDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.uiButton1.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.uiButton1.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.uiButton1.Size = new System.Drawing.Size(105, 28);
            this.uiButton1.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton1.StyleCustomMode = true;
            this.uiButton1.TabIndex = 135;
            this.uiButton1.Text = "测试";
            this.uiButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiButton1.Visible = false;
            this.uiButton1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click);
            // 
            // btnSaveModel
            // 
            this.btnSaveModel.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveModel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSaveModel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveModel.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnSaveModel.FillColor2 = System.Drawing.Color.Transparent;
            this.btnSaveModel.FillDisableColor = System.Drawing.Color.FromArgb(141, 162, 170);
            this.btnSaveModel.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnSaveModel.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnSaveModel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnSaveModel.Location = new System.Drawing.Point(827, 23);
            this.btnSaveModel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnSaveModel.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSaveModel.Name = "btnSaveModel";
            this.btnSaveModel.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnSaveModel.RectDisableColor = System.Drawing.Color.FromArgb(141, 162, 170);
            this.btnSaveModel.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnSaveModel.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnSaveModel.Size = new System.Drawing.Size(105, 28);
            this.btnSaveModel.Style = Sunny.UI.UIStyle.Custom;
            this.btnSaveModel.StyleCustomMode = true;
            this.btnSaveModel.TabIndex = 134;
            this.btnSaveModel.Text = "保存评价模板";
            this.btnSaveModel.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnSaveModel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSaveModel.Click += new System.EventHandler(this.btnSaveModel_Click);
            // 
            // btnCreateLink
            // 
            this.btnCreateLink.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateLink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCreateLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateLink.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnCreateLink.FillColor2 = System.Drawing.Color.Transparent;
            this.btnCreateLink.FillDisableColor = System.Drawing.Color.FromArgb(141, 162, 170);
            this.btnCreateLink.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnCreateLink.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnCreateLink.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnCreateLink.Location = new System.Drawing.Point(715, 23);
            this.btnCreateLink.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnCreateLink.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCreateLink.Name = "btnCreateLink";
            this.btnCreateLink.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnCreateLink.RectDisableColor = System.Drawing.Color.FromArgb(141, 162, 170);
            this.btnCreateLink.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnCreateLink.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnCreateLink.Size = new System.Drawing.Size(105, 28);
            this.btnCreateLink.Style = Sunny.UI.UIStyle.Custom;
            this.btnCreateLink.StyleCustomMode = true;
            this.btnCreateLink.TabIndex = 133;
            this.btnCreateLink.Text = "生成评价链接";
            this.btnCreateLink.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnCreateLink.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCreateLink.Click += new System.EventHandler(this.btnCreateLink_Click);
            // 
            // tlp
            // 
            this.tlp.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlp.ColumnCount = 1;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp.Controls.Add(this.panel9, 0, 3);
            this.tlp.Controls.Add(this.panel3, 0, 3);
            this.tlp.Controls.Add(this.panel2, 0, 2);
            this.tlp.Controls.Add(this.lbGridName, 0, 0);
            this.tlp.Controls.Add(this.panel1, 0, 1);
            this.tlp.Location = new System.Drawing.Point(10, 87);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 4;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp.Size = new System.Drawing.Size(923, 206);
            this.tlp.Style = Sunny.UI.UIStyle.Custom;
            this.tlp.TabIndex = 131;
            this.tlp.TagString = null;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.lbEvalDate);
            this.panel9.Controls.Add(this.label25);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(1, 118);
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(921, 54);
            this.panel9.TabIndex = 7;
            // 
            // lbEvalDate
            // 
            this.lbEvalDate.AutoSize = true;
            this.lbEvalDate.BackColor = System.Drawing.Color.Transparent;
            this.lbEvalDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lbEvalDate.ForeColor = System.Drawing.Color.White;
            this.lbEvalDate.Location = new System.Drawing.Point(125, 17);
            this.lbEvalDate.Name = "lbEvalDate";
            this.lbEvalDate.Size = new System.Drawing.Size(123, 20);
            this.lbEvalDate.TabIndex = 3;
            this.lbEvalDate.Text = "2023年3月22日19";
            this.lbEvalDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label25.ForeColor = System.Drawing.Color.White;
            this.label25.Location = new System.Drawing.Point(3, 17);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(93, 20);
            this.label25.TabIndex = 2;
            this.label25.Text = "听音评价时间";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnStartEval);
            this.panel3.Controls.Add(this.lbPrepareInfo);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(1, 173);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(921, 32);
            this.panel3.TabIndex = 6;
            // 
            // btnStartEval
            // 
            this.btnStartEval.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnStartEval.BackColor = System.Drawing.Color.Transparent;
            this.btnStartEval.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnStartEval.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartEval.Enabled = false;
            this.btnStartEval.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnStartEval.FillColor2 = System.Drawing.Color.Transparent;
            this.btnStartEval.FillDisableColor = System.Drawing.Color.FromArgb(141, 162, 170);
            this.btnStartEval.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnStartEval.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnStartEval.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnStartEval.Location = new System.Drawing.Point(813, 2);
            this.btnStartEval.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnStartEval.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnStartEval.Name = "btnStartEval";
            this.btnStartEval.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnStartEval.RectDisableColor = System.Drawing.Color.FromArgb(141, 162, 170);
            this.btnStartEval.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnStartEval.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnStartEval.Size = new System.Drawing.Size(105, 28);
            this.btnStartEval.Style = Sunny.UI.UIStyle.Custom;
            this.btnStartEval.StyleCustomMode = true;
            this.btnStartEval.TabIndex = 127;
            this.btnStartEval.Text = "开始评测";
            this.btnStartEval.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnStartEval.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStartEval.Click += new System.EventHandler(this.btnStartEval_Click);
            // 
            // lbPrepareInfo
            // 
            this.lbPrepareInfo.AutoSize = true;
            this.lbPrepareInfo.BackColor = System.Drawing.Color.Transparent;
            this.lbPrepareInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lbPrepareInfo.ForeColor = System.Drawing.Color.Red;
            this.lbPrepareInfo.Location = new System.Drawing.Point(767, 6);
            this.lbPrepareInfo.Name = "lbPrepareInfo";
            this.lbPrepareInfo.Size = new System.Drawing.Size(39, 20);
            this.lbPrepareInfo.TabIndex = 8;
            this.lbPrepareInfo.Text = "--/--";
            this.lbPrepareInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(685, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 20);
            this.label11.TabIndex = 7;
            this.label11.Text = "听音人数";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(3, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 20);
            this.label16.TabIndex = 2;
            this.label16.Text = "评价流程";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbEvalAge);
            this.panel2.Controls.Add(this.lbEvalSex);
            this.panel2.Controls.Add(this.lbEvalJob);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.lbEvalName);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 68);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(921, 49);
            this.panel2.TabIndex = 4;
            // 
            // lbEvalAge
            // 
            this.lbEvalAge.AutoSize = true;
            this.lbEvalAge.BackColor = System.Drawing.Color.Transparent;
            this.lbEvalAge.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lbEvalAge.ForeColor = System.Drawing.Color.White;
            this.lbEvalAge.Location = new System.Drawing.Point(498, 14);
            this.lbEvalAge.Name = "lbEvalAge";
            this.lbEvalAge.Size = new System.Drawing.Size(15, 20);
            this.lbEvalAge.TabIndex = 9;
            this.lbEvalAge.Text = "-";
            this.lbEvalAge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbEvalSex
            // 
            this.lbEvalSex.AutoSize = true;
            this.lbEvalSex.BackColor = System.Drawing.Color.Transparent;
            this.lbEvalSex.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lbEvalSex.ForeColor = System.Drawing.Color.White;
            this.lbEvalSex.Location = new System.Drawing.Point(331, 14);
            this.lbEvalSex.Name = "lbEvalSex";
            this.lbEvalSex.Size = new System.Drawing.Size(15, 20);
            this.lbEvalSex.TabIndex = 8;
            this.lbEvalSex.Text = "-";
            this.lbEvalSex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbEvalJob
            // 
            this.lbEvalJob.AutoSize = true;
            this.lbEvalJob.BackColor = System.Drawing.Color.Transparent;
            this.lbEvalJob.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lbEvalJob.ForeColor = System.Drawing.Color.White;
            this.lbEvalJob.Location = new System.Drawing.Point(833, 14);
            this.lbEvalJob.Name = "lbEvalJob";
            this.lbEvalJob.Size = new System.Drawing.Size(15, 20);
            this.lbEvalJob.TabIndex = 7;
            this.lbEvalJob.Text = "-";
            this.lbEvalJob.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(443, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "年龄";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(762, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 20);
            this.label7.TabIndex = 5;
            this.label7.Text = "职业";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(260, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 20);
            this.label8.TabIndex = 4;
            this.label8.Text = "性别";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbEvalName
            // 
            this.lbEvalName.AutoSize = true;
            this.lbEvalName.BackColor = System.Drawing.Color.Transparent;
            this.lbEvalName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lbEvalName.ForeColor = System.Drawing.Color.White;
            this.lbEvalName.Location = new System.Drawing.Point(86, 14);
            this.lbEvalName.Name = "lbEvalName";
            this.lbEvalName.Size = new System.Drawing.Size(15, 20);
            this.lbEvalName.TabIndex = 3;
            this.lbEvalName.Text = "-";
            this.lbEvalName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(3, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 20);
            this.label10.TabIndex = 2;
            this.label10.Text = "听音人姓名";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbGridName
            // 
            this.lbGridName.AutoSize = true;
            this.lbGridName.BackColor = System.Drawing.Color.Transparent;
            this.lbGridName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbGridName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lbGridName.ForeColor = System.Drawing.Color.White;
            this.lbGridName.Location = new System.Drawing.Point(4, 1);
            this.lbGridName.Name = "lbGridName";
            this.lbGridName.Size = new System.Drawing.Size(915, 32);
            this.lbGridName.TabIndex = 0;
            this.lbGridName.Text = "消费类专业音响设备音质主观评价（对偶比较法）用记分表";
            this.lbGridName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbEvalNo);
            this.panel1.Controls.Add(this.lbSpeakerType);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lbPosition);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 34);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(921, 33);
            this.panel1.TabIndex = 3;
            // 
            // lbEvalNo
            // 
            this.lbEvalNo.AutoSize = true;
            this.lbEvalNo.BackColor = System.Drawing.Color.Transparent;
            this.lbEvalNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lbEvalNo.ForeColor = System.Drawing.Color.White;
            this.lbEvalNo.Location = new System.Drawing.Point(833, 6);
            this.lbEvalNo.Name = "lbEvalNo";
            this.lbEvalNo.Size = new System.Drawing.Size(15, 20);
            this.lbEvalNo.TabIndex = 7;
            this.lbEvalNo.Text = "-";
            this.lbEvalNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSpeakerType
            // 
            this.lbSpeakerType.AutoSize = true;
            this.lbSpeakerType.BackColor = System.Drawing.Color.Transparent;
            this.lbSpeakerType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lbSpeakerType.ForeColor = System.Drawing.Color.White;
            this.lbSpeakerType.Location = new System.Drawing.Point(331, 6);
            this.lbSpeakerType.Name = "lbSpeakerType";
            this.lbSpeakerType.Size = new System.Drawing.Size(21, 20);
            this.lbSpeakerType.TabIndex = 6;
            this.lbSpeakerType.Text = "--";
            this.lbSpeakerType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(762, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 5;
            this.label5.Text = "听音编号";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(260, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "设备类型";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPosition
            // 
            this.lbPosition.AutoSize = true;
            this.lbPosition.BackColor = System.Drawing.Color.Transparent;
            this.lbPosition.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lbPosition.ForeColor = System.Drawing.Color.White;
            this.lbPosition.Location = new System.Drawing.Point(95, 6);
            this.lbPosition.Name = "lbPosition";
            this.lbPosition.Size = new System.Drawing.Size(15, 20);
            this.lbPosition.TabIndex = 3;
            this.lbPosition.Text = "-";
            this.lbPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(3, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "试听室名称";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormEvalExecute
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(49, 52, 61);
            this.ClientSize = new System.Drawing.Size(1016, 648);
            this.Controls.Add(this.btnObjective);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.ucScrollPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormEvalExecute";
            this.Text = "FormEvaluationPreparation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEvalExecute_FormClosing);
            this.Load += new System.EventHandler(this.FormEvalManSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnObjective)).EndInit();
            this.ucScrollPanel1.ResumeLayout(false);
            this.ucScrollPanel1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.tlpEvalStep.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.plEvalObject.ResumeLayout(false);
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbGridName;
        private Sunny.UI.UIToolTip uiToolTip1;
        private System.Windows.Forms.Timer timer1;
        private Sunny.UI.UITableLayoutPanel tlp;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbEvalJob;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbEvalName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbEvalNo;
        private System.Windows.Forms.Label lbSpeakerType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbPosition;
        private System.Windows.Forms.Label label3;
        private Sunny.UI.UITableLayoutPanel tlpEvalStep;
        private System.Windows.Forms.Panel plEvalObject;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lbEvalDate;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel panel3;
        private Sunny.UI.UIButton btnStartEval;
        private System.Windows.Forms.Label lbPrepareInfo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbEvalAge;
        private System.Windows.Forms.Label lbEvalSex;
        private Elite.galnoFen.App.UCControl.UCScrollPanel ucScrollPanel1;
        private Sunny.UI.UIButton btnSaveModel;
        private Sunny.UI.UIButton btnCreateLink;
        private Sunny.UI.UIButton uiButton1;
        private Sunny.UI.UIButton btnNext;
        private Sunny.UI.UIImageButton btnObjective;
    }
}

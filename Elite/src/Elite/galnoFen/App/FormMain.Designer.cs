namespace Elite.galnoFen.App
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbVersionTil = new Sunny.UI.UILabel();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.pbMax = new System.Windows.Forms.PictureBox();
            this.lbTitle = new Sunny.UI.UILabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pbMin = new System.Windows.Forms.PictureBox();
            this.UserContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.miUserinfo = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUpgradeUse = new System.Windows.Forms.ToolStripMenuItem();
            this.miChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.miSignOut = new System.Windows.Forms.ToolStripMenuItem();
            this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.messageTimer = new System.Windows.Forms.Timer(this.components);
            this.clearTimer = new System.Windows.Forms.Timer(this.components);
            this.miniToolStrip = new System.Windows.Forms.MenuStrip();
            this.btnRT = new Sunny.UI.UIImageButton();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.btnTHD = new Sunny.UI.UIImageButton();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.lbTest = new Sunny.UI.UILabel();
            this.pbUserLogo = new System.Windows.Forms.PictureBox();
            this.btnParamSetting = new Sunny.UI.UIImageButton();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.btnChannelSetting = new Sunny.UI.UIImageButton();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.linkContact = new Sunny.UI.UILinkLabel();
            this.btnRTA = new Sunny.UI.UIImageButton();
            this.lbWeChat = new Sunny.UI.UILinkLabel();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.lbUsername = new System.Windows.Forms.Label();
            this.btnSPL = new Sunny.UI.UIImageButton();
            this.pbUserinfo = new System.Windows.Forms.PictureBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.btnSTI = new Sunny.UI.UIImageButton();
            this.btnTF = new Sunny.UI.UIImageButton();
            this.btnImpluse = new Sunny.UI.UIImageButton();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            this.UserContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTHD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUserLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChannelSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRTA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSPL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUserinfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSTI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImpluse)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Controls.Add(this.lbVersionTil, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbClose, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbMax, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbTitle, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbMin, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.MaximumSize = new System.Drawing.Size(0, 30);
            this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(0, 25);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1080, 25);
            this.tableLayoutPanel1.TabIndex = 5;
            this.tableLayoutPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel1_MouseDown);
            this.tableLayoutPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel1_MouseMove);
            this.tableLayoutPanel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel1_MouseUp);
            // 
            // lbVersionTil
            // 
            this.lbVersionTil.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbVersionTil.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbVersionTil.ForeColor = System.Drawing.Color.White;
            this.lbVersionTil.Location = new System.Drawing.Point(33, 1);
            this.lbVersionTil.Name = "lbVersionTil";
            this.lbVersionTil.Size = new System.Drawing.Size(214, 23);
            this.lbVersionTil.Style = Sunny.UI.UIStyle.Custom;
            this.lbVersionTil.TabIndex = 11;
            this.lbVersionTil.Text = "（VOS试用版）";
            this.lbVersionTil.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbVersionTil.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // pbClose
            // 
            this.pbClose.BackgroundImage = Elite.galnoFen.App.Properties.Resources.close_home;
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbClose.Location = new System.Drawing.Point(1053, 3);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(24, 19);
            this.pbClose.TabIndex = 10;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.BtClose_Click);
            // 
            // pbMax
            // 
            this.pbMax.BackgroundImage = Elite.galnoFen.App.Properties.Resources.Maximize_1;
            this.pbMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbMax.Location = new System.Drawing.Point(1052, 3);
            this.pbMax.Name = "pbMax";
            this.pbMax.Size = new System.Drawing.Size(1, 19);
            this.pbMax.TabIndex = 9;
            this.pbMax.TabStop = false;
            this.pbMax.Click += new System.EventHandler(this.BtMaximum_Click);
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(253, 1);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(563, 23);
            this.lbTitle.Style = Sunny.UI.UIStyle.Custom;
            this.lbTitle.TabIndex = 6;
            this.lbTitle.Text = "DT V1.0";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbTitle.Visible = false;
            this.lbTitle.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lbTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uiLabel6_MouseDown);
            this.lbTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uiLabel6_MouseMove);
            this.lbTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uiLabel6_MouseUp);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Elite.galnoFen.App.Properties.Resources.home1;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(23, 19);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // pbMin
            // 
            this.pbMin.BackgroundImage = Elite.galnoFen.App.Properties.Resources.minisize;
            this.pbMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbMin.Location = new System.Drawing.Point(1022, 3);
            this.pbMin.Name = "pbMin";
            this.pbMin.Size = new System.Drawing.Size(24, 19);
            this.pbMin.TabIndex = 8;
            this.pbMin.TabStop = false;
            this.pbMin.Click += new System.EventHandler(this.BtMinimum_Click);
            // 
            // UserContextMenu
            // 
            this.UserContextMenu.BackColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.UserContextMenu.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UserContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.UserContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miWeb,
            this.miUserinfo,
            this.btnUpgradeUse,
            this.miChangePassword,
            this.miSignOut,
            this.miAbout});
            this.UserContextMenu.Name = "contextMenuStripLeft";
            this.UserContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.UserContextMenu.ShowImageMargin = false;
            this.UserContextMenu.Size = new System.Drawing.Size(164, 172);
            // 
            // miWeb
            // 
            this.miWeb.ForeColor = System.Drawing.Color.White;
            this.miWeb.Name = "miWeb";
            this.miWeb.Size = new System.Drawing.Size(163, 28);
            this.miWeb.Text = "官网";
            this.miWeb.Visible = false;
            this.miWeb.Click += new System.EventHandler(this.miWeb_Click);
            // 
            // miUserinfo
            // 
            this.miUserinfo.ForeColor = System.Drawing.Color.White;
            this.miUserinfo.Name = "miUserinfo";
            this.miUserinfo.Size = new System.Drawing.Size(163, 28);
            this.miUserinfo.Text = "个人中心";
            this.miUserinfo.Click += new System.EventHandler(this.miUserinfo_Click);
            // 
            // btnUpgradeUse
            // 
            this.btnUpgradeUse.ForeColor = System.Drawing.Color.White;
            this.btnUpgradeUse.Name = "btnUpgradeUse";
            this.btnUpgradeUse.Size = new System.Drawing.Size(163, 28);
            this.btnUpgradeUse.Text = "升级正式用户";
            this.btnUpgradeUse.Click += new System.EventHandler(this.btnUpgradeUse_Click);
            // 
            // miChangePassword
            // 
            this.miChangePassword.ForeColor = System.Drawing.Color.White;
            this.miChangePassword.Name = "miChangePassword";
            this.miChangePassword.Size = new System.Drawing.Size(163, 28);
            this.miChangePassword.Text = "修改密码";
            this.miChangePassword.Visible = false;
            this.miChangePassword.Click += new System.EventHandler(this.miChangePassword_Click);
            // 
            // miSignOut
            // 
            this.miSignOut.ForeColor = System.Drawing.Color.White;
            this.miSignOut.Name = "miSignOut";
            this.miSignOut.Size = new System.Drawing.Size(163, 28);
            this.miSignOut.Text = "退出登录";
            this.miSignOut.Click += new System.EventHandler(this.miSignOut_Click);
            // 
            // miAbout
            // 
            this.miAbout.ForeColor = System.Drawing.Color.White;
            this.miAbout.Name = "miAbout";
            this.miAbout.Size = new System.Drawing.Size(163, 28);
            this.miAbout.Text = "关于";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // messageTimer
            // 
            this.messageTimer.Tick += new System.EventHandler(this.messageTimer_Tick);
            // 
            // clearTimer
            // 
            this.clearTimer.Interval = 30000;
            this.clearTimer.Tick += new System.EventHandler(this.clearTimer_Tick);
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AccessibleName = "新项选择";
            this.miniToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.BackColor = System.Drawing.Color.FromArgb(37, 37, 45);
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.miniToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.miniToolStrip.Location = new System.Drawing.Point(258, 2);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(1080, 32);
            this.miniToolStrip.TabIndex = 1;
            this.miniToolStrip.Visible = false;
            // 
            // btnRT
            // 
            this.btnRT.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRT.BackgroundImage = Elite.galnoFen.App.Properties.Resources.btnRT;
            this.btnRT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRT.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRT.Location = new System.Drawing.Point(846, 597);
            this.btnRT.Name = "btnRT";
            this.btnRT.Size = new System.Drawing.Size(48, 48);
            this.btnRT.StyleCustomMode = true;
            this.btnRT.TabIndex = 121;
            this.btnRT.TabStop = false;
            this.btnRT.Text = null;
            this.btnRT.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRT.Click += new System.EventHandler(this.btnRT_Click);
            // 
            // uiLabel9
            // 
            this.uiLabel9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel9.ForeColor = System.Drawing.Color.White;
            this.uiLabel9.Location = new System.Drawing.Point(817, 648);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(106, 20);
            this.uiLabel9.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel9.TabIndex = 122;
            this.uiLabel9.Text = "混响时间测量";
            this.uiLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel9.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnTHD
            // 
            this.btnTHD.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnTHD.BackgroundImage = Elite.galnoFen.App.Properties.Resources.btnTHD;
            this.btnTHD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTHD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTHD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTHD.Location = new System.Drawing.Point(748, 597);
            this.btnTHD.Name = "btnTHD";
            this.btnTHD.Size = new System.Drawing.Size(48, 48);
            this.btnTHD.StyleCustomMode = true;
            this.btnTHD.TabIndex = 119;
            this.btnTHD.TabStop = false;
            this.btnTHD.Text = null;
            this.btnTHD.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTHD.Click += new System.EventHandler(this.btnTHD_Click);
            // 
            // uiLabel8
            // 
            this.uiLabel8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel8.ForeColor = System.Drawing.Color.White;
            this.uiLabel8.Location = new System.Drawing.Point(740, 648);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(65, 20);
            this.uiLabel8.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel8.TabIndex = 120;
            this.uiLabel8.Text = "失真测量";
            this.uiLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel8.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbTest
            // 
            this.lbTest.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbTest.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTest.ForeColor = System.Drawing.Color.White;
            this.lbTest.Location = new System.Drawing.Point(947, 96);
            this.lbTest.Name = "lbTest";
            this.lbTest.Size = new System.Drawing.Size(65, 20);
            this.lbTest.Style = Sunny.UI.UIStyle.Custom;
            this.lbTest.TabIndex = 118;
            this.lbTest.Text = "个人中心";
            this.lbTest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbTest.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // pbUserLogo
            // 
            this.pbUserLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbUserLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbUserLogo.Image")));
            this.pbUserLogo.Location = new System.Drawing.Point(974, 124);
            this.pbUserLogo.Name = "pbUserLogo";
            this.pbUserLogo.Size = new System.Drawing.Size(20, 21);
            this.pbUserLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbUserLogo.TabIndex = 117;
            this.pbUserLogo.TabStop = false;
            this.pbUserLogo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbUserLogo_MouseClick);
            // 
            // btnParamSetting
            // 
            this.btnParamSetting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnParamSetting.BackgroundImage = Elite.galnoFen.App.Properties.Resources.btnParamSetting;
            this.btnParamSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnParamSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnParamSetting.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnParamSetting.Location = new System.Drawing.Point(170, 597);
            this.btnParamSetting.Name = "btnParamSetting";
            this.btnParamSetting.Size = new System.Drawing.Size(48, 48);
            this.btnParamSetting.StyleCustomMode = true;
            this.btnParamSetting.TabIndex = 115;
            this.btnParamSetting.TabStop = false;
            this.btnParamSetting.Text = null;
            this.btnParamSetting.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnParamSetting.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // uiLabel7
            // 
            this.uiLabel7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel7.ForeColor = System.Drawing.Color.White;
            this.uiLabel7.Location = new System.Drawing.Point(162, 648);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(65, 20);
            this.uiLabel7.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel7.TabIndex = 116;
            this.uiLabel7.Text = "偏好设置";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel7.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnChannelSetting
            // 
            this.btnChannelSetting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnChannelSetting.BackgroundImage = Elite.galnoFen.App.Properties.Resources.btnChannelSetting;
            this.btnChannelSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnChannelSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChannelSetting.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChannelSetting.Location = new System.Drawing.Point(74, 597);
            this.btnChannelSetting.Name = "btnChannelSetting";
            this.btnChannelSetting.Size = new System.Drawing.Size(48, 48);
            this.btnChannelSetting.StyleCustomMode = true;
            this.btnChannelSetting.TabIndex = 113;
            this.btnChannelSetting.TabStop = false;
            this.btnChannelSetting.Text = null;
            this.btnChannelSetting.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnChannelSetting.Click += new System.EventHandler(this.btnChannelSetting_Click);
            // 
            // uiLabel6
            // 
            this.uiLabel6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel6.ForeColor = System.Drawing.Color.White;
            this.uiLabel6.Location = new System.Drawing.Point(66, 648);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(65, 20);
            this.uiLabel6.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel6.TabIndex = 114;
            this.uiLabel6.Text = "通道设置";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel6.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // linkContact
            // 
            this.linkContact.ActiveLinkColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.linkContact.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.linkContact.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.linkContact.ForeColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.linkContact.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkContact.LinkColor = System.Drawing.Color.White;
            this.linkContact.Location = new System.Drawing.Point(931, 731);
            this.linkContact.Name = "linkContact";
            this.linkContact.Size = new System.Drawing.Size(65, 20);
            this.linkContact.Style = Sunny.UI.UIStyle.Custom;
            this.linkContact.StyleCustomMode = true;
            this.linkContact.TabIndex = 112;
            this.linkContact.TabStop = true;
            this.linkContact.Text = "使用交流";
            this.linkContact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkContact.Visible = false;
            this.linkContact.VisitedLinkColor = System.Drawing.Color.FromArgb(230, 80, 80);
            this.linkContact.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnRTA
            // 
            this.btnRTA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRTA.BackgroundImage = Elite.galnoFen.App.Properties.Resources.ButtonRTA2;
            this.btnRTA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRTA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRTA.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRTA.Location = new System.Drawing.Point(266, 597);
            this.btnRTA.Name = "btnRTA";
            this.btnRTA.Size = new System.Drawing.Size(48, 48);
            this.btnRTA.StyleCustomMode = true;
            this.btnRTA.TabIndex = 99;
            this.btnRTA.TabStop = false;
            this.btnRTA.Text = null;
            this.btnRTA.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRTA.Click += new System.EventHandler(this.btnRTA_Click);
            // 
            // lbWeChat
            // 
            this.lbWeChat.ActiveLinkColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.lbWeChat.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbWeChat.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbWeChat.ForeColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.lbWeChat.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lbWeChat.LinkColor = System.Drawing.Color.White;
            this.lbWeChat.Location = new System.Drawing.Point(860, 731);
            this.lbWeChat.Name = "lbWeChat";
            this.lbWeChat.Size = new System.Drawing.Size(65, 20);
            this.lbWeChat.Style = Sunny.UI.UIStyle.Custom;
            this.lbWeChat.StyleCustomMode = true;
            this.lbWeChat.TabIndex = 111;
            this.lbWeChat.TabStop = true;
            this.lbWeChat.Text = "联系我们";
            this.lbWeChat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbWeChat.Visible = false;
            this.lbWeChat.VisitedLinkColor = System.Drawing.Color.FromArgb(230, 80, 80);
            this.lbWeChat.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.ForeColor = System.Drawing.Color.White;
            this.uiLabel1.Location = new System.Drawing.Point(237, 648);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(106, 20);
            this.uiLabel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel1.TabIndex = 104;
            this.uiLabel1.Text = "实时频谱分析";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbUsername
            // 
            this.lbUsername.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbUsername.AutoSize = true;
            this.lbUsername.BackColor = System.Drawing.Color.Transparent;
            this.lbUsername.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbUsername.ForeColor = System.Drawing.Color.White;
            this.lbUsername.Location = new System.Drawing.Point(970, 60);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new System.Drawing.Size(32, 27);
            this.lbUsername.TabIndex = 110;
            this.lbUsername.Text = "蓝";
            this.lbUsername.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbUsername.Visible = false;
            this.lbUsername.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbUsername_MouseClick);
            // 
            // btnSPL
            // 
            this.btnSPL.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSPL.BackgroundImage = Elite.galnoFen.App.Properties.Resources.ButtonSPL2;
            this.btnSPL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSPL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSPL.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSPL.Location = new System.Drawing.Point(362, 597);
            this.btnSPL.Name = "btnSPL";
            this.btnSPL.Size = new System.Drawing.Size(48, 48);
            this.btnSPL.StyleCustomMode = true;
            this.btnSPL.TabIndex = 100;
            this.btnSPL.TabStop = false;
            this.btnSPL.Text = null;
            this.btnSPL.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSPL.Click += new System.EventHandler(this.btnSPL_Click);
            // 
            // pbUserinfo
            // 
            this.pbUserinfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pbUserinfo.Location = new System.Drawing.Point(955, 43);
            this.pbUserinfo.Name = "pbUserinfo";
            this.pbUserinfo.Size = new System.Drawing.Size(50, 50);
            this.pbUserinfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbUserinfo.TabIndex = 109;
            this.pbUserinfo.TabStop = false;
            this.pbUserinfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbUserinfo_MouseClick);
            this.pbUserinfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbUserinfo_MouseMove);
            // 
            // uiLabel2
            // 
            this.uiLabel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.ForeColor = System.Drawing.Color.White;
            this.uiLabel2.Location = new System.Drawing.Point(361, 648);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(51, 20);
            this.uiLabel2.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel2.TabIndex = 105;
            this.uiLabel2.Text = "声压级";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel5
            // 
            this.uiLabel5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel5.ForeColor = System.Drawing.Color.White;
            this.uiLabel5.Location = new System.Drawing.Point(537, 648);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(82, 20);
            this.uiLabel5.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel5.TabIndex = 108;
            this.uiLabel5.Text = "指向性测量";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel3
            // 
            this.uiLabel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.ForeColor = System.Drawing.Color.White;
            this.uiLabel3.Location = new System.Drawing.Point(450, 648);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(65, 20);
            this.uiLabel3.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel3.TabIndex = 106;
            this.uiLabel3.Text = "传递函数";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnSTI
            // 
            this.btnSTI.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSTI.BackgroundImage = Elite.galnoFen.App.Properties.Resources.指向性测量;
            this.btnSTI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSTI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSTI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSTI.Location = new System.Drawing.Point(554, 597);
            this.btnSTI.Name = "btnSTI";
            this.btnSTI.Size = new System.Drawing.Size(48, 48);
            this.btnSTI.StyleCustomMode = true;
            this.btnSTI.TabIndex = 103;
            this.btnSTI.TabStop = false;
            this.btnSTI.Text = null;
            this.btnSTI.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSTI.Click += new System.EventHandler(this.btnSTI_Click);
            // 
            // btnTF
            // 
            this.btnTF.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnTF.BackgroundImage = Elite.galnoFen.App.Properties.Resources.ButtonTF2;
            this.btnTF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTF.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTF.Location = new System.Drawing.Point(458, 597);
            this.btnTF.Name = "btnTF";
            this.btnTF.Size = new System.Drawing.Size(48, 48);
            this.btnTF.StyleCustomMode = true;
            this.btnTF.TabIndex = 101;
            this.btnTF.TabStop = false;
            this.btnTF.Text = null;
            this.btnTF.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTF.Click += new System.EventHandler(this.btnTF_Click);
            // 
            // btnImpluse
            // 
            this.btnImpluse.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnImpluse.BackgroundImage = Elite.galnoFen.App.Properties.Resources.话筒测量;
            this.btnImpluse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnImpluse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImpluse.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnImpluse.Location = new System.Drawing.Point(650, 597);
            this.btnImpluse.Name = "btnImpluse";
            this.btnImpluse.Size = new System.Drawing.Size(48, 48);
            this.btnImpluse.StyleCustomMode = true;
            this.btnImpluse.TabIndex = 102;
            this.btnImpluse.TabStop = false;
            this.btnImpluse.Text = null;
            this.btnImpluse.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnImpluse.Click += new System.EventHandler(this.btnImpluse_Click);
            // 
            // uiLabel4
            // 
            this.uiLabel4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel4.ForeColor = System.Drawing.Color.White;
            this.uiLabel4.Location = new System.Drawing.Point(642, 648);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(65, 20);
            this.uiLabel4.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel4.TabIndex = 107;
            this.uiLabel4.Text = "话筒测量";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(42, 45, 52);
            this.ClientSize = new System.Drawing.Size(1080, 810);
            this.ControlBox = false;
            this.Controls.Add(this.btnRT);
            this.Controls.Add(this.uiLabel9);
            this.Controls.Add(this.btnTHD);
            this.Controls.Add(this.uiLabel8);
            this.Controls.Add(this.lbTest);
            this.Controls.Add(this.pbUserLogo);
            this.Controls.Add(this.btnParamSetting);
            this.Controls.Add(this.uiLabel7);
            this.Controls.Add(this.btnChannelSetting);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.linkContact);
            this.Controls.Add(this.btnRTA);
            this.Controls.Add(this.lbWeChat);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.lbUsername);
            this.Controls.Add(this.btnSPL);
            this.Controls.Add(this.pbUserinfo);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.uiLabel5);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.btnSTI);
            this.Controls.Add(this.btnTF);
            this.Controls.Add(this.btnImpluse);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.miniToolStrip;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormMain_Paint);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            this.UserContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnRT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTHD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUserLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChannelSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRTA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSPL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUserinfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSTI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImpluse)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Sunny.UI.UILabel lbTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.PictureBox pbMax;
        private System.Windows.Forms.PictureBox pbMin;
        private System.Windows.Forms.ContextMenuStrip UserContextMenu;
        private System.Windows.Forms.ToolStripMenuItem miUserinfo;
        private System.Windows.Forms.ToolStripMenuItem miChangePassword;
        private System.Windows.Forms.ToolStripMenuItem miSignOut;
        private System.Windows.Forms.Timer messageTimer;
        private System.Windows.Forms.ToolStripMenuItem miWeb;
        private System.Windows.Forms.ToolStripMenuItem miAbout;
        private System.Windows.Forms.ToolStripMenuItem btnUpgradeUse;
        private Sunny.UI.UILabel lbVersionTil;
        private System.Windows.Forms.Timer clearTimer;
        private System.Windows.Forms.MenuStrip miniToolStrip;
        private Sunny.UI.UIImageButton btnRT;
        private Sunny.UI.UILabel uiLabel9;
        private Sunny.UI.UIImageButton btnTHD;
        private Sunny.UI.UILabel uiLabel8;
        private Sunny.UI.UILabel lbTest;
        private System.Windows.Forms.PictureBox pbUserLogo;
        private Sunny.UI.UIImageButton btnParamSetting;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UIImageButton btnChannelSetting;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UILinkLabel linkContact;
        private Sunny.UI.UIImageButton btnRTA;
        private Sunny.UI.UILinkLabel lbWeChat;
        private Sunny.UI.UILabel uiLabel1;
        private System.Windows.Forms.Label lbUsername;
        private Sunny.UI.UIImageButton btnSPL;
        private System.Windows.Forms.PictureBox pbUserinfo;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UIImageButton btnSTI;
        private Sunny.UI.UIImageButton btnTF;
        private Sunny.UI.UIImageButton btnImpluse;
        private Sunny.UI.UILabel uiLabel4;
    }
}

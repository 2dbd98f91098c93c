using Elite.galnoFen.App.Properties;
using Elite.galnoFen.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QRCoder;
using Serilog;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Windows.Forms;

namespace Elite.galnoFen.App
{
    public partial class FormMain_Elite : Form

    {
        /// <summary>
        /// Most module tiles start hidden until set visible; clearTimer fires hourly (3600000 ms);
        /// AutoScaleMode None keeps every position in unscaled pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = (new System.ComponentModel.Container());
            System.ComponentModel.ComponentResourceManager resources = (new System.ComponentModel.ComponentResourceManager(typeof(FormMain_Elite)));
            this.tableLayoutPanel1 = (new System.Windows.Forms.TableLayoutPanel());
            this.lbVersionTil = (new Sunny.UI.UILabel());
            this.pbClose = (new System.Windows.Forms.PictureBox());
            this.pbMax = (new System.Windows.Forms.PictureBox());
            this.lbTitle = (new Sunny.UI.UILabel());
            this.pictureBox1 = (new System.Windows.Forms.PictureBox());
            this.pbMin = (new System.Windows.Forms.PictureBox());
            this.tableLayoutPanel2 = (new System.Windows.Forms.TableLayoutPanel());
            this.tableLayoutPanel3 = (new System.Windows.Forms.TableLayoutPanel());
            this.panel2 = (new System.Windows.Forms.Panel());
            this.pbRedDot = (new System.Windows.Forms.PictureBox());
            this.flpNoise = (new System.Windows.Forms.FlowLayoutPanel());
            this.panelRTA2 = (new System.Windows.Forms.Panel());
            this.tableLayoutPanel14 = (new System.Windows.Forms.TableLayoutPanel());
            this.uiLabel15 = (new Sunny.UI.UILabel());
            this.btnRTA2 = (new Sunny.UI.UIImageButton());
            this.panelSPL2 = (new System.Windows.Forms.Panel());
            this.tableLayoutPanel15 = (new System.Windows.Forms.TableLayoutPanel());
            this.btnSPL2 = (new Sunny.UI.UIImageButton());
            this.uiLabel16 = (new Sunny.UI.UILabel());
            this.tlpFunctionFont = (new System.Windows.Forms.TableLayoutPanel());
            this.uiLine1 = (new Sunny.UI.UILine());
            this.lbFunctionFont = (new Sunny.UI.UILabel());
            this.flpSSQE = (new System.Windows.Forms.FlowLayoutPanel());
            this.panelSSQEOuter = (new System.Windows.Forms.Panel());
            this.panelSSQE = (new System.Windows.Forms.TableLayoutPanel());
            this.uiLabel14 = (new Sunny.UI.UILabel());
            this.btnSSQE = (new Sunny.UI.UIImageButton());
            this.flpBuildSoundSon = (new System.Windows.Forms.FlowLayoutPanel());
            this.rtPanelOuter = (new System.Windows.Forms.Panel());
            this.tableLayoutPanel10 = (new System.Windows.Forms.TableLayoutPanel());
            this.btnRT = (new Sunny.UI.UIImageButton());
            this.uiLabel9 = (new Sunny.UI.UILabel());
            this.slPanelOuter = (new System.Windows.Forms.Panel());
            this.tableLayoutPanel11 = (new System.Windows.Forms.TableLayoutPanel());
            this.uiLabel10 = (new Sunny.UI.UILabel());
            this.btnSI = (new Sunny.UI.UIImageButton());
            this.flpElectronSoundSon = (new System.Windows.Forms.FlowLayoutPanel());
            this.rtaPanelOuter = (new System.Windows.Forms.Panel());
            this.tableLayoutPanel4 = (new System.Windows.Forms.TableLayoutPanel());
            this.uiLabel1 = (new Sunny.UI.UILabel());
            this.btnRTA = (new Sunny.UI.UIImageButton());
            this.splPanelOuter = (new System.Windows.Forms.Panel());
            this.tableLayoutPanel5 = (new System.Windows.Forms.TableLayoutPanel());
            this.btnSPL = (new Sunny.UI.UIImageButton());
            this.uiLabel2 = (new Sunny.UI.UILabel());
            this.tfPanelOuter = (new System.Windows.Forms.Panel());
            this.tableLayoutPanel6 = (new System.Windows.Forms.TableLayoutPanel());
            this.btnTF = (new Sunny.UI.UIImageButton());
            this.uiLabel3 = (new Sunny.UI.UILabel());
            this.stiPanelOuter = (new System.Windows.Forms.Panel());
            this.tableLayoutPanel7 = (new System.Windows.Forms.TableLayoutPanel());
            this.btnSTI = (new Sunny.UI.UIImageButton());
            this.uiLabel5 = (new Sunny.UI.UILabel());
            this.micPanelOuter = (new System.Windows.Forms.Panel());
            this.tableLayoutPanel8 = (new System.Windows.Forms.TableLayoutPanel());
            this.btnImpluse = (new Sunny.UI.UIImageButton());
            this.uiLabel4 = (new Sunny.UI.UILabel());
            this.thdPanelOuter = (new System.Windows.Forms.Panel());
            this.tableLayoutPanel9 = (new System.Windows.Forms.TableLayoutPanel());
            this.btnTHD = (new Sunny.UI.UIImageButton());
            this.uiLabel8 = (new Sunny.UI.UILabel());
            this.gainPanelOuter = (new System.Windows.Forms.Panel());
            this.tableLayoutPanel12 = (new System.Windows.Forms.TableLayoutPanel());
            this.btnGain = (new Sunny.UI.UIImageButton());
            this.uiLabel13 = (new Sunny.UI.UILabel());
            this.flpMainMenu = (new System.Windows.Forms.FlowLayoutPanel());
            this.panelElectronSoundOuter = (new System.Windows.Forms.Panel());
            this.panelElectronSound = (new System.Windows.Forms.TableLayoutPanel());
            this.uiLabel11 = (new Sunny.UI.UILabel());
            this.btnElectronSound = (new Sunny.UI.UIImageButton());
            this.panelBuildSoundOuter = (new System.Windows.Forms.Panel());
            this.panelBuildSound = (new System.Windows.Forms.TableLayoutPanel());
            this.uiLabel12 = (new Sunny.UI.UILabel());
            this.btnBuildSound = (new Sunny.UI.UIImageButton());
            this.panelNoiseOuter = (new System.Windows.Forms.Panel());
            this.panelNoise = (new System.Windows.Forms.TableLayoutPanel());
            this.uiLabel18 = (new Sunny.UI.UILabel());
            this.btnNoise = (new Sunny.UI.UIImageButton());
            this.panelMainSsqeOuter = (new System.Windows.Forms.Panel());
            this.panelMainSsqe = (new System.Windows.Forms.TableLayoutPanel());
            this.uiLabel17 = (new Sunny.UI.UILabel());
            this.btnMainSsqe = (new Sunny.UI.UIImageButton());
            this.pbConfiguration = (new Sunny.UI.UIImageButton());
            this.lbTest = (new Sunny.UI.UILabel());
            this.pbUserLogo = (new System.Windows.Forms.PictureBox());
            this.btnParamSetting = (new Sunny.UI.UIImageButton());
            this.uiLabel7 = (new Sunny.UI.UILabel());
            this.btnChannelSetting = (new Sunny.UI.UIImageButton());
            this.uiLabel6 = (new Sunny.UI.UILabel());
            this.linkContact = (new Sunny.UI.UILinkLabel());
            this.lbWeChat = (new Sunny.UI.UILinkLabel());
            this.lbUsername = (new System.Windows.Forms.Label());
            this.pbUserinfo = (new System.Windows.Forms.PictureBox());
            this.menuStrip1 = (new System.Windows.Forms.MenuStrip());
            this.btnFile = (new System.Windows.Forms.ToolStripMenuItem());
            this.btSettings = (new System.Windows.Forms.ToolStripMenuItem());
            this.btnSettings = (new System.Windows.Forms.ToolStripMenuItem());
            this.btnHelp = (new System.Windows.Forms.ToolStripMenuItem());
            this.UserContextMenu = (new System.Windows.Forms.ContextMenuStrip(this.components));
            this.miWeb = (new System.Windows.Forms.ToolStripMenuItem());
            this.miUserinfo = (new System.Windows.Forms.ToolStripMenuItem());
            this.btnUpgradeUse = (new System.Windows.Forms.ToolStripMenuItem());
            this.btnUpdate = (new System.Windows.Forms.ToolStripMenuItem());
            this.miChangePassword = (new System.Windows.Forms.ToolStripMenuItem());
            this.miSignOut = (new System.Windows.Forms.ToolStripMenuItem());
            this.miAbout = (new System.Windows.Forms.ToolStripMenuItem());
            this.messageTimer = (new System.Windows.Forms.Timer(this.components));
            this.clearTimer = (new System.Windows.Forms.Timer(this.components));
            this.ConfigurationMenu = (new System.Windows.Forms.ContextMenuStrip(this.components));
            this.btnChannelSet = (new System.Windows.Forms.ToolStripMenuItem());
            this.btnParamSet = (new System.Windows.Forms.ToolStripMenuItem());
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRedDot)).BeginInit();
            this.flpNoise.SuspendLayout();
            this.panelRTA2.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRTA2)).BeginInit();
            this.panelSPL2.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSPL2)).BeginInit();
            this.tlpFunctionFont.SuspendLayout();
            this.flpSSQE.SuspendLayout();
            this.panelSSQEOuter.SuspendLayout();
            this.panelSSQE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSSQE)).BeginInit();
            this.flpBuildSoundSon.SuspendLayout();
            this.rtPanelOuter.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRT)).BeginInit();
            this.slPanelOuter.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSI)).BeginInit();
            this.flpElectronSoundSon.SuspendLayout();
            this.rtaPanelOuter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRTA)).BeginInit();
            this.splPanelOuter.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSPL)).BeginInit();
            this.tfPanelOuter.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTF)).BeginInit();
            this.stiPanelOuter.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSTI)).BeginInit();
            this.micPanelOuter.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnImpluse)).BeginInit();
            this.thdPanelOuter.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTHD)).BeginInit();
            this.gainPanelOuter.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnGain)).BeginInit();
            this.flpMainMenu.SuspendLayout();
            this.panelElectronSoundOuter.SuspendLayout();
            this.panelElectronSound.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnElectronSound)).BeginInit();
            this.panelBuildSoundOuter.SuspendLayout();
            this.panelBuildSound.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnBuildSound)).BeginInit();
            this.panelNoiseOuter.SuspendLayout();
            this.panelNoise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNoise)).BeginInit();
            this.panelMainSsqeOuter.SuspendLayout();
            this.panelMainSsqe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnMainSsqe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUserLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChannelSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUserinfo)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.UserContextMenu.SuspendLayout();
            this.ConfigurationMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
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
            this.lbVersionTil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVersionTil.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.pbClose.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.close_home;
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
            this.pbMax.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.Maximize_1;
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
            this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.pictureBox1.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.home1;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(23, 19);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // pbMin
            // 
            this.pbMin.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.minisize;
            this.pbMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbMin.Location = new System.Drawing.Point(1022, 3);
            this.pbMin.Name = "pbMin";
            this.pbMin.Size = new System.Drawing.Size(24, 19);
            this.pbMin.TabIndex = 8;
            this.pbMin.TabStop = false;
            this.pbMin.Click += new System.EventHandler(this.BtMinimum_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1080, 785);
            this.tableLayoutPanel2.TabIndex = 13;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1080, 785);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(45)))), ((int)(((byte)(52)))));
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.pbRedDot);
            this.panel2.Controls.Add(this.flpNoise);
            this.panel2.Controls.Add(this.tlpFunctionFont);
            this.panel2.Controls.Add(this.flpSSQE);
            this.panel2.Controls.Add(this.flpBuildSoundSon);
            this.panel2.Controls.Add(this.flpElectronSoundSon);
            this.panel2.Controls.Add(this.flpMainMenu);
            this.panel2.Controls.Add(this.pbConfiguration);
            this.panel2.Controls.Add(this.lbTest);
            this.panel2.Controls.Add(this.pbUserLogo);
            this.panel2.Controls.Add(this.btnParamSetting);
            this.panel2.Controls.Add(this.uiLabel7);
            this.panel2.Controls.Add(this.btnChannelSetting);
            this.panel2.Controls.Add(this.uiLabel6);
            this.panel2.Controls.Add(this.linkContact);
            this.panel2.Controls.Add(this.lbWeChat);
            this.panel2.Controls.Add(this.lbUsername);
            this.panel2.Controls.Add(this.pbUserinfo);
            this.panel2.Controls.Add(this.menuStrip1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1080, 785);
            this.panel2.TabIndex = 1;
            // 
            // pbRedDot
            // 
            this.pbRedDot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbRedDot.BackColor = System.Drawing.Color.Transparent;
            this.pbRedDot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbRedDot.Image = global::Elite.galnoFen.App.Properties.Resources.红点;
            this.pbRedDot.Location = new System.Drawing.Point(932, 271);
            this.pbRedDot.Name = "pbRedDot";
            this.pbRedDot.Size = new System.Drawing.Size(8, 8);
            this.pbRedDot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbRedDot.TabIndex = 124;
            this.pbRedDot.TabStop = false;
            this.pbRedDot.Visible = false;
            // 
            // flpNoise
            // 
            this.flpNoise.BackColor = System.Drawing.Color.Transparent;
            this.flpNoise.Controls.Add(this.panelRTA2);
            this.flpNoise.Controls.Add(this.panelSPL2);
            this.flpNoise.Location = new System.Drawing.Point(410, 603);
            this.flpNoise.Name = "flpNoise";
            this.flpNoise.Size = new System.Drawing.Size(207, 92);
            this.flpNoise.TabIndex = 119;
            this.flpNoise.Visible = false;
            // 
            // panelRTA2
            // 
            this.panelRTA2.Controls.Add(this.tableLayoutPanel14);
            this.panelRTA2.Location = new System.Drawing.Point(3, 3);
            this.panelRTA2.Name = "panelRTA2";
            this.panelRTA2.Size = new System.Drawing.Size(104, 85);
            this.panelRTA2.TabIndex = 108;
            this.panelRTA2.Visible = false;
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.ColumnCount = 1;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Controls.Add(this.uiLabel15, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.btnRTA2, 0, 0);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 2;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(104, 85);
            this.tableLayoutPanel14.TabIndex = 0;
            // 
            // uiLabel15
            // 
            this.uiLabel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiLabel15.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel15.ForeColor = System.Drawing.Color.White;
            this.uiLabel15.Location = new System.Drawing.Point(2, 59);
            this.uiLabel15.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Size = new System.Drawing.Size(99, 26);
            this.uiLabel15.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel15.TabIndex = 56;
            this.uiLabel15.Text = "实时频谱分析";
            this.uiLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel15.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnRTA2
            // 
            this.btnRTA2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRTA2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRTA2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRTA2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRTA2.Image = global::Elite.galnoFen.App.Properties.Resources.ButtonRTA3;
            this.btnRTA2.ImageHover = global::Elite.galnoFen.App.Properties.Resources.ButtonRTA4;
            this.btnRTA2.Location = new System.Drawing.Point(28, 3);
            this.btnRTA2.Name = "btnRTA2";
            this.btnRTA2.Size = new System.Drawing.Size(48, 48);
            this.btnRTA2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnRTA2.StyleCustomMode = true;
            this.btnRTA2.TabIndex = 51;
            this.btnRTA2.TabStop = false;
            this.btnRTA2.Text = null;
            this.btnRTA2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRTA2.Click += new System.EventHandler(this.btnRTA_Click);
            // 
            // panelSPL2
            // 
            this.panelSPL2.Controls.Add(this.tableLayoutPanel15);
            this.panelSPL2.Location = new System.Drawing.Point(113, 3);
            this.panelSPL2.Name = "panelSPL2";
            this.panelSPL2.Size = new System.Drawing.Size(86, 85);
            this.panelSPL2.TabIndex = 108;
            this.panelSPL2.Visible = false;
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.ColumnCount = 1;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel15.Controls.Add(this.btnSPL2, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.uiLabel16, 0, 1);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 2;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel15.Size = new System.Drawing.Size(86, 85);
            this.tableLayoutPanel15.TabIndex = 0;
            // 
            // btnSPL2
            // 
            this.btnSPL2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSPL2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSPL2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSPL2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSPL2.Image = global::Elite.galnoFen.App.Properties.Resources.ButtonSPL3;
            this.btnSPL2.ImageHover = global::Elite.galnoFen.App.Properties.Resources.ButtonSPL4;
            this.btnSPL2.Location = new System.Drawing.Point(19, 3);
            this.btnSPL2.Name = "btnSPL2";
            this.btnSPL2.Size = new System.Drawing.Size(48, 48);
            this.btnSPL2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnSPL2.StyleCustomMode = true;
            this.btnSPL2.TabIndex = 52;
            this.btnSPL2.TabStop = false;
            this.btnSPL2.Text = null;
            this.btnSPL2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSPL2.Click += new System.EventHandler(this.btnSPL_Click);
            // 
            // uiLabel16
            // 
            this.uiLabel16.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel16.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel16.ForeColor = System.Drawing.Color.White;
            this.uiLabel16.Location = new System.Drawing.Point(17, 59);
            this.uiLabel16.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Size = new System.Drawing.Size(51, 25);
            this.uiLabel16.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel16.TabIndex = 57;
            this.uiLabel16.Text = "声压级";
            this.uiLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel16.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tlpFunctionFont
            // 
            this.tlpFunctionFont.ColumnCount = 2;
            this.tlpFunctionFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.594406F));
            this.tlpFunctionFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 94.40559F));
            this.tlpFunctionFont.Controls.Add(this.uiLine1, 0, 0);
            this.tlpFunctionFont.Controls.Add(this.lbFunctionFont, 1, 0);
            this.tlpFunctionFont.Location = new System.Drawing.Point(110, 503);
            this.tlpFunctionFont.Name = "tlpFunctionFont";
            this.tlpFunctionFont.RowCount = 1;
            this.tlpFunctionFont.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFunctionFont.Size = new System.Drawing.Size(29, 39);
            this.tlpFunctionFont.TabIndex = 118;
            this.tlpFunctionFont.Visible = false;
            // 
            // uiLine1
            // 
            this.uiLine1.BackColor = System.Drawing.Color.Transparent;
            this.uiLine1.Direction = Sunny.UI.UILine.LineDirection.Vertical;
            this.uiLine1.FillColor = System.Drawing.Color.Transparent;
            this.uiLine1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.uiLine1.Location = new System.Drawing.Point(3, 3);
            this.uiLine1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiLine1.Name = "uiLine1";
            this.uiLine1.Size = new System.Drawing.Size(1, 33);
            this.uiLine1.Style = Sunny.UI.UIStyle.Custom;
            this.uiLine1.TabIndex = 117;
            this.uiLine1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbFunctionFont
            // 
            this.lbFunctionFont.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbFunctionFont.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbFunctionFont.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.lbFunctionFont.Location = new System.Drawing.Point(1, 0);
            this.lbFunctionFont.Margin = new System.Windows.Forms.Padding(0);
            this.lbFunctionFont.Name = "lbFunctionFont";
            this.lbFunctionFont.Size = new System.Drawing.Size(28, 39);
            this.lbFunctionFont.Style = Sunny.UI.UIStyle.Custom;
            this.lbFunctionFont.TabIndex = 116;
            this.lbFunctionFont.Text = "功能";
            this.lbFunctionFont.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbFunctionFont.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // flpSSQE
            // 
            this.flpSSQE.BackColor = System.Drawing.Color.Transparent;
            this.flpSSQE.Controls.Add(this.panelSSQEOuter);
            this.flpSSQE.Location = new System.Drawing.Point(665, 603);
            this.flpSSQE.Name = "flpSSQE";
            this.flpSSQE.Size = new System.Drawing.Size(171, 92);
            this.flpSSQE.TabIndex = 120;
            this.flpSSQE.Visible = false;
            // 
            // panelSSQEOuter
            // 
            this.panelSSQEOuter.Controls.Add(this.panelSSQE);
            this.panelSSQEOuter.Location = new System.Drawing.Point(3, 3);
            this.panelSSQEOuter.Name = "panelSSQEOuter";
            this.panelSSQEOuter.Size = new System.Drawing.Size(104, 85);
            this.panelSSQEOuter.TabIndex = 121;
            this.panelSSQEOuter.Visible = false;
            // 
            // panelSSQE
            // 
            this.panelSSQE.ColumnCount = 1;
            this.panelSSQE.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelSSQE.Controls.Add(this.uiLabel14, 0, 1);
            this.panelSSQE.Controls.Add(this.btnSSQE, 0, 0);
            this.panelSSQE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSSQE.Location = new System.Drawing.Point(0, 0);
            this.panelSSQE.Name = "panelSSQE";
            this.panelSSQE.RowCount = 2;
            this.panelSSQE.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.panelSSQE.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.panelSSQE.Size = new System.Drawing.Size(104, 85);
            this.panelSSQE.TabIndex = 0;
            // 
            // uiLabel14
            // 
            this.uiLabel14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel14.AutoSize = true;
            this.uiLabel14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel14.ForeColor = System.Drawing.Color.White;
            this.uiLabel14.Location = new System.Drawing.Point(10, 59);
            this.uiLabel14.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Size = new System.Drawing.Size(82, 24);
            this.uiLabel14.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel14.TabIndex = 107;
            this.uiLabel14.Text = "音质评价";
            this.uiLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel14.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnSSQE
            // 
            this.btnSSQE.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSSQE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSSQE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSSQE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSSQE.Image = global::Elite.galnoFen.App.Properties.Resources.btnSSQE_Son_Normal;
            this.btnSSQE.ImageHover = global::Elite.galnoFen.App.Properties.Resources.btnSSQE_Son_Clicked;
            this.btnSSQE.Location = new System.Drawing.Point(28, 3);
            this.btnSSQE.Name = "btnSSQE";
            this.btnSSQE.Size = new System.Drawing.Size(48, 48);
            this.btnSSQE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnSSQE.StyleCustomMode = true;
            this.btnSSQE.TabIndex = 119;
            this.btnSSQE.TabStop = false;
            this.btnSSQE.Text = null;
            this.btnSSQE.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSSQE.Click += new System.EventHandler(this.btnSSQE_Click);
            // 
            // flpBuildSoundSon
            // 
            this.flpBuildSoundSon.BackColor = System.Drawing.Color.Transparent;
            this.flpBuildSoundSon.Controls.Add(this.rtPanelOuter);
            this.flpBuildSoundSon.Controls.Add(this.slPanelOuter);
            this.flpBuildSoundSon.Location = new System.Drawing.Point(142, 600);
            this.flpBuildSoundSon.Name = "flpBuildSoundSon";
            this.flpBuildSoundSon.Size = new System.Drawing.Size(198, 92);
            this.flpBuildSoundSon.TabIndex = 115;
            this.flpBuildSoundSon.Visible = false;
            // 
            // rtPanelOuter
            // 
            this.rtPanelOuter.Controls.Add(this.tableLayoutPanel10);
            this.rtPanelOuter.Location = new System.Drawing.Point(3, 3);
            this.rtPanelOuter.Name = "rtPanelOuter";
            this.rtPanelOuter.Size = new System.Drawing.Size(99, 85);
            this.rtPanelOuter.TabIndex = 113;
            this.rtPanelOuter.Visible = false;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel10.Controls.Add(this.btnRT, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.uiLabel9, 0, 1);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 2;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(99, 85);
            this.tableLayoutPanel10.TabIndex = 0;
            // 
            // btnRT
            // 
            this.btnRT.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRT.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRT.Image = global::Elite.galnoFen.App.Properties.Resources.btnRT;
            this.btnRT.ImageHover = global::Elite.galnoFen.App.Properties.Resources.btnRT1;
            this.btnRT.Location = new System.Drawing.Point(25, 3);
            this.btnRT.Name = "btnRT";
            this.btnRT.Size = new System.Drawing.Size(48, 48);
            this.btnRT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnRT.StyleCustomMode = true;
            this.btnRT.TabIndex = 97;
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
            this.uiLabel9.Location = new System.Drawing.Point(2, 59);
            this.uiLabel9.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(94, 20);
            this.uiLabel9.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel9.TabIndex = 98;
            this.uiLabel9.Text = "混响时间测量";
            this.uiLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel9.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // slPanelOuter
            // 
            this.slPanelOuter.Controls.Add(this.tableLayoutPanel11);
            this.slPanelOuter.Location = new System.Drawing.Point(108, 3);
            this.slPanelOuter.Name = "slPanelOuter";
            this.slPanelOuter.Size = new System.Drawing.Size(86, 85);
            this.slPanelOuter.TabIndex = 112;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 1;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.Controls.Add(this.uiLabel10, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.btnSI, 0, 0);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(86, 85);
            this.tableLayoutPanel11.TabIndex = 0;
            // 
            // uiLabel10
            // 
            this.uiLabel10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel10.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel10.ForeColor = System.Drawing.Color.White;
            this.uiLabel10.Location = new System.Drawing.Point(2, 59);
            this.uiLabel10.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(81, 20);
            this.uiLabel10.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel10.TabIndex = 100;
            this.uiLabel10.Text = "隔声测量";
            this.uiLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel10.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnSI
            // 
            this.btnSI.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSI.Image = global::Elite.galnoFen.App.Properties.Resources.si_normal;
            this.btnSI.ImageHover = global::Elite.galnoFen.App.Properties.Resources.si_normal_selected;
            this.btnSI.Location = new System.Drawing.Point(19, 3);
            this.btnSI.Name = "btnSI";
            this.btnSI.Size = new System.Drawing.Size(48, 48);
            this.btnSI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnSI.StyleCustomMode = true;
            this.btnSI.TabIndex = 99;
            this.btnSI.TabStop = false;
            this.btnSI.Text = null;
            this.btnSI.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSI.Click += new System.EventHandler(this.btnSI_Click);
            // 
            // flpElectronSoundSon
            // 
            this.flpElectronSoundSon.BackColor = System.Drawing.Color.Transparent;
            this.flpElectronSoundSon.Controls.Add(this.rtaPanelOuter);
            this.flpElectronSoundSon.Controls.Add(this.splPanelOuter);
            this.flpElectronSoundSon.Controls.Add(this.tfPanelOuter);
            this.flpElectronSoundSon.Controls.Add(this.stiPanelOuter);
            this.flpElectronSoundSon.Controls.Add(this.micPanelOuter);
            this.flpElectronSoundSon.Controls.Add(this.thdPanelOuter);
            this.flpElectronSoundSon.Controls.Add(this.gainPanelOuter);
            this.flpElectronSoundSon.Location = new System.Drawing.Point(142, 488);
            this.flpElectronSoundSon.Name = "flpElectronSoundSon";
            this.flpElectronSoundSon.Size = new System.Drawing.Size(722, 92);
            this.flpElectronSoundSon.TabIndex = 114;
            this.flpElectronSoundSon.Visible = false;
            // 
            // rtaPanelOuter
            // 
            this.rtaPanelOuter.Controls.Add(this.tableLayoutPanel4);
            this.rtaPanelOuter.Location = new System.Drawing.Point(3, 3);
            this.rtaPanelOuter.Name = "rtaPanelOuter";
            this.rtaPanelOuter.Size = new System.Drawing.Size(104, 85);
            this.rtaPanelOuter.TabIndex = 108;
            this.rtaPanelOuter.Visible = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.uiLabel1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.btnRTA, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(104, 85);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.ForeColor = System.Drawing.Color.White;
            this.uiLabel1.Location = new System.Drawing.Point(2, 59);
            this.uiLabel1.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(99, 26);
            this.uiLabel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel1.TabIndex = 56;
            this.uiLabel1.Text = "实时频谱分析";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnRTA
            // 
            this.btnRTA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRTA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRTA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRTA.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRTA.Image = global::Elite.galnoFen.App.Properties.Resources.ButtonRTA3;
            this.btnRTA.ImageHover = global::Elite.galnoFen.App.Properties.Resources.ButtonRTA4;
            this.btnRTA.Location = new System.Drawing.Point(28, 3);
            this.btnRTA.Name = "btnRTA";
            this.btnRTA.Size = new System.Drawing.Size(48, 48);
            this.btnRTA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnRTA.StyleCustomMode = true;
            this.btnRTA.TabIndex = 51;
            this.btnRTA.TabStop = false;
            this.btnRTA.Text = null;
            this.btnRTA.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRTA.Click += new System.EventHandler(this.btnRTA_Click);
            // 
            // splPanelOuter
            // 
            this.splPanelOuter.Controls.Add(this.tableLayoutPanel5);
            this.splPanelOuter.Location = new System.Drawing.Point(113, 3);
            this.splPanelOuter.Name = "splPanelOuter";
            this.splPanelOuter.Size = new System.Drawing.Size(86, 85);
            this.splPanelOuter.TabIndex = 108;
            this.splPanelOuter.Visible = false;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.btnSPL, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.uiLabel2, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(86, 85);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // btnSPL
            // 
            this.btnSPL.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSPL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSPL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSPL.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSPL.Image = global::Elite.galnoFen.App.Properties.Resources.ButtonSPL3;
            this.btnSPL.ImageHover = global::Elite.galnoFen.App.Properties.Resources.ButtonSPL4;
            this.btnSPL.Location = new System.Drawing.Point(19, 3);
            this.btnSPL.Name = "btnSPL";
            this.btnSPL.Size = new System.Drawing.Size(48, 48);
            this.btnSPL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnSPL.StyleCustomMode = true;
            this.btnSPL.TabIndex = 52;
            this.btnSPL.TabStop = false;
            this.btnSPL.Text = null;
            this.btnSPL.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSPL.Click += new System.EventHandler(this.btnSPL_Click);
            // 
            // uiLabel2
            // 
            this.uiLabel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.ForeColor = System.Drawing.Color.White;
            this.uiLabel2.Location = new System.Drawing.Point(17, 59);
            this.uiLabel2.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(51, 25);
            this.uiLabel2.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel2.TabIndex = 57;
            this.uiLabel2.Text = "声压级";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tfPanelOuter
            // 
            this.tfPanelOuter.Controls.Add(this.tableLayoutPanel6);
            this.tfPanelOuter.Location = new System.Drawing.Point(205, 3);
            this.tfPanelOuter.Name = "tfPanelOuter";
            this.tfPanelOuter.Size = new System.Drawing.Size(86, 85);
            this.tfPanelOuter.TabIndex = 109;
            this.tfPanelOuter.Visible = false;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.btnTF, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.uiLabel3, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(86, 85);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // btnTF
            // 
            this.btnTF.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnTF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTF.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTF.Image = global::Elite.galnoFen.App.Properties.Resources.ButtonTF3;
            this.btnTF.ImageHover = global::Elite.galnoFen.App.Properties.Resources.ButtonTF4;
            this.btnTF.Location = new System.Drawing.Point(19, 3);
            this.btnTF.Name = "btnTF";
            this.btnTF.Size = new System.Drawing.Size(48, 48);
            this.btnTF.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnTF.StyleCustomMode = true;
            this.btnTF.TabIndex = 53;
            this.btnTF.TabStop = false;
            this.btnTF.Text = null;
            this.btnTF.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTF.Click += new System.EventHandler(this.btnTF_Click);
            // 
            // uiLabel3
            // 
            this.uiLabel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.ForeColor = System.Drawing.Color.White;
            this.uiLabel3.Location = new System.Drawing.Point(10, 59);
            this.uiLabel3.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(65, 20);
            this.uiLabel3.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel3.TabIndex = 58;
            this.uiLabel3.Text = "传递函数";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // stiPanelOuter
            // 
            this.stiPanelOuter.Controls.Add(this.tableLayoutPanel7);
            this.stiPanelOuter.Location = new System.Drawing.Point(297, 3);
            this.stiPanelOuter.Name = "stiPanelOuter";
            this.stiPanelOuter.Size = new System.Drawing.Size(86, 85);
            this.stiPanelOuter.TabIndex = 110;
            this.stiPanelOuter.Visible = false;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Controls.Add(this.btnSTI, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.uiLabel5, 0, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(86, 85);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // btnSTI
            // 
            this.btnSTI.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSTI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSTI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSTI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSTI.Image = global::Elite.galnoFen.App.Properties.Resources.指向性测量;
            this.btnSTI.ImageHover = global::Elite.galnoFen.App.Properties.Resources.指向性测量1;
            this.btnSTI.Location = new System.Drawing.Point(19, 3);
            this.btnSTI.Name = "btnSTI";
            this.btnSTI.Size = new System.Drawing.Size(48, 48);
            this.btnSTI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnSTI.StyleCustomMode = true;
            this.btnSTI.TabIndex = 55;
            this.btnSTI.TabStop = false;
            this.btnSTI.Text = null;
            this.btnSTI.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSTI.Click += new System.EventHandler(this.btnSTI_Click);
            // 
            // uiLabel5
            // 
            this.uiLabel5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel5.ForeColor = System.Drawing.Color.White;
            this.uiLabel5.Location = new System.Drawing.Point(2, 59);
            this.uiLabel5.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(81, 20);
            this.uiLabel5.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel5.TabIndex = 60;
            this.uiLabel5.Text = "指向性测量";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // micPanelOuter
            // 
            this.micPanelOuter.Controls.Add(this.tableLayoutPanel8);
            this.micPanelOuter.Location = new System.Drawing.Point(389, 3);
            this.micPanelOuter.Name = "micPanelOuter";
            this.micPanelOuter.Size = new System.Drawing.Size(86, 85);
            this.micPanelOuter.TabIndex = 111;
            this.micPanelOuter.Visible = false;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.btnImpluse, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.uiLabel4, 0, 1);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(86, 85);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // btnImpluse
            // 
            this.btnImpluse.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnImpluse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnImpluse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImpluse.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnImpluse.Image = global::Elite.galnoFen.App.Properties.Resources.话筒测量;
            this.btnImpluse.ImageHover = global::Elite.galnoFen.App.Properties.Resources.话筒测量_2;
            this.btnImpluse.Location = new System.Drawing.Point(19, 3);
            this.btnImpluse.Name = "btnImpluse";
            this.btnImpluse.Size = new System.Drawing.Size(48, 48);
            this.btnImpluse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnImpluse.StyleCustomMode = true;
            this.btnImpluse.TabIndex = 54;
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
            this.uiLabel4.Location = new System.Drawing.Point(10, 59);
            this.uiLabel4.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(65, 20);
            this.uiLabel4.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel4.TabIndex = 59;
            this.uiLabel4.Text = "话筒测量";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // thdPanelOuter
            // 
            this.thdPanelOuter.Controls.Add(this.tableLayoutPanel9);
            this.thdPanelOuter.Location = new System.Drawing.Point(481, 3);
            this.thdPanelOuter.Name = "thdPanelOuter";
            this.thdPanelOuter.Size = new System.Drawing.Size(86, 85);
            this.thdPanelOuter.TabIndex = 112;
            this.thdPanelOuter.Visible = false;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Controls.Add(this.btnTHD, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.uiLabel8, 0, 1);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(86, 85);
            this.tableLayoutPanel9.TabIndex = 0;
            // 
            // btnTHD
            // 
            this.btnTHD.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnTHD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTHD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTHD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTHD.Image = global::Elite.galnoFen.App.Properties.Resources.btnTHD;
            this.btnTHD.ImageHover = global::Elite.galnoFen.App.Properties.Resources.btnTHD1;
            this.btnTHD.Location = new System.Drawing.Point(19, 3);
            this.btnTHD.Name = "btnTHD";
            this.btnTHD.Size = new System.Drawing.Size(48, 48);
            this.btnTHD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnTHD.StyleCustomMode = true;
            this.btnTHD.TabIndex = 95;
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
            this.uiLabel8.Location = new System.Drawing.Point(10, 59);
            this.uiLabel8.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(65, 20);
            this.uiLabel8.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel8.TabIndex = 96;
            this.uiLabel8.Text = "失真测量";
            this.uiLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel8.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // gainPanelOuter
            // 
            this.gainPanelOuter.Controls.Add(this.tableLayoutPanel12);
            this.gainPanelOuter.Location = new System.Drawing.Point(573, 3);
            this.gainPanelOuter.Name = "gainPanelOuter";
            this.gainPanelOuter.Size = new System.Drawing.Size(86, 85);
            this.gainPanelOuter.TabIndex = 113;
            this.gainPanelOuter.Visible = false;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 1;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.Controls.Add(this.btnGain, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.uiLabel13, 0, 1);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 2;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(86, 85);
            this.tableLayoutPanel12.TabIndex = 0;
            this.tableLayoutPanel12.Visible = false;
            // 
            // btnGain
            // 
            this.btnGain.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnGain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGain.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGain.Image = global::Elite.galnoFen.App.Properties.Resources.ButtonGain;
            this.btnGain.ImageHover = global::Elite.galnoFen.App.Properties.Resources.ButtonGain1;
            this.btnGain.Location = new System.Drawing.Point(19, 3);
            this.btnGain.Name = "btnGain";
            this.btnGain.Size = new System.Drawing.Size(48, 48);
            this.btnGain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnGain.StyleCustomMode = true;
            this.btnGain.TabIndex = 95;
            this.btnGain.TabStop = false;
            this.btnGain.Text = null;
            this.btnGain.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnGain.Click += new System.EventHandler(this.btnGain_Click);
            // 
            // uiLabel13
            // 
            this.uiLabel13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel13.ForeColor = System.Drawing.Color.White;
            this.uiLabel13.Location = new System.Drawing.Point(10, 59);
            this.uiLabel13.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(65, 20);
            this.uiLabel13.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel13.TabIndex = 96;
            this.uiLabel13.Text = "传声增益";
            this.uiLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel13.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // flpMainMenu
            // 
            this.flpMainMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpMainMenu.BackColor = System.Drawing.Color.Transparent;
            this.flpMainMenu.Controls.Add(this.panelElectronSoundOuter);
            this.flpMainMenu.Controls.Add(this.panelBuildSoundOuter);
            this.flpMainMenu.Controls.Add(this.panelNoiseOuter);
            this.flpMainMenu.Controls.Add(this.panelMainSsqeOuter);
            this.flpMainMenu.Location = new System.Drawing.Point(101, 394);
            this.flpMainMenu.Name = "flpMainMenu";
            this.flpMainMenu.Size = new System.Drawing.Size(459, 92);
            this.flpMainMenu.TabIndex = 104;
            // 
            // panelElectronSoundOuter
            // 
            this.panelElectronSoundOuter.Controls.Add(this.panelElectronSound);
            this.panelElectronSoundOuter.Location = new System.Drawing.Point(3, 3);
            this.panelElectronSoundOuter.Name = "panelElectronSoundOuter";
            this.panelElectronSoundOuter.Size = new System.Drawing.Size(86, 85);
            this.panelElectronSoundOuter.TabIndex = 108;
            this.panelElectronSoundOuter.Visible = false;
            // 
            // panelElectronSound
            // 
            this.panelElectronSound.ColumnCount = 1;
            this.panelElectronSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelElectronSound.Controls.Add(this.uiLabel11, 0, 1);
            this.panelElectronSound.Controls.Add(this.btnElectronSound, 0, 0);
            this.panelElectronSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelElectronSound.Location = new System.Drawing.Point(0, 0);
            this.panelElectronSound.Name = "panelElectronSound";
            this.panelElectronSound.RowCount = 2;
            this.panelElectronSound.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.panelElectronSound.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.panelElectronSound.Size = new System.Drawing.Size(86, 85);
            this.panelElectronSound.TabIndex = 0;
            // 
            // uiLabel11
            // 
            this.uiLabel11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel11.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel11.ForeColor = System.Drawing.Color.White;
            this.uiLabel11.Location = new System.Drawing.Point(2, 59);
            this.uiLabel11.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(81, 20);
            this.uiLabel11.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel11.TabIndex = 107;
            this.uiLabel11.Text = "电声测量";
            this.uiLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel11.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnElectronSound
            // 
            this.btnElectronSound.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnElectronSound.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnElectronSound.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnElectronSound.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnElectronSound.Image = global::Elite.galnoFen.App.Properties.Resources.electronSound;
            this.btnElectronSound.ImageSelected = global::Elite.galnoFen.App.Properties.Resources.electronSoundBackground;
            this.btnElectronSound.Location = new System.Drawing.Point(19, 3);
            this.btnElectronSound.Name = "btnElectronSound";
            this.btnElectronSound.Size = new System.Drawing.Size(48, 48);
            this.btnElectronSound.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnElectronSound.StyleCustomMode = true;
            this.btnElectronSound.TabIndex = 102;
            this.btnElectronSound.TabStop = false;
            this.btnElectronSound.Text = null;
            this.btnElectronSound.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnElectronSound.Click += new System.EventHandler(this.btnElectronSound_Click);
            // 
            // panelBuildSoundOuter
            // 
            this.panelBuildSoundOuter.Controls.Add(this.panelBuildSound);
            this.panelBuildSoundOuter.Location = new System.Drawing.Point(95, 3);
            this.panelBuildSoundOuter.Name = "panelBuildSoundOuter";
            this.panelBuildSoundOuter.Size = new System.Drawing.Size(86, 85);
            this.panelBuildSoundOuter.TabIndex = 107;
            this.panelBuildSoundOuter.Visible = false;
            // 
            // panelBuildSound
            // 
            this.panelBuildSound.ColumnCount = 1;
            this.panelBuildSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelBuildSound.Controls.Add(this.uiLabel12, 0, 1);
            this.panelBuildSound.Controls.Add(this.btnBuildSound, 0, 0);
            this.panelBuildSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBuildSound.Location = new System.Drawing.Point(0, 0);
            this.panelBuildSound.Name = "panelBuildSound";
            this.panelBuildSound.RowCount = 2;
            this.panelBuildSound.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.panelBuildSound.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.panelBuildSound.Size = new System.Drawing.Size(86, 85);
            this.panelBuildSound.TabIndex = 0;
            // 
            // uiLabel12
            // 
            this.uiLabel12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel12.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel12.ForeColor = System.Drawing.Color.White;
            this.uiLabel12.Location = new System.Drawing.Point(2, 59);
            this.uiLabel12.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(81, 20);
            this.uiLabel12.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel12.TabIndex = 107;
            this.uiLabel12.Text = "建声测量";
            this.uiLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel12.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnBuildSound
            // 
            this.btnBuildSound.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBuildSound.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBuildSound.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBuildSound.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBuildSound.Image = global::Elite.galnoFen.App.Properties.Resources.buildSound;
            this.btnBuildSound.ImageSelected = global::Elite.galnoFen.App.Properties.Resources.buildSoundBackground;
            this.btnBuildSound.Location = new System.Drawing.Point(19, 3);
            this.btnBuildSound.Name = "btnBuildSound";
            this.btnBuildSound.Size = new System.Drawing.Size(48, 48);
            this.btnBuildSound.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnBuildSound.StyleCustomMode = true;
            this.btnBuildSound.TabIndex = 103;
            this.btnBuildSound.TabStop = false;
            this.btnBuildSound.Text = null;
            this.btnBuildSound.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnBuildSound.Click += new System.EventHandler(this.btnBuildSound_Click);
            // 
            // panelNoiseOuter
            // 
            this.panelNoiseOuter.Controls.Add(this.panelNoise);
            this.panelNoiseOuter.Location = new System.Drawing.Point(187, 3);
            this.panelNoiseOuter.Name = "panelNoiseOuter";
            this.panelNoiseOuter.Size = new System.Drawing.Size(86, 85);
            this.panelNoiseOuter.TabIndex = 120;
            this.panelNoiseOuter.Visible = false;
            // 
            // panelNoise
            // 
            this.panelNoise.ColumnCount = 1;
            this.panelNoise.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelNoise.Controls.Add(this.uiLabel18, 0, 1);
            this.panelNoise.Controls.Add(this.btnNoise, 0, 0);
            this.panelNoise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNoise.Location = new System.Drawing.Point(0, 0);
            this.panelNoise.Name = "panelNoise";
            this.panelNoise.RowCount = 2;
            this.panelNoise.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.panelNoise.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.panelNoise.Size = new System.Drawing.Size(86, 85);
            this.panelNoise.TabIndex = 0;
            this.panelNoise.Visible = false;
            // 
            // uiLabel18
            // 
            this.uiLabel18.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel18.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel18.ForeColor = System.Drawing.Color.White;
            this.uiLabel18.Location = new System.Drawing.Point(2, 59);
            this.uiLabel18.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel18.Name = "uiLabel18";
            this.uiLabel18.Size = new System.Drawing.Size(81, 20);
            this.uiLabel18.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel18.TabIndex = 107;
            this.uiLabel18.Text = "噪声测量";
            this.uiLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel18.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnNoise
            // 
            this.btnNoise.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNoise.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNoise.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNoise.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNoise.Image = global::Elite.galnoFen.App.Properties.Resources.ButtonNoise;
            this.btnNoise.ImageSelected = global::Elite.galnoFen.App.Properties.Resources.ButtonNoise1;
            this.btnNoise.Location = new System.Drawing.Point(19, 3);
            this.btnNoise.Name = "btnNoise";
            this.btnNoise.Size = new System.Drawing.Size(48, 48);
            this.btnNoise.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnNoise.StyleCustomMode = true;
            this.btnNoise.TabIndex = 103;
            this.btnNoise.TabStop = false;
            this.btnNoise.Text = null;
            this.btnNoise.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnNoise.Click += new System.EventHandler(this.btnNoise_Click);
            // 
            // panelMainSsqeOuter
            // 
            this.panelMainSsqeOuter.Controls.Add(this.panelMainSsqe);
            this.panelMainSsqeOuter.Location = new System.Drawing.Point(279, 3);
            this.panelMainSsqeOuter.Name = "panelMainSsqeOuter";
            this.panelMainSsqeOuter.Size = new System.Drawing.Size(86, 85);
            this.panelMainSsqeOuter.TabIndex = 121;
            this.panelMainSsqeOuter.Visible = false;
            // 
            // panelMainSsqe
            // 
            this.panelMainSsqe.ColumnCount = 1;
            this.panelMainSsqe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelMainSsqe.Controls.Add(this.uiLabel17, 0, 1);
            this.panelMainSsqe.Controls.Add(this.btnMainSsqe, 0, 0);
            this.panelMainSsqe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainSsqe.Location = new System.Drawing.Point(0, 0);
            this.panelMainSsqe.Name = "panelMainSsqe";
            this.panelMainSsqe.RowCount = 2;
            this.panelMainSsqe.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.panelMainSsqe.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.panelMainSsqe.Size = new System.Drawing.Size(86, 85);
            this.panelMainSsqe.TabIndex = 0;
            this.panelMainSsqe.Visible = false;
            // 
            // uiLabel17
            // 
            this.uiLabel17.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel17.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel17.ForeColor = System.Drawing.Color.White;
            this.uiLabel17.Location = new System.Drawing.Point(2, 59);
            this.uiLabel17.Margin = new System.Windows.Forms.Padding(2, 2, 3, 0);
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Size = new System.Drawing.Size(81, 20);
            this.uiLabel17.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel17.TabIndex = 107;
            this.uiLabel17.Text = "音质评价";
            this.uiLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel17.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnMainSsqe
            // 
            this.btnMainSsqe.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnMainSsqe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMainSsqe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMainSsqe.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMainSsqe.Image = global::Elite.galnoFen.App.Properties.Resources.btnSSQE_Normal;
            this.btnMainSsqe.ImageSelected = global::Elite.galnoFen.App.Properties.Resources.btnSSQE_Clicked;
            this.btnMainSsqe.Location = new System.Drawing.Point(19, 3);
            this.btnMainSsqe.Name = "btnMainSsqe";
            this.btnMainSsqe.Size = new System.Drawing.Size(48, 48);
            this.btnMainSsqe.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnMainSsqe.StyleCustomMode = true;
            this.btnMainSsqe.TabIndex = 103;
            this.btnMainSsqe.TabStop = false;
            this.btnMainSsqe.Text = null;
            this.btnMainSsqe.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnMainSsqe.Click += new System.EventHandler(this.btnMainSsqe_Click);
            // 
            // pbConfiguration
            // 
            this.pbConfiguration.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pbConfiguration.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.configuration;
            this.pbConfiguration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbConfiguration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbConfiguration.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pbConfiguration.Location = new System.Drawing.Point(1003, 29);
            this.pbConfiguration.Name = "pbConfiguration";
            this.pbConfiguration.Size = new System.Drawing.Size(50, 50);
            this.pbConfiguration.StyleCustomMode = true;
            this.pbConfiguration.TabIndex = 101;
            this.pbConfiguration.TabStop = false;
            this.pbConfiguration.Text = null;
            this.pbConfiguration.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pbConfiguration.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbConfiguration_MouseClick);
            // 
            // lbTest
            // 
            this.lbTest.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbTest.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTest.ForeColor = System.Drawing.Color.White;
            this.lbTest.Location = new System.Drawing.Point(875, 123);
            this.lbTest.Name = "lbTest";
            this.lbTest.Size = new System.Drawing.Size(65, 20);
            this.lbTest.Style = Sunny.UI.UIStyle.Custom;
            this.lbTest.TabIndex = 94;
            this.lbTest.Text = "个人中心";
            this.lbTest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbTest.Visible = false;
            this.lbTest.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // pbUserLogo
            // 
            this.pbUserLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbUserLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbUserLogo.Image")));
            this.pbUserLogo.Location = new System.Drawing.Point(902, 151);
            this.pbUserLogo.Name = "pbUserLogo";
            this.pbUserLogo.Size = new System.Drawing.Size(20, 21);
            this.pbUserLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbUserLogo.TabIndex = 93;
            this.pbUserLogo.TabStop = false;
            this.pbUserLogo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbUserLogo_MouseClick);
            // 
            // btnParamSetting
            // 
            this.btnParamSetting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnParamSetting.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.btnParamSetting;
            this.btnParamSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnParamSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnParamSetting.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnParamSetting.Location = new System.Drawing.Point(199, 73);
            this.btnParamSetting.Name = "btnParamSetting";
            this.btnParamSetting.Size = new System.Drawing.Size(48, 48);
            this.btnParamSetting.StyleCustomMode = true;
            this.btnParamSetting.TabIndex = 91;
            this.btnParamSetting.TabStop = false;
            this.btnParamSetting.Text = null;
            this.btnParamSetting.Visible = false;
            this.btnParamSetting.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnParamSetting.Click += new System.EventHandler(this.btnParamSetting_Click);
            // 
            // uiLabel7
            // 
            this.uiLabel7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel7.ForeColor = System.Drawing.Color.White;
            this.uiLabel7.Location = new System.Drawing.Point(191, 124);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(65, 20);
            this.uiLabel7.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel7.TabIndex = 92;
            this.uiLabel7.Text = "偏好设置";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel7.Visible = false;
            this.uiLabel7.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnChannelSetting
            // 
            this.btnChannelSetting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnChannelSetting.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.btnChannelSetting;
            this.btnChannelSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnChannelSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChannelSetting.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChannelSetting.Location = new System.Drawing.Point(126, 73);
            this.btnChannelSetting.Name = "btnChannelSetting";
            this.btnChannelSetting.Size = new System.Drawing.Size(48, 48);
            this.btnChannelSetting.StyleCustomMode = true;
            this.btnChannelSetting.TabIndex = 89;
            this.btnChannelSetting.TabStop = false;
            this.btnChannelSetting.Text = null;
            this.btnChannelSetting.Visible = false;
            this.btnChannelSetting.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnChannelSetting.Click += new System.EventHandler(this.btnChannelSetting_Click);
            // 
            // uiLabel6
            // 
            this.uiLabel6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiLabel6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel6.ForeColor = System.Drawing.Color.White;
            this.uiLabel6.Location = new System.Drawing.Point(120, 124);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(65, 20);
            this.uiLabel6.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel6.TabIndex = 90;
            this.uiLabel6.Text = "通道设置";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel6.Visible = false;
            this.uiLabel6.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // linkContact
            // 
            this.linkContact.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(174)))), ((int)(((byte)(137)))));
            this.linkContact.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.linkContact.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.linkContact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.linkContact.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkContact.LinkColor = System.Drawing.Color.White;
            this.linkContact.Location = new System.Drawing.Point(987, 719);
            this.linkContact.Name = "linkContact";
            this.linkContact.Size = new System.Drawing.Size(65, 20);
            this.linkContact.Style = Sunny.UI.UIStyle.Custom;
            this.linkContact.StyleCustomMode = true;
            this.linkContact.TabIndex = 88;
            this.linkContact.TabStop = true;
            this.linkContact.Text = "使用交流";
            this.linkContact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkContact.Visible = false;
            this.linkContact.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.linkContact.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.linkContact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContact_LinkClicked);
            // 
            // lbWeChat
            // 
            this.lbWeChat.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(174)))), ((int)(((byte)(137)))));
            this.lbWeChat.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbWeChat.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbWeChat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.lbWeChat.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lbWeChat.LinkColor = System.Drawing.Color.White;
            this.lbWeChat.Location = new System.Drawing.Point(916, 719);
            this.lbWeChat.Name = "lbWeChat";
            this.lbWeChat.Size = new System.Drawing.Size(65, 20);
            this.lbWeChat.Style = Sunny.UI.UIStyle.Custom;
            this.lbWeChat.StyleCustomMode = true;
            this.lbWeChat.TabIndex = 87;
            this.lbWeChat.TabStop = true;
            this.lbWeChat.Text = "联系我们";
            this.lbWeChat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbWeChat.Visible = false;
            this.lbWeChat.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lbWeChat.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lbWeChat.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbWeChat_LinkClicked);
            // 
            // lbUsername
            // 
            this.lbUsername.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbUsername.AutoSize = true;
            this.lbUsername.BackColor = System.Drawing.Color.Transparent;
            this.lbUsername.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbUsername.ForeColor = System.Drawing.Color.White;
            this.lbUsername.Location = new System.Drawing.Point(940, 46);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new System.Drawing.Size(32, 27);
            this.lbUsername.TabIndex = 72;
            this.lbUsername.Text = "蓝";
            this.lbUsername.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbUsername.Visible = false;
            this.lbUsername.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbUsername_MouseClick);
            // 
            // pbUserinfo
            // 
            this.pbUserinfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbUserinfo.Location = new System.Drawing.Point(925, 29);
            this.pbUserinfo.Name = "pbUserinfo";
            this.pbUserinfo.Size = new System.Drawing.Size(50, 50);
            this.pbUserinfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbUserinfo.TabIndex = 61;
            this.pbUserinfo.TabStop = false;
            this.pbUserinfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbUserinfo_MouseClick);
            this.pbUserinfo.MouseLeave += new System.EventHandler(this.pbUserinfo_MouseLeave);
            this.pbUserinfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbUserinfo_MouseMove);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(45)))));
            this.menuStrip1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFile,
            this.btSettings,
            this.btnSettings,
            this.btnHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1080, 28);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // btnFile
            // 
            this.btnFile.ForeColor = System.Drawing.Color.White;
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(60, 24);
            this.btnFile.Text = "文件";
            this.btnFile.Visible = false;
            this.btnFile.MouseLeave += new System.EventHandler(this.btnFile_MouseLeave);
            this.btnFile.MouseHover += new System.EventHandler(this.btnFile_MouseHover);
            // 
            // btSettings
            // 
            this.btSettings.ForeColor = System.Drawing.Color.White;
            this.btSettings.Name = "btSettings";
            this.btSettings.Size = new System.Drawing.Size(96, 24);
            this.btSettings.Text = "通道设置";
            this.btSettings.Click += new System.EventHandler(this.btSettings_Click_1);
            this.btSettings.MouseLeave += new System.EventHandler(this.btSettings_MouseLeave);
            this.btSettings.MouseHover += new System.EventHandler(this.btSettings_MouseHover);
            // 
            // btnSettings
            // 
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(96, 24);
            this.btnSettings.Text = "参数配置";
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            this.btnSettings.MouseLeave += new System.EventHandler(this.btnSettings_MouseLeave);
            this.btnSettings.MouseHover += new System.EventHandler(this.btnSettings_MouseHover);
            // 
            // btnHelp
            // 
            this.btnHelp.ForeColor = System.Drawing.Color.White;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(60, 24);
            this.btnHelp.Text = "关于";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnHelp.MouseLeave += new System.EventHandler(this.btnHelp_MouseLeave);
            this.btnHelp.MouseHover += new System.EventHandler(this.btnHelp_MouseHover);
            // 
            // UserContextMenu
            // 
            this.UserContextMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.UserContextMenu.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UserContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.UserContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miWeb,
            this.miUserinfo,
            this.btnUpgradeUse,
            this.btnUpdate,
            this.miChangePassword,
            this.miSignOut,
            this.miAbout});
            this.UserContextMenu.Name = "contextMenuStripLeft";
            this.UserContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.UserContextMenu.ShowImageMargin = false;
            this.UserContextMenu.Size = new System.Drawing.Size(156, 194);
            // 
            // miWeb
            // 
            this.miWeb.ForeColor = System.Drawing.Color.White;
            this.miWeb.Name = "miWeb";
            this.miWeb.Size = new System.Drawing.Size(155, 24);
            this.miWeb.Text = "官网";
            this.miWeb.Visible = false;
            this.miWeb.Click += new System.EventHandler(this.miWeb_Click);
            // 
            // miUserinfo
            // 
            this.miUserinfo.ForeColor = System.Drawing.Color.White;
            this.miUserinfo.Name = "miUserinfo";
            this.miUserinfo.Size = new System.Drawing.Size(155, 24);
            this.miUserinfo.Text = "个人中心";
            this.miUserinfo.Click += new System.EventHandler(this.miUserinfo_Click);
            // 
            // btnUpgradeUse
            // 
            this.btnUpgradeUse.ForeColor = System.Drawing.Color.White;
            this.btnUpgradeUse.Name = "btnUpgradeUse";
            this.btnUpgradeUse.Size = new System.Drawing.Size(155, 24);
            this.btnUpgradeUse.Text = "升级正式用户";
            this.btnUpgradeUse.Click += new System.EventHandler(this.btnUpgradeUse_Click);
            // 
            // miChangePassword
            // 
            this.miChangePassword.ForeColor = System.Drawing.Color.White;
            this.miChangePassword.Name = "miChangePassword";
            this.miChangePassword.Size = new System.Drawing.Size(155, 24);
            this.miChangePassword.Text = "修改密码";
            this.miChangePassword.Visible = false;
            this.miChangePassword.Click += new System.EventHandler(this.miChangePassword_Click);
            // 
            // miSignOut
            // 
            this.miSignOut.ForeColor = System.Drawing.Color.White;
            this.miSignOut.Name = "miSignOut";
            this.miSignOut.Size = new System.Drawing.Size(155, 24);
            this.miSignOut.Text = "退出登录";
            this.miSignOut.Click += new System.EventHandler(this.miSignOut_Click);
            // 
            // miAbout
            // 
            this.miAbout.ForeColor = System.Drawing.Color.White;
            this.miAbout.Name = "miAbout";
            this.miAbout.Size = new System.Drawing.Size(155, 24);
            this.miAbout.Text = "关于";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // messageTimer
            // 
            this.messageTimer.Tick += new System.EventHandler(this.messageTimer_Tick);
            // 
            // clearTimer
            // 
            this.clearTimer.Interval = 3600000;
            this.clearTimer.Tick += new System.EventHandler(this.clearTimer_Tick);
            // 
            // ConfigurationMenu
            // 
            this.ConfigurationMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.ConfigurationMenu.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ConfigurationMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ConfigurationMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChannelSet,
            this.btnParamSet});
            this.ConfigurationMenu.Name = "ConfigurationMenu";
            this.ConfigurationMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ConfigurationMenu.ShowImageMargin = false;
            this.ConfigurationMenu.Size = new System.Drawing.Size(128, 60);
            // 
            // btnChannelSet
            // 
            this.btnChannelSet.ForeColor = System.Drawing.Color.White;
            this.btnChannelSet.Name = "btnChannelSet";
            this.btnChannelSet.Size = new System.Drawing.Size(127, 28);
            this.btnChannelSet.Text = "通道设置";
            this.btnChannelSet.Click += new System.EventHandler(this.btnChannelSetting_Click);
            // 
            // btnParamSet
            // 
            this.btnParamSet.ForeColor = System.Drawing.Color.White;
            this.btnParamSet.Name = "btnParamSet";
            this.btnParamSet.Size = new System.Drawing.Size(127, 28);
            this.btnParamSet.Text = "偏好设置";
            this.btnParamSet.Click += new System.EventHandler(this.btnParamSetting_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(155, 24);
            this.btnUpdate.Text = "软件升级";
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // FormMain_Elite
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1080, 810);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormMain_Elite";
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
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRedDot)).EndInit();
            this.flpNoise.ResumeLayout(false);
            this.panelRTA2.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnRTA2)).EndInit();
            this.panelSPL2.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSPL2)).EndInit();
            this.tlpFunctionFont.ResumeLayout(false);
            this.flpSSQE.ResumeLayout(false);
            this.panelSSQEOuter.ResumeLayout(false);
            this.panelSSQE.ResumeLayout(false);
            this.panelSSQE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSSQE)).EndInit();
            this.flpBuildSoundSon.ResumeLayout(false);
            this.rtPanelOuter.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnRT)).EndInit();
            this.slPanelOuter.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSI)).EndInit();
            this.flpElectronSoundSon.ResumeLayout(false);
            this.rtaPanelOuter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnRTA)).EndInit();
            this.splPanelOuter.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSPL)).EndInit();
            this.tfPanelOuter.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnTF)).EndInit();
            this.stiPanelOuter.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSTI)).EndInit();
            this.micPanelOuter.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnImpluse)).EndInit();
            this.thdPanelOuter.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnTHD)).EndInit();
            this.gainPanelOuter.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnGain)).EndInit();
            this.flpMainMenu.ResumeLayout(false);
            this.panelElectronSoundOuter.ResumeLayout(false);
            this.panelElectronSound.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnElectronSound)).EndInit();
            this.panelBuildSoundOuter.ResumeLayout(false);
            this.panelBuildSound.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnBuildSound)).EndInit();
            this.panelNoiseOuter.ResumeLayout(false);
            this.panelNoise.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnNoise)).EndInit();
            this.panelMainSsqeOuter.ResumeLayout(false);
            this.panelMainSsqe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnMainSsqe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUserLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChannelSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUserinfo)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.UserContextMenu.ResumeLayout(false);
            this.ConfigurationMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App.SSQE;

public partial class FormSSQEArea : Form
{
    private IContainer components = null;

    private TableLayoutPanel tableLayoutPanel1;

    private TableLayoutPanel tableLayoutPanel2;

    private Label lbVolume;

    private Label label5;

    private Label label4;

    private Sunny.UI.UITextBox tbLength;

    private Label label1;

    private Label label3;

    private Label label2;

    private Sunny.UI.UITextBox tbPlace;

    private Sunny.UI.UITextBox tbWidth;

    private Sunny.UI.UITextBox tbHeight;

    private Sunny.UI.UISymbolButton btnTipSize;

    private TableLayoutPanel tableLayoutPanel3;

    private TableLayoutPanel tableLayoutPanel5;

    private TableLayoutPanel tableLayoutPanel6;

    private Label label10;

    private Label label9;

    private Label label8;

    private TableLayoutPanel tableLayoutPanel7;

    private Label label11;

    private TableLayoutPanel tableLayoutPanel8;

    private Label lbRTResult8k;

    private Label lbRTResult4k;

    private Label lbRTResult2k;

    private Label lbRTResult1k;

    private Label lbRTResult500;

    private Label lbRTResult250;

    private Label lbRTResult125;

    private Label lbRTResult63;

    private Label lbRTStandard8k;

    private Label lbRTStandard4k;

    private Label lbRTStandard2k;

    private Label lbRTStandard1k;

    private Label lbRTStandard500;

    private Label lbRTStandard250;

    private Label lbRTStandard125;

    private Label lbRTStandard63;

    private Label label27;

    private Label label26;

    private Label label25;

    private Label label24;

    private Label label23;

    private Label label22;

    private Label label21;

    private Label label12;

    private TableLayoutPanel tableLayoutPanel4;

    private Sunny.UI.UISymbolButton btnTipRT;

    private Label label7;

    private Sunny.UI.UIButton btnStartResponse;

    private TableLayoutPanel tableLayoutPanel9;

    private TableLayoutPanel tableLayoutPanel10;

    private TableLayoutPanel tableLayoutPanel11;

    private Label label36;

    private Label label37;

    private Label label38;

    private Label label68;

    private TableLayoutPanel tableLayoutPanel12;

    private Label label39;

    private TableLayoutPanel tableLayoutPanel13;

    private Label lbNoiseResult32;

    private Label lbNoiseResult8k;

    private Label lbNoiseResult4k;

    private Label lbNoiseResult2k;

    private Label lbNoiseResult1k;

    private Label lbNoiseResult500;

    private Label lbNoiseResult250;

    private Label lbNoiseResult125;

    private Label lbNoiseResult63;

    private Label lbNoiseStandard8k;

    private Label lbNoiseStandard4k;

    private Label lbNoiseStandard2k;

    private Label lbNoiseStandard1k;

    private Label lbNoiseStandard500;

    private Label lbNoiseStandard250;

    private Label lbNoiseStandard125;

    private Label lbNoiseStandard63;

    private Label label56;

    private Label label57;

    private Label label58;

    private Label label59;

    private Label label60;

    private Label label61;

    private Label label62;

    private Label label63;

    private Label label65;

    private Label lbNoiseStandard32;

    private TableLayoutPanel tableLayoutPanel14;

    private Sunny.UI.UISymbolButton btnTipNoise;

    private Label label64;

    private Sunny.UI.UIButton btnStartNoise;

    private TableLayoutPanel tableLayoutPanel15;

    private TableLayoutPanel tableLayoutPanel16;

    private TableLayoutPanel tableLayoutPanel21;

    private Label label87;

    private Label label83;

    private Label label84;

    private Label label85;

    private Label label86;

    private TableLayoutPanel tableLayoutPanel19;

    private Label label82;

    private Label label78;

    private Label label79;

    private Label label80;

    private Label label81;

    private TableLayoutPanel tableLayoutPanel18;

    private Label label77;

    private Label label74;

    private Label label75;

    private Label label76;

    private TableLayoutPanel tableLayoutPanel17;

    private Label label73;

    private Label label69;

    private Label label70;

    private Label label71;

    private Label label72;

    private TableLayoutPanel tableLayoutPanel20;

    private Sunny.UI.UISymbolButton btnTipInsulation;

    private Label label101;

    private Sunny.UI.UIButton btnStartInsulation;

    private TableLayoutPanel tableLayoutPanel22;

    private Label label88;

    private Sunny.UI.UISymbolButton btnTipPlacement;

    private Sunny.UI.UIButton btnNext;

    private Sunny.UI.UIToolTip uiToolTip1;

    private void InitializeComponent()
    {
        this.components = new Container();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.tableLayoutPanel2 = new TableLayoutPanel();
        this.lbVolume = new Label();
        this.label5 = new Label();
        this.label4 = new Label();
        this.tbLength = new Sunny.UI.UITextBox();
        this.label1 = new Label();
        this.label3 = new Label();
        this.label2 = new Label();
        this.tbPlace = new Sunny.UI.UITextBox();
        this.tbWidth = new Sunny.UI.UITextBox();
        this.tbHeight = new Sunny.UI.UITextBox();
        this.btnTipSize = new Sunny.UI.UISymbolButton();
        this.tableLayoutPanel3 = new TableLayoutPanel();
        this.tableLayoutPanel5 = new TableLayoutPanel();
        this.tableLayoutPanel6 = new TableLayoutPanel();
        this.label10 = new Label();
        this.label9 = new Label();
        this.label8 = new Label();
        this.tableLayoutPanel7 = new TableLayoutPanel();
        this.label11 = new Label();
        this.tableLayoutPanel8 = new TableLayoutPanel();
        this.lbRTResult8k = new Label();
        this.lbRTResult4k = new Label();
        this.lbRTResult2k = new Label();
        this.lbRTResult1k = new Label();
        this.lbRTResult500 = new Label();
        this.lbRTResult250 = new Label();
        this.lbRTResult125 = new Label();
        this.lbRTResult63 = new Label();
        this.lbRTStandard8k = new Label();
        this.lbRTStandard4k = new Label();
        this.lbRTStandard2k = new Label();
        this.lbRTStandard1k = new Label();
        this.lbRTStandard500 = new Label();
        this.lbRTStandard250 = new Label();
        this.lbRTStandard125 = new Label();
        this.lbRTStandard63 = new Label();
        this.label27 = new Label();
        this.label26 = new Label();
        this.label25 = new Label();
        this.label24 = new Label();
        this.label23 = new Label();
        this.label22 = new Label();
        this.label21 = new Label();
        this.label12 = new Label();
        this.tableLayoutPanel4 = new TableLayoutPanel();
        this.btnTipRT = new Sunny.UI.UISymbolButton();
        this.label7 = new Label();
        this.btnStartResponse = new Sunny.UI.UIButton();
        this.tableLayoutPanel9 = new TableLayoutPanel();
        this.tableLayoutPanel10 = new TableLayoutPanel();
        this.tableLayoutPanel11 = new TableLayoutPanel();
        this.label36 = new Label();
        this.label37 = new Label();
        this.label38 = new Label();
        this.label68 = new Label();
        this.tableLayoutPanel12 = new TableLayoutPanel();
        this.label39 = new Label();
        this.tableLayoutPanel13 = new TableLayoutPanel();
        this.lbNoiseResult32 = new Label();
        this.lbNoiseResult8k = new Label();
        this.lbNoiseResult4k = new Label();
        this.lbNoiseResult2k = new Label();
        this.lbNoiseResult1k = new Label();
        this.lbNoiseResult500 = new Label();
        this.lbNoiseResult250 = new Label();
        this.lbNoiseResult125 = new Label();
        this.lbNoiseResult63 = new Label();
        this.lbNoiseStandard8k = new Label();
        this.lbNoiseStandard4k = new Label();
        this.lbNoiseStandard2k = new Label();
        this.lbNoiseStandard1k = new Label();
        this.lbNoiseStandard500 = new Label();
        this.lbNoiseStandard250 = new Label();
        this.lbNoiseStandard125 = new Label();
        this.lbNoiseStandard63 = new Label();
        this.label56 = new Label();
        this.label57 = new Label();
        this.label58 = new Label();
        this.label59 = new Label();
        this.label60 = new Label();
        this.label61 = new Label();
        this.label62 = new Label();
        this.label63 = new Label();
        this.label65 = new Label();
        this.lbNoiseStandard32 = new Label();
        this.tableLayoutPanel14 = new TableLayoutPanel();
        this.btnTipNoise = new Sunny.UI.UISymbolButton();
        this.label64 = new Label();
        this.btnStartNoise = new Sunny.UI.UIButton();
        this.tableLayoutPanel15 = new TableLayoutPanel();
        this.tableLayoutPanel16 = new TableLayoutPanel();
        this.tableLayoutPanel21 = new TableLayoutPanel();
        this.label87 = new Label();
        this.label83 = new Label();
        this.label84 = new Label();
        this.label85 = new Label();
        this.label86 = new Label();
        this.tableLayoutPanel19 = new TableLayoutPanel();
        this.label82 = new Label();
        this.label78 = new Label();
        this.label79 = new Label();
        this.label80 = new Label();
        this.label81 = new Label();
        this.tableLayoutPanel18 = new TableLayoutPanel();
        this.label77 = new Label();
        this.label74 = new Label();
        this.label75 = new Label();
        this.label76 = new Label();
        this.tableLayoutPanel17 = new TableLayoutPanel();
        this.label73 = new Label();
        this.label69 = new Label();
        this.label70 = new Label();
        this.label71 = new Label();
        this.label72 = new Label();
        this.tableLayoutPanel20 = new TableLayoutPanel();
        this.btnTipInsulation = new Sunny.UI.UISymbolButton();
        this.label101 = new Label();
        this.btnStartInsulation = new Sunny.UI.UIButton();
        this.tableLayoutPanel22 = new TableLayoutPanel();
        this.label88 = new Label();
        this.btnTipPlacement = new Sunny.UI.UISymbolButton();
        this.btnNext = new Sunny.UI.UIButton();
        this.uiToolTip1 = new Sunny.UI.UIToolTip(this.components);
        this.tableLayoutPanel1.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        this.tableLayoutPanel3.SuspendLayout();
        this.tableLayoutPanel5.SuspendLayout();
        this.tableLayoutPanel6.SuspendLayout();
        this.tableLayoutPanel7.SuspendLayout();
        this.tableLayoutPanel8.SuspendLayout();
        this.tableLayoutPanel4.SuspendLayout();
        this.tableLayoutPanel9.SuspendLayout();
        this.tableLayoutPanel10.SuspendLayout();
        this.tableLayoutPanel11.SuspendLayout();
        this.tableLayoutPanel12.SuspendLayout();
        this.tableLayoutPanel13.SuspendLayout();
        this.tableLayoutPanel14.SuspendLayout();
        this.tableLayoutPanel15.SuspendLayout();
        this.tableLayoutPanel16.SuspendLayout();
        this.tableLayoutPanel21.SuspendLayout();
        this.tableLayoutPanel19.SuspendLayout();
        this.tableLayoutPanel18.SuspendLayout();
        this.tableLayoutPanel17.SuspendLayout();
        this.tableLayoutPanel20.SuspendLayout();
        this.tableLayoutPanel22.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 1;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel9, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel15, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel22, 0, 4);
        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel1.Location = new Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 5;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        this.tableLayoutPanel1.Size = new Size(1074, 711);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // tableLayoutPanel2
        // 
        this.tableLayoutPanel2.ColumnCount = 12;
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
        this.tableLayoutPanel2.Controls.Add(this.lbVolume, 11, 0);
        this.tableLayoutPanel2.Controls.Add(this.label5, 8, 0);
        this.tableLayoutPanel2.Controls.Add(this.label4, 6, 0);
        this.tableLayoutPanel2.Controls.Add(this.tbLength, 5, 0);
        this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
        this.tableLayoutPanel2.Controls.Add(this.label3, 4, 0);
        this.tableLayoutPanel2.Controls.Add(this.label2, 2, 0);
        this.tableLayoutPanel2.Controls.Add(this.tbPlace, 1, 0);
        this.tableLayoutPanel2.Controls.Add(this.tbWidth, 7, 0);
        this.tableLayoutPanel2.Controls.Add(this.tbHeight, 9, 0);
        this.tableLayoutPanel2.Controls.Add(this.btnTipSize, 3, 0);
        this.tableLayoutPanel2.Dock = DockStyle.Fill;
        this.tableLayoutPanel2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel2.Location = new Point(3, 3);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 1;
        this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel2.Size = new Size(1068, 65);
        this.tableLayoutPanel2.TabIndex = 0;
        // 
        // lbVolume
        // 
        this.lbVolume.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.lbVolume.AutoSize = true;
        this.lbVolume.BackColor = Color.Transparent;
        this.lbVolume.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbVolume.ForeColor = Color.White;
        this.lbVolume.Location = new Point(958, 24);
        this.lbVolume.Name = "lbVolume";
        this.lbVolume.Size = new Size(107, 17);
        this.lbVolume.TabIndex = 96;
        this.lbVolume.Text = "容积：--m³";
        this.lbVolume.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label5
        // 
        this.label5.Anchor = AnchorStyles.Right;
        this.label5.AutoSize = true;
        this.label5.BackColor = Color.Transparent;
        this.label5.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label5.ForeColor = Color.White;
        this.label5.Location = new Point(791, 24);
        this.label5.Name = "label5";
        this.label5.Size = new Size(23, 17);
        this.label5.TabIndex = 95;
        this.label5.Text = "高:";
        this.label5.TextAlign = ContentAlignment.MiddleRight;
        // 
        // label4
        // 
        this.label4.Anchor = AnchorStyles.Right;
        this.label4.AutoSize = true;
        this.label4.BackColor = Color.Transparent;
        this.label4.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label4.ForeColor = Color.White;
        this.label4.Location = new Point(632, 24);
        this.label4.Name = "label4";
        this.label4.Size = new Size(23, 17);
        this.label4.TabIndex = 94;
        this.label4.Text = "宽:";
        this.label4.TextAlign = ContentAlignment.MiddleRight;
        // 
        // tbLength
        // 
        this.tbLength.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.tbLength.BackColor = Color.Transparent;
        this.tbLength.ButtonFillColor = Color.FromArgb(140, 140, 140);
        this.tbLength.ButtonFillHoverColor = Color.FromArgb(158, 160, 165);
        this.tbLength.ButtonFillPressColor = Color.FromArgb(121, 123, 129);
        this.tbLength.ButtonRectColor = Color.FromArgb(140, 140, 140);
        this.tbLength.ButtonRectHoverColor = Color.FromArgb(158, 160, 165);
        this.tbLength.ButtonRectPressColor = Color.FromArgb(121, 123, 129);
        this.tbLength.ButtonSymbol = 61761;
        this.tbLength.Cursor = Cursors.IBeam;
        this.tbLength.FillColor = Color.FromArgb(37, 86, 70);
        this.tbLength.FillColor2 = Color.FromArgb(242, 242, 244);
        this.tbLength.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tbLength.ForeColor = Color.White;
        this.tbLength.HasMaximum = true;
        this.tbLength.HasMinimum = true;
        this.tbLength.Location = new Point(503, 22);
        this.tbLength.Margin = new Padding(4, 5, 4, 5);
        this.tbLength.Maximum = 0D;
        this.tbLength.MaximumEnabled = true;
        this.tbLength.Minimum = -99D;
        this.tbLength.MinimumEnabled = true;
        this.tbLength.MinimumSize = new Size(1, 16);
        this.tbLength.Name = "tbLength";
        this.tbLength.Radius = 8;
        this.tbLength.RectColor = Color.FromArgb(37, 86, 70);
        this.tbLength.ShowText = false;
        this.tbLength.Size = new Size(77, 20);
        this.tbLength.Style = Sunny.UI.UIStyle.Custom;
        this.tbLength.StyleCustomMode = true;
        this.tbLength.TabIndex = 20;
        this.tbLength.TextAlignment = ContentAlignment.MiddleLeft;
        this.tbLength.Watermark = "";
        this.tbLength.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
        this.tbLength.TextChanged += new EventHandler(this.tbLength_TextChanged);
        this.tbLength.KeyPress += new KeyPressEventHandler(this.tbFloat_KeyPress);
        // 
        // label1
        // 
        this.label1.Anchor = AnchorStyles.Right;
        this.label1.AutoSize = true;
        this.label1.BackColor = Color.Transparent;
        this.label1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label1.ForeColor = Color.White;
        this.label1.Location = new Point(32, 24);
        this.label1.Name = "label1";
        this.label1.Size = new Size(71, 17);
        this.label1.TabIndex = 2;
        this.label1.Text = "试听室名称:";
        this.label1.TextAlign = ContentAlignment.MiddleRight;
        // 
        // label3
        // 
        this.label3.Anchor = AnchorStyles.Right;
        this.label3.AutoSize = true;
        this.label3.BackColor = Color.Transparent;
        this.label3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label3.ForeColor = Color.White;
        this.label3.Location = new Point(473, 24);
        this.label3.Name = "label3";
        this.label3.Size = new Size(23, 17);
        this.label3.TabIndex = 92;
        this.label3.Text = "长:";
        this.label3.TextAlign = ContentAlignment.MiddleRight;
        // 
        // label2
        // 
        this.label2.Anchor = AnchorStyles.Right;
        this.label2.AutoSize = true;
        this.label2.BackColor = Color.Transparent;
        this.label2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label2.ForeColor = Color.White;
        this.label2.Location = new Point(301, 24);
        this.label2.Name = "label2";
        this.label2.Size = new Size(68, 17);
        this.label2.TabIndex = 20;
        this.label2.Text = "试听室尺寸";
        this.label2.TextAlign = ContentAlignment.MiddleRight;
        // 
        // tbPlace
        // 
        this.tbPlace.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.tbPlace.BackColor = Color.Transparent;
        this.tbPlace.ButtonFillColor = Color.FromArgb(140, 140, 140);
        this.tbPlace.ButtonFillHoverColor = Color.FromArgb(158, 160, 165);
        this.tbPlace.ButtonFillPressColor = Color.FromArgb(121, 123, 129);
        this.tbPlace.ButtonRectColor = Color.FromArgb(140, 140, 140);
        this.tbPlace.ButtonRectHoverColor = Color.FromArgb(158, 160, 165);
        this.tbPlace.ButtonRectPressColor = Color.FromArgb(121, 123, 129);
        this.tbPlace.ButtonSymbol = 61761;
        this.tbPlace.Cursor = Cursors.IBeam;
        this.tbPlace.FillColor = Color.FromArgb(37, 86, 70);
        this.tbPlace.FillColor2 = Color.FromArgb(242, 242, 244);
        this.tbPlace.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tbPlace.ForeColor = Color.White;
        this.tbPlace.HasMaximum = true;
        this.tbPlace.HasMinimum = true;
        this.tbPlace.Location = new Point(110, 22);
        this.tbPlace.Margin = new Padding(4, 5, 4, 5);
        this.tbPlace.Maximum = 0D;
        this.tbPlace.MaximumEnabled = true;
        this.tbPlace.Minimum = -99D;
        this.tbPlace.MinimumEnabled = true;
        this.tbPlace.MinimumSize = new Size(1, 16);
        this.tbPlace.Name = "tbPlace";
        this.tbPlace.Radius = 8;
        this.tbPlace.RectColor = Color.FromArgb(37, 86, 70);
        this.tbPlace.ShowText = false;
        this.tbPlace.Size = new Size(152, 20);
        this.tbPlace.Style = Sunny.UI.UIStyle.Custom;
        this.tbPlace.StyleCustomMode = true;
        this.tbPlace.TabIndex = 19;
        this.tbPlace.TextAlignment = ContentAlignment.MiddleLeft;
        this.tbPlace.Watermark = "";
        this.tbPlace.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
        this.tbPlace.TextChanged += new EventHandler(this.tbPlace_TextChanged);
        // 
        // tbWidth
        // 
        this.tbWidth.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.tbWidth.BackColor = Color.Transparent;
        this.tbWidth.ButtonFillColor = Color.FromArgb(140, 140, 140);
        this.tbWidth.ButtonFillHoverColor = Color.FromArgb(158, 160, 165);
        this.tbWidth.ButtonFillPressColor = Color.FromArgb(121, 123, 129);
        this.tbWidth.ButtonRectColor = Color.FromArgb(140, 140, 140);
        this.tbWidth.ButtonRectHoverColor = Color.FromArgb(158, 160, 165);
        this.tbWidth.ButtonRectPressColor = Color.FromArgb(121, 123, 129);
        this.tbWidth.ButtonSymbol = 61761;
        this.tbWidth.Cursor = Cursors.IBeam;
        this.tbWidth.FillColor = Color.FromArgb(37, 86, 70);
        this.tbWidth.FillColor2 = Color.FromArgb(242, 242, 244);
        this.tbWidth.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tbWidth.ForeColor = Color.White;
        this.tbWidth.HasMaximum = true;
        this.tbWidth.HasMinimum = true;
        this.tbWidth.Location = new Point(662, 22);
        this.tbWidth.Margin = new Padding(4, 5, 4, 5);
        this.tbWidth.Maximum = 0D;
        this.tbWidth.MaximumEnabled = true;
        this.tbWidth.Minimum = -99D;
        this.tbWidth.MinimumEnabled = true;
        this.tbWidth.MinimumSize = new Size(1, 16);
        this.tbWidth.Name = "tbWidth";
        this.tbWidth.Radius = 8;
        this.tbWidth.RectColor = Color.FromArgb(37, 86, 70);
        this.tbWidth.ShowText = false;
        this.tbWidth.Size = new Size(77, 20);
        this.tbWidth.Style = Sunny.UI.UIStyle.Custom;
        this.tbWidth.StyleCustomMode = true;
        this.tbWidth.TabIndex = 20;
        this.tbWidth.TextAlignment = ContentAlignment.MiddleLeft;
        this.tbWidth.Watermark = "";
        this.tbWidth.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
        this.tbWidth.TextChanged += new EventHandler(this.tbWidth_TextChanged);
        this.tbWidth.KeyPress += new KeyPressEventHandler(this.tbFloat_KeyPress);
        // 
        // tbHeight
        // 
        this.tbHeight.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.tbHeight.BackColor = Color.Transparent;
        this.tbHeight.ButtonFillColor = Color.FromArgb(140, 140, 140);
        this.tbHeight.ButtonFillHoverColor = Color.FromArgb(158, 160, 165);
        this.tbHeight.ButtonFillPressColor = Color.FromArgb(121, 123, 129);
        this.tbHeight.ButtonRectColor = Color.FromArgb(140, 140, 140);
        this.tbHeight.ButtonRectHoverColor = Color.FromArgb(158, 160, 165);
        this.tbHeight.ButtonRectPressColor = Color.FromArgb(121, 123, 129);
        this.tbHeight.ButtonSymbol = 61761;
        this.tbHeight.Cursor = Cursors.IBeam;
        this.tbHeight.FillColor = Color.FromArgb(37, 86, 70);
        this.tbHeight.FillColor2 = Color.FromArgb(242, 242, 244);
        this.tbHeight.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tbHeight.ForeColor = Color.White;
        this.tbHeight.HasMaximum = true;
        this.tbHeight.HasMinimum = true;
        this.tbHeight.Location = new Point(821, 22);
        this.tbHeight.Margin = new Padding(4, 5, 4, 5);
        this.tbHeight.Maximum = 0D;
        this.tbHeight.MaximumEnabled = true;
        this.tbHeight.Minimum = -99D;
        this.tbHeight.MinimumEnabled = true;
        this.tbHeight.MinimumSize = new Size(1, 16);
        this.tbHeight.Name = "tbHeight";
        this.tbHeight.Radius = 8;
        this.tbHeight.RectColor = Color.FromArgb(37, 86, 70);
        this.tbHeight.ShowText = false;
        this.tbHeight.Size = new Size(77, 20);
        this.tbHeight.Style = Sunny.UI.UIStyle.Custom;
        this.tbHeight.StyleCustomMode = true;
        this.tbHeight.TabIndex = 93;
        this.tbHeight.TextAlignment = ContentAlignment.MiddleLeft;
        this.tbHeight.Watermark = "";
        this.tbHeight.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
        this.tbHeight.TextChanged += new EventHandler(this.tbHeight_TextChanged);
        this.tbHeight.KeyPress += new KeyPressEventHandler(this.tbFloat_KeyPress);
        // 
        // btnTipSize
        // 
        this.btnTipSize.Anchor = AnchorStyles.Left;
        this.btnTipSize.BackColor = Color.Transparent;
        this.btnTipSize.Cursor = Cursors.Hand;
        this.btnTipSize.FillColor = Color.Transparent;
        this.btnTipSize.FillColor2 = Color.FromArgb(220, 155, 40);
        this.btnTipSize.FillDisableColor = Color.Transparent;
        this.btnTipSize.FillHoverColor = Color.Transparent;
        this.btnTipSize.FillPressColor = Color.Transparent;
        this.btnTipSize.FillSelectedColor = Color.Transparent;
        this.btnTipSize.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnTipSize.ImageAlign = ContentAlignment.TopLeft;
        this.btnTipSize.Location = new Point(375, 22);
        this.btnTipSize.MinimumSize = new Size(1, 1);
        this.btnTipSize.Name = "btnTipSize";
        this.btnTipSize.Padding = new Padding(7, 9, 0, 0);
        this.btnTipSize.RectColor = Color.Transparent;
        this.btnTipSize.RectHoverColor = Color.Transparent;
        this.btnTipSize.RectPressColor = Color.Transparent;
        this.btnTipSize.RectSelectedColor = Color.Transparent;
        this.btnTipSize.Size = new Size(20, 20);
        this.btnTipSize.Style = Sunny.UI.UIStyle.Custom;
        this.btnTipSize.StyleCustomMode = true;
        this.btnTipSize.Symbol = 62108;
        this.btnTipSize.SymbolColor = Color.FromArgb(241, 222, 96);
        this.btnTipSize.SymbolOffset = new Point(-7, -8);
        this.btnTipSize.TabIndex = 91;
        this.btnTipSize.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnTipSize.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
        this.btnTipSize.Click += new EventHandler(this.btnTipSize_Click);
        // 
        // tableLayoutPanel3
        // 
        this.tableLayoutPanel3.ColumnCount = 1;
        this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 1);
        this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 0);
        this.tableLayoutPanel3.Dock = DockStyle.Fill;
        this.tableLayoutPanel3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel3.Location = new Point(3, 74);
        this.tableLayoutPanel3.Name = "tableLayoutPanel3";
        this.tableLayoutPanel3.RowCount = 2;
        this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel3.Size = new Size(1068, 171);
        this.tableLayoutPanel3.TabIndex = 1;
        // 
        // tableLayoutPanel5
        // 
        this.tableLayoutPanel5.BackgroundImage = Properties.Resources.ReverbTable;
        this.tableLayoutPanel5.BackgroundImageLayout = ImageLayout.Stretch;
        this.tableLayoutPanel5.ColumnCount = 2;
        this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
        this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 82F));
        this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 0);
        this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel7, 1, 0);
        this.tableLayoutPanel5.Dock = DockStyle.Fill;
        this.tableLayoutPanel5.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel5.Location = new Point(25, 43);
        this.tableLayoutPanel5.Margin = new Padding(25, 3, 25, 3);
        this.tableLayoutPanel5.Name = "tableLayoutPanel5";
        this.tableLayoutPanel5.RowCount = 1;
        this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel5.Size = new Size(1018, 125);
        this.tableLayoutPanel5.TabIndex = 0;
        // 
        // tableLayoutPanel6
        // 
        this.tableLayoutPanel6.BackColor = Color.Transparent;
        this.tableLayoutPanel6.ColumnCount = 1;
        this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel6.Controls.Add(this.label10, 0, 2);
        this.tableLayoutPanel6.Controls.Add(this.label9, 0, 1);
        this.tableLayoutPanel6.Controls.Add(this.label8, 0, 0);
        this.tableLayoutPanel6.Dock = DockStyle.Fill;
        this.tableLayoutPanel6.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel6.Location = new Point(0, 0);
        this.tableLayoutPanel6.Margin = new Padding(0);
        this.tableLayoutPanel6.Name = "tableLayoutPanel6";
        this.tableLayoutPanel6.RowCount = 3;
        this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 57.37705F));
        this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 21.31148F));
        this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 21.31148F));
        this.tableLayoutPanel6.Size = new Size(183, 125);
        this.tableLayoutPanel6.TabIndex = 0;
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.BackColor = Color.Transparent;
        this.label10.Dock = DockStyle.Fill;
        this.label10.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label10.ForeColor = Color.White;
        this.label10.Location = new Point(3, 97);
        this.label10.Name = "label10";
        this.label10.Size = new Size(177, 28);
        this.label10.TabIndex = 12;
        this.label10.Text = "RT60（测量结果）";
        this.label10.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.BackColor = Color.Transparent;
        this.label9.Dock = DockStyle.Fill;
        this.label9.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label9.ForeColor = Color.White;
        this.label9.Location = new Point(3, 71);
        this.label9.Name = "label9";
        this.label9.Size = new Size(177, 26);
        this.label9.TabIndex = 11;
        this.label9.Text = "RT60（国家标准）";
        this.label9.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.BackColor = Color.Transparent;
        this.label8.Dock = DockStyle.Fill;
        this.label8.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label8.ForeColor = Color.White;
        this.label8.Location = new Point(3, 0);
        this.label8.Name = "label8";
        this.label8.Size = new Size(177, 71);
        this.label8.TabIndex = 10;
        this.label8.Text = "试听室";
        this.label8.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // tableLayoutPanel7
        // 
        this.tableLayoutPanel7.BackColor = Color.Transparent;
        this.tableLayoutPanel7.ColumnCount = 1;
        this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel7.Controls.Add(this.label11, 0, 0);
        this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel8, 0, 1);
        this.tableLayoutPanel7.Dock = DockStyle.Fill;
        this.tableLayoutPanel7.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel7.Location = new Point(183, 0);
        this.tableLayoutPanel7.Margin = new Padding(0);
        this.tableLayoutPanel7.Name = "tableLayoutPanel7";
        this.tableLayoutPanel7.RowCount = 2;
        this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 27.86885F));
        this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 72.13115F));
        this.tableLayoutPanel7.Size = new Size(835, 125);
        this.tableLayoutPanel7.TabIndex = 1;
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.BackColor = Color.Transparent;
        this.label11.Dock = DockStyle.Fill;
        this.label11.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label11.ForeColor = Color.White;
        this.label11.Location = new Point(3, 0);
        this.label11.Name = "label11";
        this.label11.Size = new Size(829, 34);
        this.label11.TabIndex = 11;
        this.label11.Text = "1/1倍频程中心频率（Hz）";
        this.label11.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // tableLayoutPanel8
        // 
        this.tableLayoutPanel8.ColumnCount = 8;
        this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
        this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
        this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
        this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
        this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
        this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
        this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
        this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
        this.tableLayoutPanel8.Controls.Add(this.lbRTResult8k, 7, 2);
        this.tableLayoutPanel8.Controls.Add(this.lbRTResult4k, 6, 2);
        this.tableLayoutPanel8.Controls.Add(this.lbRTResult2k, 5, 2);
        this.tableLayoutPanel8.Controls.Add(this.lbRTResult1k, 4, 2);
        this.tableLayoutPanel8.Controls.Add(this.lbRTResult500, 3, 2);
        this.tableLayoutPanel8.Controls.Add(this.lbRTResult250, 2, 2);
        this.tableLayoutPanel8.Controls.Add(this.lbRTResult125, 1, 2);
        this.tableLayoutPanel8.Controls.Add(this.lbRTResult63, 0, 2);
        this.tableLayoutPanel8.Controls.Add(this.lbRTStandard8k, 7, 1);
        this.tableLayoutPanel8.Controls.Add(this.lbRTStandard4k, 6, 1);
        this.tableLayoutPanel8.Controls.Add(this.lbRTStandard2k, 5, 1);
        this.tableLayoutPanel8.Controls.Add(this.lbRTStandard1k, 4, 1);
        this.tableLayoutPanel8.Controls.Add(this.lbRTStandard500, 3, 1);
        this.tableLayoutPanel8.Controls.Add(this.lbRTStandard250, 2, 1);
        this.tableLayoutPanel8.Controls.Add(this.lbRTStandard125, 1, 1);
        this.tableLayoutPanel8.Controls.Add(this.lbRTStandard63, 0, 1);
        this.tableLayoutPanel8.Controls.Add(this.label27, 7, 0);
        this.tableLayoutPanel8.Controls.Add(this.label26, 6, 0);
        this.tableLayoutPanel8.Controls.Add(this.label25, 5, 0);
        this.tableLayoutPanel8.Controls.Add(this.label24, 4, 0);
        this.tableLayoutPanel8.Controls.Add(this.label23, 3, 0);
        this.tableLayoutPanel8.Controls.Add(this.label22, 2, 0);
        this.tableLayoutPanel8.Controls.Add(this.label21, 1, 0);
        this.tableLayoutPanel8.Controls.Add(this.label12, 0, 0);
        this.tableLayoutPanel8.Dock = DockStyle.Fill;
        this.tableLayoutPanel8.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel8.Location = new Point(0, 34);
        this.tableLayoutPanel8.Margin = new Padding(0);
        this.tableLayoutPanel8.Name = "tableLayoutPanel8";
        this.tableLayoutPanel8.RowCount = 3;
        this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 40.9091F));
        this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 29.54545F));
        this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 29.54545F));
        this.tableLayoutPanel8.Size = new Size(835, 91);
        this.tableLayoutPanel8.TabIndex = 0;
        // 
        // lbRTResult8k
        // 
        this.lbRTResult8k.AutoSize = true;
        this.lbRTResult8k.BackColor = Color.Transparent;
        this.lbRTResult8k.Dock = DockStyle.Fill;
        this.lbRTResult8k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTResult8k.ForeColor = Color.White;
        this.lbRTResult8k.Location = new Point(731, 63);
        this.lbRTResult8k.Name = "lbRTResult8k";
        this.lbRTResult8k.Size = new Size(101, 28);
        this.lbRTResult8k.TabIndex = 41;
        this.lbRTResult8k.Text = "--";
        this.lbRTResult8k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbRTResult4k
        // 
        this.lbRTResult4k.AutoSize = true;
        this.lbRTResult4k.BackColor = Color.Transparent;
        this.lbRTResult4k.Dock = DockStyle.Fill;
        this.lbRTResult4k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTResult4k.ForeColor = Color.White;
        this.lbRTResult4k.Location = new Point(627, 63);
        this.lbRTResult4k.Name = "lbRTResult4k";
        this.lbRTResult4k.Size = new Size(98, 28);
        this.lbRTResult4k.TabIndex = 40;
        this.lbRTResult4k.Text = "--";
        this.lbRTResult4k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbRTResult2k
        // 
        this.lbRTResult2k.AutoSize = true;
        this.lbRTResult2k.BackColor = Color.Transparent;
        this.lbRTResult2k.Dock = DockStyle.Fill;
        this.lbRTResult2k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTResult2k.ForeColor = Color.White;
        this.lbRTResult2k.Location = new Point(523, 63);
        this.lbRTResult2k.Name = "lbRTResult2k";
        this.lbRTResult2k.Size = new Size(98, 28);
        this.lbRTResult2k.TabIndex = 39;
        this.lbRTResult2k.Text = "--";
        this.lbRTResult2k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbRTResult1k
        // 
        this.lbRTResult1k.AutoSize = true;
        this.lbRTResult1k.BackColor = Color.Transparent;
        this.lbRTResult1k.Dock = DockStyle.Fill;
        this.lbRTResult1k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTResult1k.ForeColor = Color.White;
        this.lbRTResult1k.Location = new Point(419, 63);
        this.lbRTResult1k.Name = "lbRTResult1k";
        this.lbRTResult1k.Size = new Size(98, 28);
        this.lbRTResult1k.TabIndex = 38;
        this.lbRTResult1k.Text = "--";
        this.lbRTResult1k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbRTResult500
        // 
        this.lbRTResult500.AutoSize = true;
        this.lbRTResult500.BackColor = Color.Transparent;
        this.lbRTResult500.Dock = DockStyle.Fill;
        this.lbRTResult500.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTResult500.ForeColor = Color.White;
        this.lbRTResult500.Location = new Point(315, 63);
        this.lbRTResult500.Name = "lbRTResult500";
        this.lbRTResult500.Size = new Size(98, 28);
        this.lbRTResult500.TabIndex = 37;
        this.lbRTResult500.Text = "--";
        this.lbRTResult500.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbRTResult250
        // 
        this.lbRTResult250.AutoSize = true;
        this.lbRTResult250.BackColor = Color.Transparent;
        this.lbRTResult250.Dock = DockStyle.Fill;
        this.lbRTResult250.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTResult250.ForeColor = Color.White;
        this.lbRTResult250.Location = new Point(211, 63);
        this.lbRTResult250.Name = "lbRTResult250";
        this.lbRTResult250.Size = new Size(98, 28);
        this.lbRTResult250.TabIndex = 36;
        this.lbRTResult250.Text = "--";
        this.lbRTResult250.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbRTResult125
        // 
        this.lbRTResult125.AutoSize = true;
        this.lbRTResult125.BackColor = Color.Transparent;
        this.lbRTResult125.Dock = DockStyle.Fill;
        this.lbRTResult125.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTResult125.ForeColor = Color.White;
        this.lbRTResult125.Location = new Point(107, 63);
        this.lbRTResult125.Name = "lbRTResult125";
        this.lbRTResult125.Size = new Size(98, 28);
        this.lbRTResult125.TabIndex = 35;
        this.lbRTResult125.Text = "--";
        this.lbRTResult125.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbRTResult63
        // 
        this.lbRTResult63.AutoSize = true;
        this.lbRTResult63.BackColor = Color.Transparent;
        this.lbRTResult63.Dock = DockStyle.Fill;
        this.lbRTResult63.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTResult63.ForeColor = Color.White;
        this.lbRTResult63.Location = new Point(3, 63);
        this.lbRTResult63.Name = "lbRTResult63";
        this.lbRTResult63.Size = new Size(98, 28);
        this.lbRTResult63.TabIndex = 34;
        this.lbRTResult63.Text = "--";
        this.lbRTResult63.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbRTStandard8k
        // 
        this.lbRTStandard8k.AutoSize = true;
        this.lbRTStandard8k.BackColor = Color.Transparent;
        this.lbRTStandard8k.Dock = DockStyle.Fill;
        this.lbRTStandard8k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTStandard8k.ForeColor = Color.White;
        this.lbRTStandard8k.Location = new Point(731, 37);
        this.lbRTStandard8k.Name = "lbRTStandard8k";
        this.lbRTStandard8k.Size = new Size(101, 26);
        this.lbRTStandard8k.TabIndex = 33;
        this.lbRTStandard8k.Text = "--";
        this.lbRTStandard8k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbRTStandard4k
        // 
        this.lbRTStandard4k.AutoSize = true;
        this.lbRTStandard4k.BackColor = Color.Transparent;
        this.lbRTStandard4k.Dock = DockStyle.Fill;
        this.lbRTStandard4k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTStandard4k.ForeColor = Color.White;
        this.lbRTStandard4k.Location = new Point(627, 37);
        this.lbRTStandard4k.Name = "lbRTStandard4k";
        this.lbRTStandard4k.Size = new Size(98, 26);
        this.lbRTStandard4k.TabIndex = 32;
        this.lbRTStandard4k.Text = "--";
        this.lbRTStandard4k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbRTStandard2k
        // 
        this.lbRTStandard2k.AutoSize = true;
        this.lbRTStandard2k.BackColor = Color.Transparent;
        this.lbRTStandard2k.Dock = DockStyle.Fill;
        this.lbRTStandard2k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTStandard2k.ForeColor = Color.White;
        this.lbRTStandard2k.Location = new Point(523, 37);
        this.lbRTStandard2k.Name = "lbRTStandard2k";
        this.lbRTStandard2k.Size = new Size(98, 26);
        this.lbRTStandard2k.TabIndex = 31;
        this.lbRTStandard2k.Text = "--";
        this.lbRTStandard2k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbRTStandard1k
        // 
        this.lbRTStandard1k.AutoSize = true;
        this.lbRTStandard1k.BackColor = Color.Transparent;
        this.lbRTStandard1k.Dock = DockStyle.Fill;
        this.lbRTStandard1k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTStandard1k.ForeColor = Color.White;
        this.lbRTStandard1k.Location = new Point(419, 37);
        this.lbRTStandard1k.Name = "lbRTStandard1k";
        this.lbRTStandard1k.Size = new Size(98, 26);
        this.lbRTStandard1k.TabIndex = 30;
        this.lbRTStandard1k.Text = "--";
        this.lbRTStandard1k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbRTStandard500
        // 
        this.lbRTStandard500.AutoSize = true;
        this.lbRTStandard500.BackColor = Color.Transparent;
        this.lbRTStandard500.Dock = DockStyle.Fill;
        this.lbRTStandard500.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTStandard500.ForeColor = Color.White;
        this.lbRTStandard500.Location = new Point(315, 37);
        this.lbRTStandard500.Name = "lbRTStandard500";
        this.lbRTStandard500.Size = new Size(98, 26);
        this.lbRTStandard500.TabIndex = 29;
        this.lbRTStandard500.Text = "--";
        this.lbRTStandard500.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbRTStandard250
        // 
        this.lbRTStandard250.AutoSize = true;
        this.lbRTStandard250.BackColor = Color.Transparent;
        this.lbRTStandard250.Dock = DockStyle.Fill;
        this.lbRTStandard250.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTStandard250.ForeColor = Color.White;
        this.lbRTStandard250.Location = new Point(211, 37);
        this.lbRTStandard250.Name = "lbRTStandard250";
        this.lbRTStandard250.Size = new Size(98, 26);
        this.lbRTStandard250.TabIndex = 28;
        this.lbRTStandard250.Text = "--";
        this.lbRTStandard250.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbRTStandard125
        // 
        this.lbRTStandard125.AutoSize = true;
        this.lbRTStandard125.BackColor = Color.Transparent;
        this.lbRTStandard125.Dock = DockStyle.Fill;
        this.lbRTStandard125.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTStandard125.ForeColor = Color.White;
        this.lbRTStandard125.Location = new Point(107, 37);
        this.lbRTStandard125.Name = "lbRTStandard125";
        this.lbRTStandard125.Size = new Size(98, 26);
        this.lbRTStandard125.TabIndex = 27;
        this.lbRTStandard125.Text = "--";
        this.lbRTStandard125.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbRTStandard63
        // 
        this.lbRTStandard63.AutoSize = true;
        this.lbRTStandard63.BackColor = Color.Transparent;
        this.lbRTStandard63.Dock = DockStyle.Fill;
        this.lbRTStandard63.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbRTStandard63.ForeColor = Color.White;
        this.lbRTStandard63.Location = new Point(3, 37);
        this.lbRTStandard63.Name = "lbRTStandard63";
        this.lbRTStandard63.Size = new Size(98, 26);
        this.lbRTStandard63.TabIndex = 26;
        this.lbRTStandard63.Text = "--";
        this.lbRTStandard63.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label27
        // 
        this.label27.AutoSize = true;
        this.label27.BackColor = Color.Transparent;
        this.label27.Dock = DockStyle.Fill;
        this.label27.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label27.ForeColor = Color.White;
        this.label27.Location = new Point(731, 0);
        this.label27.Name = "label27";
        this.label27.Size = new Size(101, 37);
        this.label27.TabIndex = 25;
        this.label27.Text = "8000";
        this.label27.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label26
        // 
        this.label26.AutoSize = true;
        this.label26.BackColor = Color.Transparent;
        this.label26.Dock = DockStyle.Fill;
        this.label26.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label26.ForeColor = Color.White;
        this.label26.Location = new Point(627, 0);
        this.label26.Name = "label26";
        this.label26.Size = new Size(98, 37);
        this.label26.TabIndex = 24;
        this.label26.Text = "4000";
        this.label26.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label25
        // 
        this.label25.AutoSize = true;
        this.label25.BackColor = Color.Transparent;
        this.label25.Dock = DockStyle.Fill;
        this.label25.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label25.ForeColor = Color.White;
        this.label25.Location = new Point(523, 0);
        this.label25.Name = "label25";
        this.label25.Size = new Size(98, 37);
        this.label25.TabIndex = 23;
        this.label25.Text = "2000";
        this.label25.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label24
        // 
        this.label24.AutoSize = true;
        this.label24.BackColor = Color.Transparent;
        this.label24.Dock = DockStyle.Fill;
        this.label24.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label24.ForeColor = Color.White;
        this.label24.Location = new Point(419, 0);
        this.label24.Name = "label24";
        this.label24.Size = new Size(98, 37);
        this.label24.TabIndex = 22;
        this.label24.Text = "1000";
        this.label24.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label23
        // 
        this.label23.AutoSize = true;
        this.label23.BackColor = Color.Transparent;
        this.label23.Dock = DockStyle.Fill;
        this.label23.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label23.ForeColor = Color.White;
        this.label23.Location = new Point(315, 0);
        this.label23.Name = "label23";
        this.label23.Size = new Size(98, 37);
        this.label23.TabIndex = 21;
        this.label23.Text = "500";
        this.label23.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label22
        // 
        this.label22.AutoSize = true;
        this.label22.BackColor = Color.Transparent;
        this.label22.Dock = DockStyle.Fill;
        this.label22.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label22.ForeColor = Color.White;
        this.label22.Location = new Point(211, 0);
        this.label22.Name = "label22";
        this.label22.Size = new Size(98, 37);
        this.label22.TabIndex = 20;
        this.label22.Text = "250";
        this.label22.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label21
        // 
        this.label21.AutoSize = true;
        this.label21.BackColor = Color.Transparent;
        this.label21.Dock = DockStyle.Fill;
        this.label21.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label21.ForeColor = Color.White;
        this.label21.Location = new Point(107, 0);
        this.label21.Name = "label21";
        this.label21.Size = new Size(98, 37);
        this.label21.TabIndex = 13;
        this.label21.Text = "125";
        this.label21.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.BackColor = Color.Transparent;
        this.label12.Dock = DockStyle.Fill;
        this.label12.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label12.ForeColor = Color.White;
        this.label12.Location = new Point(3, 0);
        this.label12.Name = "label12";
        this.label12.Size = new Size(98, 37);
        this.label12.TabIndex = 11;
        this.label12.Text = "63";
        this.label12.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // tableLayoutPanel4
        // 
        this.tableLayoutPanel4.ColumnCount = 5;
        this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
        this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
        this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 88F));
        this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
        this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel4.Controls.Add(this.btnTipRT, 0, 0);
        this.tableLayoutPanel4.Controls.Add(this.label7, 0, 0);
        this.tableLayoutPanel4.Controls.Add(this.btnStartResponse, 3, 0);
        this.tableLayoutPanel4.Dock = DockStyle.Fill;
        this.tableLayoutPanel4.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel4.Location = new Point(0, 0);
        this.tableLayoutPanel4.Margin = new Padding(0);
        this.tableLayoutPanel4.Name = "tableLayoutPanel4";
        this.tableLayoutPanel4.RowCount = 1;
        this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel4.Size = new Size(1068, 40);
        this.tableLayoutPanel4.TabIndex = 0;
        // 
        // btnTipRT
        // 
        this.btnTipRT.Anchor = AnchorStyles.Left;
        this.btnTipRT.BackColor = Color.Transparent;
        this.btnTipRT.Cursor = Cursors.Hand;
        this.btnTipRT.FillColor = Color.Transparent;
        this.btnTipRT.FillColor2 = Color.FromArgb(220, 155, 40);
        this.btnTipRT.FillDisableColor = Color.Transparent;
        this.btnTipRT.FillHoverColor = Color.Transparent;
        this.btnTipRT.FillPressColor = Color.Transparent;
        this.btnTipRT.FillSelectedColor = Color.Transparent;
        this.btnTipRT.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnTipRT.ImageAlign = ContentAlignment.TopLeft;
        this.btnTipRT.Location = new Point(110, 10);
        this.btnTipRT.MinimumSize = new Size(1, 1);
        this.btnTipRT.Name = "btnTipRT";
        this.btnTipRT.Padding = new Padding(7, 9, 0, 0);
        this.btnTipRT.RectColor = Color.Transparent;
        this.btnTipRT.RectHoverColor = Color.Transparent;
        this.btnTipRT.RectPressColor = Color.Transparent;
        this.btnTipRT.RectSelectedColor = Color.Transparent;
        this.btnTipRT.Size = new Size(20, 20);
        this.btnTipRT.Style = Sunny.UI.UIStyle.Custom;
        this.btnTipRT.StyleCustomMode = true;
        this.btnTipRT.Symbol = 62108;
        this.btnTipRT.SymbolColor = Color.FromArgb(241, 222, 96);
        this.btnTipRT.SymbolOffset = new Point(-7, -8);
        this.btnTipRT.TabIndex = 92;
        this.btnTipRT.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnTipRT.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
        this.btnTipRT.Click += new EventHandler(this.btnTipRT_Click);
        // 
        // label7
        // 
        this.label7.Anchor = AnchorStyles.Right;
        this.label7.AutoSize = true;
        this.label7.BackColor = Color.Transparent;
        this.label7.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label7.ForeColor = Color.White;
        this.label7.Location = new Point(48, 11);
        this.label7.Name = "label7";
        this.label7.Size = new Size(56, 17);
        this.label7.TabIndex = 9;
        this.label7.Text = "混响时间";
        this.label7.TextAlign = ContentAlignment.MiddleRight;
        // 
        // btnStartResponse
        // 
        this.btnStartResponse.BackColor = Color.FromArgb(37, 82, 67);
        this.btnStartResponse.Cursor = Cursors.Hand;
        this.btnStartResponse.Dock = DockStyle.Fill;
        this.btnStartResponse.FillColor = Color.FromArgb(37, 82, 67);
        this.btnStartResponse.FillColor2 = Color.FromArgb(37, 82, 67);
        this.btnStartResponse.FillDisableColor = Color.FromArgb(140, 162, 170);
        this.btnStartResponse.FillHoverColor = Color.FromArgb(58, 174, 137);
        this.btnStartResponse.FillPressColor = Color.FromArgb(22, 61, 49);
        this.btnStartResponse.FillSelectedColor = Color.FromArgb(22, 61, 49);
        this.btnStartResponse.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnStartResponse.ForeDisableColor = Color.White;
        this.btnStartResponse.Location = new Point(925, 3);
        this.btnStartResponse.MinimumSize = new Size(1, 1);
        this.btnStartResponse.Name = "btnStartResponse";
        this.btnStartResponse.RectColor = Color.FromArgb(37, 82, 67);
        this.btnStartResponse.RectDisableColor = Color.FromArgb(140, 162, 170);
        this.btnStartResponse.RectHoverColor = Color.FromArgb(58, 174, 137);
        this.btnStartResponse.RectPressColor = Color.FromArgb(22, 61, 49);
        this.btnStartResponse.RectSelectedColor = Color.FromArgb(22, 61, 49);
        this.btnStartResponse.Size = new Size(119, 34);
        this.btnStartResponse.Style = Sunny.UI.UIStyle.Custom;
        this.btnStartResponse.StyleCustomMode = true;
        this.btnStartResponse.TabIndex = 8;
        this.btnStartResponse.Text = "开始测量";
        this.btnStartResponse.TipsFont = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnStartResponse.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
        this.btnStartResponse.Click += new EventHandler(this.btnStartResponse_Click);
        // 
        // tableLayoutPanel9
        // 
        this.tableLayoutPanel9.ColumnCount = 1;
        this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel10, 0, 1);
        this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel14, 0, 0);
        this.tableLayoutPanel9.Dock = DockStyle.Fill;
        this.tableLayoutPanel9.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel9.Location = new Point(3, 251);
        this.tableLayoutPanel9.Name = "tableLayoutPanel9";
        this.tableLayoutPanel9.RowCount = 2;
        this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel9.Size = new Size(1068, 171);
        this.tableLayoutPanel9.TabIndex = 2;
        // 
        // tableLayoutPanel10
        // 
        this.tableLayoutPanel10.BackgroundImage = Properties.Resources.NoiseTable;
        this.tableLayoutPanel10.BackgroundImageLayout = ImageLayout.Stretch;
        this.tableLayoutPanel10.ColumnCount = 2;
        this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
        this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 82F));
        this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel11, 0, 0);
        this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel12, 1, 0);
        this.tableLayoutPanel10.Dock = DockStyle.Fill;
        this.tableLayoutPanel10.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel10.Location = new Point(25, 43);
        this.tableLayoutPanel10.Margin = new Padding(25, 3, 25, 3);
        this.tableLayoutPanel10.Name = "tableLayoutPanel10";
        this.tableLayoutPanel10.RowCount = 1;
        this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel10.Size = new Size(1018, 125);
        this.tableLayoutPanel10.TabIndex = 0;
        // 
        // tableLayoutPanel11
        // 
        this.tableLayoutPanel11.BackColor = Color.Transparent;
        this.tableLayoutPanel11.ColumnCount = 1;
        this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel11.Controls.Add(this.label36, 0, 3);
        this.tableLayoutPanel11.Controls.Add(this.label37, 0, 2);
        this.tableLayoutPanel11.Controls.Add(this.label38, 0, 1);
        this.tableLayoutPanel11.Controls.Add(this.label68, 0, 0);
        this.tableLayoutPanel11.Dock = DockStyle.Fill;
        this.tableLayoutPanel11.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel11.Location = new Point(0, 0);
        this.tableLayoutPanel11.Margin = new Padding(0);
        this.tableLayoutPanel11.Name = "tableLayoutPanel11";
        this.tableLayoutPanel11.RowCount = 4;
        this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 28.68852F));
        this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 28.68852F));
        this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 21.31148F));
        this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 21.31148F));
        this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel11.Size = new Size(183, 125);
        this.tableLayoutPanel11.TabIndex = 0;
        // 
        // label36
        // 
        this.label36.AutoSize = true;
        this.label36.BackColor = Color.Transparent;
        this.label36.Dock = DockStyle.Fill;
        this.label36.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label36.ForeColor = Color.White;
        this.label36.Location = new Point(3, 96);
        this.label36.Name = "label36";
        this.label36.Size = new Size(177, 29);
        this.label36.TabIndex = 12;
        this.label36.Text = "NR-15（测量结果）";
        this.label36.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label37
        // 
        this.label37.AutoSize = true;
        this.label37.BackColor = Color.Transparent;
        this.label37.Dock = DockStyle.Fill;
        this.label37.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label37.ForeColor = Color.White;
        this.label37.Location = new Point(3, 70);
        this.label37.Name = "label37";
        this.label37.Size = new Size(177, 26);
        this.label37.TabIndex = 11;
        this.label37.Text = "NR-15（国家标准）";
        this.label37.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label38
        // 
        this.label38.AutoSize = true;
        this.label38.BackColor = Color.Transparent;
        this.label38.Dock = DockStyle.Fill;
        this.label38.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label38.ForeColor = Color.White;
        this.label38.Location = new Point(3, 35);
        this.label38.Name = "label38";
        this.label38.Size = new Size(177, 35);
        this.label38.TabIndex = 10;
        this.label38.Text = "NR";
        this.label38.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label68
        // 
        this.label68.AutoSize = true;
        this.label68.BackColor = Color.Transparent;
        this.label68.Dock = DockStyle.Fill;
        this.label68.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label68.ForeColor = Color.White;
        this.label68.Location = new Point(3, 0);
        this.label68.Name = "label68";
        this.label68.Size = new Size(177, 35);
        this.label68.TabIndex = 11;
        this.label68.Text = "声压级（dB）";
        this.label68.TextAlign = ContentAlignment.MiddleRight;
        // 
        // tableLayoutPanel12
        // 
        this.tableLayoutPanel12.BackColor = Color.Transparent;
        this.tableLayoutPanel12.ColumnCount = 1;
        this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel12.Controls.Add(this.label39, 0, 0);
        this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel13, 0, 1);
        this.tableLayoutPanel12.Dock = DockStyle.Fill;
        this.tableLayoutPanel12.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel12.Location = new Point(183, 0);
        this.tableLayoutPanel12.Margin = new Padding(0);
        this.tableLayoutPanel12.Name = "tableLayoutPanel12";
        this.tableLayoutPanel12.RowCount = 2;
        this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 27.86885F));
        this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 72.13115F));
        this.tableLayoutPanel12.Size = new Size(835, 125);
        this.tableLayoutPanel12.TabIndex = 1;
        // 
        // label39
        // 
        this.label39.AutoSize = true;
        this.label39.BackColor = Color.Transparent;
        this.label39.Dock = DockStyle.Fill;
        this.label39.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label39.ForeColor = Color.White;
        this.label39.Location = new Point(3, 0);
        this.label39.Name = "label39";
        this.label39.Size = new Size(829, 34);
        this.label39.TabIndex = 11;
        this.label39.Text = "1/1倍频程中心频率（Hz）";
        this.label39.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // tableLayoutPanel13
        // 
        this.tableLayoutPanel13.ColumnCount = 9;
        this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.11111F));
        this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.11111F));
        this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.11111F));
        this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.11111F));
        this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.11111F));
        this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.11111F));
        this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.11111F));
        this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.11111F));
        this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.11111F));
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseResult32, 0, 2);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseResult8k, 8, 2);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseResult4k, 7, 2);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseResult2k, 6, 2);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseResult1k, 5, 2);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseResult500, 4, 2);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseResult250, 3, 2);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseResult125, 2, 2);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseResult63, 1, 2);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseStandard8k, 8, 1);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseStandard4k, 7, 1);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseStandard2k, 6, 1);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseStandard1k, 5, 1);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseStandard500, 4, 1);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseStandard250, 3, 1);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseStandard125, 2, 1);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseStandard63, 1, 1);
        this.tableLayoutPanel13.Controls.Add(this.label56, 8, 0);
        this.tableLayoutPanel13.Controls.Add(this.label57, 7, 0);
        this.tableLayoutPanel13.Controls.Add(this.label58, 6, 0);
        this.tableLayoutPanel13.Controls.Add(this.label59, 5, 0);
        this.tableLayoutPanel13.Controls.Add(this.label60, 4, 0);
        this.tableLayoutPanel13.Controls.Add(this.label61, 3, 0);
        this.tableLayoutPanel13.Controls.Add(this.label62, 2, 0);
        this.tableLayoutPanel13.Controls.Add(this.label63, 1, 0);
        this.tableLayoutPanel13.Controls.Add(this.label65, 0, 0);
        this.tableLayoutPanel13.Controls.Add(this.lbNoiseStandard32, 0, 1);
        this.tableLayoutPanel13.Dock = DockStyle.Fill;
        this.tableLayoutPanel13.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel13.Location = new Point(0, 34);
        this.tableLayoutPanel13.Margin = new Padding(0);
        this.tableLayoutPanel13.Name = "tableLayoutPanel13";
        this.tableLayoutPanel13.RowCount = 3;
        this.tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Percent, 40.90909F));
        this.tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Percent, 29.54545F));
        this.tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Percent, 29.54545F));
        this.tableLayoutPanel13.Size = new Size(835, 91);
        this.tableLayoutPanel13.TabIndex = 0;
        // 
        // lbNoiseResult32
        // 
        this.lbNoiseResult32.AutoSize = true;
        this.lbNoiseResult32.BackColor = Color.Transparent;
        this.lbNoiseResult32.Dock = DockStyle.Fill;
        this.lbNoiseResult32.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseResult32.ForeColor = Color.White;
        this.lbNoiseResult32.Location = new Point(3, 63);
        this.lbNoiseResult32.Name = "lbNoiseResult32";
        this.lbNoiseResult32.Size = new Size(86, 28);
        this.lbNoiseResult32.TabIndex = 44;
        this.lbNoiseResult32.Text = "--";
        this.lbNoiseResult32.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseResult8k
        // 
        this.lbNoiseResult8k.AutoSize = true;
        this.lbNoiseResult8k.BackColor = Color.Transparent;
        this.lbNoiseResult8k.Dock = DockStyle.Fill;
        this.lbNoiseResult8k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseResult8k.ForeColor = Color.White;
        this.lbNoiseResult8k.Location = new Point(739, 63);
        this.lbNoiseResult8k.Name = "lbNoiseResult8k";
        this.lbNoiseResult8k.Size = new Size(93, 28);
        this.lbNoiseResult8k.TabIndex = 41;
        this.lbNoiseResult8k.Text = "--";
        this.lbNoiseResult8k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseResult4k
        // 
        this.lbNoiseResult4k.AutoSize = true;
        this.lbNoiseResult4k.BackColor = Color.Transparent;
        this.lbNoiseResult4k.Dock = DockStyle.Fill;
        this.lbNoiseResult4k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseResult4k.ForeColor = Color.White;
        this.lbNoiseResult4k.Location = new Point(647, 63);
        this.lbNoiseResult4k.Name = "lbNoiseResult4k";
        this.lbNoiseResult4k.Size = new Size(86, 28);
        this.lbNoiseResult4k.TabIndex = 40;
        this.lbNoiseResult4k.Text = "--";
        this.lbNoiseResult4k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseResult2k
        // 
        this.lbNoiseResult2k.AutoSize = true;
        this.lbNoiseResult2k.BackColor = Color.Transparent;
        this.lbNoiseResult2k.Dock = DockStyle.Fill;
        this.lbNoiseResult2k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseResult2k.ForeColor = Color.White;
        this.lbNoiseResult2k.Location = new Point(555, 63);
        this.lbNoiseResult2k.Name = "lbNoiseResult2k";
        this.lbNoiseResult2k.Size = new Size(86, 28);
        this.lbNoiseResult2k.TabIndex = 39;
        this.lbNoiseResult2k.Text = "--";
        this.lbNoiseResult2k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseResult1k
        // 
        this.lbNoiseResult1k.AutoSize = true;
        this.lbNoiseResult1k.BackColor = Color.Transparent;
        this.lbNoiseResult1k.Dock = DockStyle.Fill;
        this.lbNoiseResult1k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseResult1k.ForeColor = Color.White;
        this.lbNoiseResult1k.Location = new Point(463, 63);
        this.lbNoiseResult1k.Name = "lbNoiseResult1k";
        this.lbNoiseResult1k.Size = new Size(86, 28);
        this.lbNoiseResult1k.TabIndex = 38;
        this.lbNoiseResult1k.Text = "--";
        this.lbNoiseResult1k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseResult500
        // 
        this.lbNoiseResult500.AutoSize = true;
        this.lbNoiseResult500.BackColor = Color.Transparent;
        this.lbNoiseResult500.Dock = DockStyle.Fill;
        this.lbNoiseResult500.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseResult500.ForeColor = Color.White;
        this.lbNoiseResult500.Location = new Point(371, 63);
        this.lbNoiseResult500.Name = "lbNoiseResult500";
        this.lbNoiseResult500.Size = new Size(86, 28);
        this.lbNoiseResult500.TabIndex = 37;
        this.lbNoiseResult500.Text = "--";
        this.lbNoiseResult500.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseResult250
        // 
        this.lbNoiseResult250.AutoSize = true;
        this.lbNoiseResult250.BackColor = Color.Transparent;
        this.lbNoiseResult250.Dock = DockStyle.Fill;
        this.lbNoiseResult250.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseResult250.ForeColor = Color.White;
        this.lbNoiseResult250.Location = new Point(279, 63);
        this.lbNoiseResult250.Name = "lbNoiseResult250";
        this.lbNoiseResult250.Size = new Size(86, 28);
        this.lbNoiseResult250.TabIndex = 36;
        this.lbNoiseResult250.Text = "--";
        this.lbNoiseResult250.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseResult125
        // 
        this.lbNoiseResult125.AutoSize = true;
        this.lbNoiseResult125.BackColor = Color.Transparent;
        this.lbNoiseResult125.Dock = DockStyle.Fill;
        this.lbNoiseResult125.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseResult125.ForeColor = Color.White;
        this.lbNoiseResult125.Location = new Point(187, 63);
        this.lbNoiseResult125.Name = "lbNoiseResult125";
        this.lbNoiseResult125.Size = new Size(86, 28);
        this.lbNoiseResult125.TabIndex = 35;
        this.lbNoiseResult125.Text = "--";
        this.lbNoiseResult125.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseResult63
        // 
        this.lbNoiseResult63.AutoSize = true;
        this.lbNoiseResult63.BackColor = Color.Transparent;
        this.lbNoiseResult63.Dock = DockStyle.Fill;
        this.lbNoiseResult63.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseResult63.ForeColor = Color.White;
        this.lbNoiseResult63.Location = new Point(95, 63);
        this.lbNoiseResult63.Name = "lbNoiseResult63";
        this.lbNoiseResult63.Size = new Size(86, 28);
        this.lbNoiseResult63.TabIndex = 34;
        this.lbNoiseResult63.Text = "--";
        this.lbNoiseResult63.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseStandard8k
        // 
        this.lbNoiseStandard8k.AutoSize = true;
        this.lbNoiseStandard8k.BackColor = Color.Transparent;
        this.lbNoiseStandard8k.Dock = DockStyle.Fill;
        this.lbNoiseStandard8k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseStandard8k.ForeColor = Color.White;
        this.lbNoiseStandard8k.Location = new Point(739, 37);
        this.lbNoiseStandard8k.Name = "lbNoiseStandard8k";
        this.lbNoiseStandard8k.Size = new Size(93, 26);
        this.lbNoiseStandard8k.TabIndex = 33;
        this.lbNoiseStandard8k.Text = "--";
        this.lbNoiseStandard8k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseStandard4k
        // 
        this.lbNoiseStandard4k.AutoSize = true;
        this.lbNoiseStandard4k.BackColor = Color.Transparent;
        this.lbNoiseStandard4k.Dock = DockStyle.Fill;
        this.lbNoiseStandard4k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseStandard4k.ForeColor = Color.White;
        this.lbNoiseStandard4k.Location = new Point(647, 37);
        this.lbNoiseStandard4k.Name = "lbNoiseStandard4k";
        this.lbNoiseStandard4k.Size = new Size(86, 26);
        this.lbNoiseStandard4k.TabIndex = 32;
        this.lbNoiseStandard4k.Text = "--";
        this.lbNoiseStandard4k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseStandard2k
        // 
        this.lbNoiseStandard2k.AutoSize = true;
        this.lbNoiseStandard2k.BackColor = Color.Transparent;
        this.lbNoiseStandard2k.Dock = DockStyle.Fill;
        this.lbNoiseStandard2k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseStandard2k.ForeColor = Color.White;
        this.lbNoiseStandard2k.Location = new Point(555, 37);
        this.lbNoiseStandard2k.Name = "lbNoiseStandard2k";
        this.lbNoiseStandard2k.Size = new Size(86, 26);
        this.lbNoiseStandard2k.TabIndex = 31;
        this.lbNoiseStandard2k.Text = "--";
        this.lbNoiseStandard2k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseStandard1k
        // 
        this.lbNoiseStandard1k.AutoSize = true;
        this.lbNoiseStandard1k.BackColor = Color.Transparent;
        this.lbNoiseStandard1k.Dock = DockStyle.Fill;
        this.lbNoiseStandard1k.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseStandard1k.ForeColor = Color.White;
        this.lbNoiseStandard1k.Location = new Point(463, 37);
        this.lbNoiseStandard1k.Name = "lbNoiseStandard1k";
        this.lbNoiseStandard1k.Size = new Size(86, 26);
        this.lbNoiseStandard1k.TabIndex = 30;
        this.lbNoiseStandard1k.Text = "--";
        this.lbNoiseStandard1k.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseStandard500
        // 
        this.lbNoiseStandard500.AutoSize = true;
        this.lbNoiseStandard500.BackColor = Color.Transparent;
        this.lbNoiseStandard500.Dock = DockStyle.Fill;
        this.lbNoiseStandard500.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseStandard500.ForeColor = Color.White;
        this.lbNoiseStandard500.Location = new Point(371, 37);
        this.lbNoiseStandard500.Name = "lbNoiseStandard500";
        this.lbNoiseStandard500.Size = new Size(86, 26);
        this.lbNoiseStandard500.TabIndex = 29;
        this.lbNoiseStandard500.Text = "--";
        this.lbNoiseStandard500.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseStandard250
        // 
        this.lbNoiseStandard250.AutoSize = true;
        this.lbNoiseStandard250.BackColor = Color.Transparent;
        this.lbNoiseStandard250.Dock = DockStyle.Fill;
        this.lbNoiseStandard250.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseStandard250.ForeColor = Color.White;
        this.lbNoiseStandard250.Location = new Point(279, 37);
        this.lbNoiseStandard250.Name = "lbNoiseStandard250";
        this.lbNoiseStandard250.Size = new Size(86, 26);
        this.lbNoiseStandard250.TabIndex = 28;
        this.lbNoiseStandard250.Text = "--";
        this.lbNoiseStandard250.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseStandard125
        // 
        this.lbNoiseStandard125.AutoSize = true;
        this.lbNoiseStandard125.BackColor = Color.Transparent;
        this.lbNoiseStandard125.Dock = DockStyle.Fill;
        this.lbNoiseStandard125.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseStandard125.ForeColor = Color.White;
        this.lbNoiseStandard125.Location = new Point(187, 37);
        this.lbNoiseStandard125.Name = "lbNoiseStandard125";
        this.lbNoiseStandard125.Size = new Size(86, 26);
        this.lbNoiseStandard125.TabIndex = 27;
        this.lbNoiseStandard125.Text = "--";
        this.lbNoiseStandard125.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseStandard63
        // 
        this.lbNoiseStandard63.AutoSize = true;
        this.lbNoiseStandard63.BackColor = Color.Transparent;
        this.lbNoiseStandard63.Dock = DockStyle.Fill;
        this.lbNoiseStandard63.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseStandard63.ForeColor = Color.White;
        this.lbNoiseStandard63.Location = new Point(95, 37);
        this.lbNoiseStandard63.Name = "lbNoiseStandard63";
        this.lbNoiseStandard63.Size = new Size(86, 26);
        this.lbNoiseStandard63.TabIndex = 26;
        this.lbNoiseStandard63.Text = "--";
        this.lbNoiseStandard63.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label56
        // 
        this.label56.AutoSize = true;
        this.label56.BackColor = Color.Transparent;
        this.label56.Dock = DockStyle.Fill;
        this.label56.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label56.ForeColor = Color.White;
        this.label56.Location = new Point(739, 0);
        this.label56.Name = "label56";
        this.label56.Size = new Size(93, 37);
        this.label56.TabIndex = 25;
        this.label56.Text = "8000";
        this.label56.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label57
        // 
        this.label57.AutoSize = true;
        this.label57.BackColor = Color.Transparent;
        this.label57.Dock = DockStyle.Fill;
        this.label57.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label57.ForeColor = Color.White;
        this.label57.Location = new Point(647, 0);
        this.label57.Name = "label57";
        this.label57.Size = new Size(86, 37);
        this.label57.TabIndex = 24;
        this.label57.Text = "4000";
        this.label57.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label58
        // 
        this.label58.AutoSize = true;
        this.label58.BackColor = Color.Transparent;
        this.label58.Dock = DockStyle.Fill;
        this.label58.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label58.ForeColor = Color.White;
        this.label58.Location = new Point(555, 0);
        this.label58.Name = "label58";
        this.label58.Size = new Size(86, 37);
        this.label58.TabIndex = 23;
        this.label58.Text = "2000";
        this.label58.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label59
        // 
        this.label59.AutoSize = true;
        this.label59.BackColor = Color.Transparent;
        this.label59.Dock = DockStyle.Fill;
        this.label59.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label59.ForeColor = Color.White;
        this.label59.Location = new Point(463, 0);
        this.label59.Name = "label59";
        this.label59.Size = new Size(86, 37);
        this.label59.TabIndex = 22;
        this.label59.Text = "1000";
        this.label59.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label60
        // 
        this.label60.AutoSize = true;
        this.label60.BackColor = Color.Transparent;
        this.label60.Dock = DockStyle.Fill;
        this.label60.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label60.ForeColor = Color.White;
        this.label60.Location = new Point(371, 0);
        this.label60.Name = "label60";
        this.label60.Size = new Size(86, 37);
        this.label60.TabIndex = 21;
        this.label60.Text = "500";
        this.label60.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label61
        // 
        this.label61.AutoSize = true;
        this.label61.BackColor = Color.Transparent;
        this.label61.Dock = DockStyle.Fill;
        this.label61.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label61.ForeColor = Color.White;
        this.label61.Location = new Point(279, 0);
        this.label61.Name = "label61";
        this.label61.Size = new Size(86, 37);
        this.label61.TabIndex = 20;
        this.label61.Text = "250";
        this.label61.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label62
        // 
        this.label62.AutoSize = true;
        this.label62.BackColor = Color.Transparent;
        this.label62.Dock = DockStyle.Fill;
        this.label62.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label62.ForeColor = Color.White;
        this.label62.Location = new Point(187, 0);
        this.label62.Name = "label62";
        this.label62.Size = new Size(86, 37);
        this.label62.TabIndex = 13;
        this.label62.Text = "125";
        this.label62.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label63
        // 
        this.label63.AutoSize = true;
        this.label63.BackColor = Color.Transparent;
        this.label63.Dock = DockStyle.Fill;
        this.label63.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label63.ForeColor = Color.White;
        this.label63.Location = new Point(95, 0);
        this.label63.Name = "label63";
        this.label63.Size = new Size(86, 37);
        this.label63.TabIndex = 11;
        this.label63.Text = "63";
        this.label63.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label65
        // 
        this.label65.AutoSize = true;
        this.label65.BackColor = Color.Transparent;
        this.label65.Dock = DockStyle.Fill;
        this.label65.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label65.ForeColor = Color.White;
        this.label65.Location = new Point(3, 0);
        this.label65.Name = "label65";
        this.label65.Size = new Size(86, 37);
        this.label65.TabIndex = 42;
        this.label65.Text = "31.5";
        this.label65.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbNoiseStandard32
        // 
        this.lbNoiseStandard32.AutoSize = true;
        this.lbNoiseStandard32.BackColor = Color.Transparent;
        this.lbNoiseStandard32.Dock = DockStyle.Fill;
        this.lbNoiseStandard32.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.lbNoiseStandard32.ForeColor = Color.White;
        this.lbNoiseStandard32.Location = new Point(3, 37);
        this.lbNoiseStandard32.Name = "lbNoiseStandard32";
        this.lbNoiseStandard32.Size = new Size(86, 26);
        this.lbNoiseStandard32.TabIndex = 43;
        this.lbNoiseStandard32.Text = "--";
        this.lbNoiseStandard32.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // tableLayoutPanel14
        // 
        this.tableLayoutPanel14.ColumnCount = 5;
        this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
        this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
        this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 88F));
        this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
        this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel14.Controls.Add(this.btnTipNoise, 0, 0);
        this.tableLayoutPanel14.Controls.Add(this.label64, 0, 0);
        this.tableLayoutPanel14.Controls.Add(this.btnStartNoise, 3, 0);
        this.tableLayoutPanel14.Dock = DockStyle.Fill;
        this.tableLayoutPanel14.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel14.Location = new Point(0, 0);
        this.tableLayoutPanel14.Margin = new Padding(0);
        this.tableLayoutPanel14.Name = "tableLayoutPanel14";
        this.tableLayoutPanel14.RowCount = 1;
        this.tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel14.Size = new Size(1068, 40);
        this.tableLayoutPanel14.TabIndex = 0;
        // 
        // btnTipNoise
        // 
        this.btnTipNoise.Anchor = AnchorStyles.Left;
        this.btnTipNoise.BackColor = Color.Transparent;
        this.btnTipNoise.Cursor = Cursors.Hand;
        this.btnTipNoise.FillColor = Color.Transparent;
        this.btnTipNoise.FillColor2 = Color.FromArgb(220, 155, 40);
        this.btnTipNoise.FillDisableColor = Color.Transparent;
        this.btnTipNoise.FillHoverColor = Color.Transparent;
        this.btnTipNoise.FillPressColor = Color.Transparent;
        this.btnTipNoise.FillSelectedColor = Color.Transparent;
        this.btnTipNoise.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnTipNoise.ImageAlign = ContentAlignment.TopLeft;
        this.btnTipNoise.Location = new Point(110, 10);
        this.btnTipNoise.MinimumSize = new Size(1, 1);
        this.btnTipNoise.Name = "btnTipNoise";
        this.btnTipNoise.Padding = new Padding(7, 9, 0, 0);
        this.btnTipNoise.RectColor = Color.Transparent;
        this.btnTipNoise.RectHoverColor = Color.Transparent;
        this.btnTipNoise.RectPressColor = Color.Transparent;
        this.btnTipNoise.RectSelectedColor = Color.Transparent;
        this.btnTipNoise.Size = new Size(20, 20);
        this.btnTipNoise.Style = Sunny.UI.UIStyle.Custom;
        this.btnTipNoise.StyleCustomMode = true;
        this.btnTipNoise.Symbol = 62108;
        this.btnTipNoise.SymbolColor = Color.FromArgb(241, 222, 96);
        this.btnTipNoise.SymbolOffset = new Point(-7, -8);
        this.btnTipNoise.TabIndex = 92;
        this.btnTipNoise.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnTipNoise.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
        this.btnTipNoise.Click += new EventHandler(this.btnTipNoise_Click);
        // 
        // label64
        // 
        this.label64.Anchor = AnchorStyles.Right;
        this.label64.AutoSize = true;
        this.label64.BackColor = Color.Transparent;
        this.label64.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label64.ForeColor = Color.White;
        this.label64.Location = new Point(48, 11);
        this.label64.Name = "label64";
        this.label64.Size = new Size(56, 17);
        this.label64.TabIndex = 9;
        this.label64.Text = "本底噪声";
        this.label64.TextAlign = ContentAlignment.MiddleRight;
        // 
        // btnStartNoise
        // 
        this.btnStartNoise.BackColor = Color.FromArgb(37, 82, 67);
        this.btnStartNoise.Cursor = Cursors.Hand;
        this.btnStartNoise.Dock = DockStyle.Fill;
        this.btnStartNoise.FillColor = Color.FromArgb(37, 82, 67);
        this.btnStartNoise.FillColor2 = Color.FromArgb(37, 82, 67);
        this.btnStartNoise.FillDisableColor = Color.FromArgb(140, 162, 170);
        this.btnStartNoise.FillHoverColor = Color.FromArgb(58, 174, 137);
        this.btnStartNoise.FillPressColor = Color.FromArgb(22, 61, 49);
        this.btnStartNoise.FillSelectedColor = Color.FromArgb(22, 61, 49);
        this.btnStartNoise.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnStartNoise.ForeDisableColor = Color.White;
        this.btnStartNoise.Location = new Point(925, 3);
        this.btnStartNoise.MinimumSize = new Size(1, 1);
        this.btnStartNoise.Name = "btnStartNoise";
        this.btnStartNoise.RectColor = Color.FromArgb(37, 82, 67);
        this.btnStartNoise.RectDisableColor = Color.FromArgb(140, 162, 170);
        this.btnStartNoise.RectHoverColor = Color.FromArgb(58, 174, 137);
        this.btnStartNoise.RectPressColor = Color.FromArgb(22, 61, 49);
        this.btnStartNoise.RectSelectedColor = Color.FromArgb(22, 61, 49);
        this.btnStartNoise.Size = new Size(119, 34);
        this.btnStartNoise.Style = Sunny.UI.UIStyle.Custom;
        this.btnStartNoise.StyleCustomMode = true;
        this.btnStartNoise.TabIndex = 8;
        this.btnStartNoise.Text = "开始测量";
        this.btnStartNoise.TipsFont = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnStartNoise.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
        this.btnStartNoise.Click += new EventHandler(this.btnStartNoise_Click);
        // 
        // tableLayoutPanel15
        // 
        this.tableLayoutPanel15.ColumnCount = 1;
        this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel15.Controls.Add(this.tableLayoutPanel16, 0, 1);
        this.tableLayoutPanel15.Controls.Add(this.tableLayoutPanel20, 0, 0);
        this.tableLayoutPanel15.Dock = DockStyle.Fill;
        this.tableLayoutPanel15.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel15.Location = new Point(3, 428);
        this.tableLayoutPanel15.Name = "tableLayoutPanel15";
        this.tableLayoutPanel15.RowCount = 2;
        this.tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        this.tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel15.Size = new Size(1068, 207);
        this.tableLayoutPanel15.TabIndex = 3;
        // 
        // tableLayoutPanel16
        // 
        this.tableLayoutPanel16.BackgroundImage = Properties.Resources.ISTable;
        this.tableLayoutPanel16.BackgroundImageLayout = ImageLayout.Stretch;
        this.tableLayoutPanel16.ColumnCount = 4;
        this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
        this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 47.5F));
        this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.5F));
        this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
        this.tableLayoutPanel16.Controls.Add(this.tableLayoutPanel21, 3, 0);
        this.tableLayoutPanel16.Controls.Add(this.tableLayoutPanel19, 2, 0);
        this.tableLayoutPanel16.Controls.Add(this.tableLayoutPanel18, 1, 0);
        this.tableLayoutPanel16.Controls.Add(this.tableLayoutPanel17, 0, 0);
        this.tableLayoutPanel16.Dock = DockStyle.Fill;
        this.tableLayoutPanel16.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel16.Location = new Point(25, 43);
        this.tableLayoutPanel16.Margin = new Padding(25, 3, 25, 3);
        this.tableLayoutPanel16.Name = "tableLayoutPanel16";
        this.tableLayoutPanel16.RowCount = 1;
        this.tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel16.Size = new Size(1018, 161);
        this.tableLayoutPanel16.TabIndex = 0;
        // 
        // tableLayoutPanel21
        // 
        this.tableLayoutPanel21.BackColor = Color.Transparent;
        this.tableLayoutPanel21.ColumnCount = 1;
        this.tableLayoutPanel21.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel21.Controls.Add(this.label87, 0, 4);
        this.tableLayoutPanel21.Controls.Add(this.label83, 0, 0);
        this.tableLayoutPanel21.Controls.Add(this.label84, 0, 1);
        this.tableLayoutPanel21.Controls.Add(this.label85, 0, 2);
        this.tableLayoutPanel21.Controls.Add(this.label86, 0, 3);
        this.tableLayoutPanel21.Dock = DockStyle.Fill;
        this.tableLayoutPanel21.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel21.Location = new Point(833, 0);
        this.tableLayoutPanel21.Margin = new Padding(0);
        this.tableLayoutPanel21.Name = "tableLayoutPanel21";
        this.tableLayoutPanel21.RowCount = 5;
        this.tableLayoutPanel21.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel21.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel21.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel21.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel21.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel21.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel21.Size = new Size(185, 161);
        this.tableLayoutPanel21.TabIndex = 3;
        // 
        // label87
        // 
        this.label87.AutoSize = true;
        this.label87.BackColor = Color.Transparent;
        this.label87.Dock = DockStyle.Fill;
        this.label87.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label87.ForeColor = Color.White;
        this.label87.Location = new Point(3, 128);
        this.label87.Name = "label87";
        this.label87.Size = new Size(179, 33);
        this.label87.TabIndex = 18;
        this.label87.Text = "--";
        this.label87.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label83
        // 
        this.label83.AutoSize = true;
        this.label83.BackColor = Color.Transparent;
        this.label83.Dock = DockStyle.Fill;
        this.label83.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label83.ForeColor = Color.White;
        this.label83.Location = new Point(3, 0);
        this.label83.Name = "label83";
        this.label83.Size = new Size(179, 32);
        this.label83.TabIndex = 14;
        this.label83.Text = "测量结果";
        this.label83.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label84
        // 
        this.label84.AutoSize = true;
        this.label84.BackColor = Color.Transparent;
        this.label84.Dock = DockStyle.Fill;
        this.label84.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label84.ForeColor = Color.White;
        this.label84.Location = new Point(3, 32);
        this.label84.Name = "label84";
        this.label84.Size = new Size(179, 32);
        this.label84.TabIndex = 15;
        this.label84.Text = "--";
        this.label84.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label85
        // 
        this.label85.AutoSize = true;
        this.label85.BackColor = Color.Transparent;
        this.label85.Dock = DockStyle.Fill;
        this.label85.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label85.ForeColor = Color.White;
        this.label85.Location = new Point(3, 64);
        this.label85.Name = "label85";
        this.label85.Size = new Size(179, 32);
        this.label85.TabIndex = 16;
        this.label85.Text = "--";
        this.label85.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label86
        // 
        this.label86.AutoSize = true;
        this.label86.BackColor = Color.Transparent;
        this.label86.Dock = DockStyle.Fill;
        this.label86.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label86.ForeColor = Color.White;
        this.label86.Location = new Point(3, 96);
        this.label86.Name = "label86";
        this.label86.Size = new Size(179, 32);
        this.label86.TabIndex = 17;
        this.label86.Text = "--";
        this.label86.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // tableLayoutPanel19
        // 
        this.tableLayoutPanel19.BackColor = Color.Transparent;
        this.tableLayoutPanel19.ColumnCount = 1;
        this.tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel19.Controls.Add(this.label82, 0, 4);
        this.tableLayoutPanel19.Controls.Add(this.label78, 0, 0);
        this.tableLayoutPanel19.Controls.Add(this.label79, 0, 1);
        this.tableLayoutPanel19.Controls.Add(this.label80, 0, 2);
        this.tableLayoutPanel19.Controls.Add(this.label81, 0, 3);
        this.tableLayoutPanel19.Dock = DockStyle.Fill;
        this.tableLayoutPanel19.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel19.Location = new Point(666, 0);
        this.tableLayoutPanel19.Margin = new Padding(0);
        this.tableLayoutPanel19.Name = "tableLayoutPanel19";
        this.tableLayoutPanel19.RowCount = 5;
        this.tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel19.Size = new Size(167, 161);
        this.tableLayoutPanel19.TabIndex = 2;
        // 
        // label82
        // 
        this.label82.AutoSize = true;
        this.label82.BackColor = Color.Transparent;
        this.label82.Dock = DockStyle.Fill;
        this.label82.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label82.ForeColor = Color.White;
        this.label82.Location = new Point(3, 128);
        this.label82.Name = "label82";
        this.label82.Size = new Size(161, 33);
        this.label82.TabIndex = 18;
        this.label82.Text = "≥45";
        this.label82.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label78
        // 
        this.label78.AutoSize = true;
        this.label78.BackColor = Color.Transparent;
        this.label78.Dock = DockStyle.Fill;
        this.label78.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label78.ForeColor = Color.White;
        this.label78.Location = new Point(3, 0);
        this.label78.Name = "label78";
        this.label78.Size = new Size(161, 32);
        this.label78.TabIndex = 14;
        this.label78.Text = "国际标准";
        this.label78.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label79
        // 
        this.label79.AutoSize = true;
        this.label79.BackColor = Color.Transparent;
        this.label79.Dock = DockStyle.Fill;
        this.label79.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label79.ForeColor = Color.White;
        this.label79.Location = new Point(3, 32);
        this.label79.Name = "label79";
        this.label79.Size = new Size(161, 32);
        this.label79.TabIndex = 15;
        this.label79.Text = "≥60";
        this.label79.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label80
        // 
        this.label80.AutoSize = true;
        this.label80.BackColor = Color.Transparent;
        this.label80.Dock = DockStyle.Fill;
        this.label80.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label80.ForeColor = Color.White;
        this.label80.Location = new Point(3, 64);
        this.label80.Name = "label80";
        this.label80.Size = new Size(161, 32);
        this.label80.TabIndex = 16;
        this.label80.Text = "≥55";
        this.label80.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label81
        // 
        this.label81.AutoSize = true;
        this.label81.BackColor = Color.Transparent;
        this.label81.Dock = DockStyle.Fill;
        this.label81.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label81.ForeColor = Color.White;
        this.label81.Location = new Point(3, 96);
        this.label81.Name = "label81";
        this.label81.Size = new Size(161, 32);
        this.label81.TabIndex = 17;
        this.label81.Text = "≥35";
        this.label81.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // tableLayoutPanel18
        // 
        this.tableLayoutPanel18.BackColor = Color.Transparent;
        this.tableLayoutPanel18.ColumnCount = 1;
        this.tableLayoutPanel18.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel18.Controls.Add(this.label77, 0, 3);
        this.tableLayoutPanel18.Controls.Add(this.label74, 0, 0);
        this.tableLayoutPanel18.Controls.Add(this.label75, 0, 1);
        this.tableLayoutPanel18.Controls.Add(this.label76, 0, 2);
        this.tableLayoutPanel18.Dock = DockStyle.Fill;
        this.tableLayoutPanel18.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel18.Location = new Point(183, 0);
        this.tableLayoutPanel18.Margin = new Padding(0);
        this.tableLayoutPanel18.Name = "tableLayoutPanel18";
        this.tableLayoutPanel18.RowCount = 4;
        this.tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
        this.tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel18.Size = new Size(483, 161);
        this.tableLayoutPanel18.TabIndex = 1;
        // 
        // label77
        // 
        this.label77.AutoSize = true;
        this.label77.BackColor = Color.Transparent;
        this.label77.Dock = DockStyle.Fill;
        this.label77.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label77.ForeColor = Color.White;
        this.label77.Location = new Point(15, 128);
        this.label77.Margin = new Padding(15, 0, 3, 0);
        this.label77.Name = "label77";
        this.label77.Size = new Size(465, 33);
        this.label77.TabIndex = 17;
        this.label77.Text = "计权隔声量+交通噪声频谱修正量（Rw+Ctr）";
        this.label77.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label74
        // 
        this.label74.AutoSize = true;
        this.label74.BackColor = Color.Transparent;
        this.label74.Dock = DockStyle.Fill;
        this.label74.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label74.ForeColor = Color.White;
        this.label74.Location = new Point(15, 0);
        this.label74.Margin = new Padding(15, 0, 3, 0);
        this.label74.Name = "label74";
        this.label74.Size = new Size(465, 32);
        this.label74.TabIndex = 14;
        this.label74.Text = "空气声隔声单值评价量（dB）";
        this.label74.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label75
        // 
        this.label75.AutoSize = true;
        this.label75.BackColor = Color.Transparent;
        this.label75.Dock = DockStyle.Fill;
        this.label75.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label75.ForeColor = Color.White;
        this.label75.Location = new Point(15, 32);
        this.label75.Margin = new Padding(15, 0, 3, 0);
        this.label75.Name = "label75";
        this.label75.Size = new Size(465, 64);
        this.label75.TabIndex = 15;
        this.label75.Text = "计权隔声量 Rw";
        this.label75.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label76
        // 
        this.label76.AutoSize = true;
        this.label76.BackColor = Color.Transparent;
        this.label76.Dock = DockStyle.Fill;
        this.label76.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label76.ForeColor = Color.White;
        this.label76.Location = new Point(15, 96);
        this.label76.Margin = new Padding(15, 0, 3, 0);
        this.label76.Name = "label76";
        this.label76.Size = new Size(465, 32);
        this.label76.TabIndex = 16;
        this.label76.Text = "计权隔声量+粉红噪声频谱修正量（Rw+C）";
        this.label76.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // tableLayoutPanel17
        // 
        this.tableLayoutPanel17.BackColor = Color.Transparent;
        this.tableLayoutPanel17.ColumnCount = 1;
        this.tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel17.Controls.Add(this.label73, 0, 4);
        this.tableLayoutPanel17.Controls.Add(this.label69, 0, 0);
        this.tableLayoutPanel17.Controls.Add(this.label70, 0, 1);
        this.tableLayoutPanel17.Controls.Add(this.label71, 0, 2);
        this.tableLayoutPanel17.Controls.Add(this.label72, 0, 3);
        this.tableLayoutPanel17.Dock = DockStyle.Fill;
        this.tableLayoutPanel17.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel17.Location = new Point(0, 0);
        this.tableLayoutPanel17.Margin = new Padding(0);
        this.tableLayoutPanel17.Name = "tableLayoutPanel17";
        this.tableLayoutPanel17.RowCount = 5;
        this.tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel17.Size = new Size(183, 161);
        this.tableLayoutPanel17.TabIndex = 0;
        // 
        // label73
        // 
        this.label73.AutoSize = true;
        this.label73.BackColor = Color.Transparent;
        this.label73.Dock = DockStyle.Fill;
        this.label73.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label73.ForeColor = Color.White;
        this.label73.Location = new Point(3, 128);
        this.label73.Name = "label73";
        this.label73.Size = new Size(177, 33);
        this.label73.TabIndex = 16;
        this.label73.Text = "外墙";
        this.label73.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label69
        // 
        this.label69.AutoSize = true;
        this.label69.BackColor = Color.Transparent;
        this.label69.Dock = DockStyle.Fill;
        this.label69.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label69.ForeColor = Color.White;
        this.label69.Location = new Point(3, 0);
        this.label69.Name = "label69";
        this.label69.Size = new Size(177, 32);
        this.label69.TabIndex = 12;
        this.label69.Text = "构件名称";
        this.label69.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label70
        // 
        this.label70.AutoSize = true;
        this.label70.BackColor = Color.Transparent;
        this.label70.Dock = DockStyle.Fill;
        this.label70.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label70.ForeColor = Color.White;
        this.label70.Location = new Point(3, 32);
        this.label70.Name = "label70";
        this.label70.Size = new Size(177, 32);
        this.label70.TabIndex = 13;
        this.label70.Text = "隔墙、楼板";
        this.label70.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label71
        // 
        this.label71.AutoSize = true;
        this.label71.BackColor = Color.Transparent;
        this.label71.Dock = DockStyle.Fill;
        this.label71.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label71.ForeColor = Color.White;
        this.label71.Location = new Point(3, 64);
        this.label71.Name = "label71";
        this.label71.Size = new Size(177, 32);
        this.label71.TabIndex = 14;
        this.label71.Text = "隔声观察窗";
        this.label71.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label72
        // 
        this.label72.AutoSize = true;
        this.label72.BackColor = Color.Transparent;
        this.label72.Dock = DockStyle.Fill;
        this.label72.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label72.ForeColor = Color.White;
        this.label72.Location = new Point(3, 96);
        this.label72.Name = "label72";
        this.label72.Size = new Size(177, 32);
        this.label72.TabIndex = 15;
        this.label72.Text = "隔声门";
        this.label72.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // tableLayoutPanel20
        // 
        this.tableLayoutPanel20.ColumnCount = 5;
        this.tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
        this.tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
        this.tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 88F));
        this.tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
        this.tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel20.Controls.Add(this.btnTipInsulation, 0, 0);
        this.tableLayoutPanel20.Controls.Add(this.label101, 0, 0);
        this.tableLayoutPanel20.Controls.Add(this.btnStartInsulation, 3, 0);
        this.tableLayoutPanel20.Dock = DockStyle.Fill;
        this.tableLayoutPanel20.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel20.Location = new Point(0, 0);
        this.tableLayoutPanel20.Margin = new Padding(0);
        this.tableLayoutPanel20.Name = "tableLayoutPanel20";
        this.tableLayoutPanel20.RowCount = 1;
        this.tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel20.Size = new Size(1068, 40);
        this.tableLayoutPanel20.TabIndex = 0;
        // 
        // btnTipInsulation
        // 
        this.btnTipInsulation.Anchor = AnchorStyles.Left;
        this.btnTipInsulation.BackColor = Color.Transparent;
        this.btnTipInsulation.Cursor = Cursors.Hand;
        this.btnTipInsulation.FillColor = Color.Transparent;
        this.btnTipInsulation.FillColor2 = Color.FromArgb(220, 155, 40);
        this.btnTipInsulation.FillDisableColor = Color.Transparent;
        this.btnTipInsulation.FillHoverColor = Color.Transparent;
        this.btnTipInsulation.FillPressColor = Color.Transparent;
        this.btnTipInsulation.FillSelectedColor = Color.Transparent;
        this.btnTipInsulation.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnTipInsulation.ImageAlign = ContentAlignment.TopLeft;
        this.btnTipInsulation.Location = new Point(110, 10);
        this.btnTipInsulation.MinimumSize = new Size(1, 1);
        this.btnTipInsulation.Name = "btnTipInsulation";
        this.btnTipInsulation.Padding = new Padding(7, 9, 0, 0);
        this.btnTipInsulation.RectColor = Color.Transparent;
        this.btnTipInsulation.RectHoverColor = Color.Transparent;
        this.btnTipInsulation.RectPressColor = Color.Transparent;
        this.btnTipInsulation.RectSelectedColor = Color.Transparent;
        this.btnTipInsulation.Size = new Size(20, 20);
        this.btnTipInsulation.Style = Sunny.UI.UIStyle.Custom;
        this.btnTipInsulation.StyleCustomMode = true;
        this.btnTipInsulation.Symbol = 62108;
        this.btnTipInsulation.SymbolColor = Color.FromArgb(241, 222, 96);
        this.btnTipInsulation.SymbolOffset = new Point(-7, -8);
        this.btnTipInsulation.TabIndex = 92;
        this.btnTipInsulation.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnTipInsulation.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
        this.btnTipInsulation.Click += new EventHandler(this.btnTipInsulation_Click);
        // 
        // label101
        // 
        this.label101.Anchor = AnchorStyles.Right;
        this.label101.AutoSize = true;
        this.label101.BackColor = Color.Transparent;
        this.label101.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label101.ForeColor = Color.White;
        this.label101.Location = new Point(72, 11);
        this.label101.Name = "label101";
        this.label101.Size = new Size(32, 17);
        this.label101.TabIndex = 9;
        this.label101.Text = "隔声";
        this.label101.TextAlign = ContentAlignment.MiddleRight;
        // 
        // btnStartInsulation
        // 
        this.btnStartInsulation.BackColor = Color.FromArgb(37, 82, 67);
        this.btnStartInsulation.Cursor = Cursors.Hand;
        this.btnStartInsulation.Dock = DockStyle.Fill;
        this.btnStartInsulation.FillColor = Color.FromArgb(37, 82, 67);
        this.btnStartInsulation.FillColor2 = Color.FromArgb(37, 82, 67);
        this.btnStartInsulation.FillDisableColor = Color.FromArgb(140, 162, 170);
        this.btnStartInsulation.FillHoverColor = Color.FromArgb(58, 174, 137);
        this.btnStartInsulation.FillPressColor = Color.FromArgb(22, 61, 49);
        this.btnStartInsulation.FillSelectedColor = Color.FromArgb(22, 61, 49);
        this.btnStartInsulation.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnStartInsulation.ForeDisableColor = Color.White;
        this.btnStartInsulation.Location = new Point(925, 3);
        this.btnStartInsulation.MinimumSize = new Size(1, 1);
        this.btnStartInsulation.Name = "btnStartInsulation";
        this.btnStartInsulation.RectColor = Color.FromArgb(37, 82, 67);
        this.btnStartInsulation.RectDisableColor = Color.FromArgb(140, 162, 170);
        this.btnStartInsulation.RectHoverColor = Color.FromArgb(58, 174, 137);
        this.btnStartInsulation.RectPressColor = Color.FromArgb(22, 61, 49);
        this.btnStartInsulation.RectSelectedColor = Color.FromArgb(22, 61, 49);
        this.btnStartInsulation.Size = new Size(119, 34);
        this.btnStartInsulation.Style = Sunny.UI.UIStyle.Custom;
        this.btnStartInsulation.StyleCustomMode = true;
        this.btnStartInsulation.TabIndex = 8;
        this.btnStartInsulation.Text = "开始测量";
        this.btnStartInsulation.TipsFont = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnStartInsulation.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
        this.btnStartInsulation.Click += new EventHandler(this.btnStartInsulation_Click);
        // 
        // tableLayoutPanel22
        // 
        this.tableLayoutPanel22.ColumnCount = 5;
        this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
        this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
        this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 88F));
        this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 146F));
        this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel22.Controls.Add(this.label88, 0, 0);
        this.tableLayoutPanel22.Controls.Add(this.btnTipPlacement, 1, 0);
        this.tableLayoutPanel22.Controls.Add(this.btnNext, 3, 1);
        this.tableLayoutPanel22.Dock = DockStyle.Fill;
        this.tableLayoutPanel22.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tableLayoutPanel22.Location = new Point(3, 641);
        this.tableLayoutPanel22.Name = "tableLayoutPanel22";
        this.tableLayoutPanel22.RowCount = 2;
        this.tableLayoutPanel22.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel22.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        this.tableLayoutPanel22.Size = new Size(1068, 67);
        this.tableLayoutPanel22.TabIndex = 4;
        // 
        // label88
        // 
        this.label88.Anchor = AnchorStyles.Right;
        this.label88.AutoSize = true;
        this.label88.BackColor = Color.Transparent;
        this.label88.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.label88.ForeColor = Color.White;
        this.label88.Location = new Point(21, 10);
        this.label88.Name = "label88";
        this.label88.Size = new Size(80, 17);
        this.label88.TabIndex = 10;
        this.label88.Text = "设备摆放要求";
        this.label88.TextAlign = ContentAlignment.MiddleRight;
        // 
        // btnTipPlacement
        // 
        this.btnTipPlacement.Anchor = AnchorStyles.Left;
        this.btnTipPlacement.BackColor = Color.Transparent;
        this.btnTipPlacement.Cursor = Cursors.Hand;
        this.btnTipPlacement.FillColor = Color.Transparent;
        this.btnTipPlacement.FillColor2 = Color.FromArgb(220, 155, 40);
        this.btnTipPlacement.FillDisableColor = Color.Transparent;
        this.btnTipPlacement.FillHoverColor = Color.Transparent;
        this.btnTipPlacement.FillPressColor = Color.Transparent;
        this.btnTipPlacement.FillSelectedColor = Color.Transparent;
        this.btnTipPlacement.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnTipPlacement.ImageAlign = ContentAlignment.TopLeft;
        this.btnTipPlacement.Location = new Point(107, 8);
        this.btnTipPlacement.MinimumSize = new Size(1, 1);
        this.btnTipPlacement.Name = "btnTipPlacement";
        this.btnTipPlacement.Padding = new Padding(7, 9, 0, 0);
        this.btnTipPlacement.RectColor = Color.Transparent;
        this.btnTipPlacement.RectHoverColor = Color.Transparent;
        this.btnTipPlacement.RectPressColor = Color.Transparent;
        this.btnTipPlacement.RectSelectedColor = Color.Transparent;
        this.btnTipPlacement.Size = new Size(20, 20);
        this.btnTipPlacement.Style = Sunny.UI.UIStyle.Custom;
        this.btnTipPlacement.StyleCustomMode = true;
        this.btnTipPlacement.Symbol = 62108;
        this.btnTipPlacement.SymbolColor = Color.FromArgb(241, 222, 96);
        this.btnTipPlacement.SymbolOffset = new Point(-7, -8);
        this.btnTipPlacement.TabIndex = 93;
        this.btnTipPlacement.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnTipPlacement.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
        this.btnTipPlacement.Click += new EventHandler(this.btnTipPlacement_Click);
        // 
        // btnNext
        // 
        this.btnNext.BackColor = Color.FromArgb(37, 82, 67);
        this.btnNext.Cursor = Cursors.Hand;
        this.btnNext.Dock = DockStyle.Fill;
        this.btnNext.FillColor = Color.FromArgb(37, 82, 67);
        this.btnNext.FillColor2 = Color.FromArgb(37, 82, 67);
        this.btnNext.FillDisableColor = Color.FromArgb(140, 162, 170);
        this.btnNext.FillHoverColor = Color.FromArgb(58, 174, 137);
        this.btnNext.FillPressColor = Color.FromArgb(22, 61, 49);
        this.btnNext.FillSelectedColor = Color.FromArgb(22, 61, 49);
        this.btnNext.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnNext.ForeDisableColor = Color.White;
        this.btnNext.Location = new Point(904, 40);
        this.btnNext.MinimumSize = new Size(1, 1);
        this.btnNext.Name = "btnNext";
        this.btnNext.RectColor = Color.FromArgb(37, 82, 67);
        this.btnNext.RectDisableColor = Color.FromArgb(140, 162, 170);
        this.btnNext.RectHoverColor = Color.FromArgb(58, 174, 137);
        this.btnNext.RectPressColor = Color.FromArgb(22, 61, 49);
        this.btnNext.RectSelectedColor = Color.FromArgb(22, 61, 49);
        this.btnNext.Size = new Size(140, 24);
        this.btnNext.Style = Sunny.UI.UIStyle.Custom;
        this.btnNext.StyleCustomMode = true;
        this.btnNext.TabIndex = 94;
        this.btnNext.Text = "完成，进入下一步";
        this.btnNext.TipsFont = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.btnNext.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
        this.btnNext.Click += new EventHandler(this.btnNext_Click);
        // 
        // uiToolTip1
        // 
        this.uiToolTip1.BackColor = Color.FromArgb(39, 39, 36);
        this.uiToolTip1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.uiToolTip1.ForeColor = Color.White;
        this.uiToolTip1.OwnerDraw = true;
        this.uiToolTip1.RectColor = Color.FromArgb(39, 39, 36);
        // 
        // FormSSQEArea
        // 
        this.AutoScaleMode = AutoScaleMode.None;
        this.BackColor = Color.FromArgb(49, 52, 61);
        this.ClientSize = new Size(1074, 711);
        this.Controls.Add(this.tableLayoutPanel1);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "FormSSQEArea";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "FormSSQEArea";
        this.FormClosing += new FormClosingEventHandler(this.FormSSQEArea_FormClosing);
        this.Load += new EventHandler(this.FormSSQEArea_Load);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel2.ResumeLayout(false);
        this.tableLayoutPanel2.PerformLayout();
        this.tableLayoutPanel3.ResumeLayout(false);
        this.tableLayoutPanel5.ResumeLayout(false);
        this.tableLayoutPanel6.ResumeLayout(false);
        this.tableLayoutPanel6.PerformLayout();
        this.tableLayoutPanel7.ResumeLayout(false);
        this.tableLayoutPanel7.PerformLayout();
        this.tableLayoutPanel8.ResumeLayout(false);
        this.tableLayoutPanel8.PerformLayout();
        this.tableLayoutPanel4.ResumeLayout(false);
        this.tableLayoutPanel4.PerformLayout();
        this.tableLayoutPanel9.ResumeLayout(false);
        this.tableLayoutPanel10.ResumeLayout(false);
        this.tableLayoutPanel11.ResumeLayout(false);
        this.tableLayoutPanel11.PerformLayout();
        this.tableLayoutPanel12.ResumeLayout(false);
        this.tableLayoutPanel12.PerformLayout();
        this.tableLayoutPanel13.ResumeLayout(false);
        this.tableLayoutPanel13.PerformLayout();
        this.tableLayoutPanel14.ResumeLayout(false);
        this.tableLayoutPanel14.PerformLayout();
        this.tableLayoutPanel15.ResumeLayout(false);
        this.tableLayoutPanel16.ResumeLayout(false);
        this.tableLayoutPanel21.ResumeLayout(false);
        this.tableLayoutPanel21.PerformLayout();
        this.tableLayoutPanel19.ResumeLayout(false);
        this.tableLayoutPanel19.PerformLayout();
        this.tableLayoutPanel18.ResumeLayout(false);
        this.tableLayoutPanel18.PerformLayout();
        this.tableLayoutPanel17.ResumeLayout(false);
        this.tableLayoutPanel17.PerformLayout();
        this.tableLayoutPanel20.ResumeLayout(false);
        this.tableLayoutPanel20.PerformLayout();
        this.tableLayoutPanel22.ResumeLayout(false);
        this.tableLayoutPanel22.PerformLayout();
        this.ResumeLayout(false);
    }
}

/*
 * Lets the user edit the seven evaluation level names kept in
 * GlobalConfig.instance.SSQE_LevelList_7. The constructor restyles the inherited title bar and
 * fills the seven text boxes from the stored list. OK saves the boxes back in order tbLevel1 to
 * tbLevel7. Cancel closes and leaves the stored list as it was.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using Sunny.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App.SSQE
{
    public class FormSSQELevelSetting7 : FormBase
    {
        private Label lbLevel;
        private UIButton btnCancel;
        private UIButton btnOk;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private UITextBox tbLevel1;
        private UITextBox tbLevel2;
        private UITextBox tbLevel3;
        private UITextBox tbLevel4;
        private UITextBox tbLevel5;
        private UITextBox tbLevel7;
        private UITextBox tbLevel6;
        private Label label5;
        private Label label6;
        private System.ComponentModel.IContainer components = null;

        public FormSSQELevelSetting7()
        {
            InitializeComponent();
            //隐藏系统最大化和最小化按钮
            SetIconHelper.SetFormIcon(this);
            pbMax.Visible = false;
            pbMin.Visible = false;
            lbTitle.Text = "评价等级设置";
            this.Text = lbTitle.Text;
            lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            lbTitle.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            SetTitleLeft();

            // Must run after InitializeComponent, because it writes into the text boxes created
            // there.
            ShowHistorySetting();
        }

        public void ShowHistorySetting()
        {
            var list = GlobalConfig.instance.SSQE_LevelList_7;
            // A null or empty list leaves every box blank. Any other list must hold at least seven
            // entries, because indexes 0 to 6 are read.
            if (list != null && list.Length != 0)
            {
                tbLevel1.Text = list[0];
                tbLevel2.Text = list[1];
                tbLevel3.Text = list[2];
                tbLevel4.Text = list[3];
                tbLevel5.Text = list[4];
                tbLevel6.Text = list[5];
                tbLevel7.Text = list[6];
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Replaces the whole stored array, so entry i always comes from tbLevel(i+1).
            GlobalConfig.instance.SSQE_LevelList_7 = new string[] { tbLevel1.Text, tbLevel2.Text, tbLevel3.Text, tbLevel4.Text, tbLevel5.Text, tbLevel6.Text, tbLevel7.Text };
            // On a modal dialog this also closes the form, so the caller sees OK only after the
            // new list is stored.
            this.DialogResult = DialogResult.OK;
        }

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
            this.lbLevel = new Label();
            this.btnCancel = new UIButton();
            this.btnOk = new UIButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.tbLevel1 = new UITextBox();
            this.tbLevel2 = new UITextBox();
            this.tbLevel3 = new UITextBox();
            this.tbLevel4 = new UITextBox();
            this.tbLevel5 = new UITextBox();
            this.tbLevel7 = new UITextBox();
            this.tbLevel6 = new UITextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.SuspendLayout();
            // 
            // lbLevel
            // 
            this.lbLevel.AutoSize = true;
            this.lbLevel.BackColor = Color.Transparent;
            this.lbLevel.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbLevel.ForeColor = Color.White;
            this.lbLevel.Location = new Point(36, 102);
            this.lbLevel.Name = "lbLevel";
            this.lbLevel.Size = new Size(87, 20);
            this.lbLevel.TabIndex = 95;
            this.lbLevel.Text = "评价等级1：";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top;
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FillColor = Color.FromArgb(24, 26, 25);
            this.btnCancel.FillHoverColor = Color.FromArgb(24, 26, 25);
            this.btnCancel.FillPressColor = Color.FromArgb(22, 61, 49);
            this.btnCancel.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = Color.FromArgb(33, 128, 98);
            this.btnCancel.ForeHoverColor = Color.FromArgb(58, 174, 137);
            this.btnCancel.Location = new Point(146, 333);
            this.btnCancel.MinimumSize = new Size(1, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RectColor = Color.FromArgb(33, 128, 98);
            this.btnCancel.RectHoverColor = Color.FromArgb(58, 174, 137);
            this.btnCancel.RectPressColor = Color.FromArgb(22, 61, 49);
            this.btnCancel.Size = new Size(80, 30);
            this.btnCancel.Style = UIStyle.Custom;
            this.btnCancel.StyleCustomMode = true;
            this.btnCancel.TabIndex = 97;
            this.btnCancel.Text = "取消";
            this.btnCancel.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Top;
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.FillColor = Color.FromArgb(33, 128, 98);
            this.btnOk.FillDisableColor = Color.FromArgb(113, 113, 113);
            this.btnOk.FillHoverColor = Color.FromArgb(58, 174, 137);
            this.btnOk.FillPressColor = Color.FromArgb(22, 61, 49);
            this.btnOk.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.Location = new Point(313, 333);
            this.btnOk.MinimumSize = new Size(1, 1);
            this.btnOk.Name = "btnOk";
            this.btnOk.RectColor = Color.FromArgb(33, 128, 98);
            this.btnOk.RectDisableColor = Color.FromArgb(113, 113, 113);
            this.btnOk.RectHoverColor = Color.FromArgb(58, 174, 137);
            this.btnOk.RectPressColor = Color.FromArgb(22, 61, 49);
            this.btnOk.Size = new Size(80, 30);
            this.btnOk.Style = UIStyle.Custom;
            this.btnOk.StyleCustomMode = true;
            this.btnOk.TabIndex = 98;
            this.btnOk.Text = "确定";
            this.btnOk.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(36, 146);
            this.label1.Name = "label1";
            this.label1.Size = new Size(87, 20);
            this.label1.TabIndex = 100;
            this.label1.Text = "评价等级2：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(36, 190);
            this.label2.Name = "label2";
            this.label2.Size = new Size(87, 20);
            this.label2.TabIndex = 102;
            this.label2.Text = "评价等级3：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(36, 234);
            this.label3.Name = "label3";
            this.label3.Size = new Size(87, 20);
            this.label3.TabIndex = 104;
            this.label3.Text = "评价等级4：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(279, 102);
            this.label4.Name = "label4";
            this.label4.Size = new Size(87, 20);
            this.label4.TabIndex = 106;
            this.label4.Text = "评价等级5：";
            // 
            // tbLevel1
            // 
            this.tbLevel1.Anchor = AnchorStyles.Top;
            this.tbLevel1.BackColor = Color.Transparent;
            this.tbLevel1.ButtonFillColor = Color.FromArgb(140, 140, 140);
            this.tbLevel1.ButtonFillHoverColor = Color.FromArgb(158, 160, 165);
            this.tbLevel1.ButtonFillPressColor = Color.FromArgb(121, 123, 129);
            this.tbLevel1.ButtonRectColor = Color.FromArgb(140, 140, 140);
            this.tbLevel1.ButtonRectHoverColor = Color.FromArgb(158, 160, 165);
            this.tbLevel1.ButtonRectPressColor = Color.FromArgb(121, 123, 129);
            this.tbLevel1.ButtonSymbol = 61761;
            this.tbLevel1.Cursor = Cursors.IBeam;
            this.tbLevel1.FillColor = Color.FromArgb(37, 86, 70);
            this.tbLevel1.FillColor2 = Color.FromArgb(37, 86, 70);
            this.tbLevel1.FillDisableColor = Color.FromArgb(37, 86, 70);
            this.tbLevel1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tbLevel1.ForeColor = Color.White;
            this.tbLevel1.Location = new Point(123, 98);
            this.tbLevel1.Margin = new Padding(4, 5, 4, 5);
            this.tbLevel1.MinimumSize = new Size(1, 16);
            this.tbLevel1.Name = "tbLevel1";
            this.tbLevel1.Radius = 8;
            this.tbLevel1.RectColor = Color.Transparent;
            this.tbLevel1.ShowText = false;
            this.tbLevel1.Size = new Size(134, 28);
            this.tbLevel1.Style = UIStyle.Custom;
            this.tbLevel1.StyleCustomMode = true;
            this.tbLevel1.TabIndex = 107;
            this.tbLevel1.TextAlignment = ContentAlignment.MiddleLeft;
            this.tbLevel1.Watermark = "";
            this.tbLevel1.WatermarkColor = Color.Silver;
            this.tbLevel1.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbLevel2
            // 
            this.tbLevel2.Anchor = AnchorStyles.Top;
            this.tbLevel2.BackColor = Color.Transparent;
            this.tbLevel2.ButtonFillColor = Color.FromArgb(140, 140, 140);
            this.tbLevel2.ButtonFillHoverColor = Color.FromArgb(158, 160, 165);
            this.tbLevel2.ButtonFillPressColor = Color.FromArgb(121, 123, 129);
            this.tbLevel2.ButtonRectColor = Color.FromArgb(140, 140, 140);
            this.tbLevel2.ButtonRectHoverColor = Color.FromArgb(158, 160, 165);
            this.tbLevel2.ButtonRectPressColor = Color.FromArgb(121, 123, 129);
            this.tbLevel2.ButtonSymbol = 61761;
            this.tbLevel2.Cursor = Cursors.IBeam;
            this.tbLevel2.FillColor = Color.FromArgb(37, 86, 70);
            this.tbLevel2.FillColor2 = Color.FromArgb(37, 86, 70);
            this.tbLevel2.FillDisableColor = Color.FromArgb(37, 86, 70);
            this.tbLevel2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tbLevel2.ForeColor = Color.White;
            this.tbLevel2.Location = new Point(123, 142);
            this.tbLevel2.Margin = new Padding(4, 5, 4, 5);
            this.tbLevel2.MinimumSize = new Size(1, 16);
            this.tbLevel2.Name = "tbLevel2";
            this.tbLevel2.Radius = 8;
            this.tbLevel2.RectColor = Color.Transparent;
            this.tbLevel2.ShowText = false;
            this.tbLevel2.Size = new Size(134, 28);
            this.tbLevel2.Style = UIStyle.Custom;
            this.tbLevel2.StyleCustomMode = true;
            this.tbLevel2.TabIndex = 108;
            this.tbLevel2.TextAlignment = ContentAlignment.MiddleLeft;
            this.tbLevel2.Watermark = "";
            this.tbLevel2.WatermarkColor = Color.Silver;
            this.tbLevel2.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbLevel3
            // 
            this.tbLevel3.Anchor = AnchorStyles.Top;
            this.tbLevel3.BackColor = Color.Transparent;
            this.tbLevel3.ButtonFillColor = Color.FromArgb(140, 140, 140);
            this.tbLevel3.ButtonFillHoverColor = Color.FromArgb(158, 160, 165);
            this.tbLevel3.ButtonFillPressColor = Color.FromArgb(121, 123, 129);
            this.tbLevel3.ButtonRectColor = Color.FromArgb(140, 140, 140);
            this.tbLevel3.ButtonRectHoverColor = Color.FromArgb(158, 160, 165);
            this.tbLevel3.ButtonRectPressColor = Color.FromArgb(121, 123, 129);
            this.tbLevel3.ButtonSymbol = 61761;
            this.tbLevel3.Cursor = Cursors.IBeam;
            this.tbLevel3.FillColor = Color.FromArgb(37, 86, 70);
            this.tbLevel3.FillColor2 = Color.FromArgb(37, 86, 70);
            this.tbLevel3.FillDisableColor = Color.FromArgb(37, 86, 70);
            this.tbLevel3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tbLevel3.ForeColor = Color.White;
            this.tbLevel3.Location = new Point(123, 186);
            this.tbLevel3.Margin = new Padding(4, 5, 4, 5);
            this.tbLevel3.MinimumSize = new Size(1, 16);
            this.tbLevel3.Name = "tbLevel3";
            this.tbLevel3.Radius = 8;
            this.tbLevel3.RectColor = Color.Transparent;
            this.tbLevel3.ShowText = false;
            this.tbLevel3.Size = new Size(134, 28);
            this.tbLevel3.Style = UIStyle.Custom;
            this.tbLevel3.StyleCustomMode = true;
            this.tbLevel3.TabIndex = 109;
            this.tbLevel3.TextAlignment = ContentAlignment.MiddleLeft;
            this.tbLevel3.Watermark = "";
            this.tbLevel3.WatermarkColor = Color.Silver;
            this.tbLevel3.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbLevel4
            // 
            this.tbLevel4.Anchor = AnchorStyles.Top;
            this.tbLevel4.BackColor = Color.Transparent;
            this.tbLevel4.ButtonFillColor = Color.FromArgb(140, 140, 140);
            this.tbLevel4.ButtonFillHoverColor = Color.FromArgb(158, 160, 165);
            this.tbLevel4.ButtonFillPressColor = Color.FromArgb(121, 123, 129);
            this.tbLevel4.ButtonRectColor = Color.FromArgb(140, 140, 140);
            this.tbLevel4.ButtonRectHoverColor = Color.FromArgb(158, 160, 165);
            this.tbLevel4.ButtonRectPressColor = Color.FromArgb(121, 123, 129);
            this.tbLevel4.ButtonSymbol = 61761;
            this.tbLevel4.Cursor = Cursors.IBeam;
            this.tbLevel4.FillColor = Color.FromArgb(37, 86, 70);
            this.tbLevel4.FillColor2 = Color.FromArgb(37, 86, 70);
            this.tbLevel4.FillDisableColor = Color.FromArgb(37, 86, 70);
            this.tbLevel4.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tbLevel4.ForeColor = Color.White;
            this.tbLevel4.Location = new Point(123, 230);
            this.tbLevel4.Margin = new Padding(4, 5, 4, 5);
            this.tbLevel4.MinimumSize = new Size(1, 16);
            this.tbLevel4.Name = "tbLevel4";
            this.tbLevel4.Radius = 8;
            this.tbLevel4.RectColor = Color.Transparent;
            this.tbLevel4.ShowText = false;
            this.tbLevel4.Size = new Size(134, 28);
            this.tbLevel4.Style = UIStyle.Custom;
            this.tbLevel4.StyleCustomMode = true;
            this.tbLevel4.TabIndex = 110;
            this.tbLevel4.TextAlignment = ContentAlignment.MiddleLeft;
            this.tbLevel4.Watermark = "";
            this.tbLevel4.WatermarkColor = Color.Silver;
            this.tbLevel4.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbLevel5
            // 
            this.tbLevel5.Anchor = AnchorStyles.Top;
            this.tbLevel5.BackColor = Color.Transparent;
            this.tbLevel5.ButtonFillColor = Color.FromArgb(140, 140, 140);
            this.tbLevel5.ButtonFillHoverColor = Color.FromArgb(158, 160, 165);
            this.tbLevel5.ButtonFillPressColor = Color.FromArgb(121, 123, 129);
            this.tbLevel5.ButtonRectColor = Color.FromArgb(140, 140, 140);
            this.tbLevel5.ButtonRectHoverColor = Color.FromArgb(158, 160, 165);
            this.tbLevel5.ButtonRectPressColor = Color.FromArgb(121, 123, 129);
            this.tbLevel5.ButtonSymbol = 61761;
            this.tbLevel5.Cursor = Cursors.IBeam;
            this.tbLevel5.FillColor = Color.FromArgb(37, 86, 70);
            this.tbLevel5.FillColor2 = Color.FromArgb(37, 86, 70);
            this.tbLevel5.FillDisableColor = Color.FromArgb(37, 86, 70);
            this.tbLevel5.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tbLevel5.ForeColor = Color.White;
            this.tbLevel5.Location = new Point(366, 98);
            this.tbLevel5.Margin = new Padding(4, 5, 4, 5);
            this.tbLevel5.MinimumSize = new Size(1, 16);
            this.tbLevel5.Name = "tbLevel5";
            this.tbLevel5.Radius = 8;
            this.tbLevel5.RectColor = Color.Transparent;
            this.tbLevel5.ShowText = false;
            this.tbLevel5.Size = new Size(134, 28);
            this.tbLevel5.Style = UIStyle.Custom;
            this.tbLevel5.StyleCustomMode = true;
            this.tbLevel5.TabIndex = 111;
            this.tbLevel5.TextAlignment = ContentAlignment.MiddleLeft;
            this.tbLevel5.Watermark = "";
            this.tbLevel5.WatermarkColor = Color.Silver;
            this.tbLevel5.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbLevel7
            // 
            this.tbLevel7.Anchor = AnchorStyles.Top;
            this.tbLevel7.BackColor = Color.Transparent;
            this.tbLevel7.ButtonFillColor = Color.FromArgb(140, 140, 140);
            this.tbLevel7.ButtonFillHoverColor = Color.FromArgb(158, 160, 165);
            this.tbLevel7.ButtonFillPressColor = Color.FromArgb(121, 123, 129);
            this.tbLevel7.ButtonRectColor = Color.FromArgb(140, 140, 140);
            this.tbLevel7.ButtonRectHoverColor = Color.FromArgb(158, 160, 165);
            this.tbLevel7.ButtonRectPressColor = Color.FromArgb(121, 123, 129);
            this.tbLevel7.ButtonSymbol = 61761;
            this.tbLevel7.Cursor = Cursors.IBeam;
            this.tbLevel7.FillColor = Color.FromArgb(37, 86, 70);
            this.tbLevel7.FillColor2 = Color.FromArgb(37, 86, 70);
            this.tbLevel7.FillDisableColor = Color.FromArgb(37, 86, 70);
            this.tbLevel7.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tbLevel7.ForeColor = Color.White;
            this.tbLevel7.Location = new Point(366, 186);
            this.tbLevel7.Margin = new Padding(4, 5, 4, 5);
            this.tbLevel7.MinimumSize = new Size(1, 16);
            this.tbLevel7.Name = "tbLevel7";
            this.tbLevel7.Radius = 8;
            this.tbLevel7.RectColor = Color.Transparent;
            this.tbLevel7.ShowText = false;
            this.tbLevel7.Size = new Size(134, 28);
            this.tbLevel7.Style = UIStyle.Custom;
            this.tbLevel7.StyleCustomMode = true;
            this.tbLevel7.TabIndex = 115;
            this.tbLevel7.TextAlignment = ContentAlignment.MiddleLeft;
            this.tbLevel7.Watermark = "";
            this.tbLevel7.WatermarkColor = Color.Silver;
            this.tbLevel7.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbLevel6
            // 
            this.tbLevel6.Anchor = AnchorStyles.Top;
            this.tbLevel6.BackColor = Color.Transparent;
            this.tbLevel6.ButtonFillColor = Color.FromArgb(140, 140, 140);
            this.tbLevel6.ButtonFillHoverColor = Color.FromArgb(158, 160, 165);
            this.tbLevel6.ButtonFillPressColor = Color.FromArgb(121, 123, 129);
            this.tbLevel6.ButtonRectColor = Color.FromArgb(140, 140, 140);
            this.tbLevel6.ButtonRectHoverColor = Color.FromArgb(158, 160, 165);
            this.tbLevel6.ButtonRectPressColor = Color.FromArgb(121, 123, 129);
            this.tbLevel6.ButtonSymbol = 61761;
            this.tbLevel6.Cursor = Cursors.IBeam;
            this.tbLevel6.FillColor = Color.FromArgb(37, 86, 70);
            this.tbLevel6.FillColor2 = Color.FromArgb(37, 86, 70);
            this.tbLevel6.FillDisableColor = Color.FromArgb(37, 86, 70);
            this.tbLevel6.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tbLevel6.ForeColor = Color.White;
            this.tbLevel6.Location = new Point(366, 142);
            this.tbLevel6.Margin = new Padding(4, 5, 4, 5);
            this.tbLevel6.MinimumSize = new Size(1, 16);
            this.tbLevel6.Name = "tbLevel6";
            this.tbLevel6.Radius = 8;
            this.tbLevel6.RectColor = Color.Transparent;
            this.tbLevel6.ShowText = false;
            this.tbLevel6.Size = new Size(134, 28);
            this.tbLevel6.Style = UIStyle.Custom;
            this.tbLevel6.StyleCustomMode = true;
            this.tbLevel6.TabIndex = 114;
            this.tbLevel6.TextAlignment = ContentAlignment.MiddleLeft;
            this.tbLevel6.Watermark = "";
            this.tbLevel6.WatermarkColor = Color.Silver;
            this.tbLevel6.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(279, 190);
            this.label5.Name = "label5";
            this.label5.Size = new Size(87, 20);
            this.label5.TabIndex = 113;
            this.label5.Text = "评价等级7：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(279, 146);
            this.label6.Name = "label6";
            this.label6.Size = new Size(87, 20);
            this.label6.TabIndex = 112;
            this.label6.Text = "评价等级6：";
            // 
            // FormSSQELevelSetting7
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(24, 26, 25);
            this.ClientSize = new Size(538, 424);
            this.Controls.Add(this.tbLevel7);
            this.Controls.Add(this.tbLevel6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbLevel5);
            this.Controls.Add(this.tbLevel4);
            this.Controls.Add(this.tbLevel3);
            this.Controls.Add(this.tbLevel2);
            this.Controls.Add(this.tbLevel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lbLevel);
            this.Name = "FormSSQELevelSetting7";
            this.Text = "FormSSQELevelSetting";
            this.Controls.SetChildIndex(this.lbLevel, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.tbLevel1, 0);
            this.Controls.SetChildIndex(this.tbLevel2, 0);
            this.Controls.SetChildIndex(this.tbLevel3, 0);
            this.Controls.SetChildIndex(this.tbLevel4, 0);
            this.Controls.SetChildIndex(this.tbLevel5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.tbLevel6, 0);
            this.Controls.SetChildIndex(this.tbLevel7, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

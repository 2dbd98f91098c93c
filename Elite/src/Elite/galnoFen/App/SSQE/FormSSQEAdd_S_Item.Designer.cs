namespace Elite.galnoFen.App.SSQE
{
    partial class FormSSQEAdd_S_Item
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.cbItems = new Elite.galnoFen.App.Setting.UCNewComboBox();
            this.btnCancel = new Sunny.UI.UIButton();
            this.btnOk = new Sunny.UI.UIButton();
            this.cbAll = new Sunny.UI.UICheckBox();
            this.uiFlowLayoutPanel1 = new Elite.galnoFen.App.UCControl.UCNewFlowLayoutPanel();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(71, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 20);
            this.label4.TabIndex = 19;
            this.label4.Text = "评价项";
            // 
            // cbItems
            // 
            this.cbItems.BackColor = System.Drawing.Color.Transparent;
            this.cbItems.DataSource = null;
            this.cbItems.DropDownAutoWidth = true;
            this.cbItems.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbItems.DropDownWidth = 124;
            this.cbItems.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbItems.FillColor2 = System.Drawing.Color.FromArgb(242, 242, 244);
            this.cbItems.FillDisableColor = System.Drawing.Color.Gray;
            this.cbItems.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbItems.ForeColor = System.Drawing.Color.White;
            this.cbItems.ForeDisableColor = System.Drawing.Color.White;
            this.cbItems.ItemFillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbItems.ItemForeColor = System.Drawing.Color.White;
            this.cbItems.ItemHoverColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbItems.ItemRectColor = System.Drawing.Color.Transparent;
            this.cbItems.Items.AddRange(new object[] {
            "音箱"});
            this.cbItems.ItemSelectBackColor = System.Drawing.Color.FromArgb(102, 127, 119);
            this.cbItems.ItemSelectForeColor = System.Drawing.Color.FromArgb(242, 242, 244);
            this.cbItems.Location = new System.Drawing.Point(129, 82);
            this.cbItems.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbItems.MaxDropDownItems = 6;
            this.cbItems.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbItems.Name = "cbItems";
            this.cbItems.Padding = new System.Windows.Forms.Padding(2, 0, 30, 2);
            this.cbItems.RectColor = System.Drawing.Color.White;
            this.cbItems.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cbItems.SetScrollBarBackColor = System.Drawing.Color.FromArgb(37, 86, 70);
            this.cbItems.SetScrollBarColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.cbItems.Size = new System.Drawing.Size(200, 28);
            this.cbItems.Style = Sunny.UI.UIStyle.Custom;
            this.cbItems.StyleCustomMode = true;
            this.cbItems.SymbolDropDown = 361656;
            this.cbItems.SymbolNormal = 361655;
            this.cbItems.TabIndex = 93;
            this.cbItems.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbItems.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbItems.SelectedIndexChanged += new System.EventHandler(this.cbItems_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FillColor = System.Drawing.Color.FromArgb(24, 26, 25);
            this.btnCancel.FillHoverColor = System.Drawing.Color.FromArgb(24, 26, 25);
            this.btnCancel.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnCancel.ForeHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnCancel.Location = new System.Drawing.Point(77, 297);
            this.btnCancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnCancel.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnCancel.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnCancel.Size = new System.Drawing.Size(80, 30);
            this.btnCancel.Style = Sunny.UI.UIStyle.Custom;
            this.btnCancel.StyleCustomMode = true;
            this.btnCancel.TabIndex = 95;
            this.btnCancel.Text = "取消";
            this.btnCancel.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnOk.FillDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btnOk.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnOk.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.Location = new System.Drawing.Point(244, 297);
            this.btnOk.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOk.Name = "btnOk";
            this.btnOk.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnOk.RectDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            this.btnOk.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            this.btnOk.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            this.btnOk.Size = new System.Drawing.Size(80, 30);
            this.btnOk.Style = Sunny.UI.UIStyle.Custom;
            this.btnOk.StyleCustomMode = true;
            this.btnOk.TabIndex = 96;
            this.btnOk.Text = "确定";
            this.btnOk.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cbAll
            // 
            this.cbAll.CheckBoxColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.cbAll.Checked = true;
            this.cbAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbAll.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbAll.ForeColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.cbAll.Location = new System.Drawing.Point(61, 129);
            this.cbAll.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbAll.Name = "cbAll";
            this.cbAll.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbAll.Size = new System.Drawing.Size(52, 22);
            this.cbAll.Style = Sunny.UI.UIStyle.Custom;
            this.cbAll.StyleCustomMode = true;
            this.cbAll.TabIndex = 97;
            this.cbAll.Text = "全选";
            this.cbAll.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbAll.Click += new System.EventHandler(this.cbAll_Click);
            // 
            // uiFlowLayoutPanel1
            // 
            this.uiFlowLayoutPanel1.FillColor = System.Drawing.Color.Transparent;
            this.uiFlowLayoutPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiFlowLayoutPanel1.Location = new System.Drawing.Point(129, 123);
            this.uiFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiFlowLayoutPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiFlowLayoutPanel1.Name = "uiFlowLayoutPanel1";
            this.uiFlowLayoutPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.uiFlowLayoutPanel1.RectColor = System.Drawing.Color.Transparent;
            this.uiFlowLayoutPanel1.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiFlowLayoutPanel1.ScrollBarBackColor = System.Drawing.Color.FromArgb(24, 26, 25);
            this.uiFlowLayoutPanel1.ScrollBarColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.uiFlowLayoutPanel1.SetScrollValue = 0;
            this.uiFlowLayoutPanel1.SetVBarValue = 0;
            this.uiFlowLayoutPanel1.ShowText = false;
            this.uiFlowLayoutPanel1.Size = new System.Drawing.Size(250, 136);
            this.uiFlowLayoutPanel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiFlowLayoutPanel1.StyleCustomMode = true;
            this.uiFlowLayoutPanel1.TabIndex = 107;
            this.uiFlowLayoutPanel1.Text = "uiFlowLayoutPanel1";
            this.uiFlowLayoutPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiFlowLayoutPanel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // FormSSQEAdd_S_Item
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 26, 25);
            this.ClientSize = new System.Drawing.Size(400, 360);
            this.Controls.Add(this.uiFlowLayoutPanel1);
            this.Controls.Add(this.cbAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cbItems);
            this.Controls.Add(this.label4);
            this.Name = "FormSSQEAdd_S_Item";
            this.Text = "FormSSQEAdd_S_Item";
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.cbItems, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.cbAll, 0);
            this.Controls.SetChildIndex(this.uiFlowLayoutPanel1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private System.Windows.Forms.Label label4;
        private Setting.UCNewComboBox cbItems;
        private Sunny.UI.UIButton btnCancel;
        private Sunny.UI.UIButton btnOk;
        private Sunny.UI.UICheckBox cbAll;
        private UCControl.UCNewFlowLayoutPanel uiFlowLayoutPanel1;
    }
}

namespace Elite.galnoFen.App.SSQE
{
    partial class FormSSQEAdd_O_Item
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
            btnCancel = new Sunny.UI.UIButton();
            btnOk = new Sunny.UI.UIButton();
            tbO_Item = new Sunny.UI.UITextBox();
            label1 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnCancel.BackColor = System.Drawing.Color.Transparent;
            btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCancel.FillColor = System.Drawing.Color.FromArgb(24, 26, 25);
            btnCancel.FillHoverColor = System.Drawing.Color.FromArgb(24, 26, 25);
            btnCancel.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            btnCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnCancel.ForeColor = System.Drawing.Color.FromArgb(33, 128, 98);
            btnCancel.ForeHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            btnCancel.Location = new System.Drawing.Point(77, 268);
            btnCancel.MinimumSize = new System.Drawing.Size(1, 1);
            btnCancel.Name = "btnCancel";
            btnCancel.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            btnCancel.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            btnCancel.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            btnCancel.Size = new System.Drawing.Size(80, 30);
            btnCancel.Style = Sunny.UI.UIStyle.Custom;
            btnCancel.StyleCustomMode = true;
            btnCancel.TabIndex = 97;
            btnCancel.Text = "取消";
            btnCancel.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnCancel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnOk.BackColor = System.Drawing.Color.Transparent;
            btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            btnOk.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            btnOk.FillDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            btnOk.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            btnOk.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            btnOk.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnOk.Location = new System.Drawing.Point(244, 268);
            btnOk.MinimumSize = new System.Drawing.Size(1, 1);
            btnOk.Name = "btnOk";
            btnOk.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            btnOk.RectDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
            btnOk.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
            btnOk.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
            btnOk.Size = new System.Drawing.Size(80, 30);
            btnOk.Style = Sunny.UI.UIStyle.Custom;
            btnOk.StyleCustomMode = true;
            btnOk.TabIndex = 98;
            btnOk.Text = "确定";
            btnOk.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnOk.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btnOk.Click += btnOk_Click;
            // 
            // tbO_Item
            // 
            tbO_Item.Anchor = System.Windows.Forms.AnchorStyles.Top;
            tbO_Item.BackColor = System.Drawing.Color.Transparent;
            tbO_Item.ButtonFillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            tbO_Item.ButtonFillHoverColor = System.Drawing.Color.FromArgb(158, 160, 165);
            tbO_Item.ButtonFillPressColor = System.Drawing.Color.FromArgb(121, 123, 129);
            tbO_Item.ButtonRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            tbO_Item.ButtonRectHoverColor = System.Drawing.Color.FromArgb(158, 160, 165);
            tbO_Item.ButtonRectPressColor = System.Drawing.Color.FromArgb(121, 123, 129);
            tbO_Item.ButtonSymbol = 61761;
            tbO_Item.Cursor = System.Windows.Forms.Cursors.IBeam;
            tbO_Item.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
            tbO_Item.FillColor2 = System.Drawing.Color.FromArgb(37, 86, 70);
            tbO_Item.FillDisableColor = System.Drawing.Color.FromArgb(37, 86, 70);
            tbO_Item.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tbO_Item.ForeColor = System.Drawing.Color.White;
            tbO_Item.Location = new System.Drawing.Point(164, 151);
            tbO_Item.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            tbO_Item.Maximum = 100D;
            tbO_Item.MaxLength = 10;
            tbO_Item.Minimum = 0D;
            tbO_Item.MinimumSize = new System.Drawing.Size(1, 16);
            tbO_Item.Name = "tbO_Item";
            tbO_Item.Radius = 8;
            tbO_Item.RectColor = System.Drawing.Color.Transparent;
            tbO_Item.ShowText = false;
            tbO_Item.Size = new System.Drawing.Size(151, 28);
            tbO_Item.Style = Sunny.UI.UIStyle.Custom;
            tbO_Item.StyleCustomMode = true;
            tbO_Item.TabIndex = 100;
            tbO_Item.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            tbO_Item.Watermark = "";
            tbO_Item.WatermarkColor = System.Drawing.Color.Silver;
            tbO_Item.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(85, 155);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(79, 20);
            label1.TabIndex = 99;
            label1.Text = "客观参数：";
            // 
            // FormSSQEAdd_O_Item
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(24, 26, 25);
            ClientSize = new System.Drawing.Size(400, 331);
            Controls.Add(tbO_Item);
            Controls.Add(label1);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Name = "FormSSQEAdd_O_Item";
            Text = "FormSSQEAdd_O_Item";
            Controls.SetChildIndex(btnOk, 0);
            Controls.SetChildIndex(btnCancel, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(tbO_Item, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Sunny.UI.UIButton btnCancel;
        private Sunny.UI.UIButton btnOk;
        private Sunny.UI.UITextBox tbO_Item;
        private System.Windows.Forms.Label label1;
    }
}

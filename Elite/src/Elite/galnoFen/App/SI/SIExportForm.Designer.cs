namespace Elite.galnoFen.App.SI
{
    partial class SIExportForm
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
            this.rbPdf = new Sunny.UI.UIRadioButton();
            this.rbExcel = new Sunny.UI.UIRadioButton();
            this.btnCancel = new Sunny.UI.UIButton();
            this.btnSure = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // rbPdf
            // 
            this.rbPdf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbPdf.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbPdf.ForeColor = System.Drawing.Color.White;
            this.rbPdf.Location = new System.Drawing.Point(93, 62);
            this.rbPdf.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbPdf.Name = "rbPdf";
            this.rbPdf.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rbPdf.RadioButtonColor = System.Drawing.Color.White;
            this.rbPdf.Size = new System.Drawing.Size(134, 29);
            this.rbPdf.Style = Sunny.UI.UIStyle.Custom;
            this.rbPdf.TabIndex = 7;
            this.rbPdf.Text = "报告导出PDF";
            this.rbPdf.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbExcel
            // 
            this.rbExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbExcel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbExcel.ForeColor = System.Drawing.Color.White;
            this.rbExcel.Location = new System.Drawing.Point(160, 162);
            this.rbExcel.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbExcel.Name = "rbExcel";
            this.rbExcel.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rbExcel.RadioButtonColor = System.Drawing.Color.White;
            this.rbExcel.Size = new System.Drawing.Size(134, 29);
            this.rbExcel.Style = Sunny.UI.UIStyle.Custom;
            this.rbExcel.TabIndex = 8;
            this.rbExcel.Text = "数据导出Excel";
            this.rbExcel.Visible = false;
            this.rbExcel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FillColor = System.Drawing.Color.Transparent;
            this.btnCancel.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.btnCancel.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(45)))), ((int)(((byte)(52)))));
            this.btnCancel.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(61)))), ((int)(((byte)(49)))));
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnCancel.ForeDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.btnCancel.ForeHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(174)))), ((int)(((byte)(137)))));
            this.btnCancel.Location = new System.Drawing.Point(42, 122);
            this.btnCancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnCancel.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.btnCancel.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(174)))), ((int)(((byte)(137)))));
            this.btnCancel.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(61)))), ((int)(((byte)(49)))));
            this.btnCancel.Size = new System.Drawing.Size(84, 34);
            this.btnCancel.Style = Sunny.UI.UIStyle.Custom;
            this.btnCancel.StyleCustomMode = true;
            this.btnCancel.TabIndex = 76;
            this.btnCancel.Text = "取消";
            this.btnCancel.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSure
            // 
            this.btnSure.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.btnSure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSure.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnSure.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(159)))), ((int)(((byte)(128)))));
            this.btnSure.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.btnSure.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(174)))), ((int)(((byte)(137)))));
            this.btnSure.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(61)))), ((int)(((byte)(49)))));
            this.btnSure.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(159)))), ((int)(((byte)(128)))));
            this.btnSure.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSure.ForeDisableColor = System.Drawing.Color.White;
            this.btnSure.Location = new System.Drawing.Point(170, 122);
            this.btnSure.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSure.Name = "btnSure";
            this.btnSure.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnSure.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.btnSure.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(174)))), ((int)(((byte)(137)))));
            this.btnSure.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(61)))), ((int)(((byte)(49)))));
            this.btnSure.RectSelectedColor = System.Drawing.Color.Transparent;
            this.btnSure.Size = new System.Drawing.Size(84, 34);
            this.btnSure.Style = Sunny.UI.UIStyle.Custom;
            this.btnSure.StyleCustomMode = true;
            this.btnSure.TabIndex = 75;
            this.btnSure.Text = "确认";
            this.btnSure.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSure.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // SIExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 198);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.rbExcel);
            this.Controls.Add(this.rbPdf);
            this.Name = "SIExportForm";
            this.Text = "报告导出";
            this.Controls.SetChildIndex(this.rbPdf, 0);
            this.Controls.SetChildIndex(this.rbExcel, 0);
            this.Controls.SetChildIndex(this.btnSure, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.ResumeLayout(false);

        }

        private Sunny.UI.UIRadioButton rbPdf;
        private Sunny.UI.UIRadioButton rbExcel;
        private Sunny.UI.UIButton btnCancel;
        private Sunny.UI.UIButton btnSure;
    }
}

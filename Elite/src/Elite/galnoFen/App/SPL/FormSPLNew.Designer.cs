namespace Elite.galnoFen.App.SPL
{
    partial class FormSPLNew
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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSplMeterNew1 = new UCSplMeterNew();
            this.ucSplMeterNew2 = new UCSplMeterNew();
            this.SuspendLayout();
            // 
            // ucSplMeterNew1
            // 
            this.ucSplMeterNew1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ucSplMeterNew1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(25)))));
            this.ucSplMeterNew1.Channels = null;
            this.ucSplMeterNew1.ForeColor = System.Drawing.Color.White;
            this.ucSplMeterNew1.Location = new System.Drawing.Point(9, 44);
            this.ucSplMeterNew1.Name = "ucSplMeterNew1";
            this.ucSplMeterNew1.Size = new System.Drawing.Size(448, 385);
            this.ucSplMeterNew1.TabIndex = 7;
            // 
            // ucSplMeterNew2
            // 
            this.ucSplMeterNew2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ucSplMeterNew2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(25)))));
            this.ucSplMeterNew2.Channels = null;
            this.ucSplMeterNew2.ForeColor = System.Drawing.Color.White;
            this.ucSplMeterNew2.Location = new System.Drawing.Point(474, 44);
            this.ucSplMeterNew2.Name = "ucSplMeterNew2";
            this.ucSplMeterNew2.Size = new System.Drawing.Size(448, 385);
            this.ucSplMeterNew2.TabIndex = 8;
            // 
            // FormSPLNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.ClientSize = new System.Drawing.Size(932, 445);
            this.Controls.Add(this.ucSplMeterNew2);
            this.Controls.Add(this.ucSplMeterNew1);
            this.Name = "FormSPLNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SPL测量";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSPLNew_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSPLNew_FormClosed);
            this.Load += new System.EventHandler(this.FormSPLNew_Load);
            this.Controls.SetChildIndex(this.ucSplMeterNew1, 0);
            this.Controls.SetChildIndex(this.ucSplMeterNew2, 0);
            this.ResumeLayout(false);

        }
        #endregion

        private UCSplMeterNew ucSplMeterNew1;
        private UCSplMeterNew ucSplMeterNew2;
    }
}

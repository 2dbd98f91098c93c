namespace Elite.galnoFen.App.Setting
{
    partial class LoadCalFileFromServer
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
            this.lbSerialNo = new Sunny.UI.UILabel();
            this.tbSerialNo = new Sunny.UI.UITextBox();
            this.btnDownload = new Sunny.UI.UIButton();
            this.btnCancel = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // lbSerialNo
            // 
            this.lbSerialNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSerialNo.ForeColor = System.Drawing.Color.White;
            this.lbSerialNo.Location = new System.Drawing.Point(20, 60);
            this.lbSerialNo.Name = "lbSerialNo";
            this.lbSerialNo.Size = new System.Drawing.Size(110, 29);
            this.lbSerialNo.Style = Sunny.UI.UIStyle.Custom;
            this.lbSerialNo.StyleCustomMode = true;
            this.lbSerialNo.TabIndex = 1;
            this.lbSerialNo.Text = "麦克风序列号";
            this.lbSerialNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSerialNo
            // 
            this.tbSerialNo.FillColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.tbSerialNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbSerialNo.ForeColor = System.Drawing.Color.White;
            this.tbSerialNo.Location = new System.Drawing.Point(135, 60);
            this.tbSerialNo.Name = "tbSerialNo";
            this.tbSerialNo.RectColor = System.Drawing.Color.FromArgb(102, 102, 106);
            this.tbSerialNo.Size = new System.Drawing.Size(240, 29);
            this.tbSerialNo.Style = Sunny.UI.UIStyle.Custom;
            this.tbSerialNo.StyleCustomMode = true;
            this.tbSerialNo.TabIndex = 2;
            this.tbSerialNo.Watermark = "请输入麦克风上的序列号";
            // 
            // btnDownload
            // 
            this.btnDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDownload.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnDownload.FillHoverColor = System.Drawing.Color.FromArgb(83, 217, 175);
            this.btnDownload.FillPressColor = System.Drawing.Color.FromArgb(34, 141, 107);
            this.btnDownload.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDownload.Location = new System.Drawing.Point(90, 120);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(100, 32);
            this.btnDownload.Style = Sunny.UI.UIStyle.Custom;
            this.btnDownload.StyleCustomMode = true;
            this.btnDownload.TabIndex = 3;
            this.btnDownload.Text = "下载";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FillColor = System.Drawing.Color.FromArgb(102, 102, 106);
            this.btnCancel.FillHoverColor = System.Drawing.Color.FromArgb(130, 130, 134);
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(210, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.Style = Sunny.UI.UIStyle.Custom;
            this.btnCancel.StyleCustomMode = true;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // LoadCalFileFromServer
            // 
            this.AcceptButton = this.btnDownload;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(42, 45, 52);
            this.ClientSize = new System.Drawing.Size(400, 175);
            this.Controls.Add(this.lbSerialNo);
            this.Controls.Add(this.tbSerialNo);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnCancel);
            this.Name = "LoadCalFileFromServer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "服务器导入校准文件";
            this.ResumeLayout(false);
        }

        private Sunny.UI.UILabel lbSerialNo;
        private Sunny.UI.UITextBox tbSerialNo;
        private Sunny.UI.UIButton btnDownload;
        private Sunny.UI.UIButton btnCancel;
    }
}

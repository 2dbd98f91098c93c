namespace Elite.galnoFen.App.Main
{
    partial class FormContactUs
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbOfficialWebsite = new Sunny.UI.UILinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.ImageLocation = "http://files.vendor-site.example/fileDown/ContactUs.png";
            this.pictureBox1.Location = new System.Drawing.Point(127, 101);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(210, 210);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // lbOfficialWebsite
            // 
            this.lbOfficialWebsite.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(174)))), ((int)(((byte)(137)))));
            this.lbOfficialWebsite.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbOfficialWebsite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.lbOfficialWebsite.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lbOfficialWebsite.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(159)))), ((int)(((byte)(128)))));
            this.lbOfficialWebsite.Location = new System.Drawing.Point(12, 322);
            this.lbOfficialWebsite.Name = "lbOfficialWebsite";
            this.lbOfficialWebsite.Size = new System.Drawing.Size(440, 20);
            this.lbOfficialWebsite.Style = Sunny.UI.UIStyle.Custom;
            this.lbOfficialWebsite.StyleCustomMode = true;
            this.lbOfficialWebsite.TabIndex = 87;
            this.lbOfficialWebsite.TabStop = true;
            this.lbOfficialWebsite.Text = "官网  https://www.vendor-site.example/c/contact   ";
            this.lbOfficialWebsite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbOfficialWebsite.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lbOfficialWebsite.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lbOfficialWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbOfficialWebsite_LinkClicked);
            // 
            // FormContactUs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(25)))));
            this.ClientSize = new System.Drawing.Size(464, 430);
            this.Controls.Add(this.lbOfficialWebsite);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FormContactUs";
            this.Text = "联系我们";
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.lbOfficialWebsite, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private Sunny.UI.UILinkLabel lbOfficialWebsite;
    }
}

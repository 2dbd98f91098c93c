namespace Elite.galnoFen.App.SI
{
    partial class UCSICheckBox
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
            this.cbName = new Sunny.UI.UICheckBox();
            this.pbVisible = new System.Windows.Forms.PictureBox();
            this.pbExpand = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExpand)).BeginInit();
            this.SuspendLayout();
            // 
            // cbName
            // 
            this.cbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.cbName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbName.Location = new System.Drawing.Point(3, 6);
            this.cbName.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbName.Name = "cbName";
            this.cbName.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbName.Size = new System.Drawing.Size(112, 22);
            this.cbName.StyleCustomMode = true;
            this.cbName.TabIndex = 0;
            this.cbName.Text = "uiCheckBox1";
            this.cbName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbName.CheckedChanged += new System.EventHandler(this.cbName_CheckedChanged);
            this.cbName.Click += new System.EventHandler(this.cbName_Click);
            // 
            // pbVisible
            // 
            this.pbVisible.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pbVisible.BackColor = System.Drawing.Color.Transparent;
            this.pbVisible.Image = global::Elite.galnoFen.App.Properties.Resources.diseye;
            this.pbVisible.Location = new System.Drawing.Point(135, 0);
            this.pbVisible.Name = "pbVisible";
            this.pbVisible.Size = new System.Drawing.Size(18, 35);
            this.pbVisible.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbVisible.TabIndex = 12;
            this.pbVisible.TabStop = false;
            this.pbVisible.Click += new System.EventHandler(this.pbVisible_Click);
            // 
            // pbExpand
            // 
            this.pbExpand.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pbExpand.BackColor = System.Drawing.Color.Transparent;
            this.pbExpand.Image = global::Elite.galnoFen.App.Properties.Resources.siExpand;
            this.pbExpand.Location = new System.Drawing.Point(160, 0);
            this.pbExpand.Name = "pbExpand";
            this.pbExpand.Size = new System.Drawing.Size(18, 35);
            this.pbExpand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbExpand.TabIndex = 11;
            this.pbExpand.TabStop = false;
            this.pbExpand.Click += new System.EventHandler(this.pbExpand_Click);
            // 
            // UCSICheckBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pbVisible);
            this.Controls.Add(this.pbExpand);
            this.Controls.Add(this.cbName);
            this.Name = "UCSICheckBox";
            this.Size = new System.Drawing.Size(178, 35);
            ((System.ComponentModel.ISupportInitialize)(this.pbVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExpand)).EndInit();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UICheckBox cbName;
        private System.Windows.Forms.PictureBox pbExpand;
        private System.Windows.Forms.PictureBox pbVisible;
    }
}

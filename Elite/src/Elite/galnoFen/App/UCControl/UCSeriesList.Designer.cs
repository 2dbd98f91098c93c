namespace Elite.galnoFen.App.UCControl
{
    partial class UCSeriesList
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
            this.lstSeries = new System.Windows.Forms.ListView();
            this.colIcon = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colDb = new System.Windows.Forms.ColumnHeader();
            this.lbSelected = new System.Windows.Forms.Label();
            this.pbDown = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbDown)).BeginInit();
            this.SuspendLayout();
            // 
            // lstSeries
            // 
            this.lstSeries.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.lstSeries.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstSeries.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colIcon,
            this.colName,
            this.colDb});
            this.lstSeries.ForeColor = System.Drawing.Color.White;
            this.lstSeries.FullRowSelect = true;
            this.lstSeries.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstSeries.HideSelection = false;
            this.lstSeries.Location = new System.Drawing.Point(0, 21);
            this.lstSeries.Margin = new System.Windows.Forms.Padding(0);
            this.lstSeries.MultiSelect = false;
            this.lstSeries.Name = "lstSeries";
            this.lstSeries.Size = new System.Drawing.Size(160, 98);
            this.lstSeries.TabIndex = 2;
            this.lstSeries.UseCompatibleStateImageBehavior = false;
            this.lstSeries.View = System.Windows.Forms.View.Details;
            this.lstSeries.SelectedIndexChanged += new System.EventHandler(this.lstSeries_SelectedIndexChanged);
            this.lstSeries.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstSeries_MouseUp);
            // 
            // colIcon
            // 
            this.colIcon.Width = 20;
            // 
            // colName
            // 
            this.colName.Width = 80;
            // 
            // colDb
            // 
            this.colDb.Width = 20;
            // 
            // lbSelected
            // 
            this.lbSelected.AutoSize = true;
            this.lbSelected.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSelected.Location = new System.Drawing.Point(2, 3);
            this.lbSelected.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbSelected.Name = "lbSelected";
            this.lbSelected.Size = new System.Drawing.Size(60, 15);
            this.lbSelected.TabIndex = 3;
            this.lbSelected.Text = "左通道1";
            // 
            // pbDown
            // 
            this.pbDown.Image = global::Elite.galnoFen.App.Properties.Resources.三角下拉;
            this.pbDown.Location = new System.Drawing.Point(62, 1);
            this.pbDown.Margin = new System.Windows.Forms.Padding(2);
            this.pbDown.Name = "pbDown";
            this.pbDown.Size = new System.Drawing.Size(16, 16);
            this.pbDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbDown.TabIndex = 4;
            this.pbDown.TabStop = false;
            this.pbDown.Click += new System.EventHandler(this.pbDown_Click);
            // 
            // UCSeriesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.pbDown);
            this.Controls.Add(this.lbSelected);
            this.Controls.Add(this.lstSeries);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UCSeriesList";
            this.Size = new System.Drawing.Size(160, 121);
            this.Load += new System.EventHandler(this.UCSeriesList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView lstSeries;
        private System.Windows.Forms.Label lbSelected;
        private System.Windows.Forms.PictureBox pbDown;
        private System.Windows.Forms.ColumnHeader colIcon;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colDb;
    }
}

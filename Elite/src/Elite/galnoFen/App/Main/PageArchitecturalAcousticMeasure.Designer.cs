namespace Elite.galnoFen.App.Main
{
    partial class PageArchitecturalAcousticMeasure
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
            this.btnStartMaterialMeasureApp = new Sunny.UI.UIImageButton();
            this.btnStartSpaceMeasureApp = new Sunny.UI.UIImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartMaterialMeasureApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartSpaceMeasureApp)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStartMaterialMeasureApp
            // 
            this.btnStartMaterialMeasureApp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnStartMaterialMeasureApp.BackColor = System.Drawing.Color.Transparent;
            this.btnStartMaterialMeasureApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartMaterialMeasureApp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStartMaterialMeasureApp.Image = global::Elite.galnoFen.App.Properties.Resources.btnMaterialMeasure;
            this.btnStartMaterialMeasureApp.Location = new System.Drawing.Point(822, 342);
            this.btnStartMaterialMeasureApp.Name = "btnStartMaterialMeasureApp";
            this.btnStartMaterialMeasureApp.Size = new System.Drawing.Size(98, 138);
            this.btnStartMaterialMeasureApp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnStartMaterialMeasureApp.TabIndex = 1;
            this.btnStartMaterialMeasureApp.TabStop = false;
            this.btnStartMaterialMeasureApp.Text = null;
            this.btnStartMaterialMeasureApp.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStartMaterialMeasureApp.Click += new System.EventHandler(this.btnStartMaretialMeasureApp_Click);
            // 
            // btnStartSpaceMeasureApp
            // 
            this.btnStartSpaceMeasureApp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnStartSpaceMeasureApp.BackColor = System.Drawing.Color.Transparent;
            this.btnStartSpaceMeasureApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartSpaceMeasureApp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStartSpaceMeasureApp.Image = global::Elite.galnoFen.App.Properties.Resources.btnSpaceMeasure;
            this.btnStartSpaceMeasureApp.Location = new System.Drawing.Point(419, 199);
            this.btnStartSpaceMeasureApp.Name = "btnStartSpaceMeasureApp";
            this.btnStartSpaceMeasureApp.Size = new System.Drawing.Size(160, 160);
            this.btnStartSpaceMeasureApp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnStartSpaceMeasureApp.TabIndex = 0;
            this.btnStartSpaceMeasureApp.TabStop = false;
            this.btnStartSpaceMeasureApp.Text = null;
            this.btnStartSpaceMeasureApp.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStartSpaceMeasureApp.Click += new System.EventHandler(this.btnStartSpaceMeasureApp_Click);
            // 
            // PageArchitecturalAcousticMeasure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.PageAAMeasureBackground;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnStartMaterialMeasureApp);
            this.Controls.Add(this.btnStartSpaceMeasureApp);
            this.DoubleBuffered = true;
            this.Name = "PageArchitecturalAcousticMeasure";
            this.Size = new System.Drawing.Size(1110, 804);
            ((System.ComponentModel.ISupportInitialize)(this.btnStartMaterialMeasureApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartSpaceMeasureApp)).EndInit();
            this.ResumeLayout(false);
        }

        private Sunny.UI.UIImageButton btnStartSpaceMeasureApp;
        private Sunny.UI.UIImageButton btnStartMaterialMeasureApp;
    }
}

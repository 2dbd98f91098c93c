using System.ComponentModel;
using System.Windows.Forms;
using Elite.galnoFen.App.Properties;
using Sunny.UI;

namespace Elite.galnoFen.App.Main
{
    partial class PageArchitecturalAcousticMeasureNew
    {
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageArchitecturalAcousticMeasureNew));
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.ucDownloadProcess2 = new Elite.galnoFen.App.UCControl.UCDownloadProcess();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.btnStartMaterialMeasureApp = new Sunny.UI.UIImageButton();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.ucDownloadProcess1 = new Elite.galnoFen.App.UCControl.UCDownloadProcess();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.btnStartSpaceMeasureApp = new Sunny.UI.UIImageButton();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.uiPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartMaterialMeasureApp)).BeginInit();
            this.uiPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartSpaceMeasureApp)).BeginInit();
            this.uiPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanel2
            // 
            this.uiPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiPanel2.BackColor = System.Drawing.Color.Transparent;
            this.uiPanel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uiPanel2.BackgroundImage")));
            this.uiPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uiPanel2.Controls.Add(this.ucDownloadProcess2);
            this.uiPanel2.Controls.Add(this.uiLabel2);
            this.uiPanel2.Controls.Add(this.btnStartMaterialMeasureApp);
            this.uiPanel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel2.Location = new System.Drawing.Point(543, 94);
            this.uiPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel2.Size = new System.Drawing.Size(470, 286);
            this.uiPanel2.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel2.StyleCustomMode = true;
            this.uiPanel2.TabIndex = 1;
            this.uiPanel2.Text = null;
            this.uiPanel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // ucDownloadProcess2
            // 
            this.ucDownloadProcess2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.ucDownloadProcess2.BackColor = System.Drawing.Color.Transparent;
            this.ucDownloadProcess2.Location = new System.Drawing.Point(12, 247);
            this.ucDownloadProcess2.MaximumSize = new System.Drawing.Size(600, 36);
            this.ucDownloadProcess2.MinimumSize = new System.Drawing.Size(200, 36);
            this.ucDownloadProcess2.Name = "ucDownloadProcess2";
            this.ucDownloadProcess2.Size = new System.Drawing.Size(446, 36);
            this.ucDownloadProcess2.TabIndex = 4;
            this.ucDownloadProcess2.Visible = false;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiLabel2.AutoSize = true;
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 40F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.uiLabel2.ForeColor = System.Drawing.Color.White;
            this.uiLabel2.Location = new System.Drawing.Point(30, 169);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(182, 52);
            this.uiLabel2.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel2.StyleCustomMode = true;
            this.uiLabel2.TabIndex = 3;
            this.uiLabel2.Text = "材料测量";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnStartMaterialMeasureApp
            // 
            this.btnStartMaterialMeasureApp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnStartMaterialMeasureApp.BackColor = System.Drawing.Color.Transparent;
            this.btnStartMaterialMeasureApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartMaterialMeasureApp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStartMaterialMeasureApp.Image = global::Elite.galnoFen.App.Properties.Resources.btnMaterialMeasure1;
            this.btnStartMaterialMeasureApp.Location = new System.Drawing.Point(250, 81);
            this.btnStartMaterialMeasureApp.Name = "btnStartMaterialMeasureApp";
            this.btnStartMaterialMeasureApp.Size = new System.Drawing.Size(190, 140);
            this.btnStartMaterialMeasureApp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnStartMaterialMeasureApp.Style = Sunny.UI.UIStyle.Custom;
            this.btnStartMaterialMeasureApp.StyleCustomMode = true;
            this.btnStartMaterialMeasureApp.TabIndex = 2;
            this.btnStartMaterialMeasureApp.TabStop = false;
            this.btnStartMaterialMeasureApp.Text = null;
            this.btnStartMaterialMeasureApp.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStartMaterialMeasureApp.Click += new System.EventHandler(this.btnStartMaterialMeasureApp_Click);
            // 
            // uiPanel1
            // 
            this.uiPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.uiPanel1.BackColor = System.Drawing.Color.Transparent;
            this.uiPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uiPanel1.BackgroundImage")));
            this.uiPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uiPanel1.Controls.Add(this.ucDownloadProcess1);
            this.uiPanel1.Controls.Add(this.uiLabel1);
            this.uiPanel1.Controls.Add(this.btnStartSpaceMeasureApp);
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(26, 94);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel1.Size = new System.Drawing.Size(470, 286);
            this.uiPanel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel1.StyleCustomMode = true;
            this.uiPanel1.TabIndex = 0;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // ucDownloadProcess1
            // 
            this.ucDownloadProcess1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.ucDownloadProcess1.BackColor = System.Drawing.Color.Transparent;
            this.ucDownloadProcess1.Location = new System.Drawing.Point(12, 247);
            this.ucDownloadProcess1.MaximumSize = new System.Drawing.Size(600, 36);
            this.ucDownloadProcess1.MinimumSize = new System.Drawing.Size(200, 36);
            this.ucDownloadProcess1.Name = "ucDownloadProcess1";
            this.ucDownloadProcess1.Size = new System.Drawing.Size(446, 36);
            this.ucDownloadProcess1.TabIndex = 3;
            this.ucDownloadProcess1.Visible = false;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 40F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.uiLabel1.ForeColor = System.Drawing.Color.White;
            this.uiLabel1.Location = new System.Drawing.Point(30, 169);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(182, 52);
            this.uiLabel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel1.StyleCustomMode = true;
            this.uiLabel1.TabIndex = 2;
            this.uiLabel1.Text = "空间测量";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnStartSpaceMeasureApp
            // 
            this.btnStartSpaceMeasureApp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnStartSpaceMeasureApp.BackColor = System.Drawing.Color.Transparent;
            this.btnStartSpaceMeasureApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartSpaceMeasureApp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStartSpaceMeasureApp.Image = global::Elite.galnoFen.App.Properties.Resources.btnSpaceMeasure1;
            this.btnStartSpaceMeasureApp.Location = new System.Drawing.Point(276, 62);
            this.btnStartSpaceMeasureApp.Name = "btnStartSpaceMeasureApp";
            this.btnStartSpaceMeasureApp.Size = new System.Drawing.Size(164, 176);
            this.btnStartSpaceMeasureApp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnStartSpaceMeasureApp.Style = Sunny.UI.UIStyle.Custom;
            this.btnStartSpaceMeasureApp.StyleCustomMode = true;
            this.btnStartSpaceMeasureApp.TabIndex = 1;
            this.btnStartSpaceMeasureApp.TabStop = false;
            this.btnStartSpaceMeasureApp.Text = null;
            this.btnStartSpaceMeasureApp.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStartSpaceMeasureApp.Click += new System.EventHandler(this.btnStartSpaceMeasureApp_Click);
            // 
            // uiPanel3
            // 
            this.uiPanel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiPanel3.BackColor = System.Drawing.Color.Transparent;
            this.uiPanel3.Controls.Add(this.uiPanel1);
            this.uiPanel3.Controls.Add(this.uiPanel2);
            this.uiPanel3.FillColor = System.Drawing.Color.Transparent;
            this.uiPanel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new System.Drawing.Point(32, 131);
            this.uiPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.RectColor = System.Drawing.Color.FromArgb(65, 225, 175);
            this.uiPanel3.Size = new System.Drawing.Size(1039, 434);
            this.uiPanel3.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel3.StyleCustomMode = true;
            this.uiPanel3.TabIndex = 2;
            this.uiPanel3.Text = null;
            this.uiPanel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // PageArchitecturalAcousticMeasureNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.PageAAMeasureBackgroundNew;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.uiPanel3);
            this.DoubleBuffered = true;
            this.Name = "PageArchitecturalAcousticMeasureNew";
            this.Size = new System.Drawing.Size(1104, 811);
            this.uiPanel2.ResumeLayout(false);
            this.uiPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartMaterialMeasureApp)).EndInit();
            this.uiPanel1.ResumeLayout(false);
            this.uiPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartSpaceMeasureApp)).EndInit();
            this.uiPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIPanel uiPanel2;
        private Sunny.UI.UIImageButton btnStartSpaceMeasureApp;
        private Sunny.UI.UIImageButton btnStartMaterialMeasureApp;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UIPanel uiPanel3;
        private Elite.galnoFen.App.UCControl.UCDownloadProcess ucDownloadProcess1;
        private Elite.galnoFen.App.UCControl.UCDownloadProcess ucDownloadProcess2;
    }
}

namespace Elite.galnoFen.App.SI
{
    partial class UCSICheckBoxPanel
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.plCapList = new Elite.galnoFen.App.UCControl.UCNewPanel();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.uiContextMenuStrip1 = new Sunny.UI.UIContextMenuStrip();
            this.SetColor = new System.Windows.Forms.ToolStripMenuItem();
            this.Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.uiPanel2.SuspendLayout();
            this.uiContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.plCapList, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.uiPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(208, 511);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // plCapList
            // 
            this.plCapList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plCapList.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.plCapList.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.plCapList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plCapList.Location = new System.Drawing.Point(0, 35);
            this.plCapList.Margin = new System.Windows.Forms.Padding(0);
            this.plCapList.MinimumSize = new System.Drawing.Size(1, 1);
            this.plCapList.Name = "plCapList";
            this.plCapList.Padding = new System.Windows.Forms.Padding(2);
            this.plCapList.RectColor = System.Drawing.Color.Transparent;
            this.plCapList.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.plCapList.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(61)))));
            this.plCapList.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.plCapList.ScrollBarWidth = 6;
            this.plCapList.SetScrollValue = 0;
            this.plCapList.SetVBarValue = 0;
            this.plCapList.ShowText = false;
            this.plCapList.Size = new System.Drawing.Size(208, 476);
            this.plCapList.Style = Sunny.UI.UIStyle.Custom;
            this.plCapList.StyleCustomMode = true;
            this.plCapList.TabIndex = 17;
            this.plCapList.Text = null;
            this.plCapList.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.plCapList.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPanel2
            // 
            this.uiPanel2.Controls.Add(this.label8);
            this.uiPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.uiPanel2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel2.ForeColor = System.Drawing.Color.White;
            this.uiPanel2.Location = new System.Drawing.Point(0, 0);
            this.uiPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.uiPanel2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.RectColor = System.Drawing.Color.Transparent;
            this.uiPanel2.Size = new System.Drawing.Size(208, 35);
            this.uiPanel2.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel2.StyleCustomMode = true;
            this.uiPanel2.TabIndex = 6;
            this.uiPanel2.Text = null;
            this.uiPanel2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiPanel2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(7, 8);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 19);
            this.label8.TabIndex = 20;
            this.label8.Text = "测量数据";
            // 
            // uiContextMenuStrip1
            // 
            this.uiContextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(86)))), ((int)(((byte)(70)))));
            this.uiContextMenuStrip1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiContextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.uiContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Delete,
            this.SetColor});
            this.uiContextMenuStrip1.Name = "uiContextMenuStrip1";
            this.uiContextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.uiContextMenuStrip1.ShowImageMargin = false;
            this.uiContextMenuStrip1.Size = new System.Drawing.Size(156, 74);
            this.uiContextMenuStrip1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // SetColor
            // 
            this.SetColor.ForeColor = System.Drawing.Color.White;
            this.SetColor.Name = "SetColor";
            this.SetColor.Size = new System.Drawing.Size(155, 24);
            this.SetColor.Text = "自定义颜色";
            this.SetColor.Click += new System.EventHandler(this.SetColor_Click);
            // 
            // Delete
            // 
            this.Delete.ForeColor = System.Drawing.Color.White;
            this.Delete.Name = "Delete";
            this.Delete.Size = new System.Drawing.Size(155, 24);
            this.Delete.Text = "删除";
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // UCSICheckBoxPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCSICheckBoxPanel";
            this.Size = new System.Drawing.Size(208, 511);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.uiPanel2.ResumeLayout(false);
            this.uiPanel2.PerformLayout();
            this.uiContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Sunny.UI.UIPanel uiPanel2;
        private System.Windows.Forms.Label label8;
        private Elite.galnoFen.App.UCControl.UCNewPanel plCapList;
        private Sunny.UI.UIContextMenuStrip uiContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Delete;
        private System.Windows.Forms.ToolStripMenuItem SetColor;
    }
}

namespace Elite.galnoFen.App.SSQE
{
    partial class FormSSQE
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCreateItem = new Sunny.UI.UISymbolButton();
            this.btnEvaluationExecution = new Sunny.UI.UISymbolButton();
            this.btnDataSummary = new Sunny.UI.UISymbolButton();
            this.btnListeningGroup = new Sunny.UI.UISymbolButton();
            this.btnEvaluationPreparation = new Sunny.UI.UISymbolButton();
            this.btnSitePreparation = new Sunny.UI.UISymbolButton();
            this.panelDesktop = new System.Windows.Forms.Panel();
            this.showTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelDesktop, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1080, 780);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.Controls.Add(this.btnCreateItem, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnEvaluationExecution, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnDataSummary, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnListeningGroup, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnEvaluationPreparation, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnSitePreparation, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1074, 57);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // btnCreateItem
            // 
            this.btnCreateItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCreateItem.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnCreateItem.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnCreateItem.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnCreateItem.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnCreateItem.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnCreateItem.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnCreateItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCreateItem.ForeDisableColor = System.Drawing.Color.White;
            this.btnCreateItem.Image = global::Elite.galnoFen.App.Properties.Resources.SSQE1;
            this.btnCreateItem.Location = new System.Drawing.Point(3, 3);
            this.btnCreateItem.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCreateItem.Name = "btnCreateItem";
            this.btnCreateItem.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnCreateItem.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnCreateItem.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnCreateItem.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnCreateItem.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnCreateItem.Size = new System.Drawing.Size(172, 51);
            this.btnCreateItem.Style = Sunny.UI.UIStyle.Custom;
            this.btnCreateItem.StyleCustomMode = true;
            this.btnCreateItem.SymbolDisableColor = System.Drawing.Color.White;
            this.btnCreateItem.TabIndex = 76;
            this.btnCreateItem.Text = "新建项目";
            this.btnCreateItem.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCreateItem.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCreateItem.Click += new System.EventHandler(this.btnCreateItem_Click);
            // 
            // btnEvaluationExecution
            // 
            this.btnEvaluationExecution.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEvaluationExecution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEvaluationExecution.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnEvaluationExecution.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnEvaluationExecution.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnEvaluationExecution.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnEvaluationExecution.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnEvaluationExecution.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnEvaluationExecution.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEvaluationExecution.ForeDisableColor = System.Drawing.Color.White;
            this.btnEvaluationExecution.Image = global::Elite.galnoFen.App.Properties.Resources.SSQE5;
            this.btnEvaluationExecution.Location = new System.Drawing.Point(715, 3);
            this.btnEvaluationExecution.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnEvaluationExecution.Name = "btnEvaluationExecution";
            this.btnEvaluationExecution.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnEvaluationExecution.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnEvaluationExecution.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnEvaluationExecution.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnEvaluationExecution.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnEvaluationExecution.Size = new System.Drawing.Size(172, 51);
            this.btnEvaluationExecution.Style = Sunny.UI.UIStyle.Custom;
            this.btnEvaluationExecution.StyleCustomMode = true;
            this.btnEvaluationExecution.SymbolDisableColor = System.Drawing.Color.White;
            this.btnEvaluationExecution.TabIndex = 75;
            this.btnEvaluationExecution.Text = "评价执行";
            this.btnEvaluationExecution.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEvaluationExecution.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnEvaluationExecution.Click += new System.EventHandler(this.btnEvaluationExecution_Click);
            // 
            // btnDataSummary
            // 
            this.btnDataSummary.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDataSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDataSummary.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnDataSummary.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnDataSummary.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnDataSummary.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnDataSummary.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnDataSummary.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnDataSummary.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDataSummary.ForeDisableColor = System.Drawing.Color.White;
            this.btnDataSummary.Image = global::Elite.galnoFen.App.Properties.Resources.SSQE6;
            this.btnDataSummary.Location = new System.Drawing.Point(893, 3);
            this.btnDataSummary.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnDataSummary.Name = "btnDataSummary";
            this.btnDataSummary.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnDataSummary.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnDataSummary.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnDataSummary.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnDataSummary.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnDataSummary.Size = new System.Drawing.Size(178, 51);
            this.btnDataSummary.Style = Sunny.UI.UIStyle.Custom;
            this.btnDataSummary.StyleCustomMode = true;
            this.btnDataSummary.SymbolDisableColor = System.Drawing.Color.White;
            this.btnDataSummary.TabIndex = 74;
            this.btnDataSummary.Text = "数据汇总";
            this.btnDataSummary.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDataSummary.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDataSummary.Click += new System.EventHandler(this.btnDataSummary_Click);
            // 
            // btnListeningGroup
            // 
            this.btnListeningGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnListeningGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnListeningGroup.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnListeningGroup.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnListeningGroup.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnListeningGroup.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnListeningGroup.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnListeningGroup.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnListeningGroup.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnListeningGroup.ForeDisableColor = System.Drawing.Color.White;
            this.btnListeningGroup.Image = global::Elite.galnoFen.App.Properties.Resources.SSQE4;
            this.btnListeningGroup.Location = new System.Drawing.Point(537, 3);
            this.btnListeningGroup.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnListeningGroup.Name = "btnListeningGroup";
            this.btnListeningGroup.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnListeningGroup.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnListeningGroup.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnListeningGroup.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnListeningGroup.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnListeningGroup.Size = new System.Drawing.Size(172, 51);
            this.btnListeningGroup.Style = Sunny.UI.UIStyle.Custom;
            this.btnListeningGroup.StyleCustomMode = true;
            this.btnListeningGroup.SymbolDisableColor = System.Drawing.Color.White;
            this.btnListeningGroup.TabIndex = 73;
            this.btnListeningGroup.Text = "听音小组";
            this.btnListeningGroup.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnListeningGroup.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnListeningGroup.Click += new System.EventHandler(this.btnListeningGroup_Click);
            // 
            // btnEvaluationPreparation
            // 
            this.btnEvaluationPreparation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEvaluationPreparation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEvaluationPreparation.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnEvaluationPreparation.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnEvaluationPreparation.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnEvaluationPreparation.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnEvaluationPreparation.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnEvaluationPreparation.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnEvaluationPreparation.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEvaluationPreparation.ForeDisableColor = System.Drawing.Color.White;
            this.btnEvaluationPreparation.Image = global::Elite.galnoFen.App.Properties.Resources.SSQE2;
            this.btnEvaluationPreparation.Location = new System.Drawing.Point(181, 3);
            this.btnEvaluationPreparation.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnEvaluationPreparation.Name = "btnEvaluationPreparation";
            this.btnEvaluationPreparation.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnEvaluationPreparation.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnEvaluationPreparation.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnEvaluationPreparation.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnEvaluationPreparation.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnEvaluationPreparation.Size = new System.Drawing.Size(172, 51);
            this.btnEvaluationPreparation.Style = Sunny.UI.UIStyle.Custom;
            this.btnEvaluationPreparation.StyleCustomMode = true;
            this.btnEvaluationPreparation.SymbolDisableColor = System.Drawing.Color.White;
            this.btnEvaluationPreparation.TabIndex = 72;
            this.btnEvaluationPreparation.Text = "评价准备";
            this.btnEvaluationPreparation.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEvaluationPreparation.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnEvaluationPreparation.Click += new System.EventHandler(this.btnEvaluationPreparation_Click);
            // 
            // btnSitePreparation
            // 
            this.btnSitePreparation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSitePreparation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSitePreparation.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnSitePreparation.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnSitePreparation.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnSitePreparation.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnSitePreparation.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnSitePreparation.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnSitePreparation.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSitePreparation.ForeDisableColor = System.Drawing.Color.White;
            this.btnSitePreparation.Image = global::Elite.galnoFen.App.Properties.Resources.SSQE3;
            this.btnSitePreparation.Location = new System.Drawing.Point(359, 3);
            this.btnSitePreparation.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSitePreparation.Name = "btnSitePreparation";
            this.btnSitePreparation.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnSitePreparation.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(76)))), ((int)(((byte)(66)))));
            this.btnSitePreparation.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnSitePreparation.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnSitePreparation.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(128)))), ((int)(((byte)(98)))));
            this.btnSitePreparation.Size = new System.Drawing.Size(172, 51);
            this.btnSitePreparation.Style = Sunny.UI.UIStyle.Custom;
            this.btnSitePreparation.StyleCustomMode = true;
            this.btnSitePreparation.SymbolDisableColor = System.Drawing.Color.White;
            this.btnSitePreparation.TabIndex = 71;
            this.btnSitePreparation.Text = "场地准备";
            this.btnSitePreparation.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSitePreparation.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSitePreparation.Click += new System.EventHandler(this.btnSitePreparation_Click);
            // 
            // panelDesktop
            // 
            this.panelDesktop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDesktop.Location = new System.Drawing.Point(3, 66);
            this.panelDesktop.Name = "panelDesktop";
            this.panelDesktop.Size = new System.Drawing.Size(1074, 711);
            this.panelDesktop.TabIndex = 1;
            // 
            // showTimer
            // 
            this.showTimer.Interval = 200;
            this.showTimer.Tick += new System.EventHandler(this.showTimer_Tick);
            // 
            // FormSSQE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 810);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "FormSSQE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "音质评价";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSSQE_FormClosing);
            this.Load += new System.EventHandler(this.FormSSQE_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Sunny.UI.UISymbolButton btnSitePreparation;
        private Sunny.UI.UISymbolButton btnEvaluationExecution;
        private Sunny.UI.UISymbolButton btnDataSummary;
        private Sunny.UI.UISymbolButton btnListeningGroup;
        private Sunny.UI.UISymbolButton btnEvaluationPreparation;
        private System.Windows.Forms.Panel panelDesktop;
        private System.Windows.Forms.Timer showTimer;
        private Sunny.UI.UISymbolButton btnCreateItem;
    }
}

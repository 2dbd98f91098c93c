namespace Elite.galnoFen.App.Setting
{
    partial class LoadCalFileForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadCalFileForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableHead = new System.Windows.Forms.TableLayoutPanel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.tableClose = new System.Windows.Forms.TableLayoutPanel();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.listLoadFile = new Sunny.UI.UIListBox();
            this.btnDelete = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnLoadFileFromServer = new Sunny.UI.UISymbolButton();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.btnLoadFile = new Sunny.UI.UISymbolButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableHead.SuspendLayout();
            this.tableClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.listLoadFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableHead, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.listLoadFile, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(440, 408);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // tableHead
            // 
            this.tableHead.BackColor = System.Drawing.Color.FromArgb(50, 196, 150);
            this.tableHead.ColumnCount = 4;
            this.tableHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableHead.Controls.Add(this.lbTitle, 0, 0);
            this.tableHead.Controls.Add(this.tableClose, 2, 0);
            this.tableHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableHead.Location = new System.Drawing.Point(0, 0);
            this.tableHead.Margin = new System.Windows.Forms.Padding(0);
            this.tableHead.Name = "tableHead";
            this.tableHead.RowCount = 1;
            this.tableHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableHead.Size = new System.Drawing.Size(440, 24);
            this.tableHead.TabIndex = 7;
            this.tableHead.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tableHead_MouseDown);
            this.tableHead.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableHead_MouseMove);
            this.tableHead.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tableHead_MouseUp);
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(12, 3);
            this.lbTitle.Margin = new System.Windows.Forms.Padding(12, 3, 3, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(189, 21);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "麦克风曲线校准文件库";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbTitle_MouseDown);
            this.lbTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbTitle_MouseMove);
            this.lbTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbTitle_MouseUp);
            // 
            // tableClose
            // 
            this.tableClose.ColumnCount = 1;
            this.tableClose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableClose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableClose.Controls.Add(this.pbClose, 0, 0);
            this.tableClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableClose.Location = new System.Drawing.Point(408, 0);
            this.tableClose.Margin = new System.Windows.Forms.Padding(0);
            this.tableClose.Name = "tableClose";
            this.tableClose.RowCount = 1;
            this.tableClose.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableClose.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableClose.Size = new System.Drawing.Size(24, 24);
            this.tableClose.TabIndex = 8;
            this.tableClose.Click += new System.EventHandler(this.tableClose_Click);
            this.tableClose.MouseLeave += new System.EventHandler(this.tableClose_MouseLeave);
            this.tableClose.MouseHover += new System.EventHandler(this.tableClose_MouseHover);
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImage = global::Elite.galnoFen.App.Properties.Resources.close_home;
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbClose.Location = new System.Drawing.Point(4, 4);
            this.pbClose.Margin = new System.Windows.Forms.Padding(4);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(16, 16);
            this.pbClose.TabIndex = 0;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.tableClose_Click);
            this.pbClose.MouseLeave += new System.EventHandler(this.tableClose_MouseLeave);
            this.pbClose.MouseHover += new System.EventHandler(this.tableClose_MouseHover);
            // 
            // listLoadFile
            // 
            this.listLoadFile.BackColor = System.Drawing.Color.FromArgb(37, 37, 45);
            this.listLoadFile.Controls.Add(this.btnDelete);
            this.listLoadFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listLoadFile.FillColor = System.Drawing.Color.FromArgb(37, 37, 45);
            this.listLoadFile.FillColor2 = System.Drawing.Color.FromArgb(37, 37, 45);
            this.listLoadFile.FillDisableColor = System.Drawing.Color.FromArgb(37, 37, 45);
            this.listLoadFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listLoadFile.ForeColor = System.Drawing.Color.White;
            this.listLoadFile.HoverColor = System.Drawing.Color.FromArgb(102, 102, 106);
            this.listLoadFile.ItemHeight = 30;
            this.listLoadFile.ItemSelectBackColor = System.Drawing.Color.FromArgb(102, 102, 106);
            this.listLoadFile.ItemSelectForeColor = System.Drawing.Color.White;
            this.listLoadFile.Location = new System.Drawing.Point(24, 48);
            this.listLoadFile.Margin = new System.Windows.Forms.Padding(24, 24, 24, 0);
            this.listLoadFile.MinimumSize = new System.Drawing.Size(1, 1);
            this.listLoadFile.Name = "listLoadFile";
            this.listLoadFile.Padding = new System.Windows.Forms.Padding(2);
            this.listLoadFile.RectColor = System.Drawing.Color.FromArgb(37, 37, 45);
            this.listLoadFile.RectDisableColor = System.Drawing.Color.FromArgb(37, 37, 45);
            this.listLoadFile.ScrollBarBackColor = System.Drawing.Color.FromArgb(37, 37, 45);
            this.listLoadFile.ScrollBarColor = System.Drawing.Color.FromArgb(102, 102, 106);
            this.listLoadFile.ShowText = false;
            this.listLoadFile.Size = new System.Drawing.Size(392, 277);
            this.listLoadFile.Style = Sunny.UI.UIStyle.Custom;
            this.listLoadFile.TabIndex = 5;
            this.listLoadFile.Text = "uiListBox1";
            this.listLoadFile.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.listLoadFile.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listLoadFile_MouseMove);
            this.listLoadFile.SelectedIndexChanged += new System.EventHandler(this.listLoadFile_SelectedIndexChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(102, 102, 106);
            this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.Location = new System.Drawing.Point(369, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(16, 18);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.TabStop = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnLoadFileFromServer);
            this.panel1.Controls.Add(this.uiLabel1);
            this.panel1.Controls.Add(this.btnLoadFile);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 328);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 77);
            this.panel1.TabIndex = 6;
            // 
            // btnLoadFileFromServer
            // 
            this.btnLoadFileFromServer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadFileFromServer.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoadFileFromServer.FillColor2 = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoadFileFromServer.FillDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoadFileFromServer.FillHoverColor = System.Drawing.Color.FromArgb(83, 217, 175);
            this.btnLoadFileFromServer.FillPressColor = System.Drawing.Color.FromArgb(34, 141, 107);
            this.btnLoadFileFromServer.FillSelectedColor = System.Drawing.Color.FromArgb(34, 141, 107);
            this.btnLoadFileFromServer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoadFileFromServer.ForeDisableColor = System.Drawing.Color.White;
            this.btnLoadFileFromServer.Location = new System.Drawing.Point(293, 26);
            this.btnLoadFileFromServer.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnLoadFileFromServer.Name = "btnLoadFileFromServer";
            this.btnLoadFileFromServer.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoadFileFromServer.RectDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoadFileFromServer.RectHoverColor = System.Drawing.Color.FromArgb(83, 217, 175);
            this.btnLoadFileFromServer.RectPressColor = System.Drawing.Color.FromArgb(34, 141, 107);
            this.btnLoadFileFromServer.RectSelectedColor = System.Drawing.Color.FromArgb(34, 141, 107);
            this.btnLoadFileFromServer.Size = new System.Drawing.Size(120, 35);
            this.btnLoadFileFromServer.Style = Sunny.UI.UIStyle.Custom;
            this.btnLoadFileFromServer.StyleCustomMode = true;
            this.btnLoadFileFromServer.Symbol = 62003;
            this.btnLoadFileFromServer.SymbolDisableColor = System.Drawing.Color.White;
            this.btnLoadFileFromServer.TabIndex = 71;
            this.btnLoadFileFromServer.Text = "服务器导入";
            this.btnLoadFileFromServer.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoadFileFromServer.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnLoadFileFromServer.Click += new System.EventHandler(this.btnLoadFileFromServer_Click);
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.ForeColor = System.Drawing.Color.FromArgb(65, 159, 128);
            this.uiLabel1.Location = new System.Drawing.Point(18, 35);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(126, 17);
            this.uiLabel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel1.StyleCustomMode = true;
            this.uiLabel1.TabIndex = 70;
            this.uiLabel1.Text = "支持上传文件为：*.txt";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnLoadFile
            // 
            this.btnLoadFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadFile.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoadFile.FillColor2 = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoadFile.FillDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoadFile.FillHoverColor = System.Drawing.Color.FromArgb(83, 217, 175);
            this.btnLoadFile.FillPressColor = System.Drawing.Color.FromArgb(34, 141, 107);
            this.btnLoadFile.FillSelectedColor = System.Drawing.Color.FromArgb(34, 141, 107);
            this.btnLoadFile.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoadFile.ForeDisableColor = System.Drawing.Color.White;
            this.btnLoadFile.Location = new System.Drawing.Point(167, 26);
            this.btnLoadFile.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnLoadFile.Name = "btnLoadFile";
            this.btnLoadFile.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnLoadFile.RectDisableColor = System.Drawing.Color.FromArgb(178, 190, 186);
            this.btnLoadFile.RectHoverColor = System.Drawing.Color.FromArgb(83, 217, 175);
            this.btnLoadFile.RectPressColor = System.Drawing.Color.FromArgb(34, 141, 107);
            this.btnLoadFile.RectSelectedColor = System.Drawing.Color.FromArgb(34, 141, 107);
            this.btnLoadFile.Size = new System.Drawing.Size(120, 35);
            this.btnLoadFile.Style = Sunny.UI.UIStyle.Custom;
            this.btnLoadFile.StyleCustomMode = true;
            this.btnLoadFile.Symbol = 61717;
            this.btnLoadFile.SymbolDisableColor = System.Drawing.Color.White;
            this.btnLoadFile.TabIndex = 69;
            this.btnLoadFile.Text = "本地导入";
            this.btnLoadFile.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoadFile.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnLoadFile.Click += new System.EventHandler(this.btnLoadFile_Click);
            // 
            // LoadCalFileForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(42, 45, 52);
            this.ClientSize = new System.Drawing.Size(440, 408);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LoadCalFileForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "麦克风曲线校准";
            this.Load += new System.EventHandler(this.LoadCalFileForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableHead.ResumeLayout(false);
            this.tableHead.PerformLayout();
            this.tableClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.listLoadFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Sunny.UI.UIListBox listLoadFile;
        private System.Windows.Forms.Panel panel1;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UISymbolButton btnLoadFile;
        private System.Windows.Forms.TableLayoutPanel tableHead;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.TableLayoutPanel tableClose;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.PictureBox btnDelete;
        private Sunny.UI.UISymbolButton btnLoadFileFromServer;
    }
}

namespace Elite.galnoFen.App.Setting
{
    partial class SoundCardForm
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
            this.lbInputDevice = new Sunny.UI.UILabel();
            this.lbOutputDevice = new Sunny.UI.UILabel();
            this.lbInputChannels = new Sunny.UI.UILabel();
            this.lbOutputChannels = new Sunny.UI.UILabel();
            this.cbInputDevice = new Sunny.UI.UIComboBox();
            this.cbOutputDevice = new Sunny.UI.UIComboBox();
            this.flowInput = new System.Windows.Forms.FlowLayoutPanel();
            this.flowOutput = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCalFile = new Sunny.UI.UIButton();
            this.btnOK = new Sunny.UI.UIButton();
            this.btnCancel = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // lbInputDevice
            // 
            this.lbInputDevice.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInputDevice.ForeColor = System.Drawing.Color.White;
            this.lbInputDevice.Location = new System.Drawing.Point(10, 42);
            this.lbInputDevice.Name = "lbInputDevice";
            this.lbInputDevice.Size = new System.Drawing.Size(80, 29);
            this.lbInputDevice.Style = Sunny.UI.UIStyle.Custom;
            this.lbInputDevice.StyleCustomMode = true;
            this.lbInputDevice.TabIndex = 1;
            this.lbInputDevice.Text = "输入声卡";
            this.lbInputDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOutputDevice
            // 
            this.lbOutputDevice.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOutputDevice.ForeColor = System.Drawing.Color.White;
            this.lbOutputDevice.Location = new System.Drawing.Point(360, 42);
            this.lbOutputDevice.Name = "lbOutputDevice";
            this.lbOutputDevice.Size = new System.Drawing.Size(80, 29);
            this.lbOutputDevice.Style = Sunny.UI.UIStyle.Custom;
            this.lbOutputDevice.StyleCustomMode = true;
            this.lbOutputDevice.TabIndex = 3;
            this.lbOutputDevice.Text = "输出声卡";
            this.lbOutputDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbInputChannels
            // 
            this.lbInputChannels.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInputChannels.ForeColor = System.Drawing.Color.White;
            this.lbInputChannels.Location = new System.Drawing.Point(10, 78);
            this.lbInputChannels.Name = "lbInputChannels";
            this.lbInputChannels.Size = new System.Drawing.Size(600, 24);
            this.lbInputChannels.Style = Sunny.UI.UIStyle.Custom;
            this.lbInputChannels.StyleCustomMode = true;
            this.lbInputChannels.TabIndex = 5;
            this.lbInputChannels.Text = "输入通道：勾选使用的通道，并为每个通道选择传声器校准文件";
            this.lbInputChannels.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOutputChannels
            // 
            this.lbOutputChannels.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOutputChannels.ForeColor = System.Drawing.Color.White;
            this.lbOutputChannels.Location = new System.Drawing.Point(10, 292);
            this.lbOutputChannels.Name = "lbOutputChannels";
            this.lbOutputChannels.Size = new System.Drawing.Size(300, 24);
            this.lbOutputChannels.Style = Sunny.UI.UIStyle.Custom;
            this.lbOutputChannels.StyleCustomMode = true;
            this.lbOutputChannels.TabIndex = 7;
            this.lbOutputChannels.Text = "输出通道";
            this.lbOutputChannels.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbInputDevice
            // 
            this.cbInputDevice.FillColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.cbInputDevice.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbInputDevice.ForeColor = System.Drawing.Color.White;
            this.cbInputDevice.Location = new System.Drawing.Point(90, 42);
            this.cbInputDevice.Name = "cbInputDevice";
            this.cbInputDevice.Size = new System.Drawing.Size(210, 29);
            this.cbInputDevice.Style = Sunny.UI.UIStyle.Custom;
            this.cbInputDevice.StyleCustomMode = true;
            this.cbInputDevice.TabIndex = 2;
            this.cbInputDevice.SelectedIndexChanged += new System.EventHandler(this.cbInputDevice_SelectedIndexChanged);
            // 
            // cbOutputDevice
            // 
            this.cbOutputDevice.FillColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.cbOutputDevice.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbOutputDevice.ForeColor = System.Drawing.Color.White;
            this.cbOutputDevice.Location = new System.Drawing.Point(440, 42);
            this.cbOutputDevice.Name = "cbOutputDevice";
            this.cbOutputDevice.Size = new System.Drawing.Size(210, 29);
            this.cbOutputDevice.Style = Sunny.UI.UIStyle.Custom;
            this.cbOutputDevice.StyleCustomMode = true;
            this.cbOutputDevice.TabIndex = 4;
            this.cbOutputDevice.SelectedIndexChanged += new System.EventHandler(this.cbOutputDevice_SelectedIndexChanged);
            // 
            // flowInput
            // 
            this.flowInput.AutoScroll = true;
            this.flowInput.BackColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.flowInput.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowInput.Location = new System.Drawing.Point(10, 104);
            this.flowInput.Name = "flowInput";
            this.flowInput.Size = new System.Drawing.Size(690, 184);
            this.flowInput.TabIndex = 6;
            this.flowInput.WrapContents = false;
            // 
            // flowOutput
            // 
            this.flowOutput.AutoScroll = true;
            this.flowOutput.BackColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.flowOutput.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowOutput.Location = new System.Drawing.Point(10, 318);
            this.flowOutput.Name = "flowOutput";
            this.flowOutput.Size = new System.Drawing.Size(690, 96);
            this.flowOutput.TabIndex = 8;
            this.flowOutput.WrapContents = false;
            // 
            // btnCalFile
            // 
            this.btnCalFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalFile.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnCalFile.FillHoverColor = System.Drawing.Color.FromArgb(83, 217, 175);
            this.btnCalFile.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCalFile.Location = new System.Drawing.Point(10, 425);
            this.btnCalFile.Name = "btnCalFile";
            this.btnCalFile.Size = new System.Drawing.Size(100, 32);
            this.btnCalFile.Style = Sunny.UI.UIStyle.Custom;
            this.btnCalFile.StyleCustomMode = true;
            this.btnCalFile.TabIndex = 9;
            this.btnCalFile.Text = "校准文件";
            this.btnCalFile.Click += new System.EventHandler(this.btnCalFile_Click);
            // 
            // btnOK
            // 
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
            this.btnOK.FillHoverColor = System.Drawing.Color.FromArgb(83, 217, 175);
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(490, 425);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 32);
            this.btnOK.Style = Sunny.UI.UIStyle.Custom;
            this.btnOK.StyleCustomMode = true;
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "保存";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FillColor = System.Drawing.Color.FromArgb(102, 102, 106);
            this.btnCancel.FillHoverColor = System.Drawing.Color.FromArgb(130, 130, 134);
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(600, 425);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.Style = Sunny.UI.UIStyle.Custom;
            this.btnCancel.StyleCustomMode = true;
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SoundCardForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(42, 45, 52);
            this.ClientSize = new System.Drawing.Size(710, 470);
            this.Controls.Add(this.lbInputDevice);
            this.Controls.Add(this.lbOutputDevice);
            this.Controls.Add(this.lbInputChannels);
            this.Controls.Add(this.lbOutputChannels);
            this.Controls.Add(this.cbInputDevice);
            this.Controls.Add(this.cbOutputDevice);
            this.Controls.Add(this.flowInput);
            this.Controls.Add(this.flowOutput);
            this.Controls.Add(this.btnCalFile);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "SoundCardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "声卡通道设置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SoundCardForm_FormClosed);
            this.Load += new System.EventHandler(this.SoundCardForm_Load);
            this.ResumeLayout(false);
        }

        private Sunny.UI.UILabel lbInputDevice;
        private Sunny.UI.UILabel lbOutputDevice;
        private Sunny.UI.UILabel lbInputChannels;
        private Sunny.UI.UILabel lbOutputChannels;
        private Sunny.UI.UIComboBox cbInputDevice;
        private Sunny.UI.UIComboBox cbOutputDevice;
        private System.Windows.Forms.FlowLayoutPanel flowInput;
        private System.Windows.Forms.FlowLayoutPanel flowOutput;
        private Sunny.UI.UIButton btnCalFile;
        private Sunny.UI.UIButton btnOK;
        private Sunny.UI.UIButton btnCancel;
    }
}

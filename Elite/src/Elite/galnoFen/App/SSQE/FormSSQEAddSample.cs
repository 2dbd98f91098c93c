/*
 * Dialog that collects a sample's name, model and version, optionally prefilled from an existing
 * sample, and returns them in that same object. Callers may call SetSampleInfo before showing it,
 * then read GetSampleInfo after it returns OK, which is set only when all three trimmed fields are
 * non-empty.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App.SSQE
{
	public class FormSSQEAddSample : FormBase
	{
		private UITextBox tbName;

		private Label label4;

		private UITextBox tbModel;

		private Label label1;

		private UITextBox tbVersion;

		private Label label2;

		private UIButton btnCancel;

		private UIButton btnOk;

		/// <summary>
		/// Starts as a fresh object so GetSampleInfo works without SetSampleInfo; after
		/// SetSampleInfo it is the caller's instance, edited in place.
		/// </summary>
		private SSQE_SampleInfo _SampleInfo = new SSQE_SampleInfo();

		private IContainer components = null;

		public FormSSQEAddSample()
		{
			InitializeComponent();
			SetIconHelper.SetFormIcon(this);
			pbMax.Visible = false;
			pbMin.Visible = false;
			lbTitle.Text = "添加样品";
			Text = lbTitle.Text;
			lbTitle.TextAlign = ContentAlignment.MiddleLeft;
			lbTitle.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			SetTitleLeft();
		}

		/// <summary>
		/// Returns false and leaves the text boxes unchanged when given null.
		/// </summary>
		public bool SetSampleInfo(SSQE_SampleInfo SampleInfo)
		{
			if (SampleInfo == null)
			{
				return false;
			}
			tbName.Text = SampleInfo.Name;
			tbModel.Text = SampleInfo.Model;
			tbVersion.Text = SampleInfo.Version;
			this._SampleInfo = SampleInfo;
			return true;
		}

		public SSQE_SampleInfo GetSampleInfo()
		{
			_SampleInfo.Name = tbName.Text.Trim();
			_SampleInfo.Model = tbModel.Text.Trim();
			_SampleInfo.Version = tbVersion.Text.Trim();
			return _SampleInfo;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Checks the fields in order and shows a tip only for the first empty one; whitespace-only
		/// input counts as empty.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			if (tbName.Text.Trim().Length == 0)
			{
				ShowInfoTip("请填写样品名称", 2000, true);
			}
			else if (tbModel.Text.Trim().Length == 0)
			{
				ShowInfoTip("请填写样品型号", 2000, true);
			}
			else if (tbVersion.Text.Trim().Length == 0)
			{
				ShowInfoTip("请填写样品版本", 2000, true);
			}
			else
			{
				base.DialogResult = DialogResult.OK;
			}
		}

		public void ShowInfoTip(string text, int delay = 2000, bool floating = true)
		{
			UIMessageTip.Show(text, null, delay, floating);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			tbName = new Sunny.UI.UITextBox();
			label4 = new System.Windows.Forms.Label();
			tbModel = new Sunny.UI.UITextBox();
			label1 = new System.Windows.Forms.Label();
			tbVersion = new Sunny.UI.UITextBox();
			label2 = new System.Windows.Forms.Label();
			btnCancel = new Sunny.UI.UIButton();
			btnOk = new Sunny.UI.UIButton();
			SuspendLayout();
			tbName.Anchor = System.Windows.Forms.AnchorStyles.Top;
			tbName.BackColor = System.Drawing.Color.Transparent;
			tbName.ButtonFillColor = System.Drawing.Color.FromArgb(140, 140, 140);
			tbName.ButtonFillHoverColor = System.Drawing.Color.FromArgb(158, 160, 165);
			tbName.ButtonFillPressColor = System.Drawing.Color.FromArgb(121, 123, 129);
			tbName.ButtonRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
			tbName.ButtonRectHoverColor = System.Drawing.Color.FromArgb(158, 160, 165);
			tbName.ButtonRectPressColor = System.Drawing.Color.FromArgb(121, 123, 129);
			tbName.ButtonSymbol = 61761;
			tbName.Cursor = System.Windows.Forms.Cursors.IBeam;
			tbName.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
			tbName.FillColor2 = System.Drawing.Color.FromArgb(37, 86, 70);
			tbName.FillDisableColor = System.Drawing.Color.FromArgb(37, 86, 70);
			tbName.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			tbName.ForeColor = System.Drawing.Color.White;
			tbName.Location = new System.Drawing.Point(131, 84);
			tbName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			tbName.MinimumSize = new System.Drawing.Size(1, 16);
			tbName.Name = "tbName";
			tbName.Radius = 8;
			tbName.RectColor = System.Drawing.Color.Transparent;
			tbName.ShowText = false;
			tbName.Size = new System.Drawing.Size(211, 28);
			tbName.Style = Sunny.UI.UIStyle.Custom;
			tbName.StyleCustomMode = true;
			tbName.TabIndex = 19;
			tbName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			tbName.Watermark = "";
			tbName.WatermarkColor = System.Drawing.Color.Silver;
			tbName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
			label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			label4.AutoSize = true;
			label4.BackColor = System.Drawing.Color.Transparent;
			label4.Font = new System.Drawing.Font("微软雅黑", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			label4.ForeColor = System.Drawing.Color.White;
			label4.Location = new System.Drawing.Point(58, 88);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(65, 20);
			label4.TabIndex = 18;
			label4.Text = "样品名称";
			tbModel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			tbModel.BackColor = System.Drawing.Color.Transparent;
			tbModel.ButtonFillColor = System.Drawing.Color.FromArgb(140, 140, 140);
			tbModel.ButtonFillHoverColor = System.Drawing.Color.FromArgb(158, 160, 165);
			tbModel.ButtonFillPressColor = System.Drawing.Color.FromArgb(121, 123, 129);
			tbModel.ButtonRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
			tbModel.ButtonRectHoverColor = System.Drawing.Color.FromArgb(158, 160, 165);
			tbModel.ButtonRectPressColor = System.Drawing.Color.FromArgb(121, 123, 129);
			tbModel.ButtonSymbol = 61761;
			tbModel.Cursor = System.Windows.Forms.Cursors.IBeam;
			tbModel.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
			tbModel.FillColor2 = System.Drawing.Color.FromArgb(37, 86, 70);
			tbModel.FillDisableColor = System.Drawing.Color.FromArgb(37, 86, 70);
			tbModel.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			tbModel.ForeColor = System.Drawing.Color.White;
			tbModel.Location = new System.Drawing.Point(131, 143);
			tbModel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			tbModel.MinimumSize = new System.Drawing.Size(1, 16);
			tbModel.Name = "tbModel";
			tbModel.Radius = 8;
			tbModel.RectColor = System.Drawing.Color.Transparent;
			tbModel.ShowText = false;
			tbModel.Size = new System.Drawing.Size(211, 28);
			tbModel.Style = Sunny.UI.UIStyle.Custom;
			tbModel.StyleCustomMode = true;
			tbModel.TabIndex = 21;
			tbModel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			tbModel.Watermark = "";
			tbModel.WatermarkColor = System.Drawing.Color.Silver;
			tbModel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
			label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			label1.AutoSize = true;
			label1.BackColor = System.Drawing.Color.Transparent;
			label1.Font = new System.Drawing.Font("微软雅黑", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			label1.ForeColor = System.Drawing.Color.White;
			label1.Location = new System.Drawing.Point(58, 147);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(65, 20);
			label1.TabIndex = 20;
			label1.Text = "样品型号";
			tbVersion.Anchor = System.Windows.Forms.AnchorStyles.Top;
			tbVersion.BackColor = System.Drawing.Color.Transparent;
			tbVersion.ButtonFillColor = System.Drawing.Color.FromArgb(140, 140, 140);
			tbVersion.ButtonFillHoverColor = System.Drawing.Color.FromArgb(158, 160, 165);
			tbVersion.ButtonFillPressColor = System.Drawing.Color.FromArgb(121, 123, 129);
			tbVersion.ButtonRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
			tbVersion.ButtonRectHoverColor = System.Drawing.Color.FromArgb(158, 160, 165);
			tbVersion.ButtonRectPressColor = System.Drawing.Color.FromArgb(121, 123, 129);
			tbVersion.ButtonSymbol = 61761;
			tbVersion.Cursor = System.Windows.Forms.Cursors.IBeam;
			tbVersion.FillColor = System.Drawing.Color.FromArgb(37, 86, 70);
			tbVersion.FillColor2 = System.Drawing.Color.FromArgb(37, 86, 70);
			tbVersion.FillDisableColor = System.Drawing.Color.FromArgb(37, 86, 70);
			tbVersion.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			tbVersion.ForeColor = System.Drawing.Color.White;
			tbVersion.Location = new System.Drawing.Point(131, 202);
			tbVersion.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			tbVersion.MinimumSize = new System.Drawing.Size(1, 16);
			tbVersion.Name = "tbVersion";
			tbVersion.Radius = 8;
			tbVersion.RectColor = System.Drawing.Color.Transparent;
			tbVersion.ShowText = false;
			tbVersion.Size = new System.Drawing.Size(211, 28);
			tbVersion.Style = Sunny.UI.UIStyle.Custom;
			tbVersion.StyleCustomMode = true;
			tbVersion.TabIndex = 23;
			tbVersion.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			tbVersion.Watermark = "";
			tbVersion.WatermarkColor = System.Drawing.Color.Silver;
			tbVersion.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
			label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			label2.AutoSize = true;
			label2.BackColor = System.Drawing.Color.Transparent;
			label2.Font = new System.Drawing.Font("微软雅黑", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			label2.ForeColor = System.Drawing.Color.White;
			label2.Location = new System.Drawing.Point(58, 206);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(65, 20);
			label2.TabIndex = 22;
			label2.Text = "样品版本";
			btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			btnCancel.BackColor = System.Drawing.Color.Transparent;
			btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			btnCancel.FillColor = System.Drawing.Color.FromArgb(24, 26, 25);
			btnCancel.FillHoverColor = System.Drawing.Color.FromArgb(24, 26, 25);
			btnCancel.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
			btnCancel.Font = new System.Drawing.Font("微软雅黑", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnCancel.ForeColor = System.Drawing.Color.FromArgb(33, 128, 98);
			btnCancel.ForeHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
			btnCancel.Location = new System.Drawing.Point(62, 259);
			btnCancel.MinimumSize = new System.Drawing.Size(1, 1);
			btnCancel.Name = "btnCancel";
			btnCancel.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
			btnCancel.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
			btnCancel.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
			btnCancel.Size = new System.Drawing.Size(80, 30);
			btnCancel.Style = Sunny.UI.UIStyle.Custom;
			btnCancel.StyleCustomMode = true;
			btnCancel.TabIndex = 24;
			btnCancel.Text = "取消";
			btnCancel.TipsFont = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnCancel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top;
			btnOk.BackColor = System.Drawing.Color.Transparent;
			btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
			btnOk.FillColor = System.Drawing.Color.FromArgb(33, 128, 98);
			btnOk.FillDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
			btnOk.FillHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
			btnOk.FillPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
			btnOk.Font = new System.Drawing.Font("微软雅黑", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnOk.Location = new System.Drawing.Point(262, 259);
			btnOk.MinimumSize = new System.Drawing.Size(1, 1);
			btnOk.Name = "btnOk";
			btnOk.RectColor = System.Drawing.Color.FromArgb(33, 128, 98);
			btnOk.RectDisableColor = System.Drawing.Color.FromArgb(113, 113, 113);
			btnOk.RectHoverColor = System.Drawing.Color.FromArgb(58, 174, 137);
			btnOk.RectPressColor = System.Drawing.Color.FromArgb(22, 61, 49);
			btnOk.Size = new System.Drawing.Size(80, 30);
			btnOk.Style = Sunny.UI.UIStyle.Custom;
			btnOk.StyleCustomMode = true;
			btnOk.TabIndex = 25;
			btnOk.Text = "确定";
			btnOk.TipsFont = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnOk.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
			btnOk.Click += new System.EventHandler(btnOk_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.FromArgb(24, 26, 25);
			base.ClientSize = new System.Drawing.Size(400, 340);
			base.Controls.Add(btnCancel);
			base.Controls.Add(btnOk);
			base.Controls.Add(tbVersion);
			base.Controls.Add(label2);
			base.Controls.Add(tbModel);
			base.Controls.Add(label1);
			base.Controls.Add(tbName);
			base.Controls.Add(label4);
			Name = "FormSSQEAddSample";
			Text = "";
			Controls.SetChildIndex(label4, 0);
			Controls.SetChildIndex(tbName, 0);
			Controls.SetChildIndex(label1, 0);
			Controls.SetChildIndex(tbModel, 0);
			Controls.SetChildIndex(label2, 0);
			Controls.SetChildIndex(tbVersion, 0);
			Controls.SetChildIndex(btnOk, 0);
			Controls.SetChildIndex(btnCancel, 0);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

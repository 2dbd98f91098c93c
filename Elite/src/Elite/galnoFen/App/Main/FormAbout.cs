/*
 * Shows an About dialog on top of FormBase: the constructor hides the minimize and maximize
 * buttons and sets the caption, and on Load the label is filled with the version of the running
 * assembly.
 */
using Elite.galnoFen.App.Forms;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Main
{
    public partial class FormAbout : FormBase
    {
        public FormAbout()
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);
            pbMax.Visible = false;
            pbMin.Visible = false;
            lbTitle.Text = "关于";
            this.Text = lbTitle.Text;
            lbTitle.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));  // 设置字体样式为 微软雅黑 10.5号字
            SetTitleLeft();
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
            // GetExecutingAssembly is the assembly containing this form, so the label shows its
            // assembly version, for example 1.2.0.0.
            uiLabel1.Text = "版本：" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}

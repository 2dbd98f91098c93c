/*
 * Shows a contact dialog on top of FormBase with a remotely loaded picture and a link label. The
 * constructor hides the minimize and maximize buttons and sets the caption.
 */
using Sunny.UI;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Main
{
    public partial class FormContactUs : Forms.FormBase
    {
        public FormContactUs()
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);
            pbMin.Visible = false;
            pbMax.Visible = false;
            lbTitle.Text = "联系我们";
            this.Text = lbTitle.Text;
            lbTitle.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));  // 设置字体样式为 微软雅黑 10.5号字
            SetTitleLeft();
        }

        private void lbOfficialWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start is given only the address, so the system's default handler for web
            // addresses opens the page.
            Process.Start("https://www.vendor-site.example/c/contact");
        }
    }
}

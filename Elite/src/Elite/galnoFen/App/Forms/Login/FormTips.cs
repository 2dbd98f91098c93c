/*
 * Shows a modal notice with a message and, when a URL is given, a picture loaded from it; the
 * static Show builds, shows and disposes the window in one call and hands back how it was closed.
 */
using Sunny.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Forms.Login
{
    /// <summary>
    /// A sign-in refusal the user must take up with the seller: the message and the contact's QR
    /// code (a remote image; left empty when it can't be loaded).
    /// </summary>
    public class FormTips : FormBase
    {
        private UILabel lbMessage;
        private PictureBox pbContact;
        private UIButton btnOk;

        public FormTips()
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);

            pbMin.Visible = false;
            pbMax.Visible = false;
            lbTitle.Text = "温馨提示";
            this.Text = lbTitle.Text;
            lbTitle.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            SetTitleLeft();
        }

        public static DialogResult Show(string message, string url)
        {
            using (FormTips form = new FormTips())
            {
                form.lbMessage.Text = message;
                // Loading starts before ShowDialog blocks, so the picture can arrive while the
                // notice is already open; with a null or empty URL the picture box stays blank.
                if (!string.IsNullOrEmpty(url))
                {
                    form.pbContact.LoadAsync(url);
                }
                return form.ShowDialog();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so Show returns OK.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbMessage = new UILabel();
            this.pbContact = new PictureBox();
            this.btnOk = new UIButton();
            this.SuspendLayout();
            // 
            // lbMessage
            // 
            this.lbMessage.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbMessage.ForeColor = Color.White;
            this.lbMessage.Location = new Point(20, 45);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new Size(400, 50);
            this.lbMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pbContact
            // 
            this.pbContact.Location = new Point(145, 105);
            this.pbContact.Name = "pbContact";
            this.pbContact.Size = new Size(150, 150);
            this.pbContact.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(170, 270);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(100, 35);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // FormTips
            // 
            this.ClientSize = new Size(440, 325);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.pbContact);
            this.Controls.Add(this.btnOk);
            this.Name = "FormTips";
            this.ResumeLayout(false);
        }
    }
}

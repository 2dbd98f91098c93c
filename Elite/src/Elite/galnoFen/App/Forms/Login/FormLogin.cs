using Elite.galnoFen.App.Login;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Forms.Login
{
    /// <summary>
    /// The sign-in window: phone and password (UCLogin) beside the WeChat QR code (UCQRCode).
    /// Either one closes it with DialogResult.OK once the user is signed in; the close button
    /// leaves it with Cancel. Instance is the window made last, which the sign-in controls close.
    /// </summary>
    public class FormLogin : FormBase
    {
        public static FormLogin Instance;

        private UCLogin ucLogin;
        private UCQRCode ucQRCode;

        public FormLogin()
        {
            Instance = this;
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);

            pbMax.Visible = false;
            lbTitle.Text = "登录";
            this.Text = lbTitle.Text;
            lbTitle.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            SetTitleLeft();
        }

        private void InitializeComponent()
        {
            this.ucLogin = new UCLogin();
            this.ucQRCode = new UCQRCode();
            this.SuspendLayout();
            // 
            // ucLogin
            // 
            this.ucLogin.Location = new Point(0, 30);
            this.ucLogin.Name = "ucLogin";
            // 
            // ucQRCode
            // 
            this.ucQRCode.Location = new Point(290, 30);
            this.ucQRCode.Name = "ucQRCode";
            // 
            // FormLogin
            // 
            this.ClientSize = new Size(580, 484);
            this.Controls.Add(this.ucLogin);
            this.Controls.Add(this.ucQRCode);
            this.Name = "FormLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}

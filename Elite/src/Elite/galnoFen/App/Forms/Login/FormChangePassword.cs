/*
 * Changes the signed-in user's password. It first checks locally that the new password is
 * non-empty and typed the same twice, then sends the change signed with the current token. On
 * success it copies the new password into the in-memory user and, if the user is remembered, into
 * the saved config, then closes with OK.
 */
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using Newtonsoft.Json;
using Serilog;
using Sunny.UI;
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Forms.Login
{
    /// <summary>
    /// Sets a new password for the signed-in user (typed twice). OK once the service took it.
    /// </summary>
    public class FormChangePassword : FormBase
    {
        private Label lbPassword;
        private Label lbConfirm;
        private TextBox tbPassword;
        private TextBox tbConfirm;
        private UIButton btnCommit;
        private UILabel ErrorMessage;

        public FormChangePassword()
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);

            pbMin.Visible = false;
            pbMax.Visible = false;
            lbTitle.Text = "修改密码";
            this.Text = lbTitle.Text;
            lbTitle.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            SetTitleLeft();
        }

        /// <summary>
        /// The empty check runs first, so an empty password shows that message whatever the
        /// confirmation holds, while a single space passes it. With "abc" and "abd" the mismatch
        /// message appears and no request is sent.
        /// </summary>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            if (tbPassword.Text.Length == 0)
            {
                ShowMessage("密码不能为空!");
                return;
            }
            if (tbPassword.Text != tbConfirm.Text)
            {
                ShowMessage("两次输入的密码不一致!");
                return;
            }

            try
            {
                UserService service = new UserService(MyConfigHelper.GetAppConfig("ServerApi"));
                string timeStamp = Tools.GetTimeStamp();
                // CurrentUser and its token come from an earlier sign-in. The phone, child unit
                // and email are taken from it, not from the form.
                var r = service.ChangePassword(new ChangePasswordDto
                {
                    Phone = GlobalData.CurrentUser.Phone,
                    Timestamp = timeStamp,
                    Sign = Tools.GetSign(timeStamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                    Password = tbPassword.Text,
                    UnitId = "YOUR_UNIT_ID",
                    AgentId = service.GetAgentID(),
                    ChildUnitId = GlobalData.CurrentUser.ChildUnitId,
                    Email = GlobalData.CurrentUser.Email
                });
                if (r == null || r.StatusCode != HttpStatusCode.OK)
                {
                    ShowMessage("网络异常，请稍后重试!");
                    return;
                }
                var ret = JsonConvert.DeserializeObject<ApiResult<ChangePasswordVo>>(r.Content);
                if (ret.Code != Code.C200)
                {
                    ShowMessage(ret.Message);
                    return;
                }

                // The local copies change only after C200, so a rejected change leaves the old
                // password in memory and in the config.
                GlobalData.CurrentUser.Password = tbPassword.Text;
                // A remembered password follows the change.
                if (GlobalConfig.instance.RemeberUser)
                {
                    GlobalConfig.instance.Password = tbPassword.Text;
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Exceptions, such as a null CurrentUser, are only logged and the form stays open.
                Log.Error($"FormChangePassword.cs/btnCommit_Click() Exception:{ex}");
            }
        }

        /// <summary>
        /// Nothing hides this label before a retry, so the last message stays until a new one
        /// replaces it.
        /// </summary>
        private void ShowMessage(string message)
        {
            ErrorMessage.Text = message;
            ErrorMessage.Visible = true;
        }

        private void InitializeComponent()
        {
            this.lbPassword = new Label();
            this.lbConfirm = new Label();
            this.tbPassword = new TextBox();
            this.tbConfirm = new TextBox();
            this.btnCommit = new UIButton();
            this.ErrorMessage = new UILabel();
            this.SuspendLayout();
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.ForeColor = Color.White;
            this.lbPassword.Location = new Point(40, 55);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Text = "新密码";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new Point(120, 52);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new Size(230, 25);
            this.tbPassword.TabIndex = 0;
            // 
            // lbConfirm
            // 
            this.lbConfirm.AutoSize = true;
            this.lbConfirm.ForeColor = Color.White;
            this.lbConfirm.Location = new Point(40, 95);
            this.lbConfirm.Name = "lbConfirm";
            this.lbConfirm.Text = "确认密码";
            // 
            // tbConfirm
            // 
            this.tbConfirm.Location = new Point(120, 92);
            this.tbConfirm.Name = "tbConfirm";
            this.tbConfirm.PasswordChar = '*';
            this.tbConfirm.Size = new Size(230, 25);
            this.tbConfirm.TabIndex = 1;
            // 
            // btnCommit
            // 
            this.btnCommit.Location = new Point(150, 140);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new Size(100, 35);
            this.btnCommit.TabIndex = 2;
            this.btnCommit.Text = "确定";
            this.btnCommit.Click += new EventHandler(this.btnCommit_Click);
            // 
            // ErrorMessage
            // 
            this.ErrorMessage.ForeColor = Color.White;
            this.ErrorMessage.Location = new Point(40, 185);
            this.ErrorMessage.Name = "ErrorMessage";
            this.ErrorMessage.Size = new Size(320, 20);
            this.ErrorMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.ErrorMessage.Visible = false;
            // 
            // FormChangePassword
            // 
            this.ClientSize = new Size(400, 220);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lbConfirm);
            this.Controls.Add(this.tbConfirm);
            this.Controls.Add(this.btnCommit);
            this.Controls.Add(this.ErrorMessage);
            this.Name = "FormChangePassword";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Links a WeChat identity to an existing phone account. The typed phone and password are sent to
 * the sign-in service, and the token from that sign-in signs a second request that binds the
 * OpenId already held in GlobalData.CurrentUser. Only when both calls succeed does the form store
 * the resulting token, user and module list globally and close with OK. Any other outcome keeps it
 * open, with the reason shown in the error label or, for an exception, only in the log.
 */
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using Elite.galnoFen.Common;
using Newtonsoft.Json;
using Serilog;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Forms.Login
{
    /// <summary>
    /// A WeChat scan whose WeChat is bound to no account: the user signs in with phone and
    /// password once, and that account gets the WeChat (GlobalData.CurrentUser.OpenId). OK means
    /// bound and signed in.
    /// </summary>
    public class FormBindPhone : FormBase
    {
        private Label lbTip;
        private Label lbPhone;
        private Label lbPassword;
        private TextBox tbPhone;
        private TextBox tbPassword;
        private UIButton btnBind;
        private UILabel ErrorMessage;

        public FormBindPhone()
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);

            pbMin.Visible = false;
            pbMax.Visible = false;
            lbTitle.Text = "绑定手机号";
            this.Text = lbTitle.Text;
            lbTitle.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            SetTitleLeft();
        }

        /// <summary>
        /// This is async void because it is a click handler, and every failure is caught inside it.
        /// The error label is hidden first so that a message from an earlier attempt does not
        /// linger.
        /// </summary>
        private async void btnBind_Click(object sender, EventArgs e)
        {
            ErrorMessage.Visible = false;
            try
            {
                UserService service = new UserService(MyConfigHelper.GetAppConfig("ServerApi"));
                // The machine's serial number is sent as hardware with both the sign-in and the
                // bind.
                string hardware = new ComputerInfoQuery().GetComputerSerialNo();
                var r = service.Login(new LoginDto
                {
                    Phone = tbPhone.Text.Trim(),
                    Password = tbPassword.Text,
                    hardware = hardware,
                    UnitId = "4028a89e-83446876-0183-4468760f-0000",
                    AgentId = service.GetAgentID()
                });
                // A null response or any HTTP status other than 200 counts as a network failure.
                // The server's own message is read only once the transport has succeeded.
                if (r == null || r.StatusCode != HttpStatusCode.OK)
                {
                    ShowMessage("网络异常，请稍后重试!");
                    return;
                }
                var login = JsonConvert.DeserializeObject<ApiResult<LoginVo>>(r.Content);
                // Anything but C200 shows the server's text and stops before the bind is tried.
                if (login.Code != Code.C200)
                {
                    ShowMessage(login.Message);
                    return;
                }

                // The bind call is signed with the token of the sign-in just made.
                string timeStamp = Tools.GetTimeStamp();
                // OpenId is null when no current user is set, so the WeChat scan must have stored
                // it before this form opens. Phone comes from the sign-in reply, not from the text
                // box.
                var b = await service.BindWeChatAndPhone(new BindWeChatAndPhoneDto
                {
                    WxType = 1,
                    OpenId = GlobalData.CurrentUser?.OpenId,
                    Phone = login.Data.UserInfo.Phone,
                    Timestamp = timeStamp,
                    Sign = Tools.GetSign(timeStamp, login.Data.UserInfo.Phone, login.Data.Token),
                    UnitId = "4028a89e-83446876-0183-4468760f-0000",
                    hardware = hardware,
                    AgentId = service.GetAgentID(),
                    ChildUnitId = login.Data.UserInfo.ChildUnitId
                });
                if (b == null || b.StatusCode != HttpStatusCode.OK)
                {
                    ShowMessage("网络异常，请稍后重试!");
                    return;
                }
                var bind = JsonConvert.DeserializeObject<ApiResult<BindWeChatAndPhoneVo>>(b.Content);
                if (bind.Code == Code.C200)
                {
                    // Token, user and module list each fall back to the sign-in reply or to an
                    // empty list, so a bind reply without them still leaves a usable session.
                    GlobalData.CurrentUserToken = bind.Data.Token ?? login.Data.Token;
                    GlobalData.CurrentUser = bind.Data.UserInfo ?? login.Data.UserInfo;
                    UCLogin.Instance.clientModuleList = bind.Data.clientModuleList ?? new List<ClientModuleVo>();
                    DialogResult = DialogResult.OK;
                }
                else if (bind.Code == Code.C116)
                {
                    ShowMessage("此手机号已经绑定微信，请核对!");
                }
                else
                {
                    ShowMessage(bind.Message);
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as a reply without Data, are only logged, and the error label
                // is left unchanged.
                Log.Error($"FormBindPhone.cs/btnBind_Click() Exception:{ex}");
            }
        }

        private void ShowMessage(string message)
        {
            ErrorMessage.Text = message;
            ErrorMessage.Visible = true;
        }

        private void InitializeComponent()
        {
            this.lbTip = new Label();
            this.lbPhone = new Label();
            this.lbPassword = new Label();
            this.tbPhone = new TextBox();
            this.tbPassword = new TextBox();
            this.btnBind = new UIButton();
            this.ErrorMessage = new UILabel();
            this.SuspendLayout();
            // 
            // lbTip
            // 
            this.lbTip.AutoSize = true;
            this.lbTip.ForeColor = Color.White;
            this.lbTip.Location = new Point(40, 45);
            this.lbTip.Name = "lbTip";
            this.lbTip.Text = "微信未绑定，请输入手机号和密码完成绑定";
            // 
            // lbPhone
            // 
            this.lbPhone.AutoSize = true;
            this.lbPhone.ForeColor = Color.White;
            this.lbPhone.Location = new Point(40, 85);
            this.lbPhone.Name = "lbPhone";
            this.lbPhone.Text = "手机号";
            // 
            // tbPhone
            // 
            this.tbPhone.Location = new Point(110, 82);
            this.tbPhone.MaxLength = 20;
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new Size(240, 25);
            this.tbPhone.TabIndex = 0;
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.ForeColor = Color.White;
            this.lbPassword.Location = new Point(40, 125);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Text = "密码";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new Point(110, 122);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new Size(240, 25);
            this.tbPassword.TabIndex = 1;
            // 
            // btnBind
            // 
            this.btnBind.Location = new Point(150, 165);
            this.btnBind.Name = "btnBind";
            this.btnBind.Size = new Size(100, 35);
            this.btnBind.TabIndex = 2;
            this.btnBind.Text = "绑定";
            this.btnBind.Click += new EventHandler(this.btnBind_Click);
            // 
            // ErrorMessage
            // 
            this.ErrorMessage.ForeColor = Color.White;
            this.ErrorMessage.Location = new Point(40, 210);
            this.ErrorMessage.Name = "ErrorMessage";
            this.ErrorMessage.Size = new Size(320, 20);
            this.ErrorMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.ErrorMessage.Visible = false;
            // 
            // FormBindPhone
            // 
            this.ClientSize = new Size(400, 245);
            this.Controls.Add(this.lbTip);
            this.Controls.Add(this.lbPhone);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.btnBind);
            this.Controls.Add(this.ErrorMessage);
            this.Name = "FormBindPhone";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Signs the user in with phone and password against the remote user service and acts on the result
 * code. Success stores the token and user in GlobalData, updates the remembered credentials,
 * closes FormLogin.Instance with OK, and writes the licensed module list and an offline credential
 * under the capture path. An expired trial offers the upgrade dialog without closing the sign-in
 * window. A device mismatch shows FormTips, and any other code only fills the inline message.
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
    /// Sign-in with phone and password. Instance is the control made last; its clientModuleList
    /// holds the licensed modules of the last sign-in, which the main window reads.
    /// </summary>
    public class UCLogin : UserControl
    {
        public static UCLogin Instance;

        /// <summary>
        /// Starts empty and is reassigned only on a successful sign-in, never to null.
        /// </summary>
        public List<ClientModuleVo> clientModuleList = new List<ClientModuleVo>();

        private Label label4;
        private Label lbPhone;
        private Label lbPassword;
        private TextBox tbPhone;
        private TextBox tbPassword;
        private UICheckBox cbRemember;
        private UIButton btnLogin;
        private UILabel ErrorMessage;

        public UCLogin()
        {
            Instance = this;
            InitializeComponent();
            // The remembered phone and password are the ones GlobalConfig.json keeps.
            if (GlobalConfig.instance.RemeberUser)
            {
                cbRemember.Checked = true;
                tbPhone.Text = GlobalConfig.instance.User;
                tbPassword.Text = GlobalConfig.instance.Password;
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Each attempt starts with the message hidden; an exception leaves it hidden, since it
            // is only logged.
            ErrorMessage.Visible = false;
            try
            {
                UserService service = new UserService(MyConfigHelper.GetAppConfig("ServerApi"));
                // The phone is trimmed, but the password is sent as typed; hardware carries this
                // computer's serial number.
                LoginDto dto = new LoginDto
                {
                    Phone = tbPhone.Text.Trim(),
                    Password = tbPassword.Text,
                    hardware = new ComputerInfoQuery().GetComputerSerialNo(),
                    UnitId = "4028a89e-83446876-0183-4468760f-0000",
                    AgentId = service.GetAgentID()
                };
                var r = service.Login(dto);
                if (r == null || r.StatusCode != HttpStatusCode.OK)
                {
                    ShowMessage("网络异常，请稍后重试!");
                    Log.Error($"UCLogin.cs/btnLogin_Click() Error:{r?.ErrorException?.Message}");
                    return;
                }

                var ret = JsonConvert.DeserializeObject<ApiResult<LoginVo>>(r.Content);
                if (ret.Code == Code.C200)
                {
                    // A null module list from the service becomes an empty list.
                    clientModuleList = ret.Data.clientModuleList ?? new List<ClientModuleVo>();
                    GlobalData.CurrentUserToken = ret.Data.Token;
                    GlobalData.CurrentUser = ret.Data.UserInfo;
                    // When the box is unticked, the remembered phone and password are cleared to
                    // empty strings.
                    GlobalConfig.instance.RemeberUser = cbRemember.Checked;
                    GlobalConfig.instance.User = cbRemember.Checked ? dto.Phone : "";
                    GlobalConfig.instance.Password = cbRemember.Checked ? dto.Password : "";
                    // FormLogin.Instance must already exist. Setting DialogResult closes the modal
                    // login window only after this handler returns, so the module and credential
                    // files below are still written.
                    FormLogin.Instance.DialogResult = DialogResult.OK;

                    // The module list and the offline credential go to the native licence files.
                    string module = JsonConvert.SerializeObject(clientModuleList);
                    LoginProcess.Instance.SetFunctionalModule(GlobalConfig.instance.CapturePath + "\\module.elite", module);
                    Log.Information($"功能模块：{module}！");
                    LoginProcess.Instance.CreateScrip(dto.Phone, dto.Password, GlobalConfig.instance.CapturePath + "\\key.lic");
                }
                else if (ret.Code == Code.UserActive)
                {
                    // Trial over: the sign-in is not completed, the upgrade is offered.
                    ShowMessage(ret.Message);
                    // The token and user are stored only if the upgrade is accepted; the login
                    // window stays open either way.
                    if (MessageForm.Show("系统提示", "您的账号已经过了试用期" + Environment.NewLine + "请升级为正式用户！", "升级") == DialogResult.OK)
                    {
                        GlobalData.CurrentUserToken = ret.Data.Token;
                        GlobalData.CurrentUser = ret.Data.UserInfo;
                        using (FormUserUpgrade_Elite dlg = new FormUserUpgrade_Elite())
                        {
                            dlg.ContactQRUrl = ret.Data.UserInfo.contactQrCode;
                            dlg.ShowDialog();
                        }
                    }
                }
                else if (ret.Code == Code.HardwareIDError)
                {
                    ShowMessage(ret.Message);
                    // Data may be absent for this code; a null URL then leaves the tips picture
                    // empty.
                    FormTips.Show("您当前使用设备与账号绑定的设备不一致，" + Environment.NewLine + "请使用原设备登录或联系管理员解绑!", ret.Data?.UserInfo?.contactQrCode);
                }
                else
                {
                    ShowMessage(ret.Message);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"UCLogin.cs/btnLogin_Click() Exception:{ex}");
            }
        }

        /// <summary>
        /// Inline message under the login button; it stays visible until the next attempt hides it.
        /// </summary>
        private void ShowMessage(string message)
        {
            ErrorMessage.Text = message;
            ErrorMessage.Visible = true;
        }

        private void InitializeComponent()
        {
            this.label4 = new Label();
            this.lbPhone = new Label();
            this.lbPassword = new Label();
            this.tbPhone = new TextBox();
            this.tbPassword = new TextBox();
            this.cbRemember = new UICheckBox();
            this.btnLogin = new UIButton();
            this.ErrorMessage = new UILabel();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(35, 30);
            this.label4.Name = "label4";
            this.label4.Text = "账号密码登录";
            // 
            // lbPhone
            // 
            this.lbPhone.AutoSize = true;
            this.lbPhone.ForeColor = Color.White;
            this.lbPhone.Location = new Point(35, 98);
            this.lbPhone.Name = "lbPhone";
            this.lbPhone.Text = "手机号";
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.ForeColor = Color.White;
            this.lbPassword.Location = new Point(35, 158);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Text = "密码";
            // 
            // tbPhone
            // 
            this.tbPhone.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tbPhone.Location = new Point(35, 118);
            this.tbPhone.MaxLength = 20;
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new Size(220, 29);
            this.tbPhone.TabIndex = 0;
            // 
            // tbPassword
            // 
            this.tbPassword.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tbPassword.Location = new Point(35, 178);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new Size(220, 29);
            this.tbPassword.TabIndex = 1;
            // 
            // cbRemember
            // 
            this.cbRemember.ForeColor = Color.White;
            this.cbRemember.Location = new Point(35, 222);
            this.cbRemember.Name = "cbRemember";
            this.cbRemember.Size = new Size(220, 24);
            this.cbRemember.TabIndex = 2;
            this.cbRemember.Text = "记住密码";
            // 
            // btnLogin
            // 
            this.btnLogin.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnLogin.Location = new Point(35, 260);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(220, 40);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // ErrorMessage
            // 
            this.ErrorMessage.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ErrorMessage.ForeColor = Color.White;
            this.ErrorMessage.Location = new Point(35, 330);
            this.ErrorMessage.Name = "ErrorMessage";
            this.ErrorMessage.Size = new Size(220, 49);
            this.ErrorMessage.TextAlign = ContentAlignment.TopCenter;
            this.ErrorMessage.Visible = false;
            // 
            // UCLogin
            // 
            this.BackColor = Color.FromArgb(34, 37, 43);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbPhone);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.cbRemember);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.ErrorMessage);
            this.Name = "UCLogin";
            this.Size = new Size(290, 454);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

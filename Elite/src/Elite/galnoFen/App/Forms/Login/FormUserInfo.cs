/*
 * Lets the signed-in user see and edit the account held by the remote user service. GetUserInfo
 * must run first: it fetches the account, fills the phone, name, company, colour choice and
 * binding state, and reports failure through a message box. Saving sends the edited fields with a
 * signature built from a fresh timestamp, the phone and the session token. On success it copies
 * them into GlobalData.CurrentUser and closes with OK; otherwise it shows the reason in the inline
 * label and stays open. Binding WeChat runs in its own modal dialog and only updates the labels
 * here.
 */
using Elite.galnoFen.App.Login;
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
    /// The personal centre: the account as the service has it (GetUserInfo, before showing),
    /// name, company and avatar colour to change, and the WeChat binding (FormBindWeChat). OK once
    /// the change is saved; CurrentUser then carries it.
    /// </summary>
    public class FormUserInfo : FormBase
    {
        /// <summary>
        /// The avatar colours in PhotoColor order, as the main window's avatar images.
        /// </summary>
        private static readonly Color[] PhotoColors = { Color.IndianRed, Color.Orange, Color.SeaGreen, Color.DarkCyan, Color.DeepSkyBlue, Color.HotPink };

        private Label lbPhoneTitle;
        private Label lbPhone;
        private Label lbName;
        private Label lbCompany;
        private Label lbPhoto;
        private Label lbWeChatTitle;
        private Label lbWeChat;
        private TextBox tbName;
        private TextBox tbCompany;
        /// <summary>
        /// The index in this array is the colour number saved with the account; each button takes
        /// its colour from PhotoColors at the same index.
        /// </summary>
        private UIRadioButton[] rbPhotos;
        private UIButton btnBindWeChat;
        private UIButton btnCommit;
        private UILabel ErrorMessage;

        public FormUserInfo()
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);

            pbMin.Visible = false;
            pbMax.Visible = false;
            lbTitle.Text = "个人中心";
            this.Text = lbTitle.Text;
            lbTitle.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            SetTitleLeft();
        }

        /// <summary>
        /// Reads the account from the service into the form; false (after saying why) when it
        /// can't.
        /// </summary>
        public bool GetUserInfo()
        {
            // Every failure returns false: a bad HTTP answer or a non-200 result code is shown to
            // the user, while an exception is only logged.
            try
            {
                UserService service = new UserService(MyConfigHelper.GetAppConfig("ServerApi"));
                // The same timestamp goes into both the request and its signature, so the two are
                // computed together.
                string timeStamp = Tools.GetTimeStamp();
                var response = service.GetUserInfo(new GetUserInfoDto
                {
                    Phone = GlobalData.CurrentUser.Phone,
                    Timestamp = timeStamp,
                    Sign = Tools.GetSign(timeStamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                    UnitId = "YOUR_UNIT_ID",
                    AgentId = service.GetAgentID(),
                    ChildUnitId = GlobalData.CurrentUser.ChildUnitId
                });
                if (response == null || response.StatusCode != HttpStatusCode.OK)
                {
                    MessageForm.Show("网络异常，请稍后重试!", false);
                    return false;
                }
                var apiResult = JsonConvert.DeserializeObject<ApiResult<UserInfo>>(response.Content);
                if (apiResult.Code != Code.C200)
                {
                    MessageForm.Show(apiResult.Message, false);
                    return false;
                }

                UserInfo info = apiResult.Data;
                lbPhone.Text = info.Phone;
                tbName.Text = info.Name;
                tbCompany.Text = info.Company;
                // A colour number outside the array falls back to the first button: with six
                // colours, 7 or -1 selects index 0.
                rbPhotos[info.PhotoColor >= 0 && info.PhotoColor < rbPhotos.Length ? info.PhotoColor : 0].Checked = true;
                lbWeChat.Text = string.IsNullOrEmpty(info.OpenId) ? "未绑定" : "已绑定";
                btnBindWeChat.Visible = string.IsNullOrEmpty(info.OpenId);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"FormUserInfo.cs/GetUserInfo() Exception:{ex}");
                return false;
            }
        }

        private void btnBindWeChat_Click(object sender, EventArgs e)
        {
            // The binding dialog is disposed when the block ends; its outcome is read before that
            // and only changes this form's labels.
            using (FormBindWeChat form = new FormBindWeChat())
            {
                form.ShowDialog();
                // IsAccessible is set once the WeChat is bound.
                if (form.IsAccessible)
                {
                    lbWeChat.Text = "已绑定";
                    btnBindWeChat.Visible = false;
                }
            }
        }

        private void btnCommit_Click(object sender, EventArgs e)
        {
            // Only the name is required, and whitespace alone counts as empty; nothing is sent in
            // that case.
            if (tbName.Text.Trim().Length == 0)
            {
                ShowMessage("姓名不能为空!");
                return;
            }
            try
            {
                // Gives -1 if no colour button is ticked, and that value is sent as it is.
                int photoColor = Array.FindIndex(rbPhotos, rb => rb.Checked);
                UserService service = new UserService(MyConfigHelper.GetAppConfig("ServerApi"));
                string timeStamp = Tools.GetTimeStamp();
                var response = service.UpdateUserinfo(new UpdateUserinfoDto
                {
                    Phone = GlobalData.CurrentUser.Phone,
                    Timestamp = timeStamp,
                    Sign = Tools.GetSign(timeStamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                    Name = tbName.Text.Trim(),
                    Company = tbCompany.Text.Trim(),
                    PhotoColor = photoColor,
                    UnitId = "YOUR_UNIT_ID",
                    AgentId = service.GetAgentID(),
                    ChildUnitId = GlobalData.CurrentUser.ChildUnitId
                });
                if (response == null || response.StatusCode != HttpStatusCode.OK)
                {
                    ShowMessage("网络异常，请稍后重试!");
                    Log.Error("FormUserInfo.cs/btnCommit_Click() Error:" + response?.ErrorException?.Message);
                    return;
                }
                var apiResult = JsonConvert.DeserializeObject<ApiResult<UpdateUserInfoVo>>(response.Content);
                if (apiResult.Code != Code.C200)
                {
                    ShowMessage(apiResult.Message);
                    Log.Error("FormUserInfo.cs/btnCommit_Click() Error:" + apiResult.Message);
                    return;
                }

                // The session copy changes only after the service accepts the update, so a failed
                // save leaves CurrentUser as it was; the trimmed texts match what was sent.
                GlobalData.CurrentUser.Name = tbName.Text.Trim();
                GlobalData.CurrentUser.Company = tbCompany.Text.Trim();
                GlobalData.CurrentUser.PhotoColor = photoColor;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // An exception is logged, but nothing is shown and the form stays open.
                Log.Error($"FormUserInfo.cs/btnCommit_Click() Exception:{ex}");
            }
        }

        /// <summary>
        /// Inline error for the save path; nothing here hides it again, and later failures
        /// overwrite its text.
        /// </summary>
        private void ShowMessage(string message)
        {
            ErrorMessage.Text = message;
            ErrorMessage.Visible = true;
        }

        /// <summary>
        /// Builds one white, auto-sized label at the given position.
        /// </summary>
        private static Label NewLabel(string name, string text, int x, int y)
        {
            return new Label { AutoSize = true, ForeColor = Color.White, Location = new Point(x, y), Name = name, Text = text };
        }

        /// <summary>
        /// The colour buttons sit 40 pixels apart from x=120, so the sixth (i=5) starts at 320 and
        /// ends at 350, inside the 420-wide client area. rb is declared inside the loop, so each
        /// CheckedChanged handler marks only its own button. The buttons are added to Controls
        /// inside the loop; the other controls are added in one AddRange at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbPhoneTitle = NewLabel("lbPhoneTitle", "手机号", 40, 55);
            this.lbPhone = NewLabel("lbPhone", "", 120, 55);
            this.lbName = NewLabel("lbName", "姓名", 40, 95);
            this.lbCompany = NewLabel("lbCompany", "公司", 40, 135);
            this.lbPhoto = NewLabel("lbPhoto", "头像颜色", 40, 177);
            this.lbWeChatTitle = NewLabel("lbWeChatTitle", "微信", 40, 222);
            this.lbWeChat = NewLabel("lbWeChat", "", 120, 222);
            this.tbName = new TextBox();
            this.tbCompany = new TextBox();
            this.btnBindWeChat = new UIButton();
            this.btnCommit = new UIButton();
            this.ErrorMessage = new UILabel();
            this.SuspendLayout();
            // 
            // tbName
            // 
            this.tbName.Location = new Point(120, 92);
            this.tbName.MaxLength = 20;
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(240, 25);
            this.tbName.TabIndex = 0;
            // 
            // tbCompany
            // 
            this.tbCompany.Location = new Point(120, 132);
            this.tbCompany.MaxLength = 50;
            this.tbCompany.Name = "tbCompany";
            this.tbCompany.Size = new Size(240, 25);
            this.tbCompany.TabIndex = 1;
            // 
            // rbPhotos: one round button per avatar colour, the chosen one ticked
            // 
            this.rbPhotos = new UIRadioButton[PhotoColors.Length];
            for (int i = 0; i < PhotoColors.Length; i++)
            {
                UIRadioButton rb = new UIRadioButton();
                rb.Appearance = Appearance.Button;
                rb.BackColor = PhotoColors[i];
                rb.FlatStyle = FlatStyle.Flat;
                rb.ForeColor = Color.White;
                rb.Location = new Point(120 + i * 40, 170);
                rb.Name = "rbPhoto" + i;
                rb.Size = new Size(30, 30);
                rb.TextAlign = ContentAlignment.MiddleCenter;
                rb.CheckedChanged += (s, e) => rb.Text = rb.Checked ? "✓" : "";
                this.rbPhotos[i] = rb;
                this.Controls.Add(rb);
            }
            // 
            // btnBindWeChat
            // 
            this.btnBindWeChat.Location = new Point(200, 215);
            this.btnBindWeChat.Name = "btnBindWeChat";
            this.btnBindWeChat.Size = new Size(100, 30);
            this.btnBindWeChat.Text = "绑定微信";
            this.btnBindWeChat.Click += new EventHandler(this.btnBindWeChat_Click);
            // 
            // btnCommit
            // 
            this.btnCommit.Location = new Point(160, 265);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new Size(100, 35);
            this.btnCommit.TabIndex = 2;
            this.btnCommit.Text = "保存";
            this.btnCommit.Click += new EventHandler(this.btnCommit_Click);
            // 
            // ErrorMessage
            // 
            this.ErrorMessage.ForeColor = Color.White;
            this.ErrorMessage.Location = new Point(40, 310);
            this.ErrorMessage.Name = "ErrorMessage";
            this.ErrorMessage.Size = new Size(340, 20);
            this.ErrorMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.ErrorMessage.Visible = false;
            // 
            // FormUserInfo
            // 
            this.ClientSize = new Size(420, 345);
            this.Controls.AddRange(new Control[] { lbPhoneTitle, lbPhone, lbName, tbName, lbCompany, tbCompany, lbPhoto, lbWeChatTitle, lbWeChat, btnBindWeChat, btnCommit, ErrorMessage });
            this.Name = "FormUserInfo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

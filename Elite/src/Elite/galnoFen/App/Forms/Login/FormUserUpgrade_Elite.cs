/*
 * Runs a WeChat payment for the upgrade to a formal account. On load it asks the user service for
 * a pay order, keeps its trade number, draws the returned pay URL as a QR code and starts a
 * two-second timer. Each tick asks whether that order is paid. A paid order sets the current
 * user's type to Normal, raises ChangeText and ends polling; any other answer keeps polling until
 * the form closes. If the order can't be created, the reason is shown and the timer never starts.
 */
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QRCoder;
using Serilog;
using Sunny.UI;
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Forms.Login
{
    /// <summary>
    /// Upgrade to a formal user: opens a WeChat pay order, shows its QR code and asks the service
    /// every two seconds whether it is paid. Once paid the user is formal and ChangeText is
    /// raised; until then the order waits. ContactQRUrl is the seller's contact QR image.
    /// </summary>
    public class FormUserUpgrade_Elite : FormBase
    {
        public string ContactQRUrl { get; set; }

        /// <summary>
        /// Raised when the user has become formal, so the caller can redraw the user's state.
        /// </summary>
        public event Action ChangeText;

        /// <summary>
        /// Set only when the order is created, and the timer starts after it, so every payment
        /// query carries it.
        /// </summary>
        private string outTradeNo;

        private Label lbPay;
        private PictureBox pbPayQRCode;
        private Label lbAmount;
        private UILabel lbStatus;
        private Label lbContact;
        private PictureBox pbContact;
        private Timer payTimer;

        public FormUserUpgrade_Elite()
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);

            pbMin.Visible = false;
            pbMax.Visible = false;
            lbTitle.Text = "升级为正式用户";
            this.Text = lbTitle.Text;
            lbTitle.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            SetTitleLeft();
        }

        /// <summary>
        /// async void: its exceptions are caught and logged here, because nothing awaits the
        /// handler.
        /// </summary>
        private async void FormUserUpgrade_Elite_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ContactQRUrl))
            {
                // Loads the contact picture in the background, so the order request below isn't
                // held up.
                pbContact.LoadAsync(ContactQRUrl);
            }
            try
            {
                UserService service = new UserService(MyConfigHelper.GetAppConfig("ServerApi"));
                string timeStamp = Tools.GetTimeStamp();
                var r = await service.ObtainWechatOrderQRCode(new WechatPayCreateOrderDto
                {
                    Phone = GlobalData.CurrentUser.Phone,
                    Timestamp = timeStamp,
                    Sign = Tools.GetSign(timeStamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                    UnitId = "YOUR_UNIT_ID",
                    AgentId = service.GetAgentID(),
                    ChildUnitId = GlobalData.CurrentUser.ChildUnitId,
                    Type = 1
                });
                if (r == null || r.StatusCode != HttpStatusCode.OK)
                {
                    lbStatus.Text = "网络异常，请稍后重试!";
                    return;
                }
                var ret = JsonConvert.DeserializeObject<ApiResult<WechatPayCreateOrderVo>>(r.Content);
                if (ret.Code != Code.C200)
                {
                    lbStatus.Text = ret.Message;
                    return;
                }

                // Keeps the order number for the payment queries; the amount line below divides by
                // 100.0, so 9900 reads 99.00.
                outTradeNo = ret.Data.OutTradeNo;
                // The amount is in fen.
                lbAmount.Text = $"金额：￥{ret.Data.AmountTotal / 100.0:0.00}    有效期：{ret.Data.deadlineDay}天";
                // Error-correction level Q keeps the code readable with about a quarter of it
                // damaged; GetGraphic draws 10 pixels per module, black on white, with the quiet
                // zone.
                QRCode qrcode = new QRCode(new QRCodeGenerator().CreateQrCode(ret.Data.QrcodeUrl, QRCodeGenerator.ECCLevel.Q));
                pbPayQRCode.Image = qrcode.GetGraphic(10, Color.Black, Color.White, true);
                lbStatus.Text = "请使用微信扫码支付";
                payTimer.Start();
            }
            catch (Exception ex)
            {
                Log.Error($"FormUserUpgrade_Elite.cs/FormUserUpgrade_Elite_Load() Exception:{ex}");
            }
        }

        private async void payTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so no new tick fires while the query is awaited. It restarts at the
            // end, two seconds after the answer, except after success or once the form is
            // disposed.
            payTimer.Stop();
            try
            {
                UserService service = new UserService(MyConfigHelper.GetAppConfig("ServerApi"));
                string timeStamp = Tools.GetTimeStamp();
                var r = await service.GetWechatPayResult(new WechatPayResultDto
                {
                    Phone = GlobalData.CurrentUser.Phone,
                    Timestamp = timeStamp,
                    Sign = Tools.GetSign(timeStamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                    UnitId = "YOUR_UNIT_ID",
                    AgentId = service.GetAgentID(),
                    ChildUnitId = GlobalData.CurrentUser.ChildUnitId,
                    OutTradeNo = outTradeNo
                });
                // The form may have been closed and disposed while the query was pending, and its
                // labels must not be touched then.
                if (IsDisposed)
                {
                    return;
                }
                // A missing or non-OK HTTP answer gives a null ret, which selects the network
                // message below.
                var ret = r != null && r.StatusCode == HttpStatusCode.OK ? JsonConvert.DeserializeObject<ApiResult<JObject>>(r.Content) : null;
                // Only a tradeState of SUCCESS counts as paid; any other state, or missing Data,
                // keeps waiting.
                if (ret != null && ret.Code == Code.C200 && (string)ret.Data?["tradeState"] == "SUCCESS")
                {
                    GlobalData.CurrentUser.Type = (int)EnumUserType.Normal;
                    lbStatus.Text = "支付成功，您已升级为正式用户";
                    ChangeText?.Invoke();
                    // Returning here skips the restart at the end, so polling stops once the order
                    // is paid.
                    return;
                }
                // Not paid (or no answer): the order keeps waiting.
                lbStatus.Text = ret == null ? "网络异常，正在重试…" : "订单未支付，请使用微信扫码支付";
            }
            catch (Exception ex)
            {
                Log.Error($"FormUserUpgrade_Elite.cs/payTimer_Tick() Exception:{ex}");
            }
            // Also reached after an exception, so a failed query is retried on the next tick.
            payTimer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Keeps new ticks from starting after the window closes.
            payTimer.Stop();
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.lbPay = new Label();
            this.pbPayQRCode = new PictureBox();
            this.lbAmount = new Label();
            this.lbStatus = new UILabel();
            this.lbContact = new Label();
            this.pbContact = new PictureBox();
            this.payTimer = new Timer();
            this.SuspendLayout();
            // 
            // lbPay
            // 
            this.lbPay.AutoSize = true;
            this.lbPay.ForeColor = Color.White;
            this.lbPay.Location = new Point(30, 45);
            this.lbPay.Name = "lbPay";
            this.lbPay.Text = "微信扫码支付";
            // 
            // pbPayQRCode
            // 
            this.pbPayQRCode.Location = new Point(30, 70);
            this.pbPayQRCode.Name = "pbPayQRCode";
            this.pbPayQRCode.Size = new Size(200, 200);
            this.pbPayQRCode.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lbAmount
            // 
            this.lbAmount.AutoSize = true;
            this.lbAmount.ForeColor = Color.White;
            this.lbAmount.Location = new Point(30, 280);
            this.lbAmount.Name = "lbAmount";
            // 
            // lbStatus
            // 
            this.lbStatus.ForeColor = Color.White;
            this.lbStatus.Location = new Point(30, 305);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new Size(420, 20);
            this.lbStatus.Text = "正在创建订单…";
            // 
            // lbContact
            // 
            this.lbContact.AutoSize = true;
            this.lbContact.ForeColor = Color.White;
            this.lbContact.Location = new Point(260, 45);
            this.lbContact.Name = "lbContact";
            this.lbContact.Text = "联系客服";
            // 
            // pbContact
            // 
            this.pbContact.Location = new Point(260, 70);
            this.pbContact.Name = "pbContact";
            this.pbContact.Size = new Size(200, 200);
            this.pbContact.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // payTimer
            // 
            this.payTimer.Interval = 2000;
            this.payTimer.Tick += new EventHandler(this.payTimer_Tick);
            // 
            // FormUserUpgrade_Elite
            // 
            this.ClientSize = new Size(490, 340);
            this.Controls.AddRange(new Control[] { lbPay, pbPayQRCode, lbAmount, lbStatus, lbContact, pbContact });
            this.Name = "FormUserUpgrade_Elite";
            this.Load += new EventHandler(this.FormUserUpgrade_Elite_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

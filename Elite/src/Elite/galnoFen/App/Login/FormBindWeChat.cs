/*
 * Shows a QR code for binding a WeChat account to the signed-in user's phone, then polls the
 * server until the code is scanned or expires. GetQRCodeUrl asks the server for a page URL and a
 * state token. It loads that page in a WebBrowser that is never added to the form, and its
 * DocumentCompleted handler redraws the code as a local bitmap. The same call starts
 * GetLoginResultTask, which ticks once a second on a worker thread and passes each check to the UI
 * thread through Invoke; Counter, TaskFlag and Polling are the state the two threads share. A
 * confirmed scan leads to BindWeChatAndPhone, while a timeout or server error greys out the code
 * and shows a refresh button that restarts the whole sequence.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using Elite.galnoFen.Common;
using ImageMagick;
using Newtonsoft.Json;
using QRCoder;
using RestSharp;
using Serilog;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Login
{
    /// <summary>
    /// Takes lbTitle, pbMin, pbMax and SetTitleLeft from FormBase, since this class does not
    /// declare them.
    /// </summary>
    public class FormBindWeChat : FormBase
    {
        /// <summary>
        /// GetQRCodeUrl creates a new one on each call and uses it only to load the server page and
        /// read its QR image; Dispose releases the last one created.
        /// </summary>
        private WebBrowser webBrowser;
        /// <summary>
        /// Number of one-second polling rounds, so a code is polled for about 300 seconds, five
        /// minutes, plus the time each request takes.
        /// </summary>
        private const int Duration = 300;
        private PictureBox pbQRCode;
        private Sunny.UI.UILabel ErrorMessage;
        private PictureBox pbRefresh;
        /// <summary>
        /// Cleared once the scan is confirmed, so the worker loop breaks out instead of polling
        /// again.
        /// </summary>
        private bool TaskFlag = true;
        /// <summary>
        /// Remaining rounds of the current poll. The worker decrements it, and GetWeChatLoginResult
        /// forces it to 0 on expiry or error so the loop ends and the expired code is shown.
        /// </summary>
        private int Counter = 0;
        private bool Polling = false; //A login result request is awaiting its answer
        public FormBindWeChat()
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);

            pbMin.Visible = false;
            pbMax.Visible = false;
            lbTitle.Text = "绑定微信";
            this.Text = lbTitle.Text;
            lbTitle.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))); ;

            SetTitleLeft();
        }

        private void FormBindWeChat_Load(object sender, EventArgs e)
        {
            // Requests the first code as soon as the form loads; pbRefresh_Click repeats the same
            // call.
            GetQRCodeUrl();
        }

        /// <summary>
        /// Declared async void so event handlers can call it, so any exception is caught and logged
        /// here. A null response shows the network message without the refresh button. Only a C200
        /// result starts the browser and the poll; any other code or a non-OK status shows a
        /// message with the refresh button.
        /// </summary>
        private async void GetQRCodeUrl()
        {
            try
            {
                var url = MyConfigHelper.GetAppConfig("ServerApi");
                var service = new UserService(url);

                ComputerInfoQuery computerInfo = new ComputerInfoQuery();
                var AgentId = service.GetAgentID();
                GetQRCodeUrlDto dto = new GetQRCodeUrlDto()
                {
                    wxType = 2,
                    UnitId = "<UNIT_ID>",
                    Hardware = computerInfo.GetComputerSerialNo(),
                    AgentId = AgentId,
                    ChildUnitId = GlobalData.CurrentUser?.ChildUnitId
                };

                RestResponse response = await service.GetQRCodeUrl(dto);
                if (response is null)
                {
                    ErrorMessage.Text = "网络异常，请稍后重试!";
                    ErrorMessage.Visible = true;
                    return;
                }

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    ApiResult<GetQRCodeUrlVo> result = JsonConvert.DeserializeObject<ApiResult<GetQRCodeUrlVo>>(response.Content);

                    if (result.Code == Code.C200)
                    {
                        webBrowser = new WebBrowser();
                        webBrowser.DocumentCompleted += webBrowser1_DocumentCompleted;
                        // Under Mono the WebBrowser has no engine: the page never completes, so no code is drawn
                        // and the poll runs on until the service reports the code expired.
                        webBrowser.Navigate(result.Data.Url);

                        // Polling starts at once, in parallel with the page load, and uses the
                        // state token returned with the URL to tie later result queries to this
                        // code.
                        GetLoginResultTask(Duration, result.Data.State);

                    }
                    else
                    {
                        ErrorMessage.Text = result.Message;
                        ErrorMessage.Visible = true;
                        ShowRefreshButton();
                    }
                }
                else
                {
                    ErrorMessage.Text = "网络异常，请稍后重试!";
                    ErrorMessage.Visible = true;
                    ShowRefreshButton();
                    Log.Error("FormBindWeChat.cs/GetQRCodeUrl() Error:" + response.ErrorException.InnerException.Message);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"FormBindWeChat.cs/GetQRCodeUrl() Exception:{ex}");
            }
        }

        /// <summary>
        /// Runs on the UI thread when the page finishes loading. It checks every img tag for a
        /// class attribute of exactly "qrcode lightBorder" (className is the DOM name of that
        /// attribute). If several match, each one redraws pbQRCode and the last one wins. If none
        /// match, no code appears and only the poll's timeout ends the wait.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                foreach (HtmlElement element in webBrowser.Document.GetElementsByTagName("img"))
                {
                    string clsName = element.GetAttribute("className");
                    if (clsName == "qrcode lightBorder")
                    {
                        string strQRCode = element.GetAttribute("src");
                        // Replaces every occurrence of "qrcode/", so .../qrcode/abc becomes
                        // .../confirm?uuid=abc, the link the new QR code encodes.
                        strQRCode = strQRCode.Replace("qrcode/", "confirm?uuid=");
                        GenerateQRCode(strQRCode);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"FormBindWeChat.cs/webBrowser1_DocumentCompleted() Exception:{ex}");
            }
        }

        /// <summary>
        /// The returned Task is not kept, so the form never waits on it. Each round decrements
        /// Counter, asks the UI thread to check the result and sleeps one second. With a duration
        /// of 300, the loop ends after about five minutes unless TaskFlag is cleared or Counter is
        /// set to 0 first.
        /// </summary>
        private void GetLoginResultTask(int duration, string state)
        {
            Task.Factory.StartNew(() =>
            {
                // Counter is reset from duration on every start, so a refresh begins a full new
                // window.
                Counter = duration;
                while (Counter > 0)
                {
                    Counter--;
                    if (TaskFlag)
                    {
                        // Invoke returns once GetWeChatLoginResult reaches its first await. A round
                        // is skipped while the previous request is still awaiting its answer.
                        this.Invoke(new Action(() =>
                        {
                            if (!Polling)
                            {
                                GetWeChatLoginResult(state);
                            }
                        }));
                    }
                    else { break; }
                    Thread.Sleep(1000);
                }

                // Reached when the rounds run out or when GetWeChatLoginResult sets Counter to 0.
                // A break through TaskFlag normally leaves Counter above 0, so a confirmed scan
                // does not show the expired image.
                if (Counter == 0)
                {
                    // ShowInvalidQRCode changes controls, so it must run on the UI thread.
                    this.Invoke(new Action(() =>
                    {
                        ShowInvalidQRCode();
                    }));
                }

            });
        }

        /// <summary>
        /// Runs on the UI thread through Invoke, and its continuation after the await resumes
        /// there, so control updates and writes to Counter and TaskFlag happen on that thread. C201
        /// stops the poll and binds the returned OpenId. C117 changes nothing, so the next round
        /// asks again. C115 and any other code set Counter to 0 and show a message.
        /// </summary>
        private async void GetWeChatLoginResult(string state)
        {
            // Set before the first await so rounds that fire while this request waits are skipped;
            // the finally clears it even after an exception or an early return.
            Polling = true;
            try
            {
                var service = new UserService(MyConfigHelper.GetAppConfig("ServerApi"));
                var AgentId = service.GetAgentID();

                GetWeChatLoginResultDto dto = new GetWeChatLoginResultDto()
                {
                    State = state,
                    UnitId = "<UNIT_ID>",
                    AgentId = AgentId,
                    ChildUnitId = GlobalData.CurrentUser?.ChildUnitId
                };
                RestResponse response = await service.GetWeChatLoginResult(dto);
                if (response is null)
                {
                    ErrorMessage.Text = "网络异常，请稍后重试!";
                    ErrorMessage.Visible = true;
                    // A null response returns without setting Counter to 0, so the next round
                    // simply asks again.
                    return;
                }

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    ApiResult<GetWeChatLoginResultVo> result
                        = JsonConvert.DeserializeObject<ApiResult<GetWeChatLoginResultVo>>(response.Content);

                    if (result.Code == Code.C201)
                    {
                        // Stops the worker loop before the bind request starts, so no further
                        // result queries are sent.
                        TaskFlag = false;

                        var OpenId = result.Data.UserInfo.OpenId;
                        BindWeChatAndPhone(OpenId);
                    }
                    else if (result.Code == Code.C117)
                    {

                    }
                    else if (result.Code == Code.C115)
                    {
                        // With Counter at 0, the worker's loop test fails after its sleep, and the
                        // worker then greys out the code.
                        Counter = 0;
                        ErrorMessage.Text = "二维码不存在或已过期!";
                        ErrorMessage.Visible = true;
                    }
                    else
                    {
                        Counter = 0;
                        ErrorMessage.Text = result.Message;
                        ErrorMessage.Visible = true;
                    }
                }
                else
                {
                    Counter = 0;
                    ErrorMessage.Text = "网络异常，请稍后重试!";
                    ErrorMessage.Visible = true;
                    Log.Error("FormBindWeChat.cs/GetWeChatLoginResult() Error:" + response.ErrorException.InnerException.Message);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"FormBindWeChat.cs/GetWeChatLoginResult() Exception:{ex}");
            }
            finally
            {
                Polling = false;
            }
        }

        /// <summary>
        /// Draws strCode as a QR bitmap with error correction level Q, 30 pixels per module, green
        /// modules on black and no quiet zone; Zoom mode scales it into the 150x150 box. The
        /// previous image is disposed before the new one is assigned, so repeated draws do not pile
        /// up undisposed bitmaps.
        /// </summary>
        private void GenerateQRCode(string strCode)
        {
            QRCodeGenerator generator = new QRCodeGenerator();

            QRCodeData data = generator.CreateQrCode(strCode, QRCodeGenerator.ECCLevel.Q);
            QRCode qrcode = new QRCode(data);
            Bitmap img = qrcode.GetGraphic(30, Color.FromArgb(58, 174, 137), Color.Black, false);

            pbQRCode.SizeMode = PictureBoxSizeMode.Zoom;
            if (pbQRCode.Image != null)
            {
                pbQRCode.Image.Dispose();
                pbQRCode.Image = null;
            }
            pbQRCode.Image = img;
        }

        /// <summary>
        /// Marks the code as expired by tinting a copy of the current image. The copy is saved as
        /// PNG, colorized toward RGB 188,188,188 at 85 percent with ImageMagick, and read back.
        /// When there is no image, as when the page never produced a code, it only shows the
        /// message and the refresh button.
        /// </summary>
        private void ShowInvalidQRCode()
        {
            try
            {
                if (pbQRCode.Image == null)
                {
                    ShowRefreshButton();
                    ErrorMessage.Text = "二维码已失效";
                    ErrorMessage.Visible = true;
                    return;
                }

                using (MemoryStream mStream = new MemoryStream())
                {
                    using (MemoryStream mStream2 = new MemoryStream())
                    {
                        pbQRCode.Image.Save(mStream, ImageFormat.Png);
                        byte[] bytes = new byte[mStream.Length];
                        bytes = mStream.ToArray();

                        MagickImage image = new MagickImage(bytes);
                        image.Colorize(new MagickColor(188, 188, 188), new Percentage(85));
                        image.Write(mStream2);
                        mStream2.Position = 0;

                        // The old image is disposed only after its bytes have been saved, because
                        // it is the source of the tint.
                        if (pbQRCode.Image != null)
                        {
                            pbQRCode.Image.Dispose();
                            pbQRCode.Image = null;
                        }
                        // GDI+ needs the source stream for as long as an image from FromStream
                        // lives, so the pixels are copied into a new Bitmap before the stream is
                        // disposed.
                        using (Image streamImage = Image.FromStream(mStream2, true))
                        {
                            pbQRCode.Image = new Bitmap(streamImage);
                        }

                        ShowRefreshButton();
                        ErrorMessage.Text = "二维码已失效";
                        ErrorMessage.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"FormBindWeChat.cs/ShowInvalidQRCode() Exception:{ex}");
            }
        }

        /// <summary>
        /// Clears the message and hides the button before asking for a new code; the new poll
        /// restarts Counter from Duration.
        /// </summary>
        private void pbRefresh_Click(object sender, EventArgs e)
        {
            ErrorMessage.Text = string.Empty;
            ErrorMessage.Visible = false;

            pbRefresh.Visible = false;

            GetQRCodeUrl();
        }

        /// <summary>
        /// Reparents the button into pbQRCode so it draws over the code, then centres it there.
        /// With the 150x150 box and the 34x34 button, the location is (58, 58).
        /// </summary>
        private void ShowRefreshButton()
        {
            pbRefresh.Parent = pbQRCode;
            pbRefresh.Location = new Point((pbQRCode.Width - pbRefresh.Width) / 2,
                (pbQRCode.Height - pbRefresh.Height) / 2);
            pbRefresh.Visible = true;
        }

        /// <summary>
        /// Called once the scan is confirmed. The request is signed by Tools.GetSign from a fresh
        /// timestamp, the user's phone and the current token. A C200 result replaces
        /// GlobalData.CurrentUser with the returned user and sets IsAccessible, and C116 reports
        /// that the phone is already bound. CurrentUser is dereferenced without a null check, so a
        /// missing user ends in the catch and is only logged.
        /// </summary>
        private async void BindWeChatAndPhone(string OpenId)
        {
            try
            {
                var timeStamp = Tools.GetTimeStamp();
                var service = new UserService(MyConfigHelper.GetAppConfig("ServerApi"));
                var AgentId = service.GetAgentID();

                BindWeChatAndPhoneDto dto = new BindWeChatAndPhoneDto()
                {
                    WxType = 2,
                    OpenId = OpenId,
                    UnitId = "<UNIT_ID>",
                    Phone = GlobalData.CurrentUser.Phone,
                    Timestamp = timeStamp,
                    Sign = Tools.GetSign(timeStamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                    hardware = new ComputerInfoQuery().GetComputerSerialNo(),
                    AgentId = AgentId,
                    ChildUnitId = GlobalData.CurrentUser.ChildUnitId
                };

                RestResponse response = await service.BindWeChatAndPhone(dto);
                if (response is null)
                {
                    ErrorMessage.Text = "网络异常，请稍后重试!";
                    ErrorMessage.Visible = true;
                    return;
                }

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    ApiResult<BindWeChatAndPhoneVo> result = JsonConvert.DeserializeObject<ApiResult<BindWeChatAndPhoneVo>>(response.Content);

                    if (result.Code == Code.C200)
                    {
                        ErrorMessage.Text = "绑定微信成功!";
                        ErrorMessage.Visible = true;

                        GlobalData.CurrentUser = result.Data.UserInfo;
                        this.IsAccessible = true;
                    }
                    else if (result.Code == Code.C116)
                    {
                        ErrorMessage.Text = "此手机号已经绑定微信，请核对!";
                        ErrorMessage.Visible = true;
                    }
                    else
                    {
                        ErrorMessage.Text = result.Message;
                        ErrorMessage.Visible = true;
                    }
                }
                else
                {
                    ErrorMessage.Text = "网络异常，请稍后重试!";
                    ErrorMessage.Visible = true;
                    Log.Error("FormBindWeChat.cs/BindWeChatAndPhone() Error:" + response.ErrorException.InnerException.Message);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"FormBindWeChat.cs/BindWeChatAndPhone() Exception:{ex}");
            }
        }



        #region Designer

        /// <summary>
        /// Along with the designer components, disposes the WebBrowser created by the most recent
        /// GetQRCodeUrl call, whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (webBrowser != null)
            {
                webBrowser.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer container; stays null because InitializeComponent creates nothing that is added
        /// to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBindWeChat));
            this.pbQRCode = new System.Windows.Forms.PictureBox();
            this.ErrorMessage = new Sunny.UI.UILabel();
            this.pbRefresh = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbQRCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefresh)).BeginInit();
            this.SuspendLayout();
            // 
            // pbQRCode
            // 
            this.pbQRCode.Location = new System.Drawing.Point(125, 76);
            this.pbQRCode.Name = "pbQRCode";
            this.pbQRCode.Size = new System.Drawing.Size(150, 150);
            this.pbQRCode.TabIndex = 21;
            this.pbQRCode.TabStop = false;
            // 
            // ErrorMessage
            // 
            this.ErrorMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ErrorMessage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ErrorMessage.ForeColor = System.Drawing.Color.White;
            this.ErrorMessage.Location = new System.Drawing.Point(59, 239);
            this.ErrorMessage.Name = "ErrorMessage";
            this.ErrorMessage.Size = new System.Drawing.Size(283, 17);
            this.ErrorMessage.Style = Sunny.UI.UIStyle.Custom;
            this.ErrorMessage.StyleCustomMode = true;
            this.ErrorMessage.TabIndex = 83;
            this.ErrorMessage.Text = "Error!";
            this.ErrorMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ErrorMessage.Visible = false;
            this.ErrorMessage.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // pbRefresh
            // 
            this.pbRefresh.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbRefresh.BackColor = System.Drawing.Color.Transparent;
            this.pbRefresh.Image = global::Elite.galnoFen.App.Properties.Resources.Refresh;
            this.pbRefresh.Location = new System.Drawing.Point(355, 95);
            this.pbRefresh.Name = "pbRefresh";
            this.pbRefresh.Size = new System.Drawing.Size(34, 34);
            this.pbRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbRefresh.TabIndex = 84;
            this.pbRefresh.TabStop = false;
            this.pbRefresh.Visible = false;
            this.pbRefresh.Click += new System.EventHandler(this.pbRefresh_Click);
            // 
            // FormBindWeChat
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(401, 302);
            this.Controls.Add(this.pbRefresh);
            this.Controls.Add(this.ErrorMessage);
            this.Controls.Add(this.pbQRCode);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormBindWeChat";
            this.Text = "微信绑定";
            this.Load += new System.EventHandler(this.FormBindWeChat_Load);
            this.Controls.SetChildIndex(this.pbQRCode, 0);
            this.Controls.SetChildIndex(this.ErrorMessage, 0);
            this.Controls.SetChildIndex(this.pbRefresh, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbQRCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefresh)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}

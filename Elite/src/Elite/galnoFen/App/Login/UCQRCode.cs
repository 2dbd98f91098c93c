/*
 * Shows a WeChat login QR code and polls the server about once a second until the scan ends in a
 * login, an error or an expired code. On load it asks the server for a one-time page URL and a
 * state string, loads that page in a WebBrowser, takes the src of the code image from the page,
 * rewrites it and draws a new code locally with QRCoder. At the same time a background loop counts
 * down from Duration and, on the UI thread, sends a login-result request for that state on each
 * tick. Counter and Polling are shared by the loop and the UI-thread handlers: a handler ends the
 * loop by setting Counter to 0, which also greys the code, or to -1, which does not. A failed code
 * request is retried once without any message before an error and the refresh button are shown.
 */
using Elite.galnoFen.App.Forms.Login;
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using Elite.galnoFen.Common;
using Elite.galnoFen.App.Forms;
using ImageMagick;
using Serilog;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using QRCoder;
using Newtonsoft.Json;

namespace Elite.galnoFen.App.Login
{
    public partial class UCQRCode : UserControl
    {
        WebBrowser webBrowser;
        /// <summary>
        /// Written from two threads: the loop decrements it, and the result handler sets 0 or -1.
        /// Any value of 0 or less ends the loop, but only exactly 0 makes the loop show the expired
        /// code.
        /// </summary>
        int Counter = 0; //Wechat QR code scanning countdown
        /// <summary>
        /// At 0 the next failed code request is retried once without a message. It goes back to 0
        /// only on a successful response, so after a failed retry a failed manual refresh shows its
        /// error at once.
        /// </summary>
        int ErrCounter = 0; //HTTP Error counter
        bool Polling = false; //A login result request is awaiting its answer
        /// <summary>
        /// Each tick sleeps 1000 ms and also spends the time of the Invoke call, so 300 ticks last
        /// a little over five minutes.
        /// </summary>
        const int Duration = 300 ; //QR codes are valid for 300 seconds

        /// <summary>
        /// Holds the most recently started loop and is reassigned each time a code URL is obtained.
        /// </summary>
        private Task TaskGetLoginResult;
        /// <summary>
        /// One source serves the control's whole lifetime and is cancelled only in Dispose. The
        /// loop checks it once per tick, and the token given to StartNew only prevents a start that
        /// comes after cancellation.
        /// </summary>
        CancellationTokenSource cts = new CancellationTokenSource();


        public UCQRCode()
        {
            InitializeComponent();
        }

        private void UCQRCode_Load(object sender, EventArgs e)
        {
            // The handle exists by Load, so the loop's IsHandleCreated check passes and its Invoke
            // calls can reach the UI thread.
            GetQRCodeUrl();
        }

        //Get WeChat one-time QR Code URL
        private async void GetQRCodeUrl()
        {
           
            // An exception is only logged, so in that case neither a message nor the refresh
            // button is shown.
            try
            {
                string url = Utility.MyConfigHelper.GetAppConfig("ServerApi");
                UserService UserService = new UserService(url);

                // ChildUnitId is null when no user is logged in yet, because of the
                // null-conditional access.
                GetQRCodeUrlDto dto = new GetQRCodeUrlDto
                {
                    wxType = 1,//1 is windows system
                    UnitId = "4028a89e-83446876-0183-4468760f-0000",//Unit Id should be fixed for now [2022-9-28]
                    Hardware = new ComputerInfoQuery().GetComputerSerialNo(),
                    AgentId = UserService.GetAgentID(),
                    ChildUnitId = Utility.GlobalData.CurrentUser?.ChildUnitId
                };

                // A null result means no response object came back at all; that case is handled
                // apart from an HTTP error status.
                var r = await UserService.GetQRCodeUrl(dto);

                if (r == null)
                {
                    // The first failure sets ErrCounter to 1 and calls the click handler, which
                    // starts GetQRCodeUrl again without awaiting it. If that retry also fails, the
                    // error text and refresh button appear.
                    if(ErrCounter == 0)
                    {
                        ErrCounter ++;
                        pbRefresh_Click(null,null);
                    }
                    else
                    {
                        ErrorMessage.Text = "网络异常，请稍后重试!";
                        ErrorMessage.Visible = true;
                        ShowRefreshButton();
                    }
                }
                else if (r.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    // An HTTP 200 can still carry a failure, so success is decided by the Code
                    // field in the body.
                    var ret = JsonConvert.DeserializeObject<ApiResult<GetQRCodeUrlVo>>(r.Content);
                    if (ret.Code == Code.C200)
                    {
                        // Clears the retry flag, so the next failure after a working code gets its
                        // automatic retry again.
                        ErrCounter = 0;
                        // Each code gets a new browser. Cancelling new windows and retargeting
                        // links keeps the page inside this instance, so DocumentCompleted can read
                        // the image from it.
                        webBrowser = new WebBrowser();
                        webBrowser.AllowWebBrowserDrop = false;
                        webBrowser.WebBrowserShortcutsEnabled = false;
                        webBrowser.IsWebBrowserContextMenuEnabled = false;
                        webBrowser.NewWindow += webBrowser1_NewWindow;
                        webBrowser.DocumentCompleted += webBrowser1_DocumentCompleted;
                        // Under Mono the WebBrowser has no engine: the page never completes, so no code is drawn
                        // and the poll runs on until the service reports the code expired.
                        webBrowser.Navigate(ret.Data.Url);
                        // The state string ties every poll to this code. Polling starts at once,
                        // whether or not the page ever loads.
                        GetLoginResultTask(Duration, ret.Data.State);
                    }
                    else
                    {
                        // Same one-retry pattern as the null case, applied to an error code in the
                        // body.
                        if (ErrCounter == 0)
                        {
                            ErrCounter++;
                            pbRefresh_Click(null, null);
                        }
                        else
                        {
                            ErrorMessage.Text = "服务器通信失败，请稍后重试。";
                            ErrorMessage.Visible = true;
                            ShowRefreshButton();
                        }
                    }
                }
                else
                {
                    if (ErrCounter == 0)
                    {
                        ErrCounter++;
                        pbRefresh_Click(null, null);
                    }
                    else
                    {
                        ErrorMessage.Text = "网络异常，请稍后重试!";
                        ErrorMessage.Visible = true;
                        ShowRefreshButton();
                        // Only the second failure in a row reaches this log line; the silent retry
                        // is not logged.
                        Log.Error($"UCQRCode.cs/GetQRCodeUrl() Error:{r.ErrorException?.InnerException?.Message}");
                    }
                }

            }
            catch (Exception e)
            {
                Log.Error($"UCQRCode.cs/GetQRCodeUrl() Exception:{e}");
            }
        }


        private void webBrowser1_NewWindow(object sender, CancelEventArgs e)
        {
            // Cancelling the event keeps any request for a new window from opening a separate
            // browser window.
            e.Cancel = true;
        }
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // Setting the target to _self makes links and forms navigate in place rather than
                // raise NewWindow.
                foreach (HtmlElement head in webBrowser.Document.Links)
                {
                    head.SetAttribute("target", "_self");
                }
                foreach (HtmlElement head in webBrowser.Document.Forms)
                {
                    head.SetAttribute("target", "_self");
                }
                HtmlElementCollection Imgs = webBrowser.Document.GetElementsByTagName("img");

                foreach (HtmlElement img in Imgs)
                {
                    // In this IE-based control the class attribute is read under the name
                    // className. Only an exact match on both class names picks the image.
                    string qrCode = img.GetAttribute("className");
                    if (qrCode == "qrcode lightBorder")
                    {
                        string src = img.GetAttribute("src");
                        // The image address is turned into a confirm address carrying the same id,
                        // for example ".../qrcode/abc" becomes ".../confirm?uuid=abc". The drawn
                        // code encodes that text.
                        src = src.Replace("qrcode/","confirm?uuid=");
                        GenerateQRCode(src);
                    }
                        
                }
            }
            catch (Exception ex1)
            {
                Log.Error($"UCQRCode.cs/webBrowser1_DocumentCompleted() Exception:{ex1}");
            
            }
        }

        /// <summary>
        /// Runs each time a matching image is found, so a later match replaces the earlier code.
        /// </summary>
        private void GenerateQRCode(string strCode)
        {
            QRCodeGenerator QC = new QRCodeGenerator();  //Creates an instance of the QR Code Generator
            // ECC level Q lets about a quarter of the code be damaged and still be read.
            QRCodeData QCD = QC.CreateQrCode(strCode,    //Assigns the QR Generator to the proper variables
                                                   QRCodeGenerator.ECCLevel.Q);
            QRCode QRcode = new QRCode(QCD);                              //Creates an instance of the QR Code
            // Draws 30 pixels per module, with dark modules green and light modules black, and
            // without a quiet zone. Zoom below scales the large bitmap into the 220x220 box.
            Bitmap QRImage = QRcode.GetGraphic(30, Color.FromArgb(58, 174, 137),Color.Black,false);

            pbQRCode.SizeMode = PictureBoxSizeMode.Zoom;
            // The old bitmap is disposed before it is replaced, so its GDI+ memory is freed now
            // rather than at finalization.
            if (pbQRCode.Image != null)
            {
                pbQRCode.Image.Dispose();
                pbQRCode.Image = null;
            }
            pbQRCode.Image = QRImage;                      //Sets the PictureBox Image property to be the new QR code.
        }

        /// <summary>
        /// The loop runs on a pool thread and blocks it with Sleep. Each tick sends the poll to the
        /// UI thread through Invoke, because the handler updates controls. Exceptions from Invoke,
        /// such as a handle destroyed after the check, are swallowed, and the next tick tries
        /// again.
        /// </summary>
        private void GetLoginResultTask(int duration, string state)
        {
            TaskGetLoginResult = Task.Factory.StartNew(() =>
            {
                // Counter is reset inside the task, so a handler's 0 or -1 from an earlier code
                // does not stop a new loop.
                Counter = duration;
                while (Counter > 0 && !cts.IsCancellationRequested)
                {
                    // Counter is decremented before the poll. With 300 the polls run at values 299
                    // down to 0, which is 300 requests, and the loop then leaves with Counter
                    // equal to 0.
                    Counter--;
                    if (IsHandleCreated)
                    {
                        try
                        {
                            Invoke(new Action(() =>
                            {

                                // GetWeChatLoginResult is async void, so Invoke returns at its
                                // first await. A tick is skipped while the previous poll is still
                                // awaiting its answer.
                                if (!Polling)
                                {
                                    GetWeChatLoginResult(state);
                                }

                            }));
                        }
                        catch { }
                    }
                    Thread.Sleep(1000);
                }

                // Counter is 0 after a full countdown and also when a handler set 0 (login
                // success, trial expired, device mismatch, code expired, other codes, HTTP error).
                // All of these grey the code. Both -1 and cancellation with time left skip this
                // step.
                if (Counter == 0)
                {
                    try
                    {
                        if (IsHandleCreated)
                        {
                            Invoke(new Action(() =>
                            {
                                ShowInvalidQRCode();
                            }));
                        }
                    }
                    catch { }
                }

            }, cts.Token);
        }

        /// <summary>
        /// Runs on the UI thread through Invoke, and its code after the await resumes there too.
        /// Its ret.Code branches decide whether polling goes on (null response, C117, exception) or
        /// is stopped through Counter.
        /// </summary>
        private async void GetWeChatLoginResult(string state)
        {
            // Set before the await, so ticks that arrive while the request is pending skip their
            // poll.
            Polling = true;
            try
            {
                string url = Utility.MyConfigHelper.GetAppConfig("ServerApi");
                UserService UserService = new UserService(url);

                GetWeChatLoginResultDto dto = new GetWeChatLoginResultDto
                {
                    State = state,
                    UnitId = "4028a89e-83446876-0183-4468760f-0000", //Unit Id should be fixed for now [2022-9-28]
                    AgentId = UserService.GetAgentID(),
                    ChildUnitId = Utility.GlobalData.CurrentUser?.ChildUnitId
                };
                var r = await UserService.GetWeChatLoginResult(dto);

                if (r == null)
                {
                    // Counter is left alone here, so polling goes on next tick and this message
                    // stays shown until something else replaces it.
                    ErrorMessage.Text = "网络异常，请稍后重试!";
                    ErrorMessage.Visible = true;
                }
                else if (r.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var ret = JsonConvert.DeserializeObject<ApiResult<GetWeChatLoginResultVo>>(r.Content);
                    if (ret.Code == Code.C200)
                    {
                        if(ret != null)
                        {
                            if(ret.Data!=null)
                            {
                                // The module list is stored both in memory and in module.elite,
                                // and only when the server sent one.
                                if(ret.Data.clientModuleList != null)
                                {
                                    // The module list is kept on the login control and written to
                                    // a file in CapturePath; the licence file below goes to the
                                    // same folder.
                                    UCLogin.Instance.clientModuleList = ret.Data.clientModuleList;
                                    string module = JsonConvert.SerializeObject(ret.Data.clientModuleList);
                                    string moduleFile = GlobalConfig.instance.CapturePath + "\\module.elite";
                                    LoginProcess.Instance.SetFunctionalModule(moduleFile, module);
                                    Log.Information($"功能模块：{module}！");
                                }
                            }
                        }
                        // Setting 0 ends the loop, which then greys the code and shows the refresh
                        // button over the success text.
                        Counter = 0;
                        ErrorMessage.Text = "扫码登陆成功!";
                        ErrorMessage.Visible = true;
                        Utility.GlobalData.CurrentUserToken = ret.Data.Token;
                        Utility.GlobalData.CurrentUser = ret.Data.UserInfo;
                        // Setting DialogResult on the modal login form closes it only after
                        // control returns to its message loop, so the licence file below is still
                        // written.
                        FormLogin.Instance.DialogResult = System.Windows.Forms.DialogResult.OK;
                       //成功过登陆过一次，
                        GlobalConfig.instance.isFirstLogin = false;
                       

                        string file = GlobalConfig.instance.CapturePath + "\\key.lic";
                        // Uses the phone and password from the user info the server just returned.
                        LoginProcess.Instance.CreateScrip(Utility.GlobalData.CurrentUser.Phone, Utility.GlobalData.CurrentUser.Password,file);
                    }
                    else
                    {
                        // Counter is left alone, so the next tick polls the same state again.
                        if (ret.Code == Code.C117)
                        {
                            //Ignore response
                        }
                        else if (ret.Code == Code.C120)
                        {
                            // Using -1 instead of 0 keeps the loop from showing the expired code;
                            // ShowInvalidQRCode is called directly once the bind dialog closes.
                            Counter = -1; //stop countdown
                            ErrorMessage.Text = "微信未绑定!";
                            ErrorMessage.Visible = true;

                            // update account info to local
                            if (Utility.GlobalData.CurrentUser == null)
                            {
                                Utility.GlobalData.CurrentUser = new Business.Vo.UserInfo();
                            }
                            //设置微信账户的OpenId（为了切换账户时候判断用 *20230601）
                            Utility.GlobalData.CurrentUser.OpenId = ret.Data.UserInfo.OpenId;
                            FormBindPhone f1 = new FormBindPhone();
                            // ShowDialog blocks this handler. The loop has already ended, and
                            // Polling stays true until the dialog closes.
                            if (f1.ShowDialog(FormLogin.Instance) == DialogResult.OK)
                            {
                                f1.Dispose();
                                FormLogin.Instance.DialogResult = System.Windows.Forms.DialogResult.OK;//绑定微信
                            }

                            ShowInvalidQRCode(); //invalidate QRcode
                        }
                        else if (ret.Code == Code.UserActive)
                        {
                            Counter = 0;//关闭扫码倒计时 //stop countdown hadle by server.

                            DialogResult result;
                            result = MessageForm.Show("系统提示", "您的账号已经过了试用期" + Environment.NewLine + "请升级为正式用户！", "升级");
                            // The token and phone are stored, and the upgrade dialog opens, only
                            // when the prompt returns OK.
                            if (result == DialogResult.OK)
                            {
                                //update local User token 
                                Utility.GlobalData.CurrentUserToken = ret.Data.Token;
                                if (Utility.GlobalData.CurrentUser == null)
                                {
                                    Utility.GlobalData.CurrentUser = new Business.Vo.UserInfo();
                                }
                                Utility.GlobalData.CurrentUser.Phone = ret.Data.UserInfo.Phone;

                                //升级提示
                                FormUserUpgrade_Elite dlg = new FormUserUpgrade_Elite();
                                dlg.ContactQRUrl = ret.Data.UserInfo.contactQrCode;
                                dlg.ShowDialog();
                            }
                        }
                        else if (ret.Code == Code.HardwareIDError)
                        {
                            // Counter set to 0 greys the code. The contact code stays empty when
                            // the server sent no user info.
                            Counter = 0;
                            string urlContact = "";
                            if(ret.Data.UserInfo != null)
                            {
                                urlContact = ret.Data.UserInfo.contactQrCode;
                            }

                             DialogResult result = FormTips.Show("您当前使用设备与账号绑定的设备不一致，" + Environment.NewLine + "请使用原设备登录或联系管理员解绑!", urlContact);
                        }
                        else if (ret.Code == Code.C115)
                        {
                            Counter = 0;

                            //stop countdown handle by server.
                            ErrorMessage.Text = "二维码不存在或已过期!";
                            ErrorMessage.Visible = true;
                        }
                        else
                        {
                            // Any code not handled above ends polling and shows the server's own
                            // message.
                            Counter = 0;

                            //stop countdown handle by server.
                            ErrorMessage.Text = ret.Message;
                            ErrorMessage.Visible = true;
                        }
                    }
                }
                else
                {
                    // Unlike a null response, a non-OK HTTP status stops polling, and the code is
                    // then greyed.
                    Counter = 0; //stop Countdown
                    ErrorMessage.Text = "网络异常，请稍后重试!";
                    ErrorMessage.Visible = true;
                    Log.Error($"UCQRCode.cs/GetWeChatLoginResult() Error:{r.ErrorException?.InnerException?.Message}");
                }

            }
            catch (Exception e)
            {
                // Counter is not changed, so polling goes on after an exception.
                Log.Error($"UCQRCode.cs/GetWeChatLoginResult() Exception:{e}");
            }
            finally
            {
                // Clearing the flag in finally lets the next tick poll even after an exception or
                // an error code.
                Polling = false;
            }
        }

        /// <summary>
        /// If no code was ever drawn, for example when the page never completed, only the message
        /// and refresh button are shown. Otherwise the code is round-tripped through ImageMagick to
        /// fade it.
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

                using (MemoryStream ms = new MemoryStream())
                {
                    using (MemoryStream PicStream = new MemoryStream())
                    {
                        // The bitmap is saved as PNG so ImageMagick can read it from bytes.
                        pbQRCode.Image.Save(ms, ImageFormat.Png);
                        byte[] buffer = new byte[ms.Length];
                        buffer = ms.ToArray();
                        MagickImage magickImage = new MagickImage(buffer);
                        // Blends every pixel 85% toward light grey, so the old code stays faintly
                        // visible.
                        magickImage.Colorize(new MagickColor(188, 188, 188), new Percentage(85));
                        magickImage.Write(PicStream);
                        // Rewinds the stream so Image.FromStream reads from the start of what was
                        // written.
                        PicStream.Position = 0;

                        if (pbQRCode.Image != null)
                        {
                            pbQRCode.Image.Dispose();
                            pbQRCode.Image = null;
                        }
                        
                        // Image.FromStream needs its stream kept open, so the image is copied into
                        // a new Bitmap that outlives the using block.
                        using (System.Drawing.Image streamImage = System.Drawing.Image.FromStream(PicStream, true))
                        {
                            pbQRCode.Image = new Bitmap(streamImage);
                        }

                        ShowRefreshButton();

                        ErrorMessage.Text = "二维码已失效";
                        ErrorMessage.Visible = true;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error($"UCQRCode.cs/ShowInvalidQRCode() Exception:{e}");
            }
        }

        /// <summary>
        /// Also called directly with null arguments as the automatic retry. It clears the error,
        /// hides the button and requests a new code.
        /// </summary>
        private void pbRefresh_Click(object sender, EventArgs e)
        {
            ErrorMessage.Text = string.Empty;
            ErrorMessage.Visible = false;
            pbRefresh.Visible = false;
            GetQRCodeUrl();
        }

        private void ShowRefreshButton()
        {
            // Moving the button into the picture box lays it over the code. Centred in the 220x220
            // box, the 34x34 button lands at (93, 93).
            pbRefresh.Parent = pbQRCode;
            pbRefresh.Location = new Point((pbQRCode.Width - pbRefresh.Width) / 2, (pbQRCode.Height - pbRefresh.Height) / 2);
            pbRefresh.Visible = true;
        }

        /// <summary>
        /// Downloads and decodes an image on the calling thread. Any failure is logged and gives
        /// null.
        /// </summary>
        public System.Drawing.Image GetImageFromUrl(string url)
        {
            try
            {
                HttpWebRequest webReq = (HttpWebRequest)HttpWebRequest.Create(url);
                WebResponse webRes = webReq.GetResponse();
                Stream stream = webRes.GetResponseStream();
                System.Drawing.Image image = System.Drawing.Image.FromStream(stream);
                return image;
            }
            catch (Exception e)
            {
                Log.Error($"UCQRCode.cs/GetImageFromUrl() Error:{e}");
                return null;
            }
        }
        /// <summary>
        /// Creates the target folder first if it does not exist. Errors are logged, not thrown.
        /// </summary>
        public static void SaveImageToFile(string fileName, System.Drawing.Image image)
        {
            try
            {
                string path = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                image.Save(fileName);
            }
            catch (Exception e)
            {
                Log.Error($"UCQRCode.cs/SaveImageToFile() Error:{e}");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Cancelling first makes the loop exit at its next check. Its IsHandleCreated test
            // guards the ticks in between.
            cts.Cancel();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

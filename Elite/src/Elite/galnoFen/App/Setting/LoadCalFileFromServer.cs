/*
 * Two requests run in sequence: a signed call to the server's calibration API with the current
 * user's phone, a timestamp and a sign built from the timestamp, phone and token, and, if the API
 * answers with code 200, a plain download of the fileUrl it returns. The bytes are written under
 * the name the API gives, and the dialog closes with OK. Every failure shows a message and leaves
 * the dialog open, so the user can retry or cancel.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using Newtonsoft.Json;
using RestSharp;
using Serilog;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Setting
{
    /// <summary>
    /// Asks for a microphone serial number, fetches its calibration curve from the server into
    /// CapturePath\Calibration and closes with OK; GetDownLoadFile() then gives the file's path.
    /// </summary>
    public partial class LoadCalFileFromServer : FormBase
    {
        /// <summary>
        /// Stays empty unless a download reaches the step that names its file, so a caller that
        /// gets OK reads the path that was just written.
        /// </summary>
        private string downLoadFile = "";

        public LoadCalFileFromServer()
        {
            InitializeComponent();
            pbMax.Visible = false;
            pbMin.Visible = false;
            lbTitle.Text = "服务器导入校准文件";
            this.Text = lbTitle.Text;
            lbTitle.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            SetTitleLeft();
        }

        public string GetDownLoadFile()
        {
            return downLoadFile;
        }

        private async void btnDownload_Click(object sender, EventArgs e)
        {
            string sn = tbSerialNo.Text.Trim();
            if (sn == "")
            {
                MessageForm.Show("请输入麦克风序列号！", false);
                return;
            }
            // The button stays disabled across both awaits, so another click, or Enter through
            // AcceptButton, cannot start a second download. The finally block turns it back on for
            // every path, including the early returns.
            btnDownload.Enabled = false;
            try
            {
                // The sign is built from this timestamp, so the same value is sent.
                string timestamp = Tools.GetTimeStamp();
                CalFileDownloadDto dto = new CalFileDownloadDto()
                {
                    phone = GlobalData.CurrentUser.Phone,
                    timestamp = timestamp,
                    sign = Tools.GetSign(timestamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                    unitId = "YOUR_UNIT_ID",
                    childUnitId = GlobalData.CurrentUser.ChildUnitId,
                    sn = sn,
                };
                RestResponse result = await new CalFileDownLoadService(MyConfigHelper.GetAppConfig("ServerApi")).DownLoadCalFile(dto);
                // Failures are checked in two layers: first the HTTP status, then the API's own
                // Code field, whose Message is shown as the server sent it.
                if (result == null || result.StatusCode != HttpStatusCode.OK)
                {
                    MessageForm.Show("网络异常，请稍后重试!");
                    return;
                }
                ApiResult<CalFileDownloadVo> apiResult = JsonConvert.DeserializeObject<ApiResult<CalFileDownloadVo>>(result.Content);
                if (apiResult.Code != Code.C200)
                {
                    MessageForm.Show(apiResult.Message);
                    return;
                }
                // The file comes from the fileUrl in the API reply, fetched with a new RestClient
                // and without the phone, timestamp or sign.
                byte[] data = await new RestClient().DownloadDataAsync(new RestRequest(apiResult.Data.fileUrl));
                if (data == null)
                {
                    MessageForm.Show("校准文件下载失败，请稍后重试!");
                    return;
                }
                string folder = GlobalConfig.instance.CapturePath + "\\Calibration";
                Directory.CreateDirectory(folder);
                // Path.GetFileName keeps only the last part of the server's fileName, so a name
                // such as a/b/x.cal is written as Calibration\x.cal. An existing file of that name
                // is overwritten.
                downLoadFile = folder + "\\" + Path.GetFileName(apiResult.Data.fileName);
                File.WriteAllBytes(downLoadFile, data);
                // DialogResult is set only after WriteAllBytes succeeds. Setting it closes the
                // modal dialog.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception in the parse, download or disk steps, such as a reply that fails
                // to deserialize, ends up here. It is logged with its stack trace and the user
                // sees the generic failure text.
                Log.Error($"LoadCalFileFromServer.cs/btnDownload_Click() Exception:{ex}");
                MessageForm.Show("校准文件下载失败，请稍后重试!");
            }
            finally
            {
                btnDownload.Enabled = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

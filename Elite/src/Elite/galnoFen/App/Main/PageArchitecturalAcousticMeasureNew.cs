/*
 * Lets the user start one of two external measurement programs, first downloading and unpacking it
 * when it is missing or when the server's version check calls for it. Each button handler refuses
 * to act while its download bar is visible or a process of the same name runs, asks
 * DownloadFileService for version info, then either launches the local executable on a background
 * task or hands off to DownloadFile. DownloadFile keeps the paired progress control visible from
 * the start of the download until extraction ends, and that Visible flag is the handler's guard
 * against a second click. Dispose cancels any download still held in the two WebClient fields.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.WebApi;
using Elite.galnoFen.Business.Vo;
using Serilog;
using Sunny.UI;

using System.Net;

namespace Elite.galnoFen.App.Main
{     
    public partial class PageArchitecturalAcousticMeasureNew : UserControl
    {
        /// <summary>
        /// Each field is replaced by a new WebClient on every download start, so only the most
        /// recent client for each program is reachable for cancellation in Dispose.
        /// </summary>
        private System.Net.WebClient spaceMeasureDownload;
        private System.Net.WebClient materialMeasureDownload;

        public PageArchitecturalAcousticMeasureNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A finished download does not start the program: the user clicks again, and this path
        /// re-checks the running process, the server version and the file on disk.
        /// </summary>
        private void btnStartSpaceMeasureApp_Click(object sender, EventArgs e)
        {
            try
            {
                // While the bar is shown a download or extraction for this program is in progress,
                // so the click is ignored rather than starting a second WebClient into the same
                // temp file.
                if (ucDownloadProcess1.Visible) return;
                string ProcessName = "iStentor";
                // The match is by process name without extension, so any running process of that
                // name blocks the launch, not only one started from this page.
                Process[] running = Process.GetProcessesByName(ProcessName);
                if (running.Length > 0)
                {
                    MessageBox.Show("”" + ProcessName + "“正在运行中！请勿重复打开！");
                    return;
                }
                DownloadFileService downloadFileService = new DownloadFileService(MyConfigHelper.GetAppConfig("ServerApi"));
                GetExternalProgramsInfoVo infoVo;
                string msg;
                // When the version query fails, msg is shown as a tip beside the button and
                // nothing is downloaded or launched.
                if (!downloadFileService.GetVersionInfo(ExternalProgramType.SpaceMeasureApp, out infoVo, out msg))
                {
                    UIMessageTip.Show(btnStartSpaceMeasureApp, msg);
                    return;
                }
                // filePath is the folder the archive is extracted into; appPath is the executable
                // expected inside it after extraction.
                string filePath = Path.Combine(GlobalConfig.instance.CapturePath, GlobalConfig.instance.SpaceMeasurePath);
                string appPath = Path.Combine(GlobalConfig.instance.CapturePath, GlobalConfig.instance.SpaceMeasurePath, GlobalConfig.instance.SpaceMeasureAppName);
                if (System.IO.File.Exists(appPath))
                {
                    FileVersionInfo info = FileVersionInfo.GetVersionInfo(appPath);
                    string version = info.FileVersion;
                    // When Tools.CompareVersion returns true for the local FileVersion and the
                    // server version, the installed copy is downloaded again instead of launched.
                    if (Tools.CompareVersion(version, infoVo.Version))
                    {
                        spaceMeasureDownload = new System.Net.WebClient();
                        DownloadFile(infoVo.DownAddress, filePath, sender as Control, ucDownloadProcess1, spaceMeasureDownload);
                        return;
                    }
                    // The process is started and awaited on a thread-pool task, so WaitForExit
                    // blocks that task and not the UI thread.
                    Task.Factory.StartNew(() => 
                    {
                        try
                        {
                            // Seven double-quoted positional values are passed: user id, phone,
                            // name, phone again, email, company and token, in that order.
                            string arguments = "\"" + GlobalData.CurrentUser.Id.ToString() + "\" \"" + GlobalData.CurrentUser.Phone + "\" \"" + GlobalData.CurrentUser.Name + "\" \"" + GlobalData.CurrentUser.Phone + "\" \"" + GlobalData.CurrentUser.Email + "\" \"" + GlobalData.CurrentUser.Company + "\" \"" + GlobalData.CurrentUserToken + "\"";
                            Process process = Process.Start(appPath, arguments);
                            process.WaitForExit();
                        }
                        catch (System.ComponentModel.Win32Exception ex)
                        {
                            // Only a Win32Exception whose NativeErrorCode is 1223 is logged; any
                            // other Win32Exception from Process.Start ends here with no message or
                            // log.
                            if (ex.NativeErrorCode == 1223)
                            {
                                Log.Error(string.Format("PageArchitecturalAcousticMeasure.cs/btnStartSpaceMeasureApp_Click() Exception:{0}{1}", Environment.NewLine, ex));
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            Log.Error(string.Format("PageArchitecturalAcousticMeasure.cs/btnStartSpaceMeasureApp_Click() Exception:{0}{1}", Environment.NewLine, ex));
                        }
                    });
                    return;
                }
                // No executable exists at appPath, so the program is fetched and extracted before
                // it can ever be launched.
                spaceMeasureDownload = new System.Net.WebClient();
                DownloadFile(infoVo.DownAddress, filePath, sender as Control, ucDownloadProcess1, spaceMeasureDownload);
                return;

            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // Exceptions raised before the background task starts land here, such as from the
                // version query or FileVersionInfo; the task's own exceptions are handled inside
                // it.
                if (ex.NativeErrorCode == 1223)
                {
                    Log.Error(string.Format("PageArchitecturalAcousticMeasure.cs/btnStartSpaceMeasureApp_Click() Exception:{0}{1}", Environment.NewLine, ex));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Log.Error(string.Format("PageArchitecturalAcousticMeasure.cs/btnStartSpaceMeasureApp_Click() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }

        /// <summary>
        /// Same flow as the space handler, but it checks the Ecouster process name, uses the
        /// MaterialMeasure config paths and ucDownloadProcess2, and stores its client in
        /// materialMeasureDownload.
        /// </summary>
        private void btnStartMaterialMeasureApp_Click(object sender, EventArgs e)
        {
            try
            {
                if (ucDownloadProcess2.Visible) return;
                string ProcessName = "Ecouster";
                Process[] running = Process.GetProcessesByName(ProcessName);
                if (running.Length > 0)
                {
                    MessageBox.Show("”" + ProcessName + "“正在运行中！请勿重复打开！");
                    return;
                }
                DownloadFileService downloadFileService = new DownloadFileService(MyConfigHelper.GetAppConfig("ServerApi"));
                GetExternalProgramsInfoVo infoVo;
                string msg;
                if (!downloadFileService.GetVersionInfo(ExternalProgramType.MaterialMeasureApp, out infoVo, out msg))
                {
                    UIMessageTip.Show(btnStartMaterialMeasureApp, msg);
                    return;
                }
                string filePath = Path.Combine(GlobalConfig.instance.CapturePath, GlobalConfig.instance.MaterialMeasurePath);
                string appPath = Path.Combine(GlobalConfig.instance.CapturePath, GlobalConfig.instance.MaterialMeasurePath, GlobalConfig.instance.MaterialMeasureAppName);
                if (System.IO.File.Exists(appPath))
                {
                    FileVersionInfo info = FileVersionInfo.GetVersionInfo(appPath);
                    string version = info.FileVersion;
                    // A true result from Tools.CompareVersion triggers a fresh download into the
                    // material folder instead of a launch.
                    if (Tools.CompareVersion(version, infoVo.Version))
                    {
                        materialMeasureDownload = new System.Net.WebClient();
                        DownloadFile(infoVo.DownAddress, filePath, sender as Control, ucDownloadProcess2, materialMeasureDownload);
                        return;
                    }
                    Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            string arguments = "\"" + GlobalData.CurrentUser.Id.ToString() + "\" \"" + GlobalData.CurrentUser.Phone + "\" \"" + GlobalData.CurrentUser.Name + "\" \"" + GlobalData.CurrentUser.Phone + "\" \"" + GlobalData.CurrentUser.Email + "\" \"" + GlobalData.CurrentUser.Company + "\" \"" + GlobalData.CurrentUserToken + "\"";
                            Process process = Process.Start(appPath, arguments);
                            process.WaitForExit();
                        }
                        catch (System.ComponentModel.Win32Exception ex)
                        {
                            if (ex.NativeErrorCode == 1223)
                            {
                                Log.Error(string.Format("PageArchitecturalAcousticMeasure.cs/btnStartMaretialMeasureApp_Click() Exception:{0}{1}", Environment.NewLine, ex));
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            Log.Error(string.Format("PageArchitecturalAcousticMeasure.cs/btnStartMaretialMeasureApp_Click() Exception:{0}{1}", Environment.NewLine, ex));
                        }
                    });
                    return;
                }
                materialMeasureDownload = new System.Net.WebClient();
                DownloadFile(infoVo.DownAddress, filePath, sender as Control, ucDownloadProcess2, materialMeasureDownload);
                return;

            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                if (ex.NativeErrorCode == 1223)
                {
                    Log.Error(string.Format("PageArchitecturalAcousticMeasure.cs/btnStartMaretialMeasureApp_Click() Exception:{0}{1}", Environment.NewLine, ex));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Log.Error(string.Format("PageArchitecturalAcousticMeasure.cs/btnStartMaretialMeasureApp_Click() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }

        /// <param name="Url">文件链接</param>
        /// <param name="SavePath">保存路径</param>
        public async void DownloadFile(string Url, string SavePath, Control control, UCControl.UCDownloadProcess processBar, WebClient web)
        {
            // As an async void method it returns to the click handler at the first await, so the
            // handler's try block never sees these exceptions; this catch is the only handler.
            try
            {
                if (!Directory.Exists(SavePath))
                {
                    Directory.CreateDirectory(SavePath);
                }
                // Init and then Visible = true must happen before the first await, so the click
                // guard sees the bar as visible from then on.
                processBar.Init();
                processBar.Visible = true;
                // The temp archive sits next to the folder, not inside it: for SavePath
                // C:\cap\Space the download goes to C:\cap\Space.tmp.
                string tmp = SavePath + ".tmp";
                await web.DownloadFileTaskAsync(Url, tmp);
                // The bar is set to 100 once the bytes have arrived; the wait stage that follows
                // is shown as extraction.
                processBar.SetStatus("正在解压中，请耐心等候...", 100);
                // The temp archive is extracted into SavePath, and only after that succeeds is it
                // deleted on the next line.
                await Tools.UnZip(tmp, SavePath,true,"");
                File.Delete(tmp);
                // The bar is hidden only after WaitPercentToFull completes, which keeps the click
                // guard active until then.
                await processBar.WaitPercentToFull();
                processBar.Visible = false;
            }
            catch (Exception ex)
            {
                // Hiding the bar on failure clears the click guard, so a later click can start the
                // download again.
                processBar.Visible = false;
                Log.Error(string.Format("PageArchitecturalAcousticMeasure.cs/DownloadFile() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }

        /// <summary>
        /// Any download still running when the page is disposed is cancelled first, which makes the
        /// awaited DownloadFileTaskAsync throw into DownloadFile's catch.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (spaceMeasureDownload != null)
            {
                spaceMeasureDownload.CancelAsync();
            }
            if (materialMeasureDownload != null)
            {
                materialMeasureDownload.CancelAsync();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



    }
}

/*
 * Hosts two buttons that each start an external measuring program, and both follow the same path.
 * A click is ignored while that button's download tip is visible, and refused if a process of that
 * name is already running. Otherwise the server is asked for the current version and download
 * address. Then the package is either downloaded and unzipped into its folder, or the local
 * executable is started with the current user's details as arguments. DownloadFile keeps its
 * WebClient in a field so that disposing the page cancels a running download.
 */
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Common.FilesHelper;
using Sunny.UI;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using Sunny.UI.Win32;
using Elite.galnoFen.Business.WebApi;
using System.Diagnostics.Contracts;
using Elite.galnoFen.Business.Dto;

namespace Elite.galnoFen.App.Main
{
    public partial class PageArchitecturalAcousticMeasure : UserControl
    {
        /// <summary>
        /// Progress overlay for the space measurement button; its Visible flag also serves as that
        /// button's busy flag.
        /// </summary>
        private UCDownloadingTip Tip1 = new UCDownloadingTip();
        /// <summary>
        /// Progress overlay for the material measurement button, used the same way as Tip1.
        /// </summary>
        private UCDownloadingTip Tip2 = new UCDownloadingTip();

        public PageArchitecturalAcousticMeasure()
        {
            InitializeComponent();
            // Lets a download that is still in flight be cancelled when the page is disposed.
            this.Disposed += OnDispose;
            // The tips must start hidden, or the Visible checks in the click handlers would return
            // at once.
            Tip1.Visible = false;
            Tip2.Visible = false;
        }

        #region 空间声学测量
        /// <summary>
        /// 启动空间声学测量应用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartSpaceMeasureApp_Click(object sender, EventArgs e)
        {
            try
            {
                // DownloadFile hides the tip when it finishes or fails, so a visible tip means a
                // download is still running and a second click does nothing.
                if (Tip1.Visible) return;

                string strFile = "iStentor";//外部可执行文件
                // GetProcessesByName matches the name without ".exe", so a running instance with
                // this name blocks a new launch wherever it was started from.
                System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcessesByName(strFile);
                if (ps.Length != 0)
                {
                    MessageBox.Show("”" + strFile + "“" + "正在运行中！请勿重复打开！");
                    return;
                }

                // On success GetVersionInfo fills vo with Version and DownAddress; on failure its
                // err text is shown as a tip next to the button.
                DownloadFileService downloadFile = new DownloadFileService(MyConfigHelper.GetAppConfig("ServerApi"));
                GetExternalProgramsInfoVo vo;
                string err;
                if (!downloadFile.GetVersionInfo(ExternalProgramType.SpaceMeasureApp, out vo, out err))
                {
                    UIMessageTip.Show(btnStartSpaceMeasureApp, err);
                    return;
                }

                // localPath is the folder the package is unzipped into, and appFile is the
                // executable expected inside it.
                string localPath = Path.Combine(GlobalConfig.instance.CapturePath, GlobalConfig.instance.SpaceMeasurePath);
                string appFile = Path.Combine(GlobalConfig.instance.CapturePath, GlobalConfig.instance.SpaceMeasurePath, GlobalConfig.instance.SpaceMeasureAppName);
                if (File.Exists(appFile))
                {
                    //本地文件存在
                    var localInfo = FileVersionInfo.GetVersionInfo(appFile);
                    string localVersion = localInfo.FileVersion;
                    // When Tools.CompareVersion returns true for the local and server versions,
                    // the package is downloaded again into the same folder; otherwise the
                    // installed copy is started.
                    if (Tools.CompareVersion(localVersion, vo.Version))
                    {
                        // DownloadFile is async void and not awaited, so this handler returns at
                        // once. Once the unzip completes, the user clicks again to launch.
                        DownloadFile(vo.DownAddress, localPath, sender as Control, Tip1);
                    }
                    else
                    {
                        // Runs the launch on a pool thread so that WaitForExit blocks that thread
                        // rather than the UI thread.
                        Task.Factory.StartNew(() =>
                        {
                            try
                            {
                                // Arguments go in this order: Id, Phone, Name, Phone, Email,
                                // Company, token. Each is quoted so that spaces or quotes inside a
                                // value keep it as one argument, and changing the order changes
                                // which value lands in each position.
                                string loginInfo = QuoteArg(GlobalData.CurrentUser.Id) + " " + QuoteArg(GlobalData.CurrentUser.Phone) + " " +
                                    QuoteArg(GlobalData.CurrentUser.Name) + " " + QuoteArg(GlobalData.CurrentUser.Phone) + " " + QuoteArg(GlobalData.CurrentUser.Email) + " " +
                                    QuoteArg(GlobalData.CurrentUser.Company) + " " + QuoteArg(GlobalData.CurrentUserToken);
                                Process process = Process.Start(appFile, loginInfo.ToString());
                                process.WaitForExit();
                            }
                            catch (System.ComponentModel.Win32Exception ex)
                            {
                                // Only native error code 1223 is logged; any other Win32Exception
                                // ends the task with nothing shown or logged.
                                if (ex.NativeErrorCode == 1223)
                                {
                                    Serilog.Log.Error($"PageArchitecturalAcousticMeasure.cs/btnStartSpaceMeasureApp_Click() Exception:{Environment.NewLine}{ex}");
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                                Serilog.Log.Error($"PageArchitecturalAcousticMeasure.cs/btnStartSpaceMeasureApp_Click() Exception:{Environment.NewLine}{ex}");
                            }
                        });
                    }
                }
                else
                {
                    //本地文件不存在
                    DownloadFile(vo.DownAddress, localPath, sender as Control, Tip1);
                }
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // The same filter applies to errors raised by the handler itself, such as from the
                // process lookup or the version read.
                if (ex.NativeErrorCode == 1223)
                {
                    Serilog.Log.Error($"PageArchitecturalAcousticMeasure.cs/btnStartSpaceMeasureApp_Click() Exception:{Environment.NewLine}{ex}");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Serilog.Log.Error($"PageArchitecturalAcousticMeasure.cs/btnStartSpaceMeasureApp_Click() Exception:{Environment.NewLine}{ex}");
            }
        }

        /// <summary>
        /// Moves the tip onto the clicked button and centres it using integer division. For
        /// example, a 160x160 button and a 100x40 tip give a location of (30, 60).
        /// </summary>
        private void ShowProgress(Control control, bool visble, UCDownloadingTip uCDownloadingTip)
        {
            uCDownloadingTip.Parent = control;
            uCDownloadingTip.Location = new Point((control.Width - uCDownloadingTip.Width) / 2, (control.Height - uCDownloadingTip.Height) / 2);
            uCDownloadingTip.Visible = visble;
        }

        /// <summary>
        /// Quotes a value following the Windows command-line rule that backslashes count as escapes
        /// only before a quote.
        /// </summary>
        private static string QuoteArg(object value)
        {
            // A null value becomes "", which keeps its argument position.
            string s = value == null ? "" : value.ToString();
            // Each run of backslashes before a quote is doubled and the quote itself is escaped,
            // so a\"b becomes a\\\"b, which parses back to a\"b.
            s = Regex.Replace(s, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled so they cannot escape the closing quote: C:\dir\
            // becomes "C:\dir\\".
            s = Regex.Replace(s, @"(\\+)$", "$1$1");
            return "\"" + s + "\"";
        }
        /// <summary>
        /// Holds the most recently started WebClient for OnDispose; both buttons write to this
        /// field.
        /// </summary>
        WebClient web;
        /// <summary>
        /// Downloads the zip to a temporary file, unzips it into SavePath with Tools.UnZip, and
        /// then deletes the file, updating the tip at each step. Any exception hides the tip and is
        /// logged, which also lets the click handler run again.
        /// </summary>
        public async void DownloadFile(string Url, string SavePath, Control control, UCDownloadingTip tip)
        {
            try
            {
                // Shows the tip first, so the Visible guard already blocks clicks while the
                // directory is being created.
                ShowProgress(control, true, tip);
                if (!Directory.Exists(SavePath))
                {
                    System.IO.Directory.CreateDirectory(SavePath);
                }
                tip.SetTip("开始下载...", true);
                // The temporary file sits beside the folder rather than inside it: ...\App becomes
                // ...\App.tmp.
                string tmp = SavePath + ".tmp";
                using (web = new WebClient())
                {
                    tip.SetTip("下载中...", true);
                    // Started from the UI thread, so the code after each await resumes there and
                    // can update the tip.
                    await web.DownloadFileTaskAsync(Url, tmp);
                    tip.SetTip("解压中...", true);
                    await Tools.UnZip(tmp, SavePath, true, "");
                }
                // Reached only after the unzip has completed.
                File.Delete(tmp);
                tip.SetTip("解压完成...", true);
                ShowProgress(control, false, tip);
            }
            catch (Exception ex)
            {
                // Hiding the tip directly leaves it attached to the button but makes the button
                // clickable again.
                tip.Visible = false;
                Serilog.Log.Error($"PageArchitecturalAcousticMeasure.cs/DownloadFile() Exception:{Environment.NewLine}{ex}");
            }
        }
        private void OnDispose(object sender, EventArgs e)
        {
            if (web != null)
            {
                // CancelAsync makes the awaited download end with an exception, which
                // DownloadFile's catch then handles.
                web.CancelAsync();
            }
        }
        #endregion

        #region 材料声学测量
        /// <summary>
        /// 启动材料声学测量应用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartMaretialMeasureApp_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the space measurement handler but uses Tip2, its own process name, the
                // MaterialMeasure paths and MaterialMeasureApp, so a change to one flow usually
                // needs the same change in the other.
                if (Tip2.Visible) return;

                string strFile = "Ecouster";//外部可执行文件
                System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcessesByName(strFile);
                if (ps.Length != 0)
                {
                    MessageBox.Show("”" + strFile + "“" + "正在运行中！请勿重复打开！");
                    return;
                }

                DownloadFileService downloadFile = new DownloadFileService(MyConfigHelper.GetAppConfig("ServerApi"));
                GetExternalProgramsInfoVo vo;
                string err;
                if (!downloadFile.GetVersionInfo(ExternalProgramType.MaterialMeasureApp, out vo, out err))
                {
                    UIMessageTip.Show(btnStartMaterialMeasureApp, err);
                    return;
                }

                string localPath = Path.Combine(GlobalConfig.instance.CapturePath, GlobalConfig.instance.MaterialMeasurePath);
                string appFile = Path.Combine(GlobalConfig.instance.CapturePath, GlobalConfig.instance.MaterialMeasurePath, GlobalConfig.instance.MaterialMeasureAppName);
                if (File.Exists(appFile))
                {
                    //本地文件存在
                    var localInfo = FileVersionInfo.GetVersionInfo(appFile);
                    string localVersion = localInfo.FileVersion;
                    // A true result here triggers a fresh download into localPath, as in the space
                    // flow.
                    if (Tools.CompareVersion(localVersion, vo.Version))
                    {
                        DownloadFile(vo.DownAddress, localPath, sender as Control, Tip2);
                    }
                    else
                    {
                        Task.Factory.StartNew(() =>
                        {
                            try
                            {
                                // Same argument order and quoting as the space flow.
                                string loginInfo = QuoteArg(GlobalData.CurrentUser.Id) + " " + QuoteArg(GlobalData.CurrentUser.Phone) + " " +
                                    QuoteArg(GlobalData.CurrentUser.Name) + " " + QuoteArg(GlobalData.CurrentUser.Phone) + " " + QuoteArg(GlobalData.CurrentUser.Email) + " " +
                                    QuoteArg(GlobalData.CurrentUser.Company) + " " + QuoteArg(GlobalData.CurrentUserToken);
                                Process process = Process.Start(appFile, loginInfo.ToString());
                                process.WaitForExit();
                            }
                            catch (System.ComponentModel.Win32Exception ex)
                            {
                                // As above, only code 1223 is logged.
                                if (ex.NativeErrorCode == 1223)
                                {
                                    Serilog.Log.Error($"PageArchitecturalAcousticMeasure.cs/btnStartMaretialMeasureApp_Click() Exception:{Environment.NewLine}{ex}");
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                                Serilog.Log.Error($"PageArchitecturalAcousticMeasure.cs/btnStartMaretialMeasureApp_Click() Exception:{Environment.NewLine}{ex}");
                            }
                        });
                    }
                }
                else
                {
                    //本地文件不存在
                    DownloadFile(vo.DownAddress, localPath, sender as Control, Tip2);
                }
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                if (ex.NativeErrorCode == 1223)
                {
                    Serilog.Log.Error($"PageArchitecturalAcousticMeasure.cs/btnStartMaretialMeasureApp_Click() Exception:{Environment.NewLine}{ex}");
                }
            }
            catch (Exception ex)
            {
                // Shows the message and logs the full exception, including the stack trace.
                MessageBox.Show(ex.Message);
                Serilog.Log.Error($"PageArchitecturalAcousticMeasure.cs/btnStartMaretialMeasureApp_Click() Exception:{Environment.NewLine}{ex}");
            }
        }
        #endregion
    }
}

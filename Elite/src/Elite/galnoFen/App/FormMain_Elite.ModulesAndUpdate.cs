/*
 * Handles the main window's module windows, memory trimming, menu navigation and software updates.
 * Each analysis window is a singleton reached through its static Instance, so menu clicks either
 * create and show it or restore and raise the existing one. IsFormClose closes every such window
 * that is open. A timer tick calls ClearMemory. CheckUpdate compares the assembly version with the
 * downloaded update info, and the update button shows the update dialog and closes the main form
 * when the update is accepted.
 */
using AutoUpdate;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.SI;
using Elite.galnoFen.App.SPL;
using Elite.galnoFen.App.SSQE;
using Elite.galnoFen.App.THD;
using Elite.galnoFen.App.RT;
using Elite.galnoFen.App.TF;
using Elite.galnoFen.Common;
using Serilog;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Point = System.Drawing.Point;
using System.Timers;
using Timer = System.Windows.Forms.Timer;
using Label = System.Windows.Forms.Label;
using System.Collections.Concurrent;
using System.Net.NetworkInformation;
using Elite.galnoFen.App.Directivity;


using Elite.galnoFen.App.MicrophoneMeasurement;

namespace Elite.galnoFen.App
{
    /// <summary>
    /// 美丽版主页
    /// </summary>
    public partial class FormMain_Elite : Form
    {
        /// <summary>
        /// Each window is closed only when its static Instance is non-null, so windows that were
        /// never opened are skipped and no new window is created just to close it.
        /// </summary>
        public void IsFormClose()
        {
            //关闭：实时分析频谱界面
            if (FormRTA.Instance != null)
            {
                FormRTA.Instance.Close();
            }

            if (FormTF.Instance != null)
            {
                FormTF.Instance.Close();
            }

            //关闭：噪声界面
            if (SPL.FormSPLNew.Instance != null)
            {
                SPL.FormSPLNew.Instance.Close();
            }
            //噪声界面
            if (Elite.galnoFen.App.SPL.FormSPLNew.Instance != null)
            {
                Elite.galnoFen.App.SPL.FormSPLNew.Instance.Close();
            }

            //指向性界面
            if (FormDirectivity.Instance != null)
            {
                FormDirectivity.Instance.Close();
            }
            //THD界面
            if (Elite.galnoFen.App.THD.FormTHD.Instance != null)
            {
                Elite.galnoFen.App.THD.FormTHD.Instance.Close();
            }
            //关闭：RT界面
            if (Elite.galnoFen.App.RT.FormRT.Instance != null)
            {
                Elite.galnoFen.App.RT.FormRT.Instance.Close();
            }
            //SI界面
            if (Elite.galnoFen.App.SI.FormSI.Instance != null)
            {
                Elite.galnoFen.App.SI.FormSI.Instance.Close();
            }
            //MicrophoneMeasurement界面
            if (Elite.galnoFen.App.MicrophoneMeasurement.MicrophoneMeasurementForm.Instance != null)
            {
                Elite.galnoFen.App.MicrophoneMeasurement.MicrophoneMeasurementForm.Instance.Close();
            }
        }

        /// <summary>
        /// Each tick of the clear timer runs a full collection and working-set trim through
        /// ClearMemory.
        /// </summary>
        private void clearTimer_Tick(object sender, EventArgs e)
        {
            ClearMemory();
        }

        /// <summary>
        /// 清理内存
        /// </summary>
        public static void ClearMemory()
        {
            // Collects first, then waits for pending finalizers, so finalizer cleanup has run
            // before the working-set call below.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            // The working-set call runs only when the platform reports Win32NT; on other platforms
            // only the garbage-collection steps happen.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        #region 菜单按钮点击事件
        /// <summary>
        /// 噪声测量菜单点击事件
        /// </summary>
        private void btnNoise_Click(object sender, EventArgs e)
        {
            // Shows the submenu panel, marks this top-level button as selected, and then loads the
            // submenu named by the literal category string.
            this.tlpFunctionFont.Visible = true;
            ParentButtonSelected(sender, e);
            ShowSonMenu("噪声测量");
        }

        /// <summary>
        /// 声学指标菜单点击事件
        /// </summary>
        private void btnSI_Click(object sender, EventArgs e)
        {
            // No open instance means a new window is built with the constructor flag false;
            // otherwise the existing window is reused so only one stays open.
            if (FormSI.Instance == null)
            {
                FormSI formSIOpen = new FormSI(false);
                formSIOpen.Show();
            }
            else
            {
                // A minimized window is restored first, because BringToFront alone would leave it
                // minimized in the taskbar.
                if (FormSI.Instance.WindowState == FormWindowState.Minimized)
                {
                    FormSI.Instance.WindowState = FormWindowState.Normal;
                }
                FormSI.Instance.BringToFront();
            }
        }

        /// <summary>
        /// 音质评价菜单点击事件
        /// </summary>
        private void btnSSQE_Click(object sender, EventArgs e)
        {
            // Sound-quality evaluation needs a selected sound card, so the click stops with a
            // message and opens nothing when CheckAudioCard(true) returns false.
            if (!CheckAudioCard(true))
            {
                MessageForm.Show("请选择声卡！", false);
                return;
            }

            if (SSQE.FormSSQE.Instance == null)
            {
                SSQE.FormSSQE formSSQE = new SSQE.FormSSQE();
                formSSQE.Show();
            }
            else
            {
                if (SSQE.FormSSQE.Instance.WindowState == FormWindowState.Minimized)
                {
                    SSQE.FormSSQE.Instance.WindowState = FormWindowState.Normal;
                }

                SSQE.FormSSQE.Instance.BringToFront();
            }
        }

        /// <summary>
        /// 电声测量菜单点击事件
        /// </summary>
        private void btnElectronSound_Click(object sender, EventArgs e)
        {
            // Same navigation pattern as the noise button, with the electroacoustic category
            // string.
            this.tlpFunctionFont.Visible = true;
            ParentButtonSelected(sender, e);
            ShowSonMenu("电声测量");
        }

        /// <summary>
        /// 建声测量菜单点击事件
        /// </summary>
        private void btnBuildSound_Click(object sender, EventArgs e)
        {
            this.tlpFunctionFont.Visible = true;
            ParentButtonSelected(sender, e);
            ShowSonMenu("建声测量");
        }
        /// <summary>
        /// 音质评价选择菜单点击事件
        /// </summary>

        private void btnMainSsqe_Click(object sender, EventArgs e)
        {
            this.tlpFunctionFont.Visible = true;
            ParentButtonSelected(sender, e);
            ShowSonMenu("音质评价");
        }
        #endregion

        #region 主页消息提示

        private void updateTimer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 检查是否有更新
        /// </summary>
        /// <returns></returns>
        private bool CheckUpdate()
        {
            // Throws FormatException if AssemblyVersion or the stored version string is not a
            // valid version.
            Version localVer = new Version(this.AssemblyVersion);
            string systemFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sysupdate");
            // Without the sysupdate folder under the base directory, the method reports no update
            // and never loads update info.
            if (!Directory.Exists(systemFolder))
            {
                return false;
            }
            UpdateInfo updateInfo = SystemUpdate.Instance.UpdateInfoLoad();
            if (updateInfo == null)
            {
                return false;
            }
            Version serverVer = new Version(updateInfo.version);

            if (serverVer <= localVer)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region 自动更新页面
        /// <summary>
        /// 升级窗口
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            UpdateInfo updateInfo = Elite.galnoFen.App.SystemUpdate.Instance.UpdateInfoLoad();
            // The dialog opens only when update info loads and IsDownloadOk is non-zero, so a
            // click before a completed download does nothing.
            if (updateInfo != null && updateInfo.IsDownloadOk != 0)
            {
                AutoUpdate.UpdateForm updateForm = new AutoUpdate.UpdateForm();
                // force is cleared on the loaded copy before the dialog receives it.
                updateInfo.force = 0;
                updateForm.SetUpdateInfo(updateInfo);
                // Accepting records IsUpdateFinish = 1 and saves it before the main form closes,
                // so the finished state is stored even though the application exits.
                if (updateForm.ShowDialog() == DialogResult.OK)
                {
                    updateInfo.IsUpdateFinish = 1;
                    Elite.galnoFen.App.SystemUpdate.Instance.UpdateInfoSave(updateInfo);
                    Close();
                }
                else if (updateForm.IsAccessible == false)
                {
                    Close();
                }
                else
                {

                }
            }
        }

        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, not from a
            // finalizer, and the base form is disposed last.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

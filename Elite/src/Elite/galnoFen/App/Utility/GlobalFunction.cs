/*
 * Static helpers for the main window and for processes. One restores and raises the main window if
 * its single instance exists. The other ends every running process with a given name, logging
 * outcomes and failures through Serilog instead of throwing.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace Elite.galnoFen.App.Utility
{
    public class GlobalFunction
    {
        /// <summary>
        /// 打开主页
        /// </summary>
        public static void OpenHome()
        {
            // Instance can be null, for example before the main form exists, and then nothing
            // happens.
            if (FormMain_Elite.Instance != null)
            {
                FormMain_Elite.Instance.BringToFront();

                // BringToFront does not restore a minimized window, so the state is set back to
                // Normal to make it visible.
                if (FormMain_Elite.Instance.WindowState == FormWindowState.Minimized)
                {
                    FormMain_Elite.Instance.WindowState = FormWindowState.Normal;
                }
            }
        }
        /// <summary>
        /// 杀死进程
        /// </summary>
        public static void KillProcess(string processName)
        {
            try
            {
                Process[] myProc = Process.GetProcessesByName(processName);
                if (myProc.Length == 0)
                {
                    Serilog.Log.Information("未找到进程名为 " + processName + " 的进程");
                }
                else
                {
                    foreach (Process proc in myProc)
                    {
                        // Each process has its own try, so a failure such as access denied or an
                        // already-exited process does not stop the rest.
                        try
                        {
                            proc.Kill();
                            // The wait lasts at most 5 seconds and its result is ignored, so the
                            // method can return while a process is still exiting.
                            proc.WaitForExit(5000);
                        }
                        catch (Exception ex)
                        {
                            Serilog.Log.Error($"无法杀死进程 {proc.ProcessName} (ID: {proc.Id}): {ex.Message}");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The outer catch covers failures of the process lookup itself.
                Serilog.Log.Error(string.Format("GlobalFunction.cs/KillProcess Exception:{0}{1}", Environment.NewLine, e));
            }
        }
    }
}

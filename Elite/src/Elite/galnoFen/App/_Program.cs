/*
 * Runs application startup as a fixed sequence: single-instance and 64-bit checks, a redirect for
 * two special assembly names, config and log setup, and cleanup of stale program files chosen by
 * the module name stored in seller.conf. It then renames uninstaller files, replaces shortcuts,
 * installs global exception handlers and the UI style, checks the .NET Framework release and any
 * pending update, and finally shows the login dialog before the main form. Each exit path simply
 * returns from Main. The helpers share the application base directory and the module name read by
 * GetStartFilename.
 */
using AutoUpdate;
using Elite.Common.Controls;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Forms.Login;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Microsoft.Win32;
using Serilog;
using Serilog.Events;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace Elite.galnoFen.App
{
    /// <summary>
    /// Main and its file, registry and shortcut helpers; AssemblyName and AssemblyVersion are read
    /// again from the executing assembly on every access.
    /// </summary>
    static class Program
    {
        [DllImport("Shell32.dll")]
        private static extern int SHChangeNotify(int eventId, int flags, IntPtr item1, IntPtr item2);


        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //判断程序是否启动，如启动则退出个
            Mutex cMutex = new Mutex(true, AssemblyName, out var b); //发布
            // The mutex is named after the assembly and requested as owned; b is false when
            // another process already holds a mutex of that name, so a second launch shows a
            // message and leaves.
            if (!b)
            {
                MessageForm.Show("程序已经启动！", false);
                return;
            }

            if (!Environment.Is64BitOperatingSystem)
            {
                MessageForm.Show("软件不支持32位操作系统！", false);
                return;
            }

            // Under the first special assembly name the process only starts the sibling executable
            // and exits, before the config is read or the logger is configured.
            if (AssemblyName == "谛听声云平台")
            {
                var execFile2 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "谛听声学软件.exe");
                Process.Start(execFile2);
                return;
            }
            else if (AssemblyName == "谛听声学软件")
            {
                //检查是否有声学软件的配置文件
                var execFile_afterCheck = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "谛听声学软件.exe.config");
                // Under the second name, when its own config file is missing but the other
                // module's config exists, the config is copied over first so that the newly
                // started process finds it; failures are ignored and startup continues.
                var execFile2_afterCheck = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "itc声场分析平台.exe.config");
                if (!File.Exists(execFile_afterCheck))
                {
                    if (File.Exists(execFile2_afterCheck))
                    {
                        try
                        {
                            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "itc声场分析平台.exe.config"), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "谛听声学软件.exe.config"), true);
                            var execFile1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AssemblyName + ".exe");
                            Log.Information("运行软件：" + execFile1);
                            Process.Start(execFile1);

                        }
                        catch
                        {
                        }
                    }
                }
                
            }

            //删除更新进行拷贝文件
            string updatePath = AppDomain.CurrentDomain.BaseDirectory + "\\Import\\UpdateCopy1.exe";
            // A copy left behind by an earlier update is deleted at each start.
            if (File.Exists(updatePath))
            {
                File.Delete(updatePath);
            }

            //读取全局配置文件
            GlobalConfig.instance.ReadGlobalConfig();

            #region 日志

            // The capture path is checked before the logger exists, so a MessageBox reports the
            // fallback to the base directory.
            if (!Directory.Exists(GlobalConfig.instance.CapturePath))
            {
                MessageBox.Show("保存文件路径<" + GlobalConfig.instance.CapturePath + ">不存在，恢复默认路径！");
                GlobalConfig.instance.CapturePath = AppDomain.CurrentDomain.BaseDirectory;
            }

            // Two sinks: log.txt receives every event from Debug upward, rolled daily and kept for
            // at most 31 files and 30 days, each file capped at 1073741824 bytes (1024 × 1024 ×
            // 1024); a sub-logger writes only Debug events to Debug.txt, opened with shared set so
            // other processes can write to the same file.
            Log.Logger = new LoggerConfiguration()
            .MinimumLevel.Debug()
            .MinimumLevel.Override("Microsoft", LogEventLevel.Information)
                //将日志写入到文件中
                .WriteTo.File(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "logs/log.txt"), rollingInterval: RollingInterval.Day, retainedFileCountLimit: 31, fileSizeLimitBytes: 1073741824, retainedFileTimeLimit: TimeSpan.FromDays(30))
                .WriteTo.Logger(x => x.Filter.ByIncludingOnly(e => e.Level == LogEventLevel.Debug).WriteTo.File(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "logs/Debug.txt"), rollingInterval: RollingInterval.Day, shared: true, fileSizeLimitBytes: 1073741824))
                .CreateLogger();
            #endregion
            Log.Information(".....");

            #region 遍历文件 把错误文件删掉 guid为软件使用的
            try
            {
                var rootDirectory = AppDomain.CurrentDomain.BaseDirectory;
                System.IO.DirectoryInfo root = new System.IO.DirectoryInfo(Path.Combine(rootDirectory));
                System.IO.FileInfo[] files2 = root.GetFiles();
                // The module name comes from the second line of seller.conf; it falls back to the
                // default platform name when the file is absent or short, and to an empty string
                // on a read error.
                string filename = GetStartFilename(rootDirectory);
                // When the recorded module contains "itc" and does not match this assembly, that
                // module is started and Main returns, so none of the cleanup below runs in this
                // process; filename is used here as a regex pattern.
                if (!Regex.IsMatch(filename, AssemblyName) && Regex.IsMatch(filename, "itc"))
                {
                    try
                    {
                        var execFile1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filename??"");
                        Log.Information("运行软件：" + execFile1);
                        Process.Start(execFile1);
                        return;
                    }
                    catch
                    {
                    }
                }

                Log.Information("运行软件名称：" + filename+"::::"+ AssemblyName);

                // Scans the base directory once and deletes stray .exe, .pdb and .config files;
                // which files are kept depends on their name and on the module name from
                // seller.conf.
                for (int i = 0; i < files2.Length; i++)
                {
                    // Each file has its own try block, so a locked or undeletable file is skipped
                    // and the scan goes on.
                    try
                    {
                        string extension = Path.GetExtension(files2[i].FullName);
                        // Files with any other extension, such as DLLs or data files, are never
                        // touched by this loop.
                        if (extension != ".exe" && extension != ".pdb" && extension != ".config")
                        {
                            continue;
                        }
                        var f = Path.GetFileName(files2[i].FullName);
                        // Anything whose name contains this assembly's name is kept, including the
                        // running executable and its config.
                        if (Regex.IsMatch(f, AssemblyName))
                        {
                            continue;
                        }
                        // Files with "itc" in their names are kept only when they also match the
                        // recorded module name; other "itc" files are deleted.
                        if (Regex.IsMatch(f, "itc"))
                        {
                            if (Regex.IsMatch(f, filename))
                            {
                                continue;
                            }
                            Log.Information("删除软件名称：" + f);
                            File.Delete(files2[i].FullName);
                        }
                        else if (Regex.IsMatch(f, "vos2dt"))
                        {
                            continue;
                        }
                        else if (Regex.IsMatch(f, "谛听声学软件"))
                        {
                            // Files with the acoustics-software name are deleted only when the
                            // recorded module is an "itc" one, and kept otherwise.
                            if (Regex.IsMatch(f, AssemblyName))
                            {
                                continue;
                            }
                            if (Regex.IsMatch(filename, "itc"))
                            {
                                Log.Information("删除软件名称：" + f);
                                File.Delete(files2[i].FullName);
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (Regex.IsMatch(f, "谛听声云平台"))
                        {
                            if (Regex.IsMatch(f, filename))
                            {
                                continue;
                            }
                            Log.Information("删除软件名称：" + f);
                            //删除文件guid模块原有的文件
                            File.Delete(files2[i].FullName);
                        }
                        else if (Regex.IsMatch(f, "卸载"))
                        {

                        }
                        else if (Regex.IsMatch(f, "unins"))
                        {

                        }
                        else if (Regex.IsMatch(f, "net472"))
                        {

                        }
                        else if (Regex.IsMatch(f, "谛听声学软件"))
                        {

                        }
                        else
                        {
                            // Any other .exe, .pdb or .config file that none of the branches above
                            // keeps is deleted.
                            Log.Information("删除软件名称：" + f);
                            //删除文件guid模块原有的文件
                            File.Delete(files2[i].FullName);
                        }
                    }
                    catch
                    {
                    }
                }
                // Both helpers scan the directory again after the deletions; an exception anywhere
                // in this region is written to the Debug log and startup continues.
                ChannegeUnload(rootDirectory, filename);
                ChangeShortcuts(filename);
            }
            catch (Exception ex)
            {
                Log.Debug(ex.ToString());
            }
            #endregion

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The handlers and the CatchException mode must be set before any form is created;
            // CatchException routes UI-thread exceptions to UIThreadException, while the AppDomain
            // handler covers exceptions on other threads.
            Application.ThreadException += new ThreadExceptionEventHandler(UIThreadException);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // The style defaults are set before the login form, the first form Main creates.
            StyleSet.SetStyle1();


            // Example: Release 461814 maps to 4.7.2, and 4.7.2 > 4.7.2 is false, so startup
            // continues; a missing or lower Release gives 0.0 or an older version and stops here.
            Version winversion = new Version("4.7.2");
            Version framework = GetFrameworkVersion();
            if (winversion > framework)
            {
                var dl = MessageForm.Show("系统提示", "软件运行需要“.NET Framework4.7”及以上版本，请点击确认安装！", "确认");
                if (dl == DialogResult.OK)
                {
                    Process process = new Process();
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.FileName = "net472.exe";      // 设置要启动的应用程序
                    process.StartInfo.CreateNoWindow = true;
                    process.Start();
                }
                // Main returns whether or not the installer was started, so the application must
                // be launched again after installing.
                return;//退出
            }

            var updateInfo = CheckUpdate();
            if (updateInfo != null)
            {
                var rootDirectory = AppDomain.CurrentDomain.BaseDirectory;
                var rootpath = Path.GetPathRoot(rootDirectory);
                // freespace is in GB and is multiplied by 1024 to compare with fileSize, which the
                // message shows in MB; for example 2.5 GB becomes 2560, so a 3000 MB package
                // aborts. When no drive matches the root, freespace is 0, so any package size of 0
                // or more aborts.
                var freespace = GetHardDiskFreeSpace(rootpath);
                //判断大小够不够
                if (updateInfo.fileSize >= freespace * 1024)
                {
                    MessageForm.Show("可用空间不足……，当前空间" + freespace.ToString("f2") + @"GB，升级包空间" + updateInfo.fileSize.ToString("f2") + @"MB，您可清除不常用的资料来腾出空间，再升级~", false);
                    return;
                }

                // An IsDownloadOk of 0 skips the update dialog and goes straight to login; any
                // other value shows UpdateForm.
                switch (updateInfo.IsDownloadOk)
                {
                    case 0: break;
                    default:
                        var form = new UpdateForm();
                        form.SetUpdateInfo(updateInfo);
                        // On OK the update is marked finished and saved, so CheckUpdate returns
                        // null at the next start, and Main exits without logging in.
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            updateInfo.IsUpdateFinish = 1;
                            SystemUpdate.Instance.UpdateInfoSave(updateInfo);
                            return;
                        }
                        else
                        {
                            // When the dialog is not confirmed, startup goes on to login only if
                            // the form's IsAccessible is true.
                            if (!form.IsAccessible)
                            {
                                return;
                            }
                        }
                        break;
                }
            }

            // The main form runs only after the login dialog returns OK; the global config is
            // written back at that point, before hot keys are set up.
            FormLogin loginform = new FormLogin();
            loginform.ShowDialog();

            if (loginform.DialogResult == DialogResult.OK)
            {
                loginform.Dispose();
                GlobalConfig.instance.WriteGlobalConfig();
                HotKeyHelper.Init();
                Application.Run(new FormMain_Elite());
            }
            else
                loginform.Dispose();
            // Keeps the mutex reachable until Main ends, so it is not collected early during the
            // long Application.Run, which would let a second instance start.
            GC.KeepAlive(cMutex);
        }
        /// <summary>
        /// 需要换算
        /// </summary>
        /// <param name="str_HardDiskName"></param>
        /// <returns></returns>
        static float GetHardDiskFreeSpace(string str_HardDiskName)
        {
            // Returns 0 when no drive's Name equals the argument; for example a root of "D:\" from
            // Path.GetPathRoot matches the DriveInfo named "D:\".
            float hardDiskFreeSpace = 0;
            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();

            foreach (System.IO.DriveInfo drive in drives)
            {
                if (drive.Name == str_HardDiskName)
                {
                    //GB
                    hardDiskFreeSpace = drive.TotalFreeSpace * 1.0f / (1024 * 1024 * 1024);
                }
            }
            return hardDiskFreeSpace;
        }

        /// <summary>
        /// 检查系统是否有更新
        /// </summary>
        static UpdateInfo CheckUpdate()
        {
            Version version1 = new Version(AssemblyVersion);
            var updatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sysupdate");
            // No pending update is reported when the sysupdate folder is missing, nothing was
            // saved, or the saved update is already marked finished.
            if (!Directory.Exists(updatePath))
                return null;//不存在目录直接返回

            UpdateInfo update = SystemUpdate.Instance.UpdateInfoLoad();
            if (update == null)
                return null;
            if (update.IsUpdateFinish == 1)
                return null;

            Version version = new Version(update.version);
            if (version <= version1)
                return null;

            return update;
        }
        //修改卸载
        static void ChannegeUnload(string path, string filename)
        {
            // Exactly one uninstaller named with the plain prefix is left. When vos2dt.config is
            // present the "vos" variant takes the plain name, for the platform or an empty module
            // name the "dt" variant does, and otherwise both variants are deleted.
            string filename1 = Path.Combine(path, "vos2dt.config");
            if (File.Exists(filename1))
            {
                System.IO.DirectoryInfo root = new System.IO.DirectoryInfo(Path.Combine(path));
                System.IO.FileInfo[] files2 = root.GetFiles();
                List<string> unload = new List<string>();
                bool flagvosunload = false;
                for (int i = 0; i < files2.Length; i++)
                {
                    var f = Path.GetFileName(files2[i].FullName);
                    if (Regex.IsMatch(f, "卸载"))
                    {
                        unload.Add(files2[i].FullName);
                    }
                    if (Regex.IsMatch(f, "卸载vos"))
                    {
                        flagvosunload = true;
                    }
                }

                // Without a "vos" variant in the directory nothing is changed, so the existing
                // plain-named file survives.
                if (flagvosunload == false)
                {
                    return;
                }

                // The deletions run before the rename because File.Move throws when the
                // destination already exists.
                foreach (string a in unload)
                {
                    var n1 = Path.GetFileNameWithoutExtension(a);
                    if (n1 == "卸载")
                    {
                        File.Delete(a);
                    }
                    else if (n1 == "卸载dt")
                    {
                        File.Delete(a);
                    }
                }
                foreach (string a in unload)
                {
                    var n1 = Path.GetFileNameWithoutExtension(a);
                    if (n1 == "卸载vos")
                    {
                        // The extension is kept; for example the "vos" variant with .exe is
                        // renamed to the plain prefix with .exe.
                        var str = Path.Combine(Path.GetDirectoryName(a), "卸载" + Path.GetExtension(a));
                        File.Move(a, str);
                    }
                }
            }
            else if ((filename == "" || Regex.IsMatch(filename, "谛听声云平台")))
            {
                System.IO.DirectoryInfo root = new System.IO.DirectoryInfo(Path.Combine(path));
                System.IO.FileInfo[] files2 = root.GetFiles();
                List<string> unload = new List<string>();
                bool flagvosunload = false;
                for (int i = 0; i < files2.Length; i++)
                {
                    var f = Path.GetFileName(files2[i].FullName);
                    if (Regex.IsMatch(f, "卸载"))
                    {
                        unload.Add(files2[i].FullName);
                    }
                    if (Regex.IsMatch(f, "卸载dt"))
                    {
                        flagvosunload = true;
                    }
                }

                // The same steps as the vos2dt.config branch, with the "dt" variant in place of
                // the "vos" one.
                if (flagvosunload == false)
                {
                    return;
                }

                foreach (string a in unload)
                {
                    var n1 = Path.GetFileNameWithoutExtension(a);
                    if (n1 == "卸载")
                    {
                        File.Delete(a);
                    }
                    else if (n1 == "卸载vos")
                    {
                        File.Delete(a);
                    }
                }
                foreach (string a in unload)
                {
                    var n1 = Path.GetFileNameWithoutExtension(a);
                    if (n1 == "卸载dt")
                    {
                        var str = Path.Combine(Path.GetDirectoryName(a), "卸载" + Path.GetExtension(a));
                        File.Move(a, str);
                    }
                }
            }
            else
            {
                // For any other module only the two suffixed variants are deleted, and a
                // plain-named uninstaller is left as it is.
                System.IO.DirectoryInfo root = new System.IO.DirectoryInfo(Path.Combine(path));
                System.IO.FileInfo[] files2 = root.GetFiles();
                List<string> unload = new List<string>();
                for (int i = 0; i < files2.Length; i++)
                {
                    var f = Path.GetFileName(files2[i].FullName);
                    if (Regex.IsMatch(f, "卸载vos"))
                    {
                        File.Delete(files2[i].FullName);
                    }
                    else if (Regex.IsMatch(f, "卸载dt"))
                    {
                        File.Delete(files2[i].FullName);
                    }
                }
            }
        }
        //修改快捷方式
        static void ChangeShortcuts(string filename)
        {
            // Acts only when the module name is empty or matches the platform name; it replaces
            // platform shortcuts with shortcuts to the acoustics executable.
            if (filename == "" || Regex.IsMatch(filename, "谛听声云平台"))
            {
                string desktop = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDesktopDirectory);
                var execFile1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "谛听声学软件.exe");
                string path = Path.Combine(desktop, "谛听声云平台.lnk");
                // Example paths: a platform shortcut on the common desktop is deleted and replaced
                // there. If an acoustics shortcut is already there, the shell is notified,
                // seller.conf is written, and the method returns early, so the Start-menu step is
                // skipped. Otherwise a platform shortcut on the user's desktop is replaced there,
                // and failing all of these a new one is made on the common desktop.
                if (File.Exists(path))
                {
                    File.Delete(path);
                    Thread.Sleep(500);
                }
                else
                {
                    path = Path.Combine(desktop, "谛听声学软件.lnk");
                    if (!File.Exists(path))
                    {
                        desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        path = Path.Combine(desktop, "谛听声云平台.lnk");
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                            Thread.Sleep(500);
                        }
                        else
                        {
                            desktop = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDesktopDirectory);
                        }
                    }
                    else
                    {
                        SHChangeNotify(0x8000000, 0x1000, IntPtr.Zero, IntPtr.Zero);
                        WriteStartFilename(AppDomain.CurrentDomain.BaseDirectory);
                        return;
                    }
                }
                // desktop now names whichever folder the checks above settled on, and the new
                // shortcut points at the acoustics executable in the base directory.
                path = Path.Combine(desktop, "谛听声学软件.lnk");
                var shell = new IWshRuntimeLibrary.WshShell();
                var shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(path);
                shortcut.Description = "谛听声学软件";
                shortcut.TargetPath = execFile1;
                shortcut.Save();


                //开始目录
                string startMenu = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonStartMenu);
                string startprogram = Path.Combine(startMenu, "Programs");
                // The Start-menu Programs folder gets the same swap: the old platform shortcut is
                // deleted if present, and a new acoustics shortcut is always written.
                string outstartname = Path.Combine(startMenu, "Programs", "谛听声云平台.lnk");
                if (File.Exists(outstartname))
                {
                    File.Delete(outstartname);
                    Thread.Sleep(500);
                }
                path = Path.Combine(startprogram, "谛听声学软件.lnk");
                var shell2 = new IWshRuntimeLibrary.WshShell();
                var shortcut2 = (IWshRuntimeLibrary.IWshShortcut)shell2.CreateShortcut(path);
                shortcut2.Description = "谛听声学软件";
                shortcut2.TargetPath = execFile1;
                shortcut2.Save();


                // Records the acoustics executable as the module in seller.conf, so the next
                // start's GetStartFilename returns it and this branch no longer runs.
                WriteStartFilename(AppDomain.CurrentDomain.BaseDirectory);

                // The same notification as the early-return path, sent after all shortcut changes
                // so the shell picks them up.
                SHChangeNotify(0x8000000, 0x1000, IntPtr.Zero, IntPtr.Zero);
            }
        }
        /// <summary>
        /// 获取配置文件名称--模块
        /// </summary>
        /// <returns></returns>
        static string GetStartFilename(string path)
        {
            try
            {
                // seller.conf is read as GB2312 text, and its second line holds the module name
                // that the startup logic in Main uses.
                string filename = Path.Combine(path, "seller.conf");
                if (!File.Exists(filename))
                {
                    return "谛听声云平台";
                }

                var lines = File.ReadAllLines(filename, Encoding.GetEncoding("gb2312"));
                if (lines.Length <= 1)
                {
                    return "谛听声云平台";
                }
                else
                {
                    // The second line is returned as it stands, without trimming or checking, and
                    // is later used as a regex pattern.
                    return lines[1];
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 写入文件名称
        /// </summary>
        /// <param name="path"></param>
        static void WriteStartFilename(string path)
        {
            string filename = Path.Combine(path, "seller.conf");
            if (!File.Exists(filename))
            {
                // The empty file is created and closed first; WriteAllLines then overwrites it
                // with the two lines.
                FileStream fs1 = new FileStream(filename, FileMode.CreateNew);
                fs1.Close();
                string[] str1 = new string[2];
                str1[0] = "0";
                str1[1] = "谛听声学软件.exe";
                File.WriteAllLines(filename, str1, Encoding.GetEncoding("gb2312"));
            }
            else
            {
                var lines = File.ReadAllLines(filename, Encoding.GetEncoding("gb2312"));
                // Each case ends with at least two lines and the acoustics executable name on the
                // second: an empty file gets "0" as its first line, a one-line file keeps its
                // line, and any longer file keeps all other lines unchanged.
                if (lines.Length == 0)
                {
                    string[] str1 = new string[2];
                    str1[0] = "0";
                    str1[1] = "谛听声学软件.exe";
                    File.WriteAllLines(filename, str1, Encoding.GetEncoding("gb2312"));
                }
                else if (lines.Length == 1)
                {
                    string[] str1 = new string[2];
                    str1[0] = lines[0];
                    str1[1] = "谛听声学软件.exe";
                    File.WriteAllLines(filename, str1, Encoding.GetEncoding("gb2312"));
                }
                else
                {
                    lines[1] = "谛听声学软件.exe";
                    File.WriteAllLines(filename, lines, Encoding.GetEncoding("gb2312"));
                }
            }
        }

        /// <summary>
        /// 获取框架版本
        /// </summary>
        /// <returns></returns>
        static Version GetFrameworkVersion()
        {
            // The Release value is read through the 32-bit registry view of HKLM, and each
            // threshold below maps it to the lowest .NET Framework version that has that release
            // number.
            string registrykey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";
            Version result = new Version(0, 0);
            try
            {
                using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(registrykey))
                {
                    int releaseKey = 0;
                    // When the key or value is missing, or the value is not an Int32, the result
                    // is 0.0, which is lower than any version.
                    if (key?.GetValue("Release") is Int32 value)
                        releaseKey = value;
                    else
                        return result;

                    if (releaseKey >= 528040)
                        return new Version(4, 8);
                    if (releaseKey >= 461808)
                        return new Version(4, 7, 2);
                    if (releaseKey >= 461308)
                        return new Version(4, 7, 1);
                    if (releaseKey >= 460798)
                        return new Version(4, 7);
                    if (releaseKey >= 394802)
                        return new Version(4, 6, 2);
                    if (releaseKey >= 394254)
                        return new Version(4, 6, 1);
                    if (releaseKey >= 393295)
                        return new Version(4, 6);
                    if (releaseKey >= 379893)
                        return new Version(4, 5, 2);
                    if (releaseKey >= 378675)
                        return new Version(4, 5, 1);
                    if (releaseKey >= 378389)
                        return new Version(4, 5);
                }
            }
            catch (Exception)
            {
            }
            // Reached when Release is below the lowest threshold or reading the registry throws,
            // so both cases give 0.0.
            return new Version(0, 0);
        }

        /// <summary>
        /// 获取当前程序集的名称
        /// </summary>
        public static string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
        public static string AssemblyName
        {
            get
            {
                // The assembly name serves as the mutex name, as a regex pattern in the file
                // cleanup, and in the comparisons with the two special names.
                return Assembly.GetExecutingAssembly().GetName().Name;
            }
        }
        /// <summary>
        /// winform 全局异常处理
        /// </summary>
        private static void UIThreadException(object sender, ThreadExceptionEventArgs t)
        {
            // Logs the message, source and stack trace of the UI-thread exception at Information
            // level, then ends the message loop, so the application does not continue after the
            // error.
            try
            {
                Log.Information("UIThreadException() Exception.Message:" + t.Exception.Message);//错误信息
                Log.Information("UIThreadException() Exception.Source：" + t.Exception.Source);//发生异常的原因
                Log.Information("UIThreadException() Exception.StackTrace：" + t.Exception.StackTrace);//堆栈信息

                //此方法会提示未处置的异常
                Application.Exit();

                //1.这种捕获方法，缺点是程序发生异常后，程序无法继续运行将直接退出。
                //2.此处还可以添加异常捕获事件处理程序，用来记录详细的异常日志，以及在产生异常时友好的提示客户
            }
            catch (Exception ex)
            {
                Log.Information("Exception.Message:" + ex.Message);
                Log.Information("Exception.StackTrace：" + t.Exception.Message + Environment.NewLine + t.Exception.StackTrace);
                Log.Information("不可恢复的Windows窗体异常，应用程序将退出！");
                Application.Exit();
            }

        }

        /// <summary>
        ///处理未捕获的异常窗口异常
        /// </summary>
        /// <param name="sender">有关事件的源</param>
        /// <param name="e">包含事件数据</param>       
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // ExceptionObject is only cast with as, and any failure while logging falls to the
                // catch block, which logs what it can and also exits.
                Exception ex = e.ExceptionObject as Exception; //错误信息
                Log.Information("CurrentDomain_UnhandledException() Exception.Message:" + ex.Message);
                Log.Information("CurrentDomain_UnhandledException() Exception.Source：" + ex.Source);
                Log.Information("CurrentDomain_UnhandledException() Exception.StackTrace：" + ex.StackTrace);
                Application.Exit();
            }
            catch (Exception exc)
            {
                Log.Information(exc.Message);
                Log.Information((e.ExceptionObject as Exception).Message + Environment.NewLine);
                Log.Information("不可恢复的非Windows窗体线程异常，应用程序将退出！");
                Application.Exit();
            }
        }
    }

    /// <summary>
    /// 统一设置样式
    /// </summary>
    public class StyleSet
    {
        /// <summary>
        /// Sets static UIDefaultStyle colours and cell styles with no other logic; the tabs use the
        /// same start and end colour, so they show no gradient, and data-grid rows alternate
        /// between white and light grey.
        /// </summary>
        public static void SetStyle1()
        {
            UIDefaultStyle.ButtonBaseColor = Color.FromArgb(231, 231, 231);
            UIDefaultStyle.ButtonBorderColor = Color.FromArgb(132, 132, 132);

            UIDefaultStyle.FormBackColor = Color.FromArgb(247, 247, 247);
            UIDefaultStyle.TabColorStart = Color.FromArgb(77, 83, 97);
            UIDefaultStyle.TabColorEnd = Color.FromArgb(77, 83, 97);
            UIDefaultStyle.TabBorderColor = Color.FromArgb(132, 132, 132);

            UIDefaultStyle.TabSelectedBorderColor = Color.FromArgb(132, 132, 132);
            UIDefaultStyle.TabSelectedColorStart = Color.FromArgb(33, 128, 98);
            UIDefaultStyle.TabSelectedColorEnd = Color.FromArgb(33, 128, 98);
            UIDefaultStyle.TabSelectedColor = Color.FromArgb(255, 255, 255);

            UIDefaultStyle.GridborderColor = Color.FromArgb(132, 132, 132);
            UIDefaultStyle.HeaderborderColor = Color.FromArgb(132, 132, 132);


            UIDefaultStyle.DataGridColorStart = Color.FromArgb(247, 247, 247);
            UIDefaultStyle.DataGridColorEnd = Color.FromArgb(201, 201, 201);

            UIDefaultStyle.DataGridColumnHeadersDefaultCellStyleColor = Color.FromArgb(132, 132, 132);
            UIDefaultStyle.DataGridDefaultCellStyle = new DataGridViewCellStyle
            {
                BackColor = Color.FromArgb(255, 255, 255)
            };
            UIDefaultStyle.DataGridAlternatingRowsDefaultCellStyle = new DataGridViewCellStyle
            {
                BackColor = Color.FromArgb(247, 247, 247)
            };
        }
    }
}

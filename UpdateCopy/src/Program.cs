/*
 * Applies a staged update: it searches below the parent of its own folder for a directory named
 * update, moves that directory's contents into the parent folder, and then starts the program
 * chosen by seller.conf. Main drives the steps in order: hide the console, locate the update
 * folder with GetNewPath, pause, merge it with Copy, remove the emptied folder, and pick the
 * executable with GetStartFilename. Copy moves each file by copying and then deleting it, so
 * anything that failed to copy stays in the update tree. Many paths are built by plain string
 * concatenation onto a folder path that ends in a backslash.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace UpdateCopy
{
    internal class Program
    {
        /// <summary>
        /// Win32 imports that Main uses to hide its own console window: FindWindow looks the window
        /// up by title, and ShowWindow with 0 hides it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        private static extern bool ShowWindow(IntPtr hWnd, uint nCmdShow);
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Copies every file under path into target, overwriting, then deletes the source file even
        /// when it was one of the skipped names; a file whose copy failed is kept so the update can
        /// be retried.
        /// </summary>
        static void Copy(string path, string target)
        {
            DirectoryInfo sourceDir = new DirectoryInfo(path);
            if (!Directory.Exists(target))
            {
                Directory.CreateDirectory(target);
            }

            FileInfo[] files = sourceDir.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
                try
                {

                    string filename = Path.GetFileName(files[i].FullName);
                    // These four names are never written to the target, so existing target files
                    // with these names keep their contents.
                    if (filename == "UpdateCopy.exe" || filename == "GlobalConfig.json" || filename == "seller.conf"
                        || filename == "dtBack.png")
                    {
                        Log.Instance.Save($"跳过复制文件《{filename}》");
                    }
                    else
                    {
                        try
                        {
                            // Overwrite is true, so a staged file replaces the installed file of
                            // the same name.
                            files[i].CopyTo(target + "\\" + filename, true);
                            if (Path.GetExtension(files[i].FullName) == ".exe")
                                Log.Instance.Save($"拷贝文件《{filename}》");
                        }
                        catch (Exception ex)
                        {
                            Log.Instance.Save($"拷贝文件《{filename}》失败,原因：{ex.Message}");
                            continue;
                        }
                    }

                    // The existence check guards against the file having gone since GetFiles
                    // listed it.
                    if (File.Exists(files[i].FullName))
                    {
                        if (Path.GetExtension(files[i].FullName) == ".exe")
                            Log.Instance.Save($"删除文件《{filename}》");
                        File.Delete(files[i].FullName);
                    }

                }
                catch (Exception ex)
                {
                    // A failure while deleting lands here and is only logged, and the loop moves
                    // on to the next file.
                    Log.Instance.Save($"拷贝文件失败：{ex.Message}");
                }
            }

            DirectoryInfo[] dirs = sourceDir.GetDirectories();
            for (int i = 0; i < dirs.Length; i++)
            {
                try
                {
                    string dirpath = dirs[i].FullName;
                    string targetDirpath = target + "\\" + Path.GetFileName(dirpath);
                    // Recurses with the matching subfolder of target, which the call creates when
                    // needed, so the folder tree keeps its shape.
                    Copy(dirpath, targetDirpath);
                    if (Directory.Exists(dirpath))
                    {
                        // The delete is non-recursive, so it only succeeds when the recursive call
                        // emptied the folder. An exception from a folder that still holds kept
                        // files is swallowed, so the remaining folders are still processed.
                        Directory.Delete(dirpath);
                    }
                }
                catch { }
            }
        }

        static string GetStartFilename(string path)
        {
            var configpath = Path.Combine(path, "seller.conf");
            if (!File.Exists(configpath))
                return "谛听声学软件.exe";
            // The file is read as GB2312 text and only its second line (index 1) matters. A
            // missing file, or one with a single line, falls back to the default name.
            var lines = File.ReadAllLines(configpath, Encoding.GetEncoding("gb2312"));
            if (lines.Length <= 1)
                return "谛听声学软件.exe";

            Log.Instance.Save($"开始文件名称：<{lines[1]}>");

            // A substring match, so any second line containing "prisatro" selects the other
            // edition.
            if (Regex.IsMatch(lines[1], "prisatro"))
                return "itc声场分析平台.exe";
            else
                return "谛听声学软件.exe";
        }

        /// <summary>
        /// Collects the .config files in the parent of path whose names contain 谛听. With two or
        /// more, it deletes the one named after the start program plus .config and renames another
        /// match to that name. Matches are compared as built strings, so path must end in a
        /// separator: for example, C:\App\bin\ gives C:\App\bin\..\谛听声学软件.exe.config.
        /// </summary>
        static void ChangeConfigFilename(string path)
        {
            var startfilename = GetStartFilename(path);
            if (startfilename == "")
                return;

            var startPath = path + "..\\" + startfilename + ".config";
            DirectoryInfo installDir = new DirectoryInfo(Path.Combine(path, ".."));
            FileInfo[] installFiles = installDir.GetFiles();

            List<string> filenames = new List<string>();
            for (int i = 0; i < installFiles.Length; i++)
            {
                if (Path.GetExtension(installFiles[i].FullName) != ".config") continue;
                string filename = Path.GetFileName(installFiles[i].FullName);
                if (Regex.IsMatch(filename, "谛听"))
                {
                    filename = path + "..\\" + filename;
                    filenames.Add(filename);
                }
            }

            // Zero or one match leaves nothing to reconcile.
            if (filenames.Count <= 1)
                return;

            foreach (var item in filenames)
            {
                if (item == startPath)
                {
                    if (File.Exists(startPath))
                    {
                        File.Delete(startPath);
                        break;
                    }
                }
            }

            // The existence check keeps File.Move from throwing on an existing target. After one
            // move the method returns, and any further matches stay in place.
            foreach (var item in filenames)
            {
                if (item != startPath)
                {
                    if (!File.Exists(startPath))
                    {
                        File.Move(item, startPath);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Looks in the parent of path for an .exe whose name contains 谛听. Returns the path the
        /// program should be started from, and renames a gathered match to the configured start
        /// name when more than one was gathered.
        /// </summary>
        static string ChangeExeFilename(string path)
        {
            var startfilename = GetStartFilename(path);
            Log.Instance.Save($"开始文件名称：<{startfilename}>");

            var startPath = path + "..\\" + startfilename;
            DirectoryInfo installDir = new DirectoryInfo(Path.Combine(path, ".."));
            FileInfo[] installFiles = installDir.GetFiles();
            List<string> filenames = new List<string>();
            for (int i = 0; i < installFiles.Length; i++)
            {
                if (Path.GetExtension(installFiles[i].FullName) != ".exe") continue;
                string filename = Path.GetFileName(installFiles[i].FullName);
                Log.Instance.Save($"exe文件名称：<{filename}>");
                if (Regex.IsMatch(filename, "谛听"))
                {
                    // With a configured name, the match is stored as a full path built from path.
                    // Otherwise startPath becomes the bare matched file name.
                    if (startfilename != "")
                    {
                        startPath = path + "..\\" + startfilename;

                        filename = path + "..\\" + filename;

                        filenames.Add(filename);
                    }
                    else
                        startPath = filename;

                    Log.Instance.Save($"exe文件名称：<{filename}>");
                    // Stops at the first matching executable in enumeration order.
                    break;
                }
            }

            if (filenames.Count <= 1)
                return startPath;

            startPath = path + "..\\" + startfilename;

            foreach (var item in filenames)
            {
                if (item == startPath)
                {
                    if (File.Exists(startPath))
                    {
                        File.Delete(startPath);
                        break;
                    }
                }
            }

            foreach (var item in filenames)
            {
                if (item != startPath)
                {
                    if (!File.Exists(startPath))
                    {
                        File.Move(item, startPath);
                        break;
                    }
                }
            }

            return startPath;
        }

        /// <summary>
        /// Depth-first search for the first folder named exactly update below path, not counting
        /// path itself, and returns null if there is none. Enumeration order decides which match
        /// wins when there are several, and folders that throw, such as on denied access, are
        /// skipped.
        /// </summary>
        static string GetNewPath(string path)
        {
            DirectoryInfo sourceDir = new DirectoryInfo(path);
            DirectoryInfo[] dirs = sourceDir.GetDirectories();
            for (int i = 0; i < dirs.Length; i++)
            {
                try
                {
                    string dirpath = dirs[i].FullName;
                    if (Path.GetFileName(dirpath) == "update")
                    {
                        Log.Instance.Save($"更新目录：{dirpath}");
                        return dirpath;
                    }

                    string npath = GetNewPath(dirpath);
                    if (npath == null) continue;
                    return npath;
                }
                catch { continue; }
            }
            return null;
        }

        static void Main(string[] args)
        {
            Console.Title = "UpdateCopy";
            // Finds the console by the title just set, so the title must be assigned first.
            var consoleHandle = FindWindow(null, Console.Title);
            if (consoleHandle != IntPtr.Zero)
            {
                ShowWindow(consoleHandle, 0);
            }

            // The install root is one level above the updater's folder. The trailing ..\ lets
            // later code append names directly.
            string sourcePath = AppDomain.CurrentDomain.BaseDirectory + "..\\";

            // The search starts at the install root, so it also walks into the updater's own
            // folder.
            string path = GetNewPath(sourcePath);
            Log.Instance.Save($"更新目录：{path}");
            if (path == null)
                return;

            Log.Instance.Save($"更新目录：{sourcePath}");

            if (!Directory.Exists(path))
            {
                Log.Instance.Save($"路径<{path}>不存在！");
                return;
            }

            // Pauses for one second before copying. Any file still locked at copy time fails, is
            // logged and stays in the update folder.
            Thread.Sleep(1000);
            Copy(path, sourcePath);

            Log.Instance.Save("文件复制成功！");

            // The delete is non-recursive, so it only succeeds when Copy emptied the update tree.
            // Otherwise the failure is logged and the leftover files remain; the log line after
            // the catch is written in both cases.
            try
            {
                Directory.Delete(path);
            }
            catch (Exception ex)
            {
                Log.Instance.Save($"删除路径<{path}>失败，原因:{ex.Message}");
            }

            Log.Instance.Save($"删除路径<{path}>");

            // Reads seller.conf from the install root. Copy never overwrites that file, so the
            // choice comes from the existing installation.
            string filename = GetStartFilename(sourcePath);
            // Resolved, so the started program's folder is the install root and not Import.
            string startPath = Path.GetFullPath(Path.Combine(sourcePath, filename));

            Log.Instance.Save($"开始文件<{startPath}>");

            if (File.Exists(startPath))
            {
                Process.Start(startPath);
            }
            else
            {
                Log.Instance.Save($"开始文件<{startPath}>不存在");
                // When the configured executable is missing, VOS.exe in the same install root is
                // tried. If that is missing too, nothing is started.
                startPath = AppDomain.CurrentDomain.BaseDirectory + "..\\VOS.exe";
                if (File.Exists(startPath))
                    Process.Start(startPath);
            }
        }
    }
}

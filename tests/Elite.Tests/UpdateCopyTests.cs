/*
 * Runs the separately built UpdateCopy program under Mono against throwaway install folders.
 * MakeInstall lays out an Import folder, an update folder with new files and a nested file, and a
 * local GlobalConfig.json that must survive. It also adds an optional seller.conf and two
 * executable shell scripts. RunUpdateCopy starts the program and waits for one script to record
 * how it was launched. The three tests check the copied tree, a copy that fails, and which script
 * gets started.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace Elite.Tests
{
    public class UpdateCopyTests
    {
        // Lays out an install folder with UpdateCopy in Import and an update folder, the way the
        // program hands over, then runs UpdateCopy under Mono as the start command does.
        static string MakeInstall(string sellerLine2)
        {
            string root = Path.Combine(Path.GetTempPath(), "uc" + Guid.NewGuid().ToString("N"));
            string import = Path.Combine(root, "Import");
            Directory.CreateDirectory(Path.Combine(root, "update", "sub"));
            Directory.CreateDirectory(import);
            // The three files come from the test output folder, so they must be built beside the
            // tests.
            foreach (var f in new[] { "UpdateCopy.exe", "UpdateCopy.exe.config", "libelitewin32.so" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(import, f));
            File.WriteAllText(Path.Combine(root, "update", "a.txt"), "new");
            File.WriteAllText(Path.Combine(root, "update", "sub", "b.txt"), "sub");
            File.WriteAllText(Path.Combine(root, "update", "GlobalConfig.json"), "{}");
            // The install's own GlobalConfig.json differs from the update's "{}", which lets the
            // first test see that it is not overwritten.
            File.WriteAllText(Path.Combine(root, "GlobalConfig.json"), "{\"keep\":1}");
            if (sellerLine2 != null)
                File.WriteAllText(Path.Combine(root, "seller.conf"), "seller\r\n" + sellerLine2 + "\r\n", Encoding.GetEncoding("gb2312"));
            // The started programs are scripts that leave the path they were started by: the one in
            // the install folder, so that the program finds its libraries beside it.
            foreach (var exe in new[] { "谛听声学软件.exe", "itc声场分析平台.exe" })
            {
                string p = Path.Combine(root, "update", exe);
                // $0 is the path the script was started by, written to started.txt in the script's
                // own folder, so the file lands in root once the scripts have been moved there.
                File.WriteAllText(p, "#!/bin/sh\necho \"$0\" > \"$(dirname \"$0\")/started.txt\"\n");
                // Waiting for chmod keeps the script from being used before it is executable.
                Process.Start("chmod", "+x \"" + p + "\"").WaitForExit();
            }
            return root;
        }

        static void RunUpdateCopy(string root)
        {
            var psi = new ProcessStartInfo("mono", "UpdateCopy.exe")
            {
                WorkingDirectory = Path.Combine(root, "Import"),
                UseShellExecute = false
            };
            // Mono's drive setting drops drive letters from Windows-style paths.
            psi.EnvironmentVariables["MONO_IOMAP"] = "drive";
            using (var p = Process.Start(psi))
                Assert.True(p.WaitForExit(30000));
            // The started script can finish after UpdateCopy exits, so this waits up to 50 × 100
            // ms = 5 s and asserts nothing itself.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(root, "started.txt")); i++)
                Thread.Sleep(100);
        }

        [Fact]
        public void MovesUpdateOverInstallAndStartsProgramNamedBySellerConf()
        {
            string root = MakeInstall("prisatro edition");
            RunUpdateCopy(root);

            Assert.Equal("new", File.ReadAllText(Path.Combine(root, "a.txt")));
            Assert.Equal("sub", File.ReadAllText(Path.Combine(root, "sub", "b.txt")));
            Assert.Equal("{\"keep\":1}", File.ReadAllText(Path.Combine(root, "GlobalConfig.json")));
            Assert.False(Directory.Exists(Path.Combine(root, "update")));
            Assert.Contains("文件复制成功", File.ReadAllText(Path.Combine(root, "Import", "日志.log")));
            Assert.Equal(Path.Combine(root, "itc声场分析平台.exe"), File.ReadAllText(Path.Combine(root, "started.txt")).Trim());
        }

        [Fact]
        public void AFileThatCannotBeCopiedStaysInTheUpdateFolder()
        {
            string root = MakeInstall(null);
            // A folder where the file goes makes its copy fail, as a locked file does.
            Directory.CreateDirectory(Path.Combine(root, "a.txt", "a.txt"));
            RunUpdateCopy(root);
            Assert.Equal("new", File.ReadAllText(Path.Combine(root, "update", "a.txt")));
            Assert.Equal("sub", File.ReadAllText(Path.Combine(root, "sub", "b.txt")));
        }

        [Fact]
        public void WithoutSellerConfStartsTheDefaultEdition()
        {
            string root = MakeInstall(null);
            RunUpdateCopy(root);
            // With no seller.conf, the first script is the one started.
            Assert.Equal(Path.Combine(root, "谛听声学软件.exe"), File.ReadAllText(Path.Combine(root, "started.txt")).Trim());
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace Elite.Tests
{
    /// <summary>
    /// Starts the program as a user does, from an install folder of its own, and works its
    /// windows with the keyboard and mouse (xdotool) on the test display.
    /// </summary>
    [Collection(ProgramServerFixture.Collection)]
    public class ProgramTests
    {
        // The program gets a display of its own, so that no window of another test takes the keys.
        static readonly string Display = ":" + new Random().Next(200, 400);

        static string Xdo(string args)
        {
            var psi = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true };
            psi.EnvironmentVariables["DISPLAY"] = Display;
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }

        static Process StartScreen()
        {
            var screen = Process.Start(new ProcessStartInfo("Xvfb", Display + " -screen 0 1280x1024x24 -nolisten tcp") { UseShellExecute = false });
            for (int i = 0; i < 50 && Xdo("getdisplaygeometry") == ""; i++)
                Thread.Sleep(200);
            return screen;
        }

        /// <summary>Waits for a window whose name holds the text; its id, or null.</summary>
        static string WaitWindow(string name, int seconds)
        {
            // xdotool's own name search does not match these names, so each window's name is read.
            for (int i = 0; i < seconds * 2; i++)
            {
                foreach (string id in Xdo("search --name .").Split('\n').Where(s => s != ""))
                    if (Xdo("getwindowname " + id).Contains(name)) return id;
                Thread.Sleep(500);
            }
            return null;
        }

        [Fact]
        public void StartsToLoginRefusesWrongPasswordOpensMainWindowAndAsksBeforeClosing()
        {
            // The framework release, as its installer records it on Windows.
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
                key.SetValue("Release", 528040, RegistryValueKind.DWord);

            string build = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "Elite", "bin", "Debug", "net48"));
            string install = Path.Combine(Path.GetTempPath(), "elite" + Guid.NewGuid().ToString("N"));
            foreach (var f in Directory.GetFiles(build, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(install, f.Substring(build.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            // This machine's stand-in server, on the tests' port.
            string config = Path.Combine(install, "谛听声学软件.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:5080", MyServer));
            DateTime written = File.GetLastWriteTimeUtc(Path.Combine(install, "GlobalConfig.json"));

            var psi = new ProcessStartInfo("mono", "谛听声学软件.exe") { WorkingDirectory = install, UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "drive";
            psi.EnvironmentVariables["DISPLAY"] = Display;
            using (var screen = StartScreen())
            using (var program = Process.Start(psi))
            {
                try
                {
                    Assert.True(WaitWindow("账号密码登录", 60) != null, "no window: 账号密码登录");
                    Thread.Sleep(1000);
                    // The phone field has the focus; the sign-in button is two tabs after the password.
                    Xdo("type 13800000000");
                    Xdo("key Tab");
                    Xdo("type wrong");
                    Xdo("key Tab Tab space");
                    Assert.True(WaitWindow("密码错误", 20) != null, "no window: 密码错误");

                    Xdo("key shift+Tab shift+Tab");
                    Xdo("key " + string.Join(" ", Enumerable.Repeat("BackSpace", 8)));
                    Xdo("type 123456");
                    Xdo("key Tab Tab space");
                    string title = WaitWindow("试用版", 60);
                    Assert.True(title != null, "no main window");
                    Assert.False(program.HasExited);

                    // The close button sits at the right end of the title bar: 1059 px right of the trial label.
                    Thread.Sleep(2000);
                    string geometry = Xdo($"getwindowgeometry --shell {title}");
                    int x = int.Parse(geometry.Split('\n').First(l => l.StartsWith("X=")).Substring(2));
                    int y = int.Parse(geometry.Split('\n').First(l => l.StartsWith("Y=")).Substring(2));
                    Xdo($"mousemove {x + 1059} {y + 10} click 1");
                    Assert.True(WaitWindow("确定要退出程序么", 20) != null, "no window: 确定要退出程序么");
                    Assert.False(program.HasExited);
                    Xdo("key Return");
                    Assert.True(program.WaitForExit(30000));
                    Assert.True(File.GetLastWriteTimeUtc(Path.Combine(install, "GlobalConfig.json")) > written);
                }
                finally
                {
                    if (!program.HasExited) program.Kill();
                    screen.Kill();
                    Directory.Delete(install, true);
                }
            }
        }

        static string MyServer => Elite.galnoFen.App.Utility.MyConfigHelper.GetAppConfig("ServerApi");
    }
}

/*
 * Exercises the update path against a shared program server fixture. Publish writes a one-file
 * package and versions.json into the server's data folder. CheckAndDownload rebuilds the
 * SystemUpdate singleton and waits for its background thread, and UpdateForm passes the download
 * on to UpdateCopy in the test output folder. A second test builds a tiny executable, serves it as
 * an external program and drives PageArchitecturalAcousticMeasureNew through a failed download, a
 * download and a start. Both tests change shared folders and global state and undo that in
 * finally. Pump keeps the Windows Forms message loop running while they wait.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AutoUpdate;
using Elite.galnoFen.App;
using Elite.galnoFen.App.Main;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using Microsoft.CSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Elite.Tests
{
    /// <summary>
    /// The collection attribute gives these tests one server instance, passed in through the
    /// constructor.
    /// </summary>
    [Collection(ProgramServerFixture.Collection)]
    public class UpdateTests
    {
        readonly ProgramServerFixture server;
        /// <summary>
        /// The test output folder doubles as the install folder the update writes into.
        /// </summary>
        static readonly string Root = AppDomain.CurrentDomain.BaseDirectory;

        public UpdateTests(ProgramServerFixture server)
        {
            this.server = server;
        }

        /// <summary>Publishes a package holding one file under a newer version.</summary>
        void Publish(string file, string version, string checkSum = null)
        {
            string zip = Path.Combine(server.DataDir, "files", "update", "update.zip");
            // ZipArchiveMode.Create fails on an existing file, so the old package is removed
            // first.
            File.Delete(zip);
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(archive.CreateEntry(file).Open()))
                writer.Write("new " + version);
            // The entry holds "new " plus the version, so a later read shows which package reached
            // the disk; versions.json lists only this one entry.
            var entry = new JObject { ["appType"] = 1, ["productType"] = "zalralin", ["version"] = version, ["force"] = 0, ["file"] = "update/update.zip", ["remark"] = new JArray("Better.") };
            // When null the key is left out, so no checksum is listed for the package.
            if (checkSum != null) entry["checkSumOfFile"] = checkSum;
            File.WriteAllText(Path.Combine(server.DataDir, "versions.json"), new JArray(entry).ToString());
        }

        /// <summary>Runs the main window's background check to its end, as a new start would.</summary>
        static UpdateInfo CheckAndDownload()
        {
            // Clearing the static instance makes the next Instance access build a fresh
            // SystemUpdate, so each call repeats the whole check instead of reusing an earlier
            // result.
            typeof(SystemUpdate).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // A no-op handler, so a finished download runs nothing the main window would attach.
            SystemUpdate.Instance.UpdateOkEvent = () => { };
            SystemUpdate.Instance.Start();
            var thread = (Thread)typeof(SystemUpdate).GetField("thread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(SystemUpdate.Instance);
            // The thread field may be null, and Join waits at most 30 s.
            thread?.Join(30000);
            return SystemUpdate.Instance.UpdateInfoLoad();
        }

        [Fact]
        public void NewerVersionIsDownloadedCheckedAndHandedToUpdateCopy()
        {
            string sysupdate = Path.Combine(Root, "sysupdate");
            string import = Path.Combine(Root, "Import");
            try
            {
                Directory.CreateDirectory(sysupdate);
                // The checksum given does not belong to the package, so the download must be
                // refused.
                Publish("update_test_marker.txt", "9.9.9.1", "0123456789abcdef0123456789abcdef");
                var refused = CheckAndDownload();
                Assert.Equal("9.9.9.1", refused.version);
                // The version is still recorded, with IsDownloadOk left at 0.
                Assert.Equal(0, refused.IsDownloadOk);

                Publish("update_test_marker.txt", "9.9.9.2");
                var info = CheckAndDownload();
                Assert.Equal(1, info.IsDownloadOk);
                Assert.True(File.Exists(Path.Combine(sysupdate, "update.zip")));

                // UpdateCopy is kept in Import; a seller.conf naming another edition that is not
                // installed here keeps it from starting a program after copying.
                Directory.CreateDirectory(import);
                foreach (var f in new[] { "UpdateCopy.exe", "UpdateCopy.exe.config", "libelitewin32.so" })
                    File.Copy(Path.Combine(Root, f), Path.Combine(import, f), true);
                File.WriteAllText(Path.Combine(Root, "seller.conf"), "seller\r\nprisatro\r\n", Encoding.GetEncoding("gb2312"));

                using (var form = new UpdateForm())
                {
                    form.SetUpdateInfo(info);
                    form.Show();
                    var ok = Tools.GetAllControls(form).OfType<Button>().First(b => b.Text == "立即升级");
                    ok.PerformClick();
                    // The button is found by its caption, and its click must close the form with
                    // OK.
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                string marker = Path.Combine(Root, "update_test_marker.txt");
                // UpdateCopy runs in its own process, so the marker is polled for up to 100 × 100
                // ms = 10 s.
                for (int i = 0; i < 100 && !File.Exists(marker); i++)
                    Thread.Sleep(100);
                Assert.Equal("new 9.9.9.2", File.ReadAllText(marker));
                // UpdateCopy's last step logs which program it would start.
                string log = Path.Combine(import, "日志.log");
                // Waits up to 10 s for the log to reach that entry before checking that the update
                // folder is gone; the loop itself asserts nothing.
                for (int i = 0; i < 100 && !(File.Exists(log) && File.ReadAllText(log).Contains("不存在")); i++)
                    Thread.Sleep(100);
                Assert.False(Directory.Exists(Path.Combine(Root, "update")));
            }
            finally
            {
                // Runs whether or not the test passed, since these folders and files sit in the
                // output folder shared with other tests.
                foreach (var d in new[] { sysupdate, import, Path.Combine(Root, "update") })
                    if (Directory.Exists(d)) Directory.Delete(d, true);
                foreach (var f in new[] { "update_test_marker.txt", "seller.conf" })
                    File.Delete(Path.Combine(Root, f));
            }
        }

        /// <summary>
        /// The external program is a small managed program: Mono starts a .exe under itself, and
        /// the page reads its file version (a script has none, so the page would fetch it again).
        /// </summary>
        [Fact]
        public void ExternalProgramIsDownloadedUnpackedAndStartedWithTheUserDetails()
        {
            string dir = Path.Combine(Path.GetTempPath(), "external" + Guid.NewGuid().ToString("N"));
            var oldConfig = GlobalConfig.instance;
            // The current context is saved for restoring. The Windows Forms context makes the
            // page's asynchronous continuations post back to this thread, where Pump's DoEvents
            // runs them.
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var host = new Form();
            try
            {
                Directory.CreateDirectory(dir);
                Directory.CreateDirectory(Path.Combine(server.DataDir, "files", "external"));
                string exe = Path.Combine(dir, "iStentor.exe");
                var built = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { GenerateExecutable = true, OutputAssembly = exe },
                    "[assembly: System.Reflection.AssemblyFileVersion(\"2.1.0.0\")] class P { static void Main(string[] a) { " +
                    "System.IO.File.WriteAllText(System.AppDomain.CurrentDomain.BaseDirectory + \"/started.txt\", string.Join(\"|\", a)); } }");
                // Assert.Empty on the error list shows any compile failures in the test output.
                Assert.Empty(built.Errors);
                using (var archive = ZipFile.Open(Path.Combine(server.DataDir, "files", "external", "space.zip"), ZipArchiveMode.Create))
                    archive.CreateEntryFromFile(exe, "iStentor.exe");
                var entry = new JObject { ["appType"] = (int)ExternalProgramType.SpaceMeasureApp, ["version"] = "2.1.0.0", ["file"] = "external/space.zip" };
                File.WriteAllText(Path.Combine(server.DataDir, "versions.json"), new JArray(entry).ToString());

                // Points the capture path at the temporary folder, which the module path below is
                // built from.
                GlobalConfig.instance.CopyInfo(new GlobalConfig { CapturePath = dir });
                // Logs in through the fixture's API and stores the user and token globally, where
                // the page takes the details it passes to the program.
                var login = JsonConvert.DeserializeObject<ApiResult<LoginVo>>(new UserService(server.ServerApi)
                    .Login(new LoginDto { Phone = "13800000000", Password = "123456" }).Content).Data;
                GlobalData.CurrentUser = login.UserInfo;
                GlobalData.CurrentUserToken = login.Token;

                var page = new PageArchitecturalAcousticMeasureNew { Dock = DockStyle.Fill };
                host.Controls.Add(page);
                host.Show();
                var button = Tools.GetAllControls(page).Single(c => c.Name == "btnStartSpaceMeasureApp");
                var progress = Tools.GetAllControls(page).OfType<UCDownloadProcess>().Single(c => c.Name == "ucDownloadProcess1");
                // OnClick is protected, so reflection raises Click as the button itself would.
                var click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                string module = Path.Combine(dir, GlobalConfig.instance.SpaceMeasurePath);

                // A download that fails leaves the button free for the next click.
                File.WriteAllText(Path.Combine(server.DataDir, "versions.json"), new JArray(new JObject(entry) { ["file"] = "external/missing.zip" }).ToString());
                click.Invoke(button, new object[] { EventArgs.Empty });
                Assert.True(Pump(() => !progress.Visible, 20000));
                File.WriteAllText(Path.Combine(server.DataDir, "versions.json"), new JArray(entry).ToString());

                // Not there yet: the first click downloads and unpacks it.
                click.Invoke(button, new object[] { EventArgs.Empty });
                // Checked right after the click, so progress must show before any messages are
                // pumped.
                Assert.True(progress.Visible);
                Assert.True(Pump(() => !progress.Visible, 20000));
                Assert.Equal(File.ReadAllBytes(exe), File.ReadAllBytes(Path.Combine(module, "iStentor.exe")));
                // No .tmp file may be left beside the module folder after unpacking.
                Assert.False(File.Exists(module + ".tmp"));

                // Now as new as the server's: the next click starts it with the user's details.
                click.Invoke(button, new object[] { EventArgs.Empty });
                string started = Path.Combine(module, "started.txt");
                // Waits for content, not only for the file to exist.
                Assert.True(Pump(() => File.Exists(started) && File.ReadAllText(started) != "", 20000));
                var u = login.UserInfo;
                // Expected order: Id, Phone, Name, Phone again, Email, Company, then the token.
                Assert.Equal($"{u.Id}|{u.Phone}|{u.Name}|{u.Phone}|{u.Email}|{u.Company}|{login.Token}", File.ReadAllText(started));
            }
            finally
            {
                host.Dispose();
                SynchronizationContext.SetSynchronizationContext(context);
                GlobalConfig.instance.CopyInfo(oldConfig);
                GlobalData.CurrentUser = new UserInfo();
                GlobalData.CurrentUserToken = string.Empty;
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        static bool Pump(Func<bool> condition, int ms)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(10); }
            // The condition is checked once more after the loop, so a result that turns true at
            // the deadline still passes.
            return condition();
        }
    }
}

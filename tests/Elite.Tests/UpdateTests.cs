using System;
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
using Elite.galnoFen.Business;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Elite.Tests
{
    /// <summary>The stand-in server on the port the program's settings name in the tests.</summary>
    public class ProgramServerFixture : StubServerFixture
    {
        public ProgramServerFixture() : base(5099)
        {
        }
    }

    public class UpdateTests : IClassFixture<ProgramServerFixture>
    {
        readonly ProgramServerFixture server;
        static readonly string Root = AppDomain.CurrentDomain.BaseDirectory;

        public UpdateTests(ProgramServerFixture server)
        {
            this.server = server;
        }

        /// <summary>Publishes a package holding one file under a newer version.</summary>
        void Publish(string file, string version, string checkSum = null)
        {
            string zip = Path.Combine(server.DataDir, "files", "update", "update.zip");
            File.Delete(zip);
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(archive.CreateEntry(file).Open()))
                writer.Write("new " + version);
            var entry = new JObject { ["appType"] = 1, ["productType"] = "zalralin", ["version"] = version, ["force"] = 0, ["file"] = "update/update.zip", ["remark"] = new JArray("Better.") };
            if (checkSum != null) entry["checkSumOfFile"] = checkSum;
            File.WriteAllText(Path.Combine(server.DataDir, "versions.json"), new JArray(entry).ToString());
        }

        /// <summary>Runs the main window's background check to its end, as a new start would.</summary>
        static UpdateInfo CheckAndDownload()
        {
            typeof(SystemUpdate).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            SystemUpdate.Instance.UpdateOkEvent = () => { };
            SystemUpdate.Instance.Start();
            var thread = (Thread)typeof(SystemUpdate).GetField("thread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(SystemUpdate.Instance);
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
                Publish("update_test_marker.txt", "9.9.9.1", "0123456789abcdef0123456789abcdef");
                var refused = CheckAndDownload();
                Assert.Equal("9.9.9.1", refused.version);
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
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                string marker = Path.Combine(Root, "update_test_marker.txt");
                for (int i = 0; i < 100 && !File.Exists(marker); i++)
                    Thread.Sleep(100);
                Assert.Equal("new 9.9.9.2", File.ReadAllText(marker));
                Assert.False(Directory.Exists(Path.Combine(Root, "update")));
            }
            finally
            {
                foreach (var d in new[] { sysupdate, import, Path.Combine(Root, "update") })
                    if (Directory.Exists(d)) Directory.Delete(d, true);
                foreach (var f in new[] { "update_test_marker.txt", "seller.conf" })
                    File.Delete(Path.Combine(Root, f));
            }
        }
    }
}

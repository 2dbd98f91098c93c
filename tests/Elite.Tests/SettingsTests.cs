/*
 * Drives the settings screens the way a user would, with the shared GlobalConfig pointed at a
 * fresh temp capture folder for each test. Modal dialogs block the calling test, so the helpers
 * arm a WinForms timer before the blocking call, and the timer acts on the dialog from inside its
 * modal loop. WhenShown finds a form and acts on it. CloseNextMessage and OpenFileInNextDialog
 * build on it to read message boxes and to answer the file dialog. The tests then check the
 * resulting GlobalConfig, the files written under the capture folder and the controls of the
 * windows opened afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Elite.galnoFen.App;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Setting;
using Elite.galnoFen.App.UcControl;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using Xunit;

namespace Elite.Tests
{
    /// <summary>
    /// Preferences, the sound card check and channel setup, and the calibration files, opened as
    /// the main window's gear menu opens them.
    /// </summary>
    [Collection(ProgramServerFixture.Collection)]
    public class SettingsTests : IDisposable
    {
        readonly ProgramServerFixture server;
        readonly GlobalConfig oldConfig = GlobalConfig.instance;
        /// <summary>
        /// A unique folder per test instance, used as the capture path and deleted recursively in
        /// Dispose, so any Calibration or LoadImage subfolders a test creates go with it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "settingsTest" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Whichever window a test leaves open; Dispose closes it.
        /// </summary>
        Form form;

        public SettingsTests(ProgramServerFixture server)
        {
            this.server = server;
            FileDialogs.StartInTestFolder();
            Directory.CreateDirectory(dir);
            // Copies a fresh GlobalConfig, with its capture path set to the temp folder, into the
            // shared instance. The threshold test's expected banding and threshold values come
            // from this starting state.
            GlobalConfig.instance.CopyInfo(new GlobalConfig { CapturePath = dir });
        }

        public void Dispose()
        {
            // The form closes first, so its closing code still sees the test's config and folder.
            form?.Close();
            GlobalConfig.instance.CopyInfo(oldConfig);
            Directory.Delete(dir, true);
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // First throws if no control matches. A null name takes the first control of type T
            // among those Tools.GetAllControls returns.
            return Tools.GetAllControls(parent).OfType<T>().First(c => name == null || c.Name == name);
        }

        static void Pump(int ms)
        {
            var sw = Stopwatch.StartNew();
            // Processes pending window messages about every 10 ms until the time is up, so a 100
            // ms pump gives roughly ten rounds.
            while (sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>Acts on the next dialog of type T once it is shown (from inside its modal loop).</summary>
        static void WhenShown<T>(Action<T> act, Func<T, bool> which = null) where T : Form
        {
            // Runs on the UI thread, so its ticks are delivered by whatever message loop is
            // running, including a dialog's modal loop. That is why it must be started before the
            // call that blocks.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            var waited = Stopwatch.StartNew();
            timer.Tick += (s, e) =>
            {
                // A dialog that never comes fails the test instead of leaving the others open.
                if (waited.ElapsedMilliseconds > 20000)
                {
                    timer.Dispose();
                    // ToList takes a snapshot first, because closing a form changes
                    // Application.OpenForms while it is being enumerated. Closing the modal forms
                    // ends their loops, the blocked test call returns, and its assertions then
                    // fail.
                    foreach (var f in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList()) f.Close();
                    return;
                }
                // LastOrDefault picks the most recently opened visible match; the optional filter
                // narrows it further.
                T dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && (which == null || which(f)));
                if (dialog == null) return;
                // The timer is disposed before act runs. Act may itself open a modal dialog whose
                // loop would deliver more ticks, and the action must run only once.
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Reads the next message box's text into the returned holder and closes it; then, once
        /// its caller has gone on, runs next.
        /// </summary>
        static string[] CloseNextMessage(Action next = null)
        {
            // A one-slot array lets the callback fill in the text after this method has returned.
            // The caller reads slot 0 once the call that showed the message box is back.
            var text = new string[1];
            WhenShown<FormMessage>(m =>
            {
                // All label texts are joined with a bar, which is why the tests use Contains on
                // the result.
                text[0] = string.Join("|", Tools.GetAllControls(m).OfType<Label>().Select(l => l.Text));
                m.Close();
                // Any visible form matches this unfiltered wait. As a result, next runs on the
                // first tick after the message closes, once control is back in a message loop.
                if (next != null) WhenShown<Form>(f => next());
            });
            return text;
        }

        /// <summary>Picks a file in Mono's open-file dialog as a user would: types the path, presses Open.</summary>
        static void OpenFileInNextDialog(string file)
        {
            WhenShown<Form>(d =>
            {
                // The exact-type check skips ComboBox subclasses. The first plain ComboBox with
                // empty text is taken as the path box.
                Tools.GetAllControls(d).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = file;
                Tools.GetAllControls(d).OfType<Button>().First(b => b.Text == "Open").PerformClick();
            }, f => f.GetType().Name == "DialogForm");
        }

        [Fact]
        public void PreferenceSavedReachesOpenRtaAndGlobalConfigJson()
        {
            // The first input device is selected, and one input channel is added so the RTA has a
            // channel to show.
            var input = new SoundOperate().GetInputDevices()[0];
            input.IsSelected = true;
            GlobalConfig.instance.InputAudioCard.Add(input);
            GlobalConfig.instance.ChanelInfos.Add(new ChanelInfo { DeviceName = input.DeviceName, DeviceNO = input.DeviceNO, ChannelNO = 1, Name = "输入通道1" });
            var rta = new FormRTA();
            form = rta;
            rta.Show();
            // Lets the RTA window finish showing before the settings change reaches it.
            Pump(100);

            using (var dlg = new DlgSettings())
            {
                dlg.Show();
                Find<UIComboBox>(dlg, "cbBandingNew").SelectedValue = "1/12";
                Find<UIButton>(dlg, "tbSave").PerformClick();
            }
            // The saved banding has to reach the already open RTA's own combo, not only the
            // config.
            Assert.Equal("1/12", Find<UIComboBox>(rta, "cbBanding").SelectedValue);

            // The main window writes the file when it closes, with the RTA possibly still open.
            string file = AppDomain.CurrentDomain.BaseDirectory + "\\GlobalConfig.json";
            // Any existing file is kept and put back in the finally block, or deleted if there was
            // none, so the test leaves the install folder as it found it.
            string old = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                GlobalConfig.instance.WriteGlobalConfig();
                Assert.Equal("1/12", (string)JObject.Parse(File.ReadAllText(file))["RTA_Banding"]);
            }
            finally
            {
                if (old == null) File.Delete(file); else File.WriteAllText(file, old);
            }
        }

        [Fact]
        public void ThresholdOutsideRangeIsRefusedAndNothingSaved()
        {
            using (var dlg = new DlgSettings())
            {
                dlg.Show();
                Find<UIComboBox>(dlg, "cbBandingNew").SelectedValue = "1/6";
                Find<UITextBox>(dlg, "utbTHDThreshold").Text = "20000";
                // Armed before the click, because the message box opens modally inside the click
                // handler.
                var message = CloseNextMessage();
                Find<UIButton>(dlg, "tbSave").PerformClick();
                Assert.Contains("啸叫检测阈值范围为100-10000！", message[0]);
                // The dialog stays open after the refusal.
                Assert.True(dlg.Visible);
            }
            // 1/6 was chosen in the dialog, but the banding is still 1/3, so nothing from the
            // refused save was applied.
            Assert.Equal("1/3", GlobalConfig.instance.RTA_Banding);
            Assert.Equal(7500f, GlobalConfig.instance.THDThreshold);
        }

        [Fact]
        public void MainWindowOpensOnACaptureFolderWithoutItsBackgroundImages()
        {
            // The preferences may point the capture folder anywhere; this one has no LoadImage.
            Assert.NotNull(new FormMain_Elite());
        }

        [Fact]
        public void ChannelSetupSelectsStandInChannelsThatTheRtaOpens()
        {
            // The main window takes its background from the capture folder, as from the install folder.
            Directory.CreateDirectory(Path.Combine(dir, "LoadImage"));
            foreach (var f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoadImage")))
                File.Copy(f, Path.Combine(dir, "LoadImage", Path.GetFileName(f)));
            var main = new FormMain_Elite();
            // The config reset in the constructor has no selected card, so the check fails until
            // the setup below runs.
            Assert.False(main.CheckAudioCard(false));

            using (var check = new SoundCardCheckForm())
            {
                // Armed before ShowDialog, which blocks until the OK click closes it.
                WhenShown<SoundCardCheckForm>(d => Find<UIButton>(d, "btnOK").PerformClick());
                Assert.Equal(DialogResult.OK, check.ShowDialog());
            }
            using (var setup = new SoundCardForm())
            {
                setup.Show();
                Pump(50);
                // The user leaves the second input out.
                Find<FlowLayoutPanel>(setup, "flowInput").Controls[1].Controls.OfType<UICheckBox>().Single().Checked = false;
                Find<UIButton>(setup, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, setup.DialogResult);
            }

            var config = GlobalConfig.instance;
            Assert.Equal("Line In (Stand-in Sound Card)", config.InputAudioCard.Single(c => c.IsSelected).DeviceName);
            Assert.Equal("Line Out (Stand-in Sound Card)", config.OutputAudioCard.Single(c => c.IsSelected).DeviceName);
            Assert.Equal(new[] { "输入通道1" }, config.ChanelInfos.Where(c => c.IsIn && c.IsSelected).Select(c => c.Name));
            // Both output channels stay selected, while only the first input channel does.
            Assert.Equal(2, config.ChanelInfos.Count(c => !c.IsIn && c.IsSelected));
            // What the main window's tool buttons check before opening a tool, with and without the output.
            Assert.True(main.CheckAudioCard(false));
            Assert.True(main.CheckAudioCard(true));
            main.Dispose();

            form = new FormRTA();
            form.Show();
            Pump(100);
            // The RTA builds its channel players from the selected input channels only.
            Assert.Contains("输入通道1", Tools.GetAllControls(form).OfType<UcChannelPlay>().Select(c => c.ChannelName));
            Assert.DoesNotContain("输入通道2", Tools.GetAllControls(form).OfType<UcChannelPlay>().Select(c => c.ChannelName));
        }

        [Fact]
        public void CalibrationFileIsImportedForAChannelAndAMalformedOneRefused()
        {
            // The bad file has no numeric lines; the good one has four frequency and value pairs
            // (20, 100, 1000 and 10000), which matches the count in the expected success message.
            File.WriteAllText(Path.Combine(dir, "bad.txt"), "microphone curve\nno numbers here\n");
            File.WriteAllText(Path.Combine(dir, "good.txt"), "20\t-0.9\n100\t0.1\n1000\t0.0\n10000\t1.2\n");
            string[] bad = null, good = null;
            var setup = new SoundCardForm();
            form = setup;
            setup.Show();
            Pump(50);

            // Runs inside the modal loop of the library window opened by the btnCalFile click
            // below. Each load arms the message reader and the file-dialog answer before the click
            // that opens them. Closing the library then lets that click return.
            WhenShown<LoadCalFileForm>(lib =>
            {
                bad = CloseNextMessage();
                OpenFileInNextDialog(Path.Combine(dir, "bad.txt"));
                Find<UISymbolButton>(lib, "btnLoadFile").PerformClick();
                good = CloseNextMessage();
                OpenFileInNextDialog(Path.Combine(dir, "good.txt"));
                Find<UISymbolButton>(lib, "btnLoadFile").PerformClick();
                lib.Close();
            });
            Find<UIButton>(setup, "btnCalFile").PerformClick();

            Assert.Contains("导入失败，该校准文件格式不支持，请查看校准文件导入要求说明", bad[0]);
            Assert.Contains("校准文件导入成功，该校准文件有效频率数据4个", good[0]);
            // Only the accepted file is copied into the Calibration folder under the capture path.
            Assert.Equal(new[] { "good.txt" }, Directory.GetFiles(Path.Combine(dir, "Calibration")).Select(Path.GetFileName));

            // The user picks it for input 1 in its row.
            var row = Find<UCSoundChannel>(setup, null);
            var combo = Find<UIComboBox>(row, "cbMicCalibration");
            // The combo lists a first entry followed by the imported file's name without its
            // extension.
            Assert.Equal(new object[] { "无", "good" }, combo.Items.Cast<object>());
            // Calls the protected OnMouseClick through reflection to imitate a click on the combo
            // before an entry is chosen.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(combo, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            combo.SelectedIndex = 1;
            Find<UIButton>(setup, "btnOK").PerformClick();
            Assert.Equal("good", GlobalConfig.instance.ChanelInfos.Single(c => c.IsIn && c.ChannelNO == 1).MicCalibrationFile);
            // Input 2 keeps the first entry.
            Assert.Equal("无", GlobalConfig.instance.ChanelInfos.Single(c => c.IsIn && c.ChannelNO == 2).MicCalibrationFile);
        }

        [Fact]
        public void CalibrationCurveIsDownloadedFromTheServerBySerialNumber()
        {
            // The download awaits the server; its continuation comes back to the UI thread as in
            // the program (xunit's own context would run it elsewhere).
            var context = SynchronizationContext.Current;
            // The WinForms context posts the continuation to the message loop that the modal
            // dialogs pump. It is restored in the finally block.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                // Signed in as the login screen leaves it: the user and the token of that login.
                var login = JsonConvert.DeserializeObject<ApiResult<LoginVo>>(new UserService(server.ServerApi)
                    .Login(new LoginDto { Phone = "13800000000", Password = "123456" }).Content).Data;
                // The login through the fixture's API sets the global user and token the download
                // uses. Both are reset in the finally block.
                GlobalData.CurrentUser = login.UserInfo;
                GlobalData.CurrentUserToken = login.Token;
                string[] unknown = null, found = null;
                var lib = new LoadCalFileForm();
                form = lib;
                lib.Show();
                WhenShown<LoadCalFileFromServer>(d =>
                {
                    // Armed first, so the unknown-serial message is read. Only once it has closed
                    // does the second round start: it arms the next reader and downloads a known
                    // serial.
                    unknown = CloseNextMessage(() =>
                    {
                        found = CloseNextMessage();
                        Find<UITextBox>(d, "tbSerialNo").Text = "MIC0001";
                        Find<UIButton>(d, "btnDownload").PerformClick();
                    });
                    Find<UITextBox>(d, "tbSerialNo").Text = "NOSUCH";
                    Find<UIButton>(d, "btnDownload").PerformClick();
                });
                Find<UISymbolButton>(lib, "btnLoadFileFromServer").PerformClick();

                Assert.Contains("未找到该序列号的麦克风曲线", unknown[0]);
                Assert.Contains("校准文件导入成功", found[0]);
                // The library list shows the downloaded curve by its serial.
                Assert.Equal(new object[] { "MIC0001" }, Find<UIListBox>(lib, "listLoadFile").Items.Cast<object>());
                // The saved file must match the server's file byte for byte as text.
                Assert.Equal(File.ReadAllText(Path.Combine(server.DataDir, "files", "miccurve", "MIC0001.txt")), File.ReadAllText(Path.Combine(dir, "Calibration", "MIC0001.txt")));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
                GlobalData.CurrentUser = new UserInfo();
                GlobalData.CurrentUserToken = string.Empty;
            }
        }
    }
}

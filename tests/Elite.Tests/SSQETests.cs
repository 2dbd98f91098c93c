/*
 * Walks the listening-evaluation wizard hosted in FormSSQE through its pages by setting control
 * values and invoking clicks, against the server from ProgramServerFixture. The constructor logs
 * in through UserService to fill GlobalData's user and token, and redirects CapturePath to a fresh
 * temp folder. It also configures one output card and channel, and starts a 100 ms timer whose
 * AnswerDialogs handler plays the user in every dialog the pages open. Dispose stops that timer,
 * closes the host and restores the three config values it replaced. Tests seed the server by
 * writing JSON and files into its DataDir and read its records back from there, alongside
 * host.SSQEInfo.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.SSQE;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using NAudio.Utils;
using NAudio.Wave;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using Xunit;

namespace Elite.Tests
{
    /// <summary>
    /// The listening test walked through its six pages as a user would, against the stand-in
    /// server on the program's ServerApi port.
    /// </summary>
    [Collection(ProgramServerFixture.Collection)]
    public class SSQETests : IDisposable
    {
        /// <summary>
        /// The account logged in with password 123456. The constructor dereferences login.Data, so
        /// this login must be accepted.
        /// </summary>
        const string Phone = "13800000000";
        readonly ProgramServerFixture server;
        /// <summary>
        /// A per-instance temp folder that replaces CapturePath. xUnit builds a new instance per
        /// test, so caches and objective files of each test stay apart.
        /// </summary>
        readonly string capture = Path.Combine(Path.GetTempPath(), "ssqe" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// These three hold the config values found at construction and are put back in Dispose.
        /// </summary>
        readonly string capturePath;
        readonly List<ChanelInfo> channels;
        readonly List<SoundDeviceInfo> outputs;
        /// <summary>
        /// A WinForms timer, so its ticks run on the UI thread only while the test pumps messages
        /// through DoEvents.
        /// </summary>
        readonly Timer user = new Timer { Interval = 100 };
        /// <summary>
        /// messages collects the text of every message box answered, and answered holds forms
        /// already handled so no dialog is filled twice across ticks.
        /// </summary>
        readonly List<string> messages = new List<string>();
        readonly HashSet<Form> answered = new HashSet<Form>();
        /// <summary>
        /// Counts added samples, which numbers their names 音箱1, 音箱2 and models M1, M2.
        /// </summary>
        int samples;
        /// <summary>
        /// The file path typed into the open-file dialog; only the template test sets it.
        /// </summary>
        string template;
        FormSSQE host;
        /// <summary>
        /// The plain WAV bytes, compared with the cache file the player writes.
        /// </summary>
        byte[] song;

        public SSQETests(ProgramServerFixture server)
        {
            this.server = server;
            FileDialogs.StartInTestFolder();
            GlobalConfig config = GlobalConfig.instance;
            capturePath = config.CapturePath;
            channels = config.ChanelInfos;
            outputs = config.OutputAudioCard;
            Directory.CreateDirectory(capture);
            config.CapturePath = capture;
            SoundDeviceInfo card = new SoundOperate().GetOutputDevices().First();
            card.IsSelected = true;
            config.OutputAudioCard = new List<SoundDeviceInfo> { card };
            config.ChanelInfos = new List<ChanelInfo> { new ChanelInfo { DeviceName = card.DeviceName, ChannelNO = 1, IsIn = false } };

            // The raw response is parsed as ApiResult<LoginVo>; if Data is null the next line
            // throws and the test cannot start.
            var login = JsonConvert.DeserializeObject<ApiResult<LoginVo>>(new UserService(server.ServerApi).Login(new LoginDto { Phone = Phone, Password = "123456" }).Content);
            GlobalData.CurrentUser = login.Data.UserInfo;
            GlobalData.CurrentUserToken = login.Data.Token;
            user.Tick += AnswerDialogs;
            user.Start();
        }

        public void Dispose()
        {
            // The timer is disposed first so no dialog handling runs while the host closes.
            user.Dispose();
            host?.Close();
            host?.Dispose();
            GlobalConfig.instance.CapturePath = capturePath;
            GlobalConfig.instance.ChanelInfos = channels;
            GlobalConfig.instance.OutputAudioCard = outputs;
        }

        /// <summary>What the user does in each dialog the pages open.</summary>
        void AnswerDialogs(object sender, EventArgs e)
        {
            // ToList copies the open forms first because closing one changes
            // Application.OpenForms. A form is marked answered up front and unmarked in the last
            // branch, so forms of no known type are looked at again on later ticks.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !answered.Contains(f)).ToList())
            {
                answered.Add(f);
                // Step hints and QR code windows are simply dismissed.
                if (f is FormSSQEStep || f is FormSSQEQrCode)
                    f.Close();
                else if (f is FormMessage)
                {
                    // The message is the label whose text differs from the window caption, and 确定
                    // is the button pressed to confirm it.
                    messages.Add(Tools.GetAllControls(f).OfType<Label>().First(l => l.Text != f.Text).Text);
                    Click(f, Tools.GetAllControls(f).OfType<Button>().First(b => b.Text == "确定"));
                }
                else if (f.GetType().FullName.Contains("CommonDialog"))
                {
                    // In a file dialog, found by its type name containing CommonDialog, template
                    // goes into the first ComboBox of exactly that type whose text has no '*',
                    // then Open is pressed.
                    Tools.GetAllControls(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*")).Text = template;
                    Tools.GetAllControls(f).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                }
                else if (f is FormSSQEAddSample)
                {
                    // Sample n is named 音箱n with model Mn and version V1. Two adds give 音箱1 M1 and
                    // 音箱2 M2, as FirstThreeStepsFillTheEvaluation expects.
                    samples++;
                    Find<UITextBox>(f, "tbName").Text = "音箱" + samples;
                    Find<UITextBox>(f, "tbModel").Text = "M" + samples;
                    Find<UITextBox>(f, "tbVersion").Text = "V1";
                    Click(f, "btnOk");
                }
                else if (f is FormSSQEAdd_O_Item)
                {
                    // The custom objective item is named 灵敏度, which is the third checked item in
                    // the first test's assertion.
                    Find<UITextBox>(f, "tbO_Item").Text = "灵敏度";
                    Click(f, "btnOk");
                }
                else if (f is FormSSQEAdd_S_Item)
                {
                    // Both subjective items 丰满 and 平衡 are ticked in one dialog, which is why one
                    // click adds two rows.
                    foreach (UICheckBox cb in Tools.GetAllControls(f).OfType<UICheckBox>().Where(c => c.Text == "丰满" || c.Text == "平衡"))
                        cb.Checked = true;
                    Click(f, "btnOk");
                }
                else
                    answered.Remove(f);
            }
        }

        static T Find<T>(Control root, string name) where T : Control
        {
            return Tools.GetAllControls(root).OfType<T>().First(c => c.Name == name);
        }

        static void Click(Control root, string name)
        {
            Click(root, Find<Control>(root, name));
        }

        /// <summary>
        /// Buttons use PerformClick. Other controls, such as a PictureBox, get their protected
        /// OnClick invoked by reflection so their Click event still fires. DoEvents afterwards lets
        /// work posted by the click run before the next step.
        /// </summary>
        static void Click(Control root, Control control)
        {
            if (control is Button button) button.PerformClick();
            else typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        static Button Button(Control root, string text)
        {
            return Tools.GetAllControls(root).OfType<Button>().First(b => b.Text == text);
        }

        /// <summary>
        /// Pumps messages until condition holds or ms elapse, then evaluates it once more, so a
        /// condition met right at the deadline still returns true. The default wait is 10 s.
        /// </summary>
        static bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < ms)
                Application.DoEvents();
            return condition();
        }

        /// <summary>A short WAV, published on the server for the item "丰满" encrypted as the player expects.</summary>
        void PublishSong()
        {
            var wav = new MemoryStream();
            // The writer targets the MemoryStream through IgnoreDisposeStream, so disposing the
            // writer finalises the WAV header but leaves the stream open for ToArray.
            using (var writer = new WaveFileWriter(new IgnoreDisposeStream(wav), new WaveFormat(48000, 16, 1)))
                for (int i = 0; i < 48000; i++)
                    writer.WriteSample((float)(0.5 * Math.Sin(2 * Math.PI * 1000 * i / 48000.0)));
            song = wav.ToArray();
            // The AES key is the UTF-8 bytes of GetMD5Hash's string result, so that byte length
            // must be one AES accepts (16, 24 or 32). The IV is the key's first 16 bytes.
            byte[] key = Encoding.UTF8.GetBytes(NAudioPlayFileNew.GetMD5Hash("<audio-decryption-passphrase>"));
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = key.Take(16).ToArray();
                // Aes.Create defaults to CBC with PKCS7 padding, so the player must use the same
                // key, IV and mode to recover song.
                File.WriteAllBytes(Path.Combine(server.DataDir, "files", "songs", "fengman.bin"), aes.CreateEncryptor().TransformFinalBlock(song, 0, song.Length));
            }
            // songs.json maps the item 丰满 to the song name 测试曲目 and the file just written; the
            // preparation page offers it in cbSong.
            File.WriteAllText(Path.Combine(server.DataDir, "songs.json"), "[{\"evalProject\":\"丰满\",\"songName\":\"测试曲目\",\"file\":\"fengman.bin\"}]");
        }

        /// <summary>
        /// Steps 1 to 3: a new project, two samples and the items 丰满 (with the server's song) and
        /// 平衡, frequency response, distortion and one custom objective item, a 6 x 5 x 3 m room.
        /// </summary>
        void WalkToListeningGroup()
        {
            // The song is published first so it is in place whenever the preparation page asks the
            // server.
            PublishSong();
            host = new FormSSQE();
            host.Show();
            // The test waits until FormSSQENewItem.Instance exists and is visible before touching
            // it.
            Assert.True(WaitFor(() => FormSSQENewItem.Instance != null && FormSSQENewItem.Instance.Visible));

            FormSSQENewItem newItem = FormSSQENewItem.Instance;
            Click(newItem, "btnCreateItem");
            UCSSQENewItem editor = Tools.GetAllControls(newItem).OfType<UCSSQENewItem>().Single();
            // A new project's date starts as today in yyyy-MM-dd form.
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), editor.SSQEDate);
            editor.SSQEName = "书房音箱对比";
            editor.SSQEPlace = "一号试听室";
            Click(newItem, "btnNext");
            Assert.True(newItem.IsConfigureSuccess);

            FormEvaluationPreparation prepare = FormEvaluationPreparation.Instance;
            Assert.NotNull(prepare);
            // Each click opens a dialog that the timer fills: two samples, then one
            // subjective-item dialog that adds 丰满 and 平衡, hence the two rows checked next.
            Click(prepare, Button(prepare, "添加样品"));
            Click(prepare, Button(prepare, "添加样品"));
            Click(prepare, Button(prepare, "添加评价项"));
            Assert.Equal(2, Find<DataGridView>(prepare, "dgvS_Item").Rows.Count);
            // Selecting row 0 (丰满) makes cbSong list that item's server songs. Choosing the only
            // one writes its name into column 2, which the wait checks.
            Find<UCUIDataGridView>(prepare, "dgvS_Item").SelectedIndex = 0;
            Application.DoEvents();
            var songBox = Find<ComboBox>(prepare, "cbSong");
            Assert.Equal(new[] { "测试曲目" }, songBox.Items.Cast<string>());
            songBox.SelectedIndex = 0;
            Assert.True(WaitFor(() => (string)Find<DataGridView>(prepare, "dgvS_Item").Rows[0].Cells[2].Value == "测试曲目"));
            // This adds the custom objective item 灵敏度 through the timer's dialog handling.
            Click(prepare, Button(prepare, "添加客观项"));
            Click(prepare, "btnNext");
            Assert.True(prepare.IsConfigureSuccess);

            FormSSQEArea area = FormSSQEArea.Instance;
            Assert.NotNull(area);
            Find<UITextBox>(area, "tbLength").Text = "6";
            Find<UITextBox>(area, "tbWidth").Text = "5";
            Find<UITextBox>(area, "tbHeight").Text = "3";
            Find<UITextBox>(area, "tbPlace").Text = "一号试听室";
            // 6 × 5 × 3 gives 90.0 m³. The lower 63 Hz limit is 1.0752688e-4·90 + 0.2924731 ≈
            // 0.302, and the upper is (0.302 + 0.1)·1.2 ≈ 0.483, shown as 0.30-0.48.
            Assert.Equal("容积：90.0m³", Find<Label>(area, "lbVolume").Text);
            Assert.Equal("0.30-0.48", Find<Label>(area, "lbRTStandard63").Text);
            Click(area, "btnNext");
            Assert.True(area.IsConfigureSuccess);
            Assert.NotNull(FormEvalManSet.Instance);
        }

        [Fact]
        public void FirstThreeStepsFillTheEvaluation()
        {
            WalkToListeningGroup();

            SSQEInfo info = host.SSQEInfo;
            Assert.Equal("书房音箱对比", info.projectInfo.Name);
            Assert.Equal("一号试听室", info.projectInfo.Place);
            EvalPrepareInfo prepare = info.evalPrepareInfo;
            // No method was picked on the page, so Dual is the one it starts with.
            Assert.Equal(EvalMethod.Dual, prepare.Method);
            // Codes 1号 and 2号 follow the order in which the samples were added.
            Assert.Equal(new[] { "音箱1 M1 1号", "音箱2 M2 2号" }, prepare.SampleInfo.Select(s => $"{s.Name} {s.Model} {s.Code}"));
            Assert.Equal(new[] { "丰满", "平衡" }, prepare.S_Item.Select(s => s.Item));
            SSQE_S_Item fengman = prepare.S_Item[0];
            // A server song is downloaded rather than local, and SongPath holds the same encrypted
            // bytes as the published file.
            Assert.False(fengman.IsLocal);
            Assert.Equal(File.ReadAllBytes(Path.Combine(server.DataDir, "files", "songs", "fengman.bin")), File.ReadAllBytes(fengman.SongPath));
            // Only checked objective items count, and 频响 and 失真 come before the custom 灵敏度.
            Assert.Equal(new[] { "频响", "失真", "灵敏度" }, prepare.O_Item.Where(o => o.IsChecked).Select(o => o.Item));

            // V = 90 m³: the lower limit is 1.0752688e-4 V + 0.2924731, the upper 0.1 above it,
            // widened by 1.2 at 63 Hz and 1.1 at 125 and 250 Hz.
            SSQEAreaInfo room = info.ssqeAreaInfo;
            Assert.Equal(new[] { 6f, 5f, 3f }, new[] { room.Length, room.Width, room.Height });
            // low ≈ 0.30215. Row 0 column 1 ≈ 0.48258, row 2 column 1 ≈ 0.44237, and row 7 column
            // 1 ≈ 0.40215, compared to 4 decimal places. Column 0 holds lower limits and column 1
            // upper ones.
            float low = 1.0752688e-4f * 90 + 0.2924731f;
            Assert.Equal(low, room.ReverbStandard[0, 0], 4);
            Assert.Equal((low + 0.1f) * 1.2f, room.ReverbStandard[0, 1], 4);
            Assert.Equal((low + 0.1f) * 1.1f, room.ReverbStandard[2, 1], 4);
            Assert.Equal(low + 0.1f, room.ReverbStandard[7, 1], 4);
            Assert.Equal(new float[] { 65, 47, 35, 25, 19, 15, 11, 9, 8 }, room.NoiseStandard);
            // No message box came up during the three pages.
            Assert.Empty(messages);
        }
        /// <summary>
        /// Reads the JSON array the server keeps as name.json in DataDir; a missing file reads as
        /// an empty array.
        /// </summary>
        JArray Server(string name)
        {
            string file = Path.Combine(server.DataDir, name + ".json");
            return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
        }

        /// <summary>Listeners join and answer on their phones: the server's records of them.</summary>
        void Listeners(int infoId, params int[] answered)
        {
            var users = new JArray();
            var answers = new JArray();
            for (int user = 1; user <= 2; user++)
            {
                users.Add(new JObject { ["infoId"] = infoId, ["evalUserId"] = user, ["evalUserName"] = "听众" + user, ["sex"] = user, ["age"] = 30, ["work"] = "" });
                foreach (int serial in answered)
                    answers.Add(new JObject
                    {
                        ["infoId"] = infoId, ["evalUserId"] = user, ["serialNumber"] = serial, ["option"] = user == 1 ? 0 : serial,
                        ["titleOption"] = user == 1 || serial == 0 ? "A. 1号" : "B. 2号", ["evalProject"] = serial == 0 ? "丰满" : "平衡",
                        ["title"] = "t" + serial, ["deviceName"] = "1号 2号"
                    });
            }
            File.WriteAllText(Path.Combine(server.DataDir, "ssqeUsers.json"), users.ToString());
            File.WriteAllText(Path.Combine(server.DataDir, "ssqeAnswers.json"), answers.ToString());
        }

        [Fact]
        public void EvaluationRunsOnTheServerToItsSummary()
        {
            WalkToListeningGroup();

            // Step 4: two listeners.
            FormEvalManSet group = FormEvalManSet.Instance;
            // Each entry is a control name and its value separated by '='.
            foreach (var field in new[] { "tbTotal=2", "tbMan=1", "tbWoman=1", "tbWallSpace=1.5", "tbSpeakerSpace=2.5" })
                Find<UITextBox>(group, field.Split('=')[0]).Text = field.Split('=')[1];
            Click(group, "btnNext");
            Assert.Equal(2, host.SSQEInfo.evalManSetInfo.TotalNumOfPeople);

            // Step 5a: the custom objective item typed for each sample.
            FormSSQEObjective objective = FormSSQEObjective.Instance;
            Assert.NotNull(objective);
            // tbValue0 holds the custom item for sample 1. btnLoudspeakerBox2 then switches to
            // sample 2 before its value is typed.
            Find<UITextBox>(objective, "tbValue0").Text = "86";
            Click(objective, "btnLoudspeakerBox2");
            Find<UITextBox>(objective, "tbValue0").Text = "88";
            Click(objective, "btnSubjective");

            // Step 5b: the score sheet, one column for the pair 1号 2号, and 丰满's song.
            FormEvalExecute execute = FormEvalExecute.Instance;
            Assert.NotNull(execute);
            // The UCComplete controls are sorted by their Tag, cast to int, so index 0 is question
            // 0.
            var completes = Tools.GetAllControls(execute).OfType<UCComplete>().OrderBy(c => (int)c.Tag).ToList();
            Assert.Equal(2, completes.Count);
            UCSongPlay play = Tools.GetAllControls(execute).OfType<UCSongPlay>().First();
            Assert.Equal("测试曲目", play.SongName);
            string cache = Path.Combine(capture, "SSQE", "Cache", "Temp.cache");
            // Clicking the play PictureBox writes the decrypted song to Temp.cache, which must
            // equal the plain WAV bytes. The file must then disappear within 5 s.
            Click(play, play.Controls.OfType<PictureBox>().Single());
            Assert.Equal(song, File.ReadAllBytes(cache));
            Assert.True(WaitFor(() => !File.Exists(cache), 5000));

            // Creating the link posts the evaluation and sets GlobalData.Current_SSQE_InfoId; the
            // timer confirms the check-information message it raises.
            Click(execute, "btnCreateLink");
            int infoId = GlobalData.Current_SSQE_InfoId;
            Assert.True(infoId > 0);
            JObject record = Server("ssqeInfo").Children<JObject>().Single(r => (int)r["infoId"] == infoId);
            Assert.Equal("书房音箱对比", (string)record["projectName"]);
            Assert.Equal(90f, (float)record["roomVolume"]);
            // 对偶比较法 is the mode text stored for the Dual method.
            Assert.Equal("对偶比较法", (string)record["mode"]);
            var items = Server("ssqeItems").Children<JObject>().Where(r => (int)r["infoId"] == infoId).OrderBy(r => (int)r["serialNumber"]).ToList();
            Assert.Equal(new[] { "丰满", "平衡" }, items.Select(r => (string)r["evalProject"]));
            Assert.Equal("测试曲目", (string)items[0]["song"]);
            Assert.Equal("1号 2号", (string)items[1]["deviceName"]);

            Listeners(infoId);
            // Both expected listeners have joined once the label reads 2/2.
            Assert.True(WaitFor(() => Find<Label>(execute, "lbPrepareInfo").Text == "2/2"));
            // While the server cannot open question 0, nothing starts and start can be pressed again.
            string itemsFile = Path.Combine(server.DataDir, "ssqeItems.json");
            string itemsJson = File.ReadAllText(itemsFile);
            // An empty ssqeItems.json means the server has no question 0 during the first start.
            // The file is restored before the second press.
            File.WriteAllText(itemsFile, "[]");
            Click(execute, "btnStartEval");
            File.WriteAllText(itemsFile, itemsJson);
            Assert.True(Find<UIButton>(execute, "btnStartEval").Enabled);
            Click(execute, "btnStartEval");
            // startComment 1 on the server marks question 0 as started.
            Assert.Equal(1, (int)Server("ssqeItems").Children<JObject>().Single(r => (int)r["infoId"] == infoId && (int)r["serialNumber"] == 0)["startComment"]);
            Listeners(infoId, 0);
            Assert.True(WaitFor(() => completes[0].Controls.OfType<Label>().Single().Text == "2/2"));
            // Each UCComplete's only button starts the next question, which serial 1's
            // startComment then shows.
            Click(completes[0], completes[0].Controls.OfType<Button>().Single());
            Assert.Equal(1, (int)Server("ssqeItems").Children<JObject>().Single(r => (int)r["infoId"] == infoId && (int)r["serialNumber"] == 1)["startComment"]);
            Listeners(infoId, 0, 1);
            Assert.True(WaitFor(() => completes[1].Controls.OfType<Label>().Single().Text == "2/2"));

            // 完成评价: the objective file goes up and the evaluation is finished.
            Click(execute, "btnNext");
            Assert.True(execute.IsFinish);
            record = Server("ssqeInfo").Children<JObject>().Single(r => (int)r["infoId"] == infoId);
            // The server marks the finished evaluation with status 2.
            Assert.Equal(2, (int)record["status"]);
            // Exactly one file must have been uploaded under files/ssqe/infoId.
            string uploaded = Directory.GetFiles(Path.Combine(server.DataDir, "files", "ssqe", infoId.ToString())).Single();
            JObject objectiveFile = JObject.Parse(File.ReadAllText(uploaded));
            // Keys join sample name and code with '-', and custom holds the typed values in order.
            Assert.Equal("86", (string)objectiveFile["音箱1-1号"]["custom"][0]["value"]);
            Assert.Equal("88", (string)objectiveFile["音箱2-2号"]["custom"][0]["value"]);

            // Step 6: the summary shows what the server holds.
            FormSSQEDataSummary summary = FormSSQEDataSummary.Instance;
            Assert.NotNull(summary);
            // Column 1 is the item and column 4 the answer tally, which matches the split
            // Listeners wrote.
            var rows = Find<DataGridView>(summary, "dgvResult").Rows.Cast<DataGridViewRow>().Select(r => $"{r.Cells[1].Value}|{r.Cells[4].Value}").ToList();
            Assert.Equal(new[] { "丰满|A. 1号：2人", "平衡|A. 1号：1人；B. 2号：1人" }, rows);
            Assert.Contains("书房音箱对比", Find<Label>(summary, "lbInfo").Text);

            // Step 1's history lists it; 查看 rebuilds it with the objective file from the server.
            Directory.Delete(Path.Combine(capture, "SSQE", "Objective"), true);
            using (var history = new FormSSQENewItem())
            {
                history.Show();
                var grid = Find<UCUIDataGridView>(history, "dgvHistory");
                Assert.Equal("书房音箱对比", grid.Rows[0].Cells["name"].Value);
                // Column 4 of row 0 is the 查看 cell. OnCellContentClick is protected, so reflection
                // raises CellContentClick as a real click would.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(4, 0) });
                Application.DoEvents();
                Assert.Equal(2, host.SSQEInfo.evalPrepareInfo.SampleInfo.Count);
                Assert.Equal("88", ((SSQE_O_Item)((ObjectiveInfo)host.SSQEInfo.objectiveInfo["音箱2-2号"]).O_Item["灵敏度"]).Value);
                Assert.NotNull(FormSSQEDataSummary.Instance);
            }
            // The only message allowed is the confirmation shown when the link is created.
            Assert.Empty(messages.Where(m => m != "请核查评价信息\r\n生成评价链接后不可更改"));
        }
        [Fact]
        public void TemplateWithoutObjectiveDataFillsTheNextPages()
        {
            // A template saved from an evaluation that measured nothing objective.
            var saved = new SSQEInfo
            {
                projectInfo = new SSQENewProjectInfo { Name = "模板项目", Date = "2024-05-01", Place = "二号试听室" },
                evalPrepareInfo = new EvalPrepareInfo { Method = EvalMethod.SeriesCategory, IsObjective = false, Level = 7 },
                evalManSetInfo = new EvalManSetInfo { TotalNumOfPeople = 3, NumOfMan = 2, NumOfWoman = 1, WallSpace = 1, SpeakerSpace = 2 }
            };
            saved.evalPrepareInfo.SampleInfo.Add(new SSQE_SampleInfo { Name = "音箱A", Model = "A1", Version = "V2", Type = "音箱" });
            saved.evalPrepareInfo.S_Item.Add(new SSQE_S_Item { Item = "清晰" });
            // AnswerDialogs types this path into the open-file dialog that btnLoadMould opens.
            template = Path.Combine(capture, "模板.essqe");
            File.WriteAllText(template, JsonConvert.SerializeObject(saved));

            host = new FormSSQE();
            host.Show();
            Assert.True(WaitFor(() => FormSSQENewItem.Instance != null && FormSSQENewItem.Instance.Visible));
            Click(FormSSQENewItem.Instance, "btnLoadMould");
            Assert.Equal("模板项目", host.SSQEInfo.projectInfo.Name);
            UCSSQENewItem editor = Tools.GetAllControls(FormSSQENewItem.Instance).OfType<UCSSQENewItem>().Single();
            Assert.Equal("二号试听室", editor.SSQEPlace);
            Click(FormSSQENewItem.Instance, "btnNext");

            FormEvaluationPreparation prepare = FormEvaluationPreparation.Instance;
            Assert.True(Find<RadioButton>(prepare, "rbSeriesCategory").Checked);
            Assert.Equal("7", Find<ComboBox>(prepare, "cbLevel").Text);
            Assert.Equal("音箱A", Find<DataGridView>(prepare, "dgvSample").Rows[0].Cells[1].Value);
            Assert.Equal("清晰", Find<DataGridView>(prepare, "dgvS_Item").Rows[0].Cells[1].Value);
            Assert.Empty(messages);
        }
    }
}

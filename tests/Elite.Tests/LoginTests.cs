using Elite.galnoFen.App.Forms.Login;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.WebApi;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Elite.Tests
{
    /// <summary>
    /// The stand-in server on the port of ServerApi in the running program's .config (the
    /// runner's, in the test output), so the screens reach it the way the program does.
    /// </summary>
    public class ProgramServerFixture : StubServerFixture
    {
        /// <summary>The tests that share this one server: a port is bound once per run.</summary>
        public const string Collection = "program server";

        /// <summary>
        /// The port is taken from the ServerApi URL in the config, so the forms, which read the
        /// same setting, reach this server without further setup.
        /// </summary>
        public ProgramServerFixture() : base(new Uri(MyConfigHelper.GetAppConfig("ServerApi")).Port)
        {
        }
    }

    /// <summary>
    /// xUnit builds one ProgramServerFixture for every test class marked with this collection name,
    /// and does not run those tests in parallel with each other.
    /// </summary>
    [CollectionDefinition(ProgramServerFixture.Collection)]
    public class ProgramServerCollection : ICollectionFixture<ProgramServerFixture>
    {
    }

    [Collection(ProgramServerFixture.Collection)]
    public class LoginTests
    {
        const string Phone = "13800000000";
        readonly ProgramServerFixture server;

        public LoginTests(ProgramServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// First throws if no control of type T has that name, so a renamed designer control fails
        /// the test here.
        /// </summary>
        static T Find<T>(Control root, string name) where T : Control
        {
            return Tools.GetAllControls(root).OfType<T>().First(c => c.Name == name);
        }

        static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
            // Lets the messages posted by the click handler run before the caller inspects the
            // form.
            Application.DoEvents();
        }

        /// <summary>Pumps messages until the condition holds or the time is up.</summary>
        static bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            var watch = Stopwatch.StartNew();
            // A busy loop: it pumps messages between checks, so async work that posts back to the
            // UI thread can finish.
            while (!condition() && watch.ElapsedMilliseconds < ms)
                Application.DoEvents();
            // Checks once more after the loop, so a condition that became true during the last
            // pump still counts as met.
            return condition();
        }

        /// <summary>A new account, with one field of its server record set.</summary>
        void NewAccount(string phone, string field, string value)
        {
            // Every account made here gets the password "123456"; only its server record is
            // altered afterwards.
            new UserService(server.ServerApi).Register(new RegisterDto { Phone = phone, Password = "123456" });
            string file = Path.Combine(server.DataDir, "accounts.json");
            var accounts = JArray.Parse(File.ReadAllText(file));
            // Single throws unless exactly one record has this phone; the field name is set on
            // that JSON object as written, e.g. "validUntil".
            accounts.Single(a => (string)a["phone"] == phone)[field] = value;
            File.WriteAllText(file, accounts.ToString());
        }

        /// <summary>Acts on the modal windows the sign-in opens, as the user would.</summary>
        static Timer Answer(Func<Form, bool> act)
        {
            // A System.Windows.Forms timer: its Tick runs on the UI thread and only while messages
            // are pumped, which includes the loop of a modal dialog opened by a click.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Iterates over a copy because act may close a form, which changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (act(f)) timer.Stop();
            };
            // Started before the caller clicks, so it is already ticking when the click opens a
            // modal window; disposing the returned timer stops it.
            timer.Start();
            return timer;
        }

        /// <summary>Types phone and password into a shown FormLogin and presses 登录.</summary>
        static FormLogin SignIn(string phone, string password)
        {
            var form = new FormLogin();
            form.Show();
            // Lets the form's Load and first paint run before its fields are filled.
            Application.DoEvents();
            Find<TextBox>(form, "tbPhone").Text = phone;
            Find<TextBox>(form, "tbPassword").Text = password;
            Click(form, "btnLogin");
            // The form stays shown; the caller disposes it.
            return form;
        }

        [Fact]
        public void RightPasswordSignsInWithNoLicensedModule()
        {
            // Cleared first so the phone checked below can only come from this sign-in.
            GlobalData.CurrentUser = null;
            using (var form = SignIn(Phone, "123456"))
            {
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(Phone, GlobalData.CurrentUser.Phone);
                Assert.False(string.IsNullOrEmpty(GlobalData.CurrentUserToken));
                // A right password with no licensed module still signs in, with an empty module
                // list.
                Assert.Empty(UCLogin.Instance.clientModuleList);
            }
        }

        [Fact]
        public void RememberedPasswordFillsTheNextSignInButIsNotWrittenInClear()
        {
            // As Program.Main after a sign-in with 记住密码 checked, then the next start.
            string file = AppDomain.CurrentDomain.BaseDirectory + "\\GlobalConfig.json";
            // The config file's earlier contents are kept, so the finally block can restore them
            // or delete a file that did not exist before.
            string old = File.Exists(file) ? File.ReadAllText(file) : null;
            var config = GlobalConfig.instance;
            try
            {
                using (var form = new FormLogin())
                {
                    form.Show();
                    Application.DoEvents();
                    Find<Sunny.UI.UICheckBox>(form, "cbRemember").Checked = true;
                    Find<TextBox>(form, "tbPhone").Text = Phone;
                    Find<TextBox>(form, "tbPassword").Text = "123456";
                    Click(form, "btnLogin");
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                GlobalConfig.instance.WriteGlobalConfig();
                // The remembered password must not appear in clear text anywhere in the saved
                // JSON.
                Assert.DoesNotContain("123456", File.ReadAllText(file));

                GlobalConfig.instance.ReadGlobalConfig();
                // The new login form is never shown, yet its password box must already hold the
                // remembered password.
                using (var next = new FormLogin())
                    Assert.Equal("123456", Find<TextBox>(next, "tbPassword").Text);
            }
            finally
            {
                GlobalConfig.instance.CopyInfo(config);
                if (old == null) File.Delete(file); else File.WriteAllText(file, old);
            }
        }

        [Fact]
        public void ExpiredQRCodeWithoutItsPictureStillSaysSo()
        {
            // The login page never draws the code here, so the picture box is empty when it expires.
            using (var qr = new Elite.galnoFen.App.Login.UCQRCode())
            {
                // The method is private and is invoked by reflection; if it is renamed, GetMethod
                // returns null and Invoke throws.
                typeof(Elite.galnoFen.App.Login.UCQRCode).GetMethod("ShowInvalidQRCode", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(qr, null);
                Assert.Equal("二维码已失效", Find<Sunny.UI.UILabel>(qr, "ErrorMessage").Text);
            }
        }

        [Fact]
        public void WrongPasswordShowsTheMessageAndStaysOnTheForm()
        {
            using (var form = SignIn(Phone, "654321"))
            {
                var message = Find<Label>(form, "ErrorMessage");
                Assert.Equal(DialogResult.None, form.DialogResult);
                // A refused sign-in leaves the form open and its error label visible.
                Assert.True(form.Visible && message.Visible);
                Assert.Equal("密码错误！", message.Text);
            }
        }

        [Fact]
        public void LogOutThroughTheMainWindowAndBackIn()
        {
            // As Program.Main: signed in, then the main window.
            SignIn(Phone, "123456").Dispose();
            var config = GlobalConfig.instance;
            // The usage log holds yesterday's session, not yet uploaded, and one of today; the
            // server's log store is broken, so the upload at this start fails.
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ActionLog", Phone + ".json");
            string store = Path.Combine(server.DataDir, "actionlog.json");
            // Each session lasts one minute from t and is written with the date and time formats
            // the usage log uses.
            Func<DateTime, JObject> session = t => new JObject { ["Phone"] = Phone, ["LoginNum"] = 1, ["DateDay"] = t.ToString("yyyy-MM-dd"),
                ["TotalDurationStartTime"] = t.ToString("yyyy-MM-dd HH:mm:ss"), ["TotalDurationEndTime"] = t.AddMinutes(1).ToString("yyyy-MM-dd HH:mm:ss") };
            Directory.CreateDirectory(Path.GetDirectoryName(log));
            File.WriteAllText(log, new JObject { ["ActionLogLists"] = new JArray(session(DateTime.Now.AddDays(-1)), session(DateTime.Today)) }.ToString());
            // Content that is not JSON, so the server cannot use its log store.
            File.WriteAllText(store, "broken");
            var main = new FormMain_Elite();
            // Its FormClosing ends the process: the test takes it off and disposes the window itself.
            main.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), main,
                typeof(FormMain_Elite).GetMethod("FormMain_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance));
            try
            {
                main.Show();
                Application.DoEvents();
                // The failed upload keeps yesterday for the next start, and this login follows today's.
                Assert.True(WaitFor(() => Sessions(log).Count() == 3), Sessions(log).ToString());
                // With the broken store removed, the upload at the next login can succeed.
                File.Delete(store);
                bool clearedAndHidden = false;
                FormLogin again = null;
                UCLogin ucLogin = null;
                using (Answer(f =>
                {
                    // The sign-out first asks for confirmation; pressing 确定 lets it go on to the
                    // login form.
                    if (f is FormMessage)
                        Tools.GetAllControls(f).OfType<Button>().First(b => b.Text == "确定").PerformClick();
                    // Returns false, and the timer keeps ticking, until the login form is visible.
                    if (!(f is FormLogin) || !f.Visible) return false;
                    // Records the state at the moment the login form shows: user and token
                    // cleared, main window hidden.
                    clearedAndHidden = GlobalData.CurrentUser == null && GlobalData.CurrentUserToken == null && !main.Visible;
                    again = (FormLogin)f;
                    ucLogin = Find<UCLogin>(f, "ucLogin");
                    Find<TextBox>(f, "tbPhone").Text = Phone;
                    Find<TextBox>(f, "tbPassword").Text = "123456";
                    // Returning true stops the timer once the second sign-in has been sent.
                    Click(f, "btnLogin");
                    return true;
                }))
                    typeof(FormMain_Elite).GetMethod("miSignOut_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });

                Assert.True(clearedAndHidden);
                // Sign-out and sign-in must go through the shared FormLogin and UCLogin instances,
                // not fresh copies.
                Assert.Same(again, FormLogin.Instance);
                Assert.Same(ucLogin, UCLogin.Instance);
                Assert.Equal(Phone, GlobalData.CurrentUser.Phone);
                Assert.False(string.IsNullOrEmpty(GlobalData.CurrentUserToken));
                Assert.True(main.Visible);
                // The new login's upload succeeds: yesterday is sent and dropped, today's two sessions
                // stay with the new one after them, and the log goes on.
                string today = DateTime.Today.ToString("yyyy-MM-dd");
                Assert.True(WaitFor(() => Sessions(log).Count() == 3 && Sessions(log).All(e => (string)e["DateDay"] == today)), Sessions(log).ToString());
                // Only yesterday's session has reached the server's store.
                Assert.Single(JArray.Parse(File.ReadAllText(store)));
                Assert.Contains("FormMainAtionLog", TaskHelper.GetTaskName());
            }
            finally
            {
                TaskHelper.CloseAllTask();
                // The window's update check ends by itself; stopping it aborts it mid-request.
                ((System.Threading.Thread)typeof(SystemUpdate).GetField("thread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(SystemUpdate.Instance))?.Join(30000);
                main.Dispose();
                GlobalConfig.instance.CopyInfo(config);
            }
        }

        [Fact]
        public void UserInfoIsReadAndChanged()
        {
            SignIn(Phone, "123456").Dispose();
            using (var form = new FormUserInfo())
            {
                // Loads the account's record from the server before showing the form; the checks
                // below expect the values the server holds for the shared account.
                Assert.True(form.GetUserInfo());
                form.Show();
                Assert.Equal("Test", Find<TextBox>(form, "tbName").Text);
                Assert.Equal("Test Lab", Find<TextBox>(form, "tbCompany").Text);
                Assert.True(Find<RadioButton>(form, "rbPhoto0").Checked);

                Find<TextBox>(form, "tbName").Text = "王工";
                Find<TextBox>(form, "tbCompany").Text = "声学实验室";
                Find<RadioButton>(form, "rbPhoto3").Checked = true;
                Click(form, "btnCommit");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // The photo colour chosen is also applied to the signed-in user at once.
                Assert.Equal(3, GlobalData.CurrentUser.PhotoColor);
            }
            using (var reread = new FormUserInfo())
            {
                Assert.True(reread.GetUserInfo());
                Assert.Equal("王工", Find<TextBox>(reread, "tbName").Text);
                Assert.Equal("声学实验室", Find<TextBox>(reread, "tbCompany").Text);
                Assert.True(Find<RadioButton>(reread, "rbPhoto3").Checked);
                // The account has no WeChat binding, so the label shows 未绑定.
                Assert.Equal("未绑定", Find<Label>(reread, "lbWeChat").Text);
            }
        }

        [Fact]
        public void PasswordChangedThenUsed()
        {
            // Its own phone number, so changing the password leaves the shared account's "123456"
            // in place for the other tests.
            const string phone = "13800000009";
            new UserService(server.ServerApi).Register(new RegisterDto { Phone = phone, Password = "111111" });
            SignIn(phone, "111111").Dispose();
            using (var form = new FormChangePassword())
            {
                form.Show();
                Find<TextBox>(form, "tbPassword").Text = "222222";
                // A confirmation that differs by one digit must be refused before anything is
                // sent.
                Find<TextBox>(form, "tbConfirm").Text = "222223";
                Click(form, "btnCommit");
                Assert.Equal("两次输入的密码不一致!", Find<Label>(form, "ErrorMessage").Text);

                Find<TextBox>(form, "tbConfirm").Text = "222222";
                Click(form, "btnCommit");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            using (var old = SignIn(phone, "111111"))
                Assert.Equal(DialogResult.None, old.DialogResult);
            using (var changed = SignIn(phone, "222222"))
                Assert.Equal(DialogResult.OK, changed.DialogResult);
        }

        [Fact]
        public void UpgradeOrderStaysUnpaid()
        {
            SignIn(Phone, "123456").Dispose();
            int changed = 0;
            using (var form = new FormUserUpgrade_Elite())
            {
                // Counts ChangeText raises, which must stay at zero while the order is unpaid.
                form.ChangeText += () => changed++;
                form.Show();
                var status = Find<Label>(form, "lbStatus");
                Assert.True(WaitFor(() => status.Text.Contains("未支付")), status.Text);
                Assert.NotNull(Find<PictureBox>(form, "pbPayQRCode").Image);
                Assert.Contains("999.00", Find<Label>(form, "lbAmount").Text);
            }
            Assert.Equal(0, changed);
            // An unpaid order leaves the account type at Trial.
            Assert.Equal((int)EnumUserType.Trial, GlobalData.CurrentUser.Type);
        }

        [Fact]
        public void AccountBoundToAnotherDeviceIsRefusedWithTheContactTips()
        {
            // The server record's hardware value differs from this machine's, so the sign-in is
            // refused.
            NewAccount("13800000008", "hardware", "ANOTHER-DEVICE");
            string tips = null;
            // The assignment inside the condition captures the tips text, and Close presses
            // 确定-like btnOk and returns true to stop the timer.
            using (Answer(f => f is FormTips && (tips = Find<Label>(f, "lbMessage").Text) != null && Close(f, "btnOk")))
            using (var form = SignIn("13800000008", "123456"))
            {
                Assert.Contains("设备不一致", tips);
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }

        [Fact]
        public void TrialOverIsRefusedAndOffersTheUpgrade()
        {
            // A validity date long past, so the account is outside its valid period.
            NewAccount("13800000007", "validUntil", "2000-01-01");
            string status = null;
            using (Answer(f =>
            {
                // The refusal message offers 升级; pressing it opens the upgrade form from inside
                // the sign-in click.
                if (f is FormMessage) Tools.GetAllControls(f).OfType<Button>().First(b => b.Text == "升级").PerformClick();
                // Waits until the upgrade form shows its scan-to-pay status before closing it, so
                // the check covers a loaded order.
                if (f is FormUserUpgrade_Elite && Find<Label>(f, "lbStatus").Text.Contains("扫码支付"))
                {
                    status = Find<Label>(f, "lbStatus").Text;
                    f.Close();
                    return true;
                }
                return false;
            }))
            using (var form = SignIn("13800000007", "123456"))
            {
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("您不在有效期内，请激活使用！", Find<Label>(form, "ErrorMessage").Text);
                Assert.NotNull(status);
            }
        }

        /// <summary>The sessions in the usage log; none while the file is being written.</summary>
        static JArray Sessions(string log)
        {
            // Any read or parse failure, such as a half-written file, gives an empty array, so
            // WaitFor simply polls again.
            try { return (JArray)JObject.Parse(File.ReadAllText(log))["ActionLogLists"]; }
            catch (Exception) { return new JArray(); }
        }

        /// <summary>
        /// Returns true so it can end a &amp;&amp; chain inside an Answer callback and stop the
        /// timer.
        /// </summary>
        static bool Close(Form f, string button)
        {
            Find<Button>(f, button).PerformClick();
            return true;
        }
    }
}

/*
 * Acts as the main launcher window: its buttons open one instance each of the measurement windows,
 * restoring and raising a window that is already open, and most of them first require a selected
 * sound card found by CheckAudioCard. A borderless title strip is dragged by hand through shared
 * mouse state, and a coloured avatar showing the user's initial opens a menu for profile, upgrade,
 * sign-out and about. When the window is shown, AtionLogTask uploads per-day usage totals from a
 * local log file, appends the current login, and then OpenTask keeps the log's end time moving.
 * Closing or signing out shuts every measurement window through IsFormClose, and a timer trims
 * process memory every 30 seconds.
 */
using Elite.galnoFen.App.Directivity;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Forms.Login;
using Elite.galnoFen.App.Main;
using Elite.galnoFen.App.MicrophoneMeasurement;
using Elite.galnoFen.App.RT;
using Elite.galnoFen.App.Setting;
using Elite.galnoFen.App.SPL;
using Elite.galnoFen.App.THD;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Model;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using Elite.galnoFen.Common;
using Newtonsoft.Json;
using RestSharp;
using Serilog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Elite.galnoFen.App
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Win32 call used by ClearMemory. Passing -1 for both sizes asks the system to remove as
        /// many pages as it can from the process working set. The return value is nonzero on
        /// success and is ignored.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);
        /// <summary>
        /// Set in the constructor to the most recently built main window; other code reaches the
        /// form through Instance.
        /// </summary>
        private static FormMain _instance;
        public static FormMain Instance
        {
            get
            {
                return _instance;
            }
        }



        /// <summary>
        /// Avatar backgrounds. RefreshUserPhoto indexes this list with the user's PhotoColor, so
        /// valid values are 0 to 5, matching the six images the constructor puts here.
        /// </summary>
        private List<System.Drawing.Image> imageList = new List<System.Drawing.Image>();

        //新建一个变量（坐标点）  
        public static Point MyPoint;
        /// <summary>
        /// Constructor order matters. Designer controls come first, then the background image, then
        /// the starting width and height in X and Y with every control's geometry recorded by
        /// setTag, and only then is the instance published. ShowBackgroundImage runs here before
        /// FormMain_Load calls ReadGlobalConfig, so it sees whatever values the config object holds
        /// at construction.
        /// </summary>
        public FormMain()
        {           
            //消除闪烁
            InitializeComponent();
            this.DoubleBuffered = true;
            ShowBackgroundImage();
            // Replaces the designer text. RefreshUserPhoto later decides whether this trial label
            // is visible, based on the user type.
            lbVersionTil.Text = "（DT试用版）";


            SetIconHelper.SetFormIcon(this);
            this.Text = "";
            // Width and height at construction; FormMain_Load records them again, together with
            // the control tags, after the config is read.
            X = this.Width;
            Y = this.Height;
            setTag(this);
            _instance = this;
            imageList = new List<Image>
            {
                Elite.galnoFen.App.Properties.Resources.photo_Red,
                Elite.galnoFen.App.Properties.Resources.photo_Orange,
                Elite.galnoFen.App.Properties.Resources.photo_Green1,
                Elite.galnoFen.App.Properties.Resources.photo_Cyan,
                Elite.galnoFen.App.Properties.Resources.photo_Sky,
                Elite.galnoFen.App.Properties.Resources.photo_Pink
            };
        }

        private void ShowBackgroundImage()
        {            
            // The cached file is named dtBack followed by Panel2BackgroundImageTime and lives
            // under Temp in the program folder. When no such file exists, the fallback is
            // LoadImage\dtBack.png under CapturePath.
            var loadImagePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp", "dtBack" + GlobalConfig.instance.Panel2BackgroundImageTime+ ".png");
            try
            {
                if (System.IO.File.Exists(loadImagePath))
                {
                    // Image.FromFile keeps the file open for as long as the image is in use, so
                    // the file cannot be replaced while it is the form background.
                    BackgroundImage = Image.FromFile(loadImagePath);
                }
                else
                {
                    var defaultImagePath = System.IO.Path.Combine(GlobalConfig.instance.CapturePath, "LoadImage",  "dtBack.png");
                    BackgroundImage = Image.FromFile(defaultImagePath);
                }
            }
            catch (Exception ex)
            {
                // A missing fallback file or an unreadable image is only logged; the form keeps
                // its designer BackColor and has no background image.
                Log.Error($"FormMain.cs/ShowBackgroundImage() Error:{ex}");
            }
        }




        /// <summary>
        /// 加载用户头像
        /// </summary>
        void LoadUserinfo()
        {
            // Fills the avatar, then attaches UserContextMenu so a right-click on the avatar also
            // opens it; left clicks go through ShowUserInfoMenu. RefreshUserPhoto catches its own
            // errors, so this outer catch in practice covers the menu assignment.
            try
            {
                RefreshUserPhoto();
                pbUserinfo.ContextMenuStrip = UserContextMenu;
            }
            catch (Exception ex)
            {
                Log.Error($"FormMain.cs/LoadUserinfo() Exception:{Environment.NewLine}{ex}");
            }
        }

        /// <summary>
        /// Saves the shared configuration. Each open RTA and TF window gets DelGlobalConfig before
        /// the write and AddGlobalConfig after it, so the write always sits between the two calls
        /// for a window. A window that is not open is skipped on both sides.
        /// </summary>
        public void WriteGlobalConfig()
        {
            if (FormRTA.Instance != null)
            {
                FormRTA.Instance.DelGlobalConfig();
            }
            if (FormTF.Instance!= null)
            {
                FormTF.Instance.DelGlobalConfig();
            }
            GlobalConfig.instance.WriteGlobalConfig();

            if (FormRTA.Instance != null)
            {
                FormRTA.Instance.AddGlobalConfig();
            }
            if (FormTF.Instance != null)
            {
                FormTF.Instance.AddGlobalConfig();
            }
        }

        /// <summary>
        /// Form width and height, taken in the constructor and again in FormMain_Load.
        /// </summary>
        float X;
        float Y;
        #region 界面适应
        /// <summary>
        /// Records each control's original geometry in its Tag as "width:height:left:top:fontSize",
        /// recursing into child controls, so setControls can scale from the originals rather than
        /// from already scaled values. For example, a 48x48 button at (170,597) with a 12-point
        /// font gets "48:48:170:597:12". Any Tag the control already had is overwritten, and a
        /// control that throws is skipped silently.
        /// </summary>
        void setTag(Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                try
                {
                    con.Tag = con.Width.ToString() + ":" + con.Height.ToString() + ":" + con.Left.ToString() + ":" + con.Top.ToString() + ":" + con.Font.Size.ToString();
                    if (con.Controls.Count > 0) setTag(con);
                }
                catch { }
            }
        }
        /// <summary>
        /// Scales every control from the values setTag stored: width and left by newx; height, top
        /// and font size by newy. It then recurses into children. With newx 1.5 and newy 1.2, the
        /// "48:48:170:597:12" button becomes 72x57 at (255,716) with a 14.4-point font, because the
        /// int casts truncate. A control whose Tag is missing or in another format throws and is
        /// skipped together with its children.
        /// </summary>
        void setControls(float newx, float newy, Control cons)
        //函数作用：根据窗体大小调整图片和字体大小
        {
            //遍历窗体中的控件，重新设置控件的值
            foreach (Control con in cons.Controls)
            {   
                try
                {
                    string[] mytag = con.Tag.ToString().Split(new char[] { ':' });//获取控件的Tag属性值，并分割后存储字符串数组
                    float value = System.Convert.ToSingle(mytag[0]) * newx;
                    con.Width = (int)value;//根据窗体缩放的比例确定控件的值
                    value = System.Convert.ToSingle(mytag[1]) * newy;//根据窗体缩放的比例确定控件的值
                    con.Height = (int)(value);
                    value = System.Convert.ToSingle(mytag[2]) * newx;//根据窗体缩放的比例确定控件的值
                    con.Left = (int)value;
                    value = System.Convert.ToSingle(mytag[3]) * newy;//根据窗体缩放的比例确定控件的值
                    con.Top = (int)(value);
                    Single currentSize = System.Convert.ToSingle(mytag[4]) * newy;//根据窗体缩放的比例确定控件的值，计算控件中字体的大小
                    con.Font = new System.Drawing.Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);
                    if (con.Controls.Count > 0)
                    {
                        setControls(newx, newy, con);
                    }
                }
                catch
                {
                }
            }
        }

        #endregion

        /// <summary>
        /// True between a press on the title strip or title label and the left-button release, and
        /// shared by both sets of drag handlers. MouseDown sets it for any button, but a move only
        /// drags while the left button is held.
        /// </summary>
        bool MyDown = false;//鼠标
        private void tableLayoutPanel1_MouseDown(object sender, MouseEventArgs e)
        {
            // The press point relative to the strip. Because the strip is docked at the form's
            // top-left, this equals the cursor's offset inside the form.
            MyPoint = new Point(e.X, e.Y);//new 初始化对象
            MyDown = true;
        }

        private void tableLayoutPanel1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MyDown = false;//鼠标弹起时赋值为false
            };
        }

        private void tableLayoutPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (MyDown)//判断状态是true/false
            {
                if (e.Button == MouseButtons.Left)
                {
                    // The new form position is the cursor's screen position minus the grab offset.
                    // Grabbing at (100,10) with the cursor at screen (600,300) puts the form at
                    // (500,290), so the grabbed point stays under the cursor.
                    Point Mypos = Control.MousePosition;
                    Mypos.Offset(-MyPoint.X, -MyPoint.Y);
                    DesktopLocation = Mypos;
                };
            }
        }

        private void uiLabel6_MouseDown(object sender, MouseEventArgs e)
        {
            // The label sits inside the title strip, so its location is added to turn the
            // label-relative press point into the same strip-relative offset the strip's own
            // handlers use.
            MyPoint = new Point(e.X + lbTitle.Location.X, e.Y + lbTitle.Location.Y);
            MyDown = true;

        }

        private void uiLabel6_MouseMove(object sender, MouseEventArgs e)
        {
            if (MyDown)//判断状态是true/false
            {
                if (e.Button == MouseButtons.Left)
                {
                    Point Mypos = Control.MousePosition;
                    Mypos.Offset(-MyPoint.X, -MyPoint.Y);
                    DesktopLocation = Mypos;

                };

            }
        }

        private void uiLabel6_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MyDown = false;//鼠标弹起时赋值为false
            };
        }


        /// <summary>
        /// 退出主窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtClose_Click(object sender, EventArgs e)
        {
            // The dialog's IsAccessible flag is read as the user's answer; when it is false,
            // nothing is closed.
            FormMessage confirmWindow = new FormMessage("温馨提示", "确定要退出程序么?");
            confirmWindow.ShowDialog();
            if (confirmWindow.IsAccessible == false)
            {
                return;
            }

            // Measurement windows are closed first. Close then raises FormMain_FormClosing, which
            // runs the rest of the shutdown.
            IsFormClose();
            Close();
        }

        /// <summary>
        /// 最大化窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtMaximum_Click(object sender, EventArgs e)
        {
            // Toggles between normal and maximized and swaps the button image to match. A
            // minimized form matches neither branch and is left alone.
            if (this.WindowState == FormWindowState.Maximized) 
            { 
                this.WindowState = FormWindowState.Normal;
                this.pbMax.BackgroundImage = Elite.galnoFen.App.Properties.Resources.Maximize_1;
                this.pbMax.BackgroundImageLayout = ImageLayout.Zoom;
            }
            else if (this.WindowState == FormWindowState.Normal) 
            { 
                this.WindowState = FormWindowState.Maximized;
                this.pbMax.BackgroundImage = Elite.galnoFen.App.Properties.Resources.maximum;
                this.pbMax.BackgroundImageLayout = ImageLayout.Center;
            }
        }

        /// <summary>
        /// 最小化窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtMinimum_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// The usage log starts only once the window is on screen, after FormMain_Load has read the
        /// config and loaded the user details.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            this.AtionLogTask();
        }

        private void FormMain_Paint(object sender, PaintEventArgs e)
        {
        }



        /// <summary>
        /// Wired to the preferences button; the settings dialog is modal.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            DlgSettings dlgSettings = new DlgSettings();
            dlgSettings.ShowDialog();
        }

        /// <summary>
        /// The sound-card check dialog runs first, and the sound-card form is shown modally only
        /// when the check returns OK.
        /// </summary>
        private void btSettings_Click_1(object sender, EventArgs e)
        {
            SoundCardCheckForm soundCardCheckForm = new SoundCardCheckForm();
            if (soundCardCheckForm.ShowDialog() == DialogResult.OK)//初始查询硬件是否符合要求, 不符合提示
            {
                SoundCardForm dlgSettings = new SoundCardForm();
                dlgSettings.ShowDialog();
            }
        }

        public string AssemblyVersion
        {
            get
            {
                // Version of the assembly that holds this form, formatted as dot-separated parts.
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
        /// <summary>
        /// The config is read before anything else, since the first-login flag and CapturePath come
        /// from it. The size and control tags are then recorded again, because the constructor took
        /// them before the config was read.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {


            GlobalConfigInit();

            X = this.Width;//获取窗体的宽度
            Y = this.Height;//获取窗体的高度
            setTag(this);//调用方法

            lbTitle.Text = "";

            LoadUserinfo();

            // Only a first login schedules the password reminder. The timer is used once and fires
            // on its default interval of 100 ms, since the designer sets none.
            if (GlobalConfig.instance.isFirstLogin)
            {
                messageTimer.Start();
            }

            // The designer sets the interval to 30000, so ClearMemory runs every 30 seconds for
            // the life of the form.
            clearTimer.Start();
        }

        private void messageTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before the message is shown, so the reminder appears only once,
            // and isFirstLogin is then cleared in memory.
            messageTimer.Stop();
            Forms.MessageForm.Show("初始登录密码默认为您的\r手机号码，为避免泄露\r请立即到个人中心修改", false);
            GlobalConfig.instance.isFirstLogin = false;
        }

        /// <summary>
        /// Reads GlobalConfig.json from the startup folder. A missing file is created empty and
        /// null is returned. An existing file is deserialized as is, and a parse error propagates
        /// to the caller.
        /// </summary>
        private GlobalConfig ReadJsonFile()//Json文件读取
        {
            string JsonFilePath = Application.StartupPath + "\\GlobalConfig.json";
            if (!File.Exists(JsonFilePath))
            {
                FileStream fileStream = new FileStream(JsonFilePath, FileMode.Create, FileAccess.ReadWrite);
                fileStream.Close();
            }
            else
            {
                string JsonContent = File.ReadAllText(JsonFilePath);
                var globalConfig = JsonConvert.DeserializeObject<GlobalConfig>(JsonContent);
                return globalConfig;
            }
            return null;
        }
        private void GlobalConfigInit()
        {
            // Loads settings into the shared instance. A CapturePath that no longer exists is
            // reported and replaced in memory by the program folder.
            GlobalConfig.instance.ReadGlobalConfig();
            if (!Directory.Exists(GlobalConfig.instance.CapturePath))
            {
                Forms.MessageForm.Show("保存文件路径<" + GlobalConfig.instance.CapturePath + ">不存在，恢复默认路径！", false);
                GlobalConfig.instance.CapturePath = AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        /// <summary>
        /// 文本重新居中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            // Centres the user's initial and the logo inside the avatar. The positions are
            // relative to pbUserinfo because RefreshUserPhoto makes both of them its children: a
            // 50x50 avatar and a 20x21 logo place the logo at (15,14).
            Size size = TextRenderer.MeasureText(lbUsername.Text, lbUsername.Font);
            lbUsername.Location = new Point((pbUserinfo.Size.Width - size.Width) / 2, (pbUserinfo.Size.Height - size.Height) / 2);
            pbUserLogo.Location = new Point((pbUserinfo.Size.Width - pbUserLogo.Width) / 2, (pbUserinfo.Size.Height - pbUserLogo.Height) / 2);
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Order: record the LoginTime end, stop background tasks, stop the memory timer, close
            // measurement windows, save settings, end the process. Any exception skips every
            // remaining step, including Environment.Exit, and the form then closes normally. The
            // LoginTime end is recorded only while a user is signed in.
            try
            {
                //记录退出时间
                if (GlobalData.CurrentUser != null)
                    RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone, RecordOperationDurationHelper.ModifyType.RecordEndTime, RecordOperationDurationHelper.ModuleName.Main);

                TaskHelper.CloseAllTask();

                clearTimer.Stop();

                IsFormClose();


                WriteGlobalConfig();

                Environment.Exit(Environment.ExitCode);
                this.Dispose();
            }
            catch (Exception exc)
            {
            }

        }


        /// <summary>
        /// 打开实时分析窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRTA_Click(object sender, EventArgs e)
        {
            // Windows that use audio I/O need a selected sound card first. One window is kept
            // through FormRTA.Instance: a null instance means none is open and a new one is shown;
            // otherwise the open one is restored if minimized and raised.
            if (!CheckAudioCard())
            {
                Elite.galnoFen.App.Forms.MessageForm.Show("请选择声卡！", false);
            }else if (FormRTA.Instance == null)
            {
                FormRTA formRTA = new FormRTA();
                formRTA.Show();
            }
            else
            {
                if (FormRTA.Instance.WindowState == FormWindowState.Minimized)
                {
                    FormRTA.Instance.WindowState = FormWindowState.Normal;
                }
                FormRTA.Instance.BringToFront();
            }
        }

        /// <summary>
        /// 测声窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSPL_Click(object sender, EventArgs e)
        {
            // Same single-window pattern as the RTA button; the already open window is also
            // repainted with Refresh after being raised.
            if (!CheckAudioCard())
            {
                Forms.MessageForm.Show("请选择声卡！", false);
            }
            else if (SPL.FormSPLNew.Instance == null)
            {
                SPL.FormSPLNew formSPL = new SPL.FormSPLNew();
                formSPL.Show();
            }
            else
            {
                if (FormSPLNew.Instance.WindowState == FormWindowState.Minimized)
                {
                    FormSPLNew.Instance.WindowState = FormWindowState.Normal;
                }
                FormSPLNew.Instance.BringToFront();
                FormSPLNew.Instance.Refresh();
            }
        }

        /// <summary>
        /// Same sound-card check and single-window reuse as the RTA button.
        /// </summary>
        private void btnTF_Click(object sender, EventArgs e)
        {
            if (!CheckAudioCard())
            {
                Elite.galnoFen.App.Forms.MessageForm.Show("请选择声卡！", false);
            }
            else if (FormTF.Instance == null)
            {
                FormTF formTF = new FormTF(false);
                formTF.Show();
            }
            else
            {
                if (FormTF.Instance.WindowState == FormWindowState.Minimized)
                {
                    FormTF.Instance.WindowState = FormWindowState.Normal;
                }
                FormTF.Instance.BringToFront();
            }
        }

        private void btnImpluse_Click(object sender, EventArgs e)
        {
            // Unlike the audio windows, microphone measurement opens without calling
            // CheckAudioCard.
            if (MicrophoneMeasurementForm.Instance == null)
            {
                MicrophoneMeasurement.MicrophoneMeasurementForm formTest = new MicrophoneMeasurement.MicrophoneMeasurementForm();
                formTest.Show();
            }
            else
            {
                if (MicrophoneMeasurementForm.Instance.WindowState == FormWindowState.Minimized)
                {
                    MicrophoneMeasurementForm.Instance.WindowState = FormWindowState.Normal;
                }
                MicrophoneMeasurementForm.Instance.BringToFront();
            }
        }

        /// <summary>
        /// 失真窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTHD_Click(object sender, EventArgs e)
        {
            // Same sound-card check and single-window reuse as the RTA button.
            if (!CheckAudioCard())
            {
                Elite.galnoFen.App.Forms.MessageForm.Show("请选择声卡！", false);
            }
            else if (FormTHD.Instance == null)
            {
                FormTHD formTHD = new FormTHD(false);
                formTHD.Show();
            }
            else
            {
                if (FormTHD.Instance.WindowState == FormWindowState.Minimized)
                {
                    FormTHD.Instance.WindowState = FormWindowState.Normal;
                }
                FormTHD.Instance.BringToFront();
            }
        }

        /// <summary>
        /// 混响窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRT_Click(object sender, EventArgs e)
        {
            // Same sound-card check and single-window reuse as the RTA button.
            if (!CheckAudioCard())
            {
                Elite.galnoFen.App.Forms.MessageForm.Show("请选择声卡！", false);
            }
            else if (RT.FormRT.Instance == null)
            {
                RT.FormRT formRT = new RT.FormRT(false);
                formRT.Show();
            }
            else
            {
                if (RT.FormRT.Instance.WindowState == FormWindowState.Minimized)
                {
                    RT.FormRT.Instance.WindowState = FormWindowState.Normal;
                }
                RT.FormRT.Instance.BringToFront();
            }
        }

        /// <summary>
        /// 检查声卡是否有选择
        /// </summary>
        /// <returns></returns>
        public bool CheckAudioCard()
        {
            // Returns true when the first selected input card in the config is present, or else
            // when the first selected output card is present. In ASIO mode all devices arrive in
            // bothDevice and the input and output lists stay empty, so only the input check
            // against bothDevice can succeed. Otherwise the same bothDevice list is handed to both
            // queries. Names must match exactly.
            List<SoundDeviceInfo> inputDevice;
            List<SoundDeviceInfo> outDevice;

            List<SoundDeviceInfo> bothDevice;
            SoundOperate soundDeviceOperate = new SoundOperate();

            if (GlobalConfig.instance.IsSoundCardAsio)
            {

                bothDevice = soundDeviceOperate.GetAsioDevices();
                inputDevice = new List<SoundDeviceInfo>(); ;
                outDevice = new List<SoundDeviceInfo>();
            }
            else
            {
                bothDevice = new List<SoundDeviceInfo>();
                inputDevice = soundDeviceOperate.GetInputDevices(bothDevice);
                outDevice = soundDeviceOperate.GetOutputDevices(bothDevice);
            }

            //寻找当前选择的输入声卡是否存在，
            bool isIn = false;
            // Only the first entry with IsSelected set is looked up. With inputs A (not selected),
            // B (selected) and C (selected), only B is checked, first among inputs and then in
            // bothDevice.
            foreach (var item in GlobalConfig.instance.InputAudioCard)
            {
                if (item.IsSelected)
                {
                    foreach (var variItem in inputDevice)
                    {
                        if (variItem.DeviceName == item.DeviceName)
                        {
                            isIn = true;
                            break;
                        }
                    }
                    if (!isIn)
                    {
                        //寻找当前选择的输入声卡是否存在，
                        foreach (var variItem in bothDevice)
                        {
                            if (variItem.DeviceName == item.DeviceName)
                            {
                                isIn = true;
                                break;
                            }
                        }
                    }
                    // Stops after the first selected input, whether or not it was found.
                    break;
                }
            }
            if (isIn)
            {
                return true;
            }

            //未发现选择输入声卡时，查看输出声卡是否存在
            bool isOut = false;
            // Reached only when no selected input matched. For example, a missing input card with
            // a present selected output card still returns true.
            foreach (var item in GlobalConfig.instance.OutputAudioCard)
            {
                if (item.IsSelected)
                {
                    foreach (var variItem in outDevice)
                    {
                        if (variItem.DeviceName == item.DeviceName)
                        {
                            isOut = true;
                            break;
                        }
                    }
                    break;
                }
            }

            if (!isOut) { return false; }

            return true;
        }


        private void btnSTI_Click(object sender, EventArgs e)
        {
            // Directivity window, opened without a sound-card check; the open instance is reused.
            if (FormDirectivity.Instance == null)
            {
                FormDirectivity formTest = new FormDirectivity();
                formTest.Show();
            }
            else
            {
                if (FormDirectivity.Instance.WindowState == FormWindowState.Minimized)
                {
                    FormDirectivity.Instance.WindowState = FormWindowState.Normal;
                }
                FormDirectivity.Instance.BringToFront();
            }
        }

        private void btnFile_MouseHover(object sender, EventArgs e)
        {
        }

        private void btnFile_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btSettings_MouseHover(object sender, EventArgs e)
        {
        }

        private void btSettings_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btnSettings_MouseHover(object sender, EventArgs e)
        {
        }

        private void btnSettings_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btnHelp_MouseHover(object sender, EventArgs e)
        {
        }

        private void btnHelp_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Modal about dialog, the same one the menu's About item shows.
            FormAbout formAbout = new FormAbout();
            formAbout.ShowDialog();
        }

        private void pbUserinfo_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 点击了头像后处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbUserinfo_MouseClick(object sender, MouseEventArgs e)
        {
            ShowUserInfoMenu(sender, e);
        }
        private void lbUsername_MouseClick(object sender, MouseEventArgs e)
        {
            ShowUserInfoMenu(sender, e);
        }
        private void pbUserLogo_MouseClick(object sender, MouseEventArgs e)
        {
            ShowUserInfoMenu(sender, e);
        }
        private void ShowUserInfoMenu(object sender, MouseEventArgs e)
        {
            // Only the left button is handled here; a right-click on pbUserinfo opens the same
            // menu through its ContextMenuStrip. The menu drops below and to the right of the
            // cursor's screen position.
            if (e.Button == MouseButtons.Left)
            {
                Point pos = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                //在这里定义弹出菜单的显示位置
                UserContextMenu.Show(pos, ToolStripDropDownDirection.BelowRight);
            }
        }
        private void pbUserinfo_MouseLeave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 个人中心信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miUserinfo_Click(object sender, EventArgs e)
        {
            // FormUserInfo fetches its data first; if that fails, the dialog is not shown. An OK
            // result redraws the avatar, since the name or colour may have changed.
            FormUserInfo form = new FormUserInfo();
            if (form.GetUserInfo()==false)
                return;
            if (form.ShowDialog() == DialogResult.OK)
            {
                RefreshUserPhoto();
            };
            form.Dispose();
        }
        private void RefreshUserPhoto()
        {
            try
            {
                // The initial is the first character of the trimmed name. An empty name throws and
                // is caught below, leaving the avatar as it was.
                lbUsername.Text = GlobalData.CurrentUser.Name.Trim().Substring(0, 1);
                // Making the label and logo children of the avatar keeps their locations relative
                // to it, which FormMain_Resize relies on to recentre them.
                lbUsername.Parent = pbUserinfo;

                Size size = TextRenderer.MeasureText(lbUsername.Text, lbUsername.Font);
                lbUsername.Location = new Point((pbUserinfo.Size.Width - size.Width) / 2, (pbUserinfo.Size.Height - size.Height) / 2);
                pbUserLogo.Location = new Point((pbUserinfo.Size.Width - pbUserLogo.Width) / 2, (pbUserinfo.Size.Height - pbUserLogo.Height) / 2);
                pbUserLogo.Parent = pbUserinfo;

                // PhotoColor picks one of six backgrounds from imageList, scaled to the avatar
                // size; a value outside 0 to 5 throws and is logged.
                pbUserinfo.Image = Tools.ResizeImage(imageList[GlobalData.CurrentUser.PhotoColor], pbUserinfo.Size);

                // Normal users have the trial label and the upgrade item hidden; any other type
                // shows both. An exception earlier in the try leaves both as they were.
                if (GlobalData.CurrentUser.Type == ((EnumUserType)EnumUserType.Normal).ToInt())
                {
                    lbVersionTil.Visible = false;
                    btnUpgradeUse.Visible = false;
                }
                else
                {
                    lbVersionTil.Visible = true;
                    btnUpgradeUse.Visible = true;
                }
            }
            catch (Exception exception)
            {
                Serilog.Log.Error("刷新用户图标失败" + exception.Message);
            }
        }
        private void miSignOut_Click(object sender, EventArgs e)
        {
            FormMessage confirmWindow = new FormMessage("温馨提示", "确定要退出登录么?");
            confirmWindow.ShowDialog();
            if (confirmWindow.IsAccessible == false)
            {
                return;
            }

            // The main form is hidden, not closed, so it can be shown again after a new login.
            this.Hide();

            IsFormClose();  //关闭所有的子窗口

            // The user is cleared before tasks are stopped; the log task's body returns early
            // whenever CurrentUser is null.
            GlobalData.CurrentUser = null;
            GlobalData.CurrentUserToken = null;
            TaskHelper.CloseAllTask();


            FormLogin loginForm = new FormLogin();
            loginForm.ShowDialog();
            // After an OK login, the avatar, user type and usage log restart for the new user.
            // Otherwise the form closes, and FormMain_FormClosing records no end time while no
            // user is set.
            if (loginForm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                loginForm.Dispose();
                RefreshUserPhoto();
                this.Show();
                // The usage log of the new login starts again.
                this.AtionLogTask();
            }
            else
            {
                loginForm.Dispose();
                this.Close();
            }
        }

        /// <summary>
        /// 由用户头像菜单打开修改密码界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miChangePassword_Click(object sender, EventArgs e)
        {
            // The dialog result is not acted on; the dialog is disposed either way.
            FormChangePassword form = new FormChangePassword();
            if (form.ShowDialog() == DialogResult.OK)
            {

            }
            form.Dispose();
        }

        private void lbWeChat_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Modal contact dialog, disposed after it closes.
            FormContactUs formContactUs = new FormContactUs();
            formContactUs.ShowDialog();
            formContactUs.Dispose();
        }

        private void linkContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the link through the shell, which uses the default browser.
            Process.Start("https://www.zhihu.com/column/example");
        }

        /// <summary>
        /// 打开通道设置窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChannelSetting_Click(object sender, EventArgs e)
        {
            // The hardware check dialog must return OK before the sound-card form is shown.
            SoundCardCheckForm soundCardCheckForm = new SoundCardCheckForm();
            if (soundCardCheckForm.ShowDialog() == DialogResult.OK)//初始查询硬件是否符合要求, 不符合提示
            {
                SoundCardForm dlgSettings = new SoundCardForm();
                dlgSettings.ShowDialog();
            }
        }

        private void btnParamSetting_Click(object sender, EventArgs e)
        {
            // Shows the same modal settings dialog as btnSettings_Click.
            DlgSettings dlgSettings = new DlgSettings();
            dlgSettings.ShowDialog();
        }

        private void miWeb_Click(object sender, EventArgs e)
        {
            // The designer hides this menu item; the link opens through the shell.
            Process.Start("https://www.vendor.example/c/contact");
        }

        private void miAbout_Click(object sender, EventArgs e)
        {
            FormAbout formAbout = new FormAbout();
            formAbout.ShowDialog();
        }

        /// <summary>
        /// Refreshes the signed-in user's profile from the server, with the request signed by
        /// Tools.GetSign from a fresh timestamp, the phone and the current token. Returns true only
        /// for HTTP 200 with result code C200, after copying name, company, type, both QR codes,
        /// photo colour and amount into GlobalData.CurrentUser. Every other outcome shows a message
        /// and returns false without changing the user. A signed-in user is required, as
        /// CurrentUser is read directly.
        /// </summary>
        public bool GetUserInfo()
        {
            UserService service = new UserService(MyConfigHelper.GetAppConfig("ServerApi"));
            string ts = Tools.GetTimeStamp();
            //参数设置
            GetUserInfoDto data = new GetUserInfoDto
            {
                Phone = GlobalData.CurrentUser.Phone,
                Timestamp = ts,
                Sign = Tools.GetSign(ts, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                UnitId = "YOUR_UNIT_ID",
                AgentId = service.GetAgentID(),
                ChildUnitId = GlobalData.CurrentUser.ChildUnitId
            };
            RestResponse response = service.GetUserInfo(data);
            if (response == null)
            {
                Forms.MessageForm.Show("网络异常，请稍后重试!", false);
                return false;
            }
            if (response.StatusCode == HttpStatusCode.OK)
            {
                //返回数据响应
                ApiResult<UserInfo> apiResult = JsonConvert.DeserializeObject<ApiResult<UserInfo>>(response.Content);
                if (apiResult.Code == Code.C200)
                {
                    GlobalData.CurrentUser.Name = apiResult.Data.Name;
                    GlobalData.CurrentUser.Company = apiResult.Data.Company;
                    GlobalData.CurrentUser.Type = apiResult.Data.Type;
                    GlobalData.CurrentUser.moneyQrCode = apiResult.Data.moneyQrCode;
                    GlobalData.CurrentUser.contactQrCode = apiResult.Data.contactQrCode;
                    GlobalData.CurrentUser.PhotoColor = apiResult.Data.PhotoColor;
                    GlobalData.CurrentUser.AmountTotal = apiResult.Data.AmountTotal;
                }
                else
                {
                    Forms.MessageForm.Show(apiResult.Message, false);
                    Log.Error("FormUserInfo.cs/btnCommit_Click() Error:" + apiResult.Message);
                    return false;
                }
            }
            else
            {
                Forms.MessageForm.Show("网络异常，请稍后重试!", false);
                Log.Error("FormUserInfo.cs/btnCommit_Click() Error:" + response.ErrorException?.InnerException?.Message);
                return false;
            }
            return true;
        }

        private void btnUpgradeUse_Click(object sender, EventArgs e)
        {
            // The profile is fetched only when the contact QR code is empty or AmountTotal is
            // zero, so a user with both already loaded gets the upgrade dialog without a server
            // call. A failed fetch aborts.
            if (GlobalData.CurrentUser.contactQrCode == null || GlobalData.CurrentUser.contactQrCode == "" || GlobalData.CurrentUser.AmountTotal == 0)
            {
                if (GetUserInfo() == false)
                {
                    return;
                }
            }
            FormUserUpgrade_Elite form = new FormUserUpgrade_Elite();
            form.ContactQRUrl = GlobalData.CurrentUser.contactQrCode;
            // The upgrade dialog's ChangeText event redraws the avatar, which also updates the
            // trial label and the upgrade item.
            form.ChangeText += ChangeTextUserInfo;
            form.ShowDialog();
        }

        private void ChangeTextUserInfo()
        {
            RefreshUserPhoto();
        }

        /// <summary>
        /// 行为日志
        /// </summary>
        public async void AtionLogTask()
        {
            // Keeps a per-user JSON usage log in which each login is one entry with start and end
            // times per module. Past days are summed and uploaded, and after a good upload only
            // today's entries are kept. Every path that finishes appends the current login, and
            // OpenTask is called at the end even after an exception. As an async void method, its
            // callers do not wait, and OpenTask runs only after the upload completes.
            try
            {
                //读取文件json
                string jsonUpload = ActionLogHelper.GetJsonFile(GlobalData.CurrentUser.Phone);

                if (GlobalData.CurrentUser == null)
                {
                    GlobalData.CurrentUser = new UserInfo();
                }

                //记录的新数据
                DateTime timeTemp = DateTime.Now;
                // Entry for this login: today's day, a start time of now and LoginNum 1, which is
                // raised below when earlier entries for today exist. Its end times are filled in
                // later by the task from OpenTask.
                ActionLogList data = new ActionLogList
                {
                    Phone = GlobalData.CurrentUser.Phone,
                    UnitId = "YOUR_UNIT_ID",
                    Hardware = new ComputerInfoQuery().GetComputerSerialNo(),
                    DateDay = timeTemp.ToString("yyyy-MM-dd"),
                    TotalDurationStartTime = timeTemp.ToString("yyyy-MM-dd HH:mm:ss"),
                    LoginNum = 1,
                    ChildUnitId  = GlobalData.CurrentUser.ChildUnitId
                };


                //没有文件则新建文件
                if (string.IsNullOrWhiteSpace(jsonUpload))
                {
                    // With no log yet, or a blank one, the file is written with this login as its
                    // only entry.
                    List<ActionLogList> actionLogLists = new List<ActionLogList>();
                    actionLogLists.Add(data);
                    ActionLog actionLog = new ActionLog
                    {
                        ActionLogLists = actionLogLists
                    };
                    RecordOperationDurationHelper.SerializeObjectSaveJson(GlobalData.CurrentUser.Phone, actionLog);
                }
                //若有数据上次计算数据    
                else
                {
                    List<AddActionlogDto.ActionlogListDto> listDto = new List<AddActionlogDto.ActionlogListDto>();

                    ActionLog actionLogNew = JsonConvert.DeserializeObject<ActionLog>(jsonUpload);

                    // Entries from earlier days, grouped per day; today's entries stay local until
                    // the day has passed.
                    List<IGrouping<string, ActionLogList>> listTemp = actionLogNew.ActionLogLists
                       .Where(x => x.DateDay != DateTime.Now.ToString("yyyy-MM-dd"))
                       .GroupBy(x => x.DateDay).ToList();



                    if (!(listTemp.Count < 1))
                    {
                        foreach (var listTempItem in listTemp)
                        {
                            var keyDateDay = listTempItem.Key;
                            var list = listTempItem.ToList();
                            // LoginNum for a past day is the number of entries it has.
                            var loginNum = list.Count;
                            int totalTime = 0, splTime = 0, rtaTime = 0, tfTime = 0, reverbTime = 0, thdTime = 0, stiTime = 0, micTime = 0, directivityTime = 0;
                            foreach (var listItem in list)
                            {
                                // Each module's seconds are end minus start, summed over the day's
                                // entries. Convert.ToDateTime returns DateTime.MinValue for a null
                                // string, so a module that was never opened adds 0. Entries from
                                // 09:00:00 to 10:00:00 and from 14:00:00 to 14:30:00 give a
                                // TotalTime of 3600 + 1800 = 5400.
                                DateTime startTime = Convert.ToDateTime(listItem.TotalDurationStartTime);
                                DateTime endTime = Convert.ToDateTime(listItem.TotalDurationEndTime);
                                totalTime += (int)endTime.Subtract(startTime).TotalSeconds;
                                //声压级
                                startTime = Convert.ToDateTime(listItem.SplStartTime);
                                endTime = Convert.ToDateTime(listItem.SplEndTime);
                                splTime += (int)endTime.Subtract(startTime).TotalSeconds;
                                //实时分析
                                startTime = Convert.ToDateTime(listItem.RtaStartTime);
                                endTime = Convert.ToDateTime(listItem.RtaEndTime);
                                rtaTime += (int)endTime.Subtract(startTime).TotalSeconds;
                                //传递函数
                                startTime = Convert.ToDateTime(listItem.TfStartTime);
                                endTime = Convert.ToDateTime(listItem.TfEndTime);
                                tfTime += (int)endTime.Subtract(startTime).TotalSeconds;
                                //频域混响
                                startTime = Convert.ToDateTime(listItem.ReverbStartTime);
                                endTime = Convert.ToDateTime(listItem.ReverbEndTime);
                                reverbTime += (int)endTime.Subtract(startTime).TotalSeconds;
                                //失真
                                startTime = Convert.ToDateTime(listItem.ThdStartTime);
                                endTime = Convert.ToDateTime(listItem.ThdEndTime);
                                thdTime += (int)endTime.Subtract(startTime).TotalSeconds;
                                //STI语言传递指数
                                startTime = Convert.ToDateTime(listItem.StiStartTime);
                                endTime = Convert.ToDateTime(listItem.StiEndTime);
                                stiTime += (int)endTime.Subtract(startTime).TotalSeconds;
                                //话筒测量
                                startTime = Convert.ToDateTime(listItem.MicStartTime);
                                endTime = Convert.ToDateTime(listItem.MicEndTime);
                                micTime += (int)endTime.Subtract(startTime).TotalSeconds;
                                //指向性测量
                                startTime = Convert.ToDateTime(listItem.DirectivityStartTime);
                                endTime = Convert.ToDateTime(listItem.DirectivityEndTime);
                                directivityTime += (int)endTime.Subtract(startTime).TotalSeconds;
                            }

                            // The day's hardware id is taken from its first entry; phone, unit and
                            // child unit come from the current user.
                            AddActionlogDto.ActionlogListDto actionlogListDto = new AddActionlogDto.ActionlogListDto
                            {
                                Phone = GlobalData.CurrentUser.Phone,
                                UnitId = "YOUR_UNIT_ID",
                                Hardware = list.First().Hardware,
                                DateDay = keyDateDay,
                                LoginNum = loginNum,
                                TotalTime = totalTime,
                                SplTime = splTime,
                                RtaTime = rtaTime,
                                TfTime = tfTime,
                                ReverbTime = reverbTime,
                                ThdTime = thdTime,
                                StiTime = stiTime,
                                MicTime = micTime,
                                DirectivityTime = directivityTime,
                                Remark = "",
                                ChildUnitId = GlobalData.CurrentUser.ChildUnitId
                            };

                            listDto.Add(actionlogListDto);
                        }

                        // All past days go in one request, signed like GetUserInfo with a fresh
                        // timestamp, the phone and the token.
                        string ts = Tools.GetTimeStamp();
                        UserService service = new UserService(MyConfigHelper.GetAppConfig("ServerApi"));
                        //参数设置
                        AddActionlogDto addActionlogDto = new AddActionlogDto
                        {
                            Phone = GlobalData.CurrentUser.Phone,
                            Timestamp = ts,
                            Sign = Tools.GetSign(ts, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                            UnitId = "YOUR_UNIT_ID",
                            actionlogList = listDto,
                            AgentId = service.GetAgentID(),
                            ChildUnitId = GlobalData.CurrentUser.ChildUnitId
                        };

                        // Awaited from a UI event, so the code after it resumes on the UI thread.
                        // A null response shows a message box and then falls into the error branch
                        // below.
                        RestResponse response = await service.AddOperatingDuration(addActionlogDto);
                        if (response == null)
                        {
                            MessageBox.Show("网络异常，请稍后重试!");
                        }
                        if (response != null && response.StatusCode == HttpStatusCode.OK)
                        {

                            // After a good upload, the uploaded days are dropped and only today's
                            // entries are written back.
                            IEnumerable<ActionLogList> listToday = actionLogNew.ActionLogLists.Where(x => x.DateDay.Equals(DateTime.Now.ToString("yyyy-MM-dd")));

                            //数据存储
                            if (listToday.Count() < 1)
                            {
                                // With no entries for today, the file is reset and rewritten with
                                // this login alone.
                                ActionLogHelper.SaveJson(GlobalData.CurrentUser.Phone, "");
                                List<ActionLogList> actionLogLists = new List<ActionLogList>();
                                actionLogLists.Add(data);
                                ActionLog actionLog = new ActionLog
                                {
                                    ActionLogLists = actionLogLists
                                };
                                RecordOperationDurationHelper.SerializeObjectSaveJson(GlobalData.CurrentUser.Phone, actionLog);
                            }
                            else
                            {
                                //只存储今天的数据，并追加本次登录
                                actionLogNew.ActionLogLists = listToday.ToList();
                                // For example, two earlier logins today give this login a LoginNum
                                // of 3.
                                data.LoginNum = actionLogNew.ActionLogLists.Count + 1;
                                actionLogNew.ActionLogLists.Add(data);
                                RecordOperationDurationHelper.SerializeObjectSaveJson(GlobalData.CurrentUser.Phone, actionLogNew);
                            }

                        }
                        else
                        {
                            // With no answer or any other status the past days stay in the file, so
                            // they are sent again on a later start; this login is appended after them.
                            Log.Error($"FormMain.cs/AtionLogTask() UploadError: code:{response?.StatusCode} message:{response?.ErrorMessage}");
                            // Only today's entries are counted here: two past-day entries and one
                            // entry for today give LoginNum 2.
                            data.LoginNum = actionLogNew.ActionLogLists.Count(x => x.DateDay == data.DateDay) + 1;
                            actionLogNew.ActionLogLists.Add(data);
                            RecordOperationDurationHelper.SerializeObjectSaveJson(GlobalData.CurrentUser.Phone, actionLogNew);

                        }
                    }
                    else
                    {

                        // Every stored entry is from today here, so this login's number is the
                        // count plus one.
                        data.LoginNum = actionLogNew.ActionLogLists.Count() + 1;

                        actionLogNew.ActionLogLists.Add(data);

                        //数据存储
                        RecordOperationDurationHelper.SerializeObjectSaveJson(GlobalData.CurrentUser.Phone, actionLogNew);
                    }
                }
            }
            catch (Exception ex)
            {
                // After any failure, CreateNewFile is called for the user's phone, and the code
                // still goes on to OpenTask.
                Log.Error($"FormMain.cs/AtionLogTask() Error:{ex}");
                RecordOperationDurationHelper.CreateNewFile(GlobalData.CurrentUser.Phone);
            }
            // Runs after both the success path and the error path. On sign-out,
            // TaskHelper.CloseAllTask runs before this method is called again.
            OpenTask();
        }

        /// <summary>
        /// 开启行为日志任务 执行循环读取计数
        /// </summary>
        public void OpenTask()
        {
            // Registers a task named "FormMainAtionLog" with TaskHelper, passing 1000 * 10 = 10000
            // as the last argument. Each run loads the user's log, updates only the last entry's
            // end time and saves the whole file back.
            TaskHelper.CreateTaskOne("FormMainAtionLog", () =>
            {
                try
                {
                    // Returns quietly while no user is signed in, as after sign-out clears the
                    // user.
                    if (GlobalData.CurrentUser == null) { return; }
                    var data = RecordOperationDurationHelper.ReadFileAsObject(GlobalData.CurrentUser.Phone);
                    // An empty entry list makes Last throw, which the catch below handles.
                    var newListLast = data.ActionLogLists.Last();
                    // On the same day, the end time moves to now. When the day has changed, the
                    // last entry is closed at 23:59:59 of the previous day and a new entry
                    // starting now is added, so a session past midnight is split across two days.
                    // A run at 00:00:05 closes the old entry at 23:59:59 and opens a new one at
                    // 00:00:05.
                    if (newListLast.DateDay.Equals(DateTime.Now.ToString("yyyy-MM-dd")))
                    {
                        newListLast.TotalDurationEndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        DateTime timeTemp = DateTime.Now;
                        newListLast.TotalDurationEndTime = timeTemp.AddDays(-1).ToString("yyyy-MM-dd") + " 23:59:59";
                        ActionLogList list = new ActionLogList
                        {
                            Phone = GlobalData.CurrentUser.Phone,
                            UnitId = "YOUR_UNIT_ID",
                            Hardware = new ComputerInfoQuery().GetComputerSerialNo(),
                            DateDay = timeTemp.ToString("yyyy-MM-dd"),
                            TotalDurationStartTime = timeTemp.ToString("yyyy-MM-dd HH:mm:ss"),
                            LoginNum = 1,
                            ChildUnitId = GlobalData.CurrentUser.ChildUnitId
                        };
                        data.ActionLogLists.Add(list);
                    }

                    RecordOperationDurationHelper.SerializeObjectSaveJson(GlobalData.CurrentUser.Phone, data);
                }
                catch (Exception ex)
                {
                    Log.Error($"FormMain.cs/AtionLogTask()TaskHelper() Error:{ex}");
                    try
                    {
                        // The inner try keeps a failure during recovery from escaping the task
                        // body.
                        RecordOperationDurationHelper.CreateNewFile(GlobalData.CurrentUser.Phone);
                    }
                    catch (Exception ex1)
                    {
                        Log.Error($"FormMain.cs/AtionLogTask()TaskHelper() Error:{ex1}");
                    }
                }
            }, TaskCreationOptions.None, 1000 * 10);
        }




        //关闭子窗口
        public void IsFormClose()
        {
            // Closes each measurement window that is open, found through its static Instance;
            // windows that are not open are skipped.
            if (FormRTA.Instance != null)
            {
                FormRTA.Instance.Close();
            }
            if (FormTF.Instance != null)
            {
                FormTF.Instance.Close();
            }
            if (SPL.FormSPLNew.Instance != null)
            {
                SPL.FormSPLNew.Instance.Close();
            }
            if (SPL.FormSPLNew.Instance != null)
            {
                SPL.FormSPLNew.Instance.Close();
            }
            if (FormDirectivity.Instance != null)
            {
                FormDirectivity.Instance.Close();
            }
            if (THD.FormTHD.Instance != null)
            {
                THD.FormTHD.Instance.Close();
            }
            if (RT.FormRT.Instance != null)
            {
                RT.FormRT.Instance.Close();
            }
            if (MicrophoneMeasurement.MicrophoneMeasurementForm.Instance != null)
            {
                MicrophoneMeasurement.MicrophoneMeasurementForm.Instance.Close();
            }


        }

        private void clearTimer_Tick(object sender, EventArgs e)
        {
            // Tick handler for clearTimer.
            ClearMemory();
        }


        /// <summary>
        /// Forces a full collection, waits for finalizers, then on Windows NT platforms trims the
        /// working set through SetProcessWorkingSetSize. This lowers reported memory use; trimmed
        /// pages are paged back in when they are touched again.
        /// </summary>
        public static void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
    }
}

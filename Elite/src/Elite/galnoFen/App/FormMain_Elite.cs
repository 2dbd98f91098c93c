/*
 * Runs the application's main window. The constructor picks a background image and menu position.
 * FormMain_Load then loads the module list, starts the update service, rebuilds the function menu
 * from that list, reads the global config and starts the timers. Each menu button opens one
 * measurement window, reusing the live instance exposed by that form's static Instance, often
 * after CheckAudioCard confirms the configured sound card is present. Window dragging shares
 * MyDown and MyPoint across the mouse handlers, and on closing the form stops its workers, saves
 * the global config and ends the process.
 */
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.App.Setting;
using Elite.galnoFen.App.SPL;
using System;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO;//用于保存文件时候传入文件夹路径
using System.Windows.Forms;
using Sunny.UI;
using System.Media;
using System.Collections.Generic;
using Elite.galnoFen.Business;
using Serilog;
using System.Threading;
using Elite.galnoFen.Common;
using Elite.galnoFen.App.Utility;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Timers;
using System.Runtime.InteropServices;
using System.Security.Policy;
using Elite.galnoFen.Business.WebApi;
using System.Reflection;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Forms.Login;
using Elite.galnoFen.App.MicrophoneMeasurement;
using Elite.galnoFen.App.THD;
using Elite.galnoFen.App.RT;
using Elite.galnoFen.App.SSQE;

namespace Elite.galnoFen.App
{
    public partial class FormMain_Elite : Form
    {
        /// <summary>
        /// Win32 import from kernel32; it takes a process handle plus minimum and maximum
        /// working-set sizes and returns a nonzero int on success.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public extern static int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);


        /// <summary>
        /// X and Y hold the form's size as captured alongside setTag, both in the constructor and
        /// again in FormMain_Load.
        /// </summary>
        private float X;//当前窗体的宽度
        private float Y;//当前窗体的高度
        /// <summary>
        /// Grab offset for window dragging, shared by the tableLayoutPanel1 and uiLabel6 mouse
        /// handlers; it is static, so every instance of this form sees the same value.
        /// </summary>
        public static Point MyPoint;
        /// <summary>
        /// Set to the most recently constructed main form at the end of the constructor, and read
        /// by other code through Instance.
        /// </summary>
        private static FormMain_Elite _instance;
        public static FormMain_Elite Instance => _instance;

        private UIImageButton LastParentButton;
        private FlowLayoutPanel LastChildPanel;
        /// <summary>
        /// Reset to null whenever initializationMenu hides the function menu.
        /// </summary>
        private UIImageButton LastSelectButton;
        /// <summary>
        /// Filled in the constructor with six colour images in a fixed order, so an index 0 to 5
        /// selects a colour.
        /// </summary>
        private List<Image> imageList = new List<Image>();

        private System.ComponentModel.IContainer components = null;

        #region 窗体控件

        /// <summary>
        /// Designer-managed controls. The menu methods below work by toggling each *Outer panel's
        /// Visible and each button's Selected.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem btnFile;
        private ToolStripMenuItem btSettings;
        private ToolStripMenuItem btnSettings;
        private ToolStripMenuItem btnHelp;
        private TableLayoutPanel tableLayoutPanel3;
        private UIImageButton btnRTA;
        private UIImageButton btnSPL;
        private UIImageButton btnTF;
        private UIImageButton btnImpluse;
        private UIImageButton btnSTI;
        private UILabel uiLabel1;
        private UILabel uiLabel2;
        private UILabel uiLabel3;
        private UILabel uiLabel4;
        private UILabel uiLabel5;
        private UILabel lbTitle;
        private PictureBox pictureBox1;
        private PictureBox pbClose;
        private PictureBox pbMax;
        private PictureBox pbMin;
        private PictureBox pbUserinfo;
        private Label lbUsername;
        private ContextMenuStrip UserContextMenu;
        private ToolStripMenuItem miUserinfo;
        private ToolStripMenuItem miChangePassword;
        private ToolStripMenuItem miSignOut;
        private UILinkLabel lbWeChat;
        private UILinkLabel linkContact;
        private System.Windows.Forms.Timer messageTimer;
        private Panel panel2;
        private UIImageButton btnParamSetting;
        private UILabel uiLabel7;
        private UIImageButton btnChannelSetting;
        private UILabel uiLabel6;
        private ToolStripMenuItem miWeb;
        private ToolStripMenuItem miAbout;
        private PictureBox pbUserLogo;
        private ToolStripMenuItem btnUpgradeUse;
        private UILabel lbVersionTil;
        private UILabel lbTest;
        private UIImageButton btnTHD;
        private UILabel uiLabel8;
        private UIImageButton btnRT;
        private UILabel uiLabel9;
        private System.Windows.Forms.Timer clearTimer;
        private UIImageButton btnSI;
        private UILabel uiLabel10;
        private ContextMenuStrip ConfigurationMenu;
        private ToolStripMenuItem btnChannelSet;
        private ToolStripMenuItem btnParamSet;
        private UIImageButton pbConfiguration;
        private UIImageButton btnElectronSound;
        private UIImageButton btnBuildSound;
        private FlowLayoutPanel flpMainMenu;
        private UILabel uiLabel12;
        private Panel panelBuildSoundOuter;
        private TableLayoutPanel panelBuildSound;
        private Panel panelElectronSoundOuter;
        private TableLayoutPanel panelElectronSound;
        private UILabel uiLabel11;
        private Panel splPanelOuter;
        private TableLayoutPanel tableLayoutPanel5;
        private Panel rtaPanelOuter;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel tfPanelOuter;
        private TableLayoutPanel tableLayoutPanel6;
        private Panel stiPanelOuter;
        private TableLayoutPanel tableLayoutPanel7;
        private Panel micPanelOuter;
        private TableLayoutPanel tableLayoutPanel8;
        private Panel thdPanelOuter;
        private TableLayoutPanel tableLayoutPanel9;
        private Panel rtPanelOuter;
        private TableLayoutPanel tableLayoutPanel10;
        private Panel slPanelOuter;
        private TableLayoutPanel tableLayoutPanel11;
        private FlowLayoutPanel flpBuildSoundSon;
        private FlowLayoutPanel flpElectronSoundSon;
        private UILabel lbFunctionFont;
        private UILine uiLine1;
        private TableLayoutPanel tlpFunctionFont;
        private UIImageButton btnSSQE;
        private UILabel uiLabel14;
        private FlowLayoutPanel flpNoise;
        private Panel panelRTA2;
        private TableLayoutPanel tableLayoutPanel14;
        private UILabel uiLabel15;
        private UIImageButton btnRTA2;
        private Panel panelSPL2;
        private TableLayoutPanel tableLayoutPanel15;
        private UIImageButton btnSPL2;
        private UILabel uiLabel16;
        private Panel panelNoiseOuter;
        private TableLayoutPanel panelNoise;
        private UILabel uiLabel18;
        private UIImageButton btnNoise;
        private Panel panelSSQEOuter;
        private TableLayoutPanel panelSSQE;
        private FlowLayoutPanel flpSSQE;
        private Panel panelMainSsqeOuter;
        private TableLayoutPanel panelMainSsqe;
        private UILabel uiLabel17;
        private UIImageButton btnMainSsqe;
        private Panel gainPanelOuter;
        private TableLayoutPanel tableLayoutPanel12;
        private UIImageButton btnGain;
        private UILabel uiLabel13;
        private PictureBox pbRedDot;
        private ToolStripMenuItem btnUpdate;

        #endregion

        #region 构建菜单子菜单

        /// <summary>
        /// Default positions for the sub-menu and the main menu. The constructor moves both 80
        /// pixels lower for agent ID 185.
        /// </summary>
        private Point childPoint = new Point(142, 488);

        private Point mainPoint = new Point(101, 394);

        #endregion

        /// <summary>
        /// Returns the second line of seller.conf in the given folder, read as GB2312. A missing
        /// file, or one with fewer than two lines, yields the fallback name without ".exe", and any
        /// exception yields an empty string.
        /// </summary>
        private static string GetStartFilename(string path)
        {
            try
            {
                string confPath = System.IO.Path.Combine(path, "seller.conf");
                if (!File.Exists(confPath))
                    return "谛听声学软件";

                // For a two-line file the result is the second line as written; the first line is
                // never used.
                string[] lines = File.ReadAllLines(confPath, System.Text.Encoding.GetEncoding("gb2312"));
                if (lines.Length <= 1)
                    return "谛听声学软件";

                return lines[1];
            }
            catch
            {
                // An empty string never equals the name compared in the constructor, so a read
                // failure selects the dtBack.png branch.
                return "";
            }
        }

        /// <summary>
        /// Builds the form, then chooses a background from CapturePath\LoadImage, moves the menus
        /// for one agent, records the layout and publishes the instance.
        /// </summary>
        public FormMain_Elite()
        {
            InitializeComponent();

            string basePath = AppDomain.CurrentDomain.BaseDirectory;

            string fileName = GetStartFilename(basePath);

            // Only a seller.conf whose second line is exactly this name ending in ".exe" selects
            // dtBack1.png. The fallback names from GetStartFilename have no ".exe", so a missing
            // or one-line file selects dtBack.png.
            if (fileName == "谛听声学软件.exe")
            {
                // This runs before FormMain_Load calls GlobalConfigInit, so CapturePath has not
                // yet been checked for existence. A missing image is skipped and the current
                // background is kept.
                string backPath = System.IO.Path.Combine(GlobalConfig.instance.CapturePath, "LoadImage", "dtBack1.png");
                if (File.Exists(backPath))
                    panel2.BackgroundImage = Image.FromFile(backPath);
            }
            else
            {
                // Same existence check as the other branch: if dtBack.png is absent, the designer
                // background stays.
                string backPath = System.IO.Path.Combine(GlobalConfig.instance.CapturePath, "LoadImage", "dtBack.png");
                if (File.Exists(backPath))
                    panel2.BackgroundImage = Image.FromFile(backPath);
            }

            //移动端菜单调整位置
            string appKey = MyConfigHelper.GetAppConfig("ServerApi");
            // The service is built from the ServerApi app setting, and its agent ID decides the
            // menu layout below.
            var userServiceForWebApi = new UserService(appKey);

            // For agent 185 the main menu moves from (101, 394) to (101, 474) and the sub-menu
            // point from (142, 488) to (142, 568), both 80 pixels lower.
            if (userServiceForWebApi.GetAgentID() == 185)
            {
                childPoint = new Point(142, 568);

                mainPoint = new Point(101, 474);

                flpMainMenu.Location = mainPoint;

                // The function-font panel is placed directly instead of being shifted from a
                // stored point.
                tlpFunctionFont.Location = new Point(110, 583);
            }

            SetIconHelper.SetFormIcon(this);
            this.Text = "";
            // Captures the size and tags at construction; FormMain_Load overwrites both after the
            // menus have been rearranged.
            X = this.Width;//获取显示器界面宽度大小
            Y = this.Height;//获取显示器界面高度大小
            setTag(this);

            // Assigned last, so Instance is only visible once construction has finished without
            // throwing.
            _instance = this;

            //声谱图list
            imageList = new List<Image>
            {
                Resources.photo_Red, // Background image
                Resources.photo_Orange,// Background image1
                Resources.photo_Green1,// Background image2
                Resources.photo_Cyan,// Background image3
                Resources.photo_Sky,// Background image4
                Resources.photo_Pink,// Background image5
            };
        }

        /// <summary>
        /// Refreshes the user photo, then attaches UserContextMenu to pbUserinfo. Any exception is
        /// logged rather than raised, so a failed photo refresh also leaves the menu unattached.
        /// </summary>
        private void LoadUserinfo()
        {
            try
            {

                //指定菜单
                RefreshUserPhoto();

                pbUserinfo.ContextMenuStrip = UserContextMenu;
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"FormMain.cs/LoadUserinfo() Exception:{Environment.NewLine}{ex}");
            }
        }

        /// <summary>
        /// Saves the global config with every open RTA and TF form wrapped around the write:
        /// DelGlobalConfig runs on each before GlobalConfig writes, and AddGlobalConfig runs on
        /// each afterwards. A form whose Instance is null is skipped on both sides.
        /// </summary>
        public void WriteGlobalConfig()
        {
            //查找频响数据
            if (FormRTA.Instance != null)
                FormRTA.Instance.DelGlobalConfig();

            if (FormTF.Instance != null)
                FormTF.Instance.DelGlobalConfig();

            // Must stay between the Del and Add calls so the save happens while those forms'
            // DelGlobalConfig is in effect.
            GlobalConfig.instance.WriteGlobalConfig();

            if (FormRTA.Instance != null)
                FormRTA.Instance.AddGlobalConfig();

            if (FormTF.Instance != null)
                FormTF.Instance.AddGlobalConfig();
        }

        /// <summary>
        /// Walks the control tree recursively and stores each control's geometry in its Tag as
        /// "width:height:left:top:fontSize". For example, a 120x30 control at (10, 40) with a
        /// 9-point font gets "120:30:10:40:9".
        /// </summary>
        private void setTag(Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                // A control that throws while being read is skipped together with its children,
                // and the walk continues with its siblings.
                try
                {
                    con.Tag = con.Width.ToString() + ":" + con.Height.ToString() + ":" + con.Left.ToString() + ":" + con.Top.ToString() + ":" + con.Font.Size.ToString();
                    if (con.Controls.Count > 0)
                        setTag(con);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Rescales every control from the Tag written by setTag. The horizontal ratio newx scales
        /// width and left; the vertical ratio newy scales height, top and font size.
        /// </summary>
        private void setControls(float newx, float newy, Control cons)
        {
            //遍历窗体中的控件，重新设置控件的值
            foreach (Control con in cons.Controls)
            {
                //获取控件的Tag属性值，并分割后存储字符串数组
                try
                {
                    // A control with a null Tag, or a Tag that has fewer than five fields, throws
                    // here; the empty catch then skips it and its children.
                    string[] mytag = con.Tag.ToString().Split(new char[] { ':' });
                    //根据窗体缩放的比例确定控件的值，宽度、高度、左边距和顶边距
                    float a = Convert.ToSingle(mytag[0]) * newx;//宽度
                    con.Width = (int)a;//宽度
                    a = Convert.ToSingle(mytag[1]) * newy;//高度
                    con.Height = (int)(a);
                    a = Convert.ToSingle(mytag[2]) * newx;//左边距
                    con.Left = (int)a;
                    a = Convert.ToSingle(mytag[3]) * newy;//顶边距
                    con.Top = (int)a;
                    // The font size follows only the vertical ratio, so with newy 1.2 a 9-point
                    // font becomes 10.8 points regardless of newx.
                    Single currentSize = Convert.ToSingle(mytag[4]) * newy;//字体大小
                    con.Font = new Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);
                    if (con.Controls.Count > 0)
                    {
                        setControls(newx, newy, con);

                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Starts a drag: stores the cursor offset within the panel and raises MyDown. The drag
        /// starts for any mouse button, but only a left-button release clears it.
        /// </summary>
        private void tableLayoutPanel1_MouseDown(object sender, MouseEventArgs e)
        {
            MyPoint = new System.Drawing.Point(e.X, e.Y);
            MyDown = true;
        }

        private bool MyDown = false;
        private void tableLayoutPanel1_MouseUp(object sender, MouseEventArgs e)
        {

            //当鼠标左键释放时，标识为不可拖动
            if (e.Button == MouseButtons.Left)
            {
                MyDown = false;
            }
        }

        /// <summary>
        /// While dragging with the left button held, places the form so the grabbed point stays
        /// under the cursor: screen position minus the stored offset.
        /// </summary>
        private void tableLayoutPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (MyDown)
            {
                if (e.Button == MouseButtons.Left)//leftButtonDown 整数 1
                {
                    //根据鼠标指针计算窗体左上角应该所处的位置
                    System.Drawing.Point p = System.Windows.Forms.Control.MousePosition;
                    // For example, an offset of (10, 5) with the cursor at screen (500, 300) puts
                    // the form's top-left at (490, 295).
                    p.Offset(-MyPoint.X, -MyPoint.Y);
                    this.DesktopLocation = p;
                }
            }
        }

        /// <summary>
        /// Adds lbTitle's location so the offset is measured from the label's parent rather than
        /// the label. A click at (10, 5) on a label at (40, 8) stores (50, 13).
        /// </summary>
        private void uiLabel6_MouseDown(object sender, MouseEventArgs e)
        {
            MyPoint = new System.Drawing.Point(e.X + lbTitle.Location.X, e.Y+lbTitle.Location.Y);
            MyDown = true;
        }

        /// <summary>
        /// Same drag step as tableLayoutPanel1_MouseMove, using the offset set in
        /// uiLabel6_MouseDown.
        /// </summary>
        private void uiLabel6_MouseMove(object sender, MouseEventArgs e)
        {
            if (MyDown)
            {
                if (e.Button == MouseButtons.Left)//leftButtonDown 整数 1
                {
                    //根据鼠标指针计算窗体左上角应该所处的位置
                    System.Drawing.Point p = System.Windows.Forms.Control.MousePosition;
                    p.Offset(-MyPoint.X, -MyPoint.Y);
                    this.DesktopLocation = p;
                }
            }
        }

        private void uiLabel6_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MyDown = false;
            }
        }

        /// <summary>
        /// Asks for confirmation and continues only when the message form reports IsAccessible as
        /// true after its dialog closes. Close then raises FormClosing, which calls IsFormClose
        /// again as part of shutdown.
        /// </summary>
        private void BtClose_Click(object sender, EventArgs e)
        {
            FormMessage frmMessage = new FormMessage("温馨提示", "确定要退出程序么?");
            frmMessage.ShowDialog();
            if (!frmMessage.IsAccessible)
                return;

            IsFormClose();

            Close();
        }

        /// <summary>
        /// Toggles between Normal and Maximized and swaps the pbMax icon to match. A Minimized
        /// state matches neither branch, so nothing changes.
        /// </summary>
        private void BtMaximum_Click(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                pbMax.BackgroundImage = Resources.Maximize_1;
                pbMax.BackgroundImageLayout = ImageLayout.Zoom;
            }
            else if (WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Maximized;
                pbMax.BackgroundImage = Resources.maximum;
                pbMax.BackgroundImageLayout = ImageLayout.Center;
            }
        }

        private void BtMinimum_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Runs AtionLogTask once the form is first displayed, after FormMain_Load has finished.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            AtionLogTask();
        }

        private void FormMain_Paint(object sender, PaintEventArgs e)
        {
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            DlgSettings dlg = new DlgSettings();
            dlg.ShowDialog();
        }

        /// <summary>
        /// The sound card settings dialog opens only if the check dialog returns OK; any other
        /// result ends here.
        /// </summary>
        private void btSettings_Click_1(object sender, EventArgs e)
        {
            var checkForm = new SoundCardCheckForm();
            DialogResult dr1 = checkForm.ShowDialog();
            if (dr1 == DialogResult.OK)
            {
                SoundCardForm dlg1 = new SoundCardForm();
                dlg1.ShowDialog();
            }
        }

        /// <summary>
        /// The version of the assembly holding this code, as "major.minor.build.revision".
        /// </summary>
        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Load sequence: fill the module list if empty, hook up and start the updater, rebuild the
        /// menu from the modules, read the global config, re-record layout, load user info and
        /// start the timers.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            //功能列表
            if (UCLogin.Instance.clientModuleList.Count <= 0)
            {
                try
                {
                    //获取功能列表
                    string clientModuleValues = null;

                    // CapturePath here is whatever GlobalConfig holds before GlobalConfigInit runs
                    // further down, so it has not yet been checked or reset.
                    string path = $@"{GlobalConfig.instance.CapturePath}\module.elite";

                    // clientModuleValues arrives by ref and stays null if nothing is written to
                    // it.
                    LoginProcess.Instance.GetFunctionalModule(path, ref clientModuleValues);

                    Log.Information($"功能模块：{clientModuleValues}！");

                    // The list is replaced only when deserialisation succeeds. Any exception is
                    // logged below and leaves the list as it was, so ShowMenu may then find
                    // nothing to show.
                    UCLogin.Instance.clientModuleList = JsonConvert.DeserializeObject<List<ClientModuleVo>>(clientModuleValues);
                }
                catch (Exception ex)
                {
                    Log.Error($"功能模块读取失败：{ex.Message}");
                }
            }

            // The handler marshals ShowUpdateStatus(true) onto the UI thread only when the event
            // is raised off that thread; a raise on the UI thread does nothing here.
            SystemUpdate.Instance.UpdateOkEvent += () =>
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() => ShowUpdateStatus(true)));
                }
            };
            // Subscribed before Start so an update finishing immediately still reaches the
            // handler.
            SystemUpdate.Instance.Start();

            //移除所有功能菜单
            initializationMenu();

            //重新绘制需要的菜单
            ShowMenu();

            // Loads the stored config and checks CapturePath; it comes after the menu rebuild,
            // which reads only the module list.
            GlobalConfigInit();

            X = this.Width;//获取显示器界面宽度大小
            Y = this.Height;//获取显示器界面高度大小
            // Re-records geometry after the menu panels were hidden or shown, so the tags reflect
            // the final layout.
            setTag(this);
            lbTitle.Text = "";

            LoadUserinfo();

            // The first-login reminder appears when messageTimer ticks, not during Load, so the
            // form is shown before the message.
            if (GlobalConfig.instance.isFirstLogin)
            {
                messageTimer.Start();
            }

            clearTimer.Start();
        }

        /*
         * 通过json解析功能，将符合模块通过id检索出来
         */
        private void ShowMenu()
        {

            // Shows a top-level menu panel for each of four exact, case-sensitive module names.
            // Any other name is ignored, repeated names just set Visible again, and an empty list
            // leaves every panel hidden after initializationMenu.
            foreach (ClientModuleVo moduleVo in UCLogin.Instance.clientModuleList)
            {
                //音源信号类
                if (string.Equals(moduleVo.name, "electronSound"))
                {
                    panelElectronSoundOuter.Visible = true;
                }

                //建设音类
                if (string.Equals(moduleVo.name, "buildSound"))
                {
                    panelBuildSoundOuter.Visible = true;
                }

                //SSQE
                if (string.Equals(moduleVo.name, "ssqe"))
                {
                    panelMainSsqeOuter.Visible = true;
                }

                //声学指数
                if (string.Equals(moduleVo.name, "noise"))
                {
                    panelNoiseOuter.Visible = true;
                }
            }

        }

        /*
         * 隐藏所有功能菜单
         */
        private void initializationMenu()
        {

            // Hides every top-level and sub-menu panel and clears every button's Selected state,
            // so ShowMenu starts from an all-hidden menu.
            LastSelectButton = null;

            //所有按钮
            tlpFunctionFont.Visible = false;

            //音源信号类
            panelElectronSoundOuter.Visible = false;
            btnElectronSound.Selected = false;

            //建设音类
            panelBuildSoundOuter.Visible = false;
            btnBuildSound.Selected = false;

            //SSQE8场景
            panelMainSsqeOuter.Visible = false;
            btnMainSsqe.Selected = false;

            //声学指数
            panelNoiseOuter.Visible = false;
            btnNoise.Selected = false;

            rtaPanelOuter.Visible = false;
            btnRTA.Selected = false;

            //传声软件
            splPanelOuter.Visible = false;
            btnSPL.Selected = false;

            //建声软件
            tfPanelOuter.Visible = false;
            btnTF.Selected = false;

            stiPanelOuter.Visible = false;
            btnSTI.Selected = false;

            micPanelOuter.Visible = false;
            btnImpluse.Selected = false;
            thdPanelOuter.Visible = false;
            btnTHD.Selected = false;
            rtPanelOuter.Visible = false;
            btnRT.Selected = false;
            slPanelOuter.Visible = false;
            btnSI.Selected = false;


            //音场混响
            panelRTA2.Visible = false;
            btnRTA2.Selected = false;

            //传声量
            panelSPL2.Visible = false;
            btnSPL2.Selected = false;


            //音质音色
            panelSSQEOuter.Visible = false;
            btnSSQE.Selected = false;
        }

        private void messageTimer_Tick(object sender, EventArgs e)
        {
            // Stopped before showing the message so the reminder fires only once per timer start.
            messageTimer.Stop();
            MessageForm.Show("初始登录密码默认为您的\r手机号码，为避免泄露\r请立即到个人中心修改", false);
            // Cleared after display; the flag is persisted only when the global config is next
            // written, for example on closing.
            GlobalConfig.instance.isFirstLogin = false;
        }

        #region 初始化并读取全局变量
        /// <summary>
        /// Reads GlobalConfig.json from the startup folder. If the file is missing, it creates an
        /// empty file and returns null; otherwise it returns the deserialised object, which
        /// Newtonsoft returns as null for empty content.
        /// </summary>
        private GlobalConfig ReadJsonFile()
        {
            string FilePath = Application.StartupPath + "\\GlobalConfig.json";
            if (!File.Exists(FilePath))
            {
                FileStream fs = new FileStream(FilePath, FileMode.Create, FileAccess.ReadWrite);
                fs.Close();
            }
            else
            {
                //获取json文件中key对应的值
                string content = File.ReadAllText(FilePath);
                //序列化参数用JObject.Parse也可以
                GlobalConfig jsonConfig = Newtonsoft.Json.JsonConvert.DeserializeObject<GlobalConfig>(content);
                return jsonConfig;
            }
            return null;

        }

        /// <summary>
        /// Loads the stored config. If CapturePath no longer names an existing directory, it tells
        /// the user and falls back to the application's base directory.
        /// </summary>
        private void GlobalConfigInit()
        {
            GlobalConfig.instance.ReadGlobalConfig();

            if (!System.IO.Directory.Exists(GlobalConfig.instance.CapturePath)) // 全局配置路径
            {
                MessageForm.Show("保存文件路径<" + GlobalConfig.instance.CapturePath + ">不存在，恢复默认路径！", false);
                // Changed only in memory here; it is saved when WriteGlobalConfig runs.
                GlobalConfig.instance.CapturePath = AppDomain.CurrentDomain.BaseDirectory;
            }
        }
        #endregion

        #region 响应窗口大小变化给定参数
        /// <summary>
        /// Centres the username text and the user logo inside pbUserinfo's bounds. For example, a
        /// 100x40 box with 60x16 text puts the label at (20, 12); integer division drops odd
        /// halves.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            Size size = TextRenderer.MeasureText(lbUsername.Text, lbUsername.Font);
            lbUsername.Location = new Point((pbUserinfo.Size.Width - size.Width) / 2, (pbUserinfo.Size.Height - size.Height) / 2);

            pbUserLogo.Location = new Point((pbUserinfo.Size.Width - pbUserLogo.Width) / 2, (pbUserinfo.Size.Height - pbUserLogo.Height) / 2);
        }
        #endregion
        /// <summary>
        /// Loads Temp\dtBack&lt;Panel2BackgroundImageTime&gt;.png from the base directory, or else
        /// CapturePath\LoadImage\dtBack.png. A missing fallback image throws inside the try, which
        /// logs the error and keeps the current background.
        /// </summary>
        private void ShowBackgroundImage()
        {
            string backImagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp\\dtBack" + GlobalConfig.instance.Panel2BackgroundImageTime + ".png");
            try
            {
                if (System.IO.File.Exists(backImagePath))
                {
                    panel2.BackgroundImage = Image.FromFile(backImagePath);
                }
                else
                {
                    string backPath = System.IO.Path.Combine(GlobalConfig.instance.CapturePath, "LoadImage", "dtBack.png");
                    panel2.BackgroundImage = Image.FromFile(backPath);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"FormMain.cs/ShowBackgroundImage() Error:{ex}");
            }
        }

        /// <summary>
        /// Shutdown order: record the main module's end time for a logged-in user, close background
        /// tasks, stop the clear timer, run IsFormClose, stop the updater and save config, then end
        /// the process. Any exception is swallowed, which skips the remaining steps including the
        /// exit.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (GlobalData.CurrentUser != null)
                {
                    RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone, RecordOperationDurationHelper.ModifyType.RecordEndTime, RecordOperationDurationHelper.ModuleName.Main);
                }

                TaskHelper.CloseAllTask();

                clearTimer.Stop();

                IsFormClose();

                SystemUpdate.Instance.Stop();

                // Saved before Environment.Exit because nothing after the exit call runs.
                WriteGlobalConfig();

                Environment.Exit(Environment.ExitCode);
                base.Dispose();
            }
            catch
            {

            }
        }
        
        //信源的点击事件设置
        private void btnRTA_Click(object sender, EventArgs e)
        {
            // Passing false checks only the input card; RTA does not require an output device.
            bool isOutCheck = false;
            if (CheckAudioCard(isOutCheck) == false)
            {
                Elite.galnoFen.App.Forms.MessageForm.Show("请选择声卡！", false);
                return;
            }

            // One RTA window at a time: a live Instance is restored if minimised and brought
            // forward instead of opening another.
            if (FormRTA.Instance == null)
            {
                FormRTA rta = new FormRTA();
                rta.Show();
            }
            else
            {
                if (FormRTA.Instance.WindowState == FormWindowState.Minimized)
                {
                    if (FormRTA.Instance.WindowState == FormWindowState.Minimized)
                    {
                        FormRTA.Instance.WindowState = FormWindowState.Normal;
                    }
                }

                FormRTA.Instance.BringToFront();
            }
        }

        private void btnSPL_Click(object sender, EventArgs e)
        {
            // SPL also checks the input card only, and an existing window is additionally
            // repainted with Refresh after being brought forward.
            bool isOutCheck = false;
            if (CheckAudioCard(isOutCheck) == false)
            {
                Elite.galnoFen.App.Forms.MessageForm.Show("请选择声卡！", false);
                return;
            }

            if (FormSPLNew.Instance == null)
            {
                FormSPLNew dlg = new FormSPLNew();
                dlg.Show();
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

        private void btnTF_Click(object sender, EventArgs e)
        {
            // Passing true requires both the selected input and output cards to be present unless
            // the config is in ASIO mode.
            bool isOutCheck = true;
            if (CheckAudioCard(isOutCheck) == false)
            {
                Elite.galnoFen.App.Forms.MessageForm.Show("请选择声卡！", false);
                return;
            }

            if (FormTF.Instance == null)
            {
                // The constructor flag false is passed for a window opened from the main menu; THD
                // and RT do the same.
                FormTF frmTF = new FormTF(false);
                frmTF.Show();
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

        /// <summary>
        /// Opens the microphone measurement window with no sound card check, reusing a live
        /// instance just as the other buttons do.
        /// </summary>
        private void   btnImpluse_Click(object sender, EventArgs e)
        {
            if (MicrophoneMeasurementForm.Instance == null)
            {
                MicrophoneMeasurementForm frm = new MicrophoneMeasurementForm();
                frm.Show();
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

        private void btnTHD_Click(object sender, EventArgs e)
        {
            // THD needs both input and output, so the full check is used.
            bool isOutCheck = true;
            if (CheckAudioCard(isOutCheck) == false)
            {
                Elite.galnoFen.App.Forms.MessageForm.Show("请选择声卡！", false);
                return;
            }

            if (FormTHD.Instance == null)
            {
                FormTHD frmTHD = new FormTHD(false);
                frmTHD.Show();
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

        private void btnRT_Click(object sender, EventArgs e)
        {
            // RT also requires both input and output devices.
            bool isOutCheck = true;
            if (CheckAudioCard(isOutCheck) == false)
            {
                Elite.galnoFen.App.Forms.MessageForm.Show("请选择声卡！", false);
                return;
            }

            if (FormRT.Instance == null)
            {
                FormRT frmRT = new FormRT(false);
                frmRT.Show();
            }
            else
            {
                if (FormRT.Instance.WindowState == FormWindowState.Minimized)
                {
                    FormRT.Instance.WindowState = FormWindowState.Normal;
                }

                FormRT.Instance.BringToFront();
            }
        }

        private void btnGain_Click(object sender, EventArgs e)
        {
            // Gain also runs the full input-and-output check before opening or restoring its
            // single window.
            bool isOutCheck = true;
            if (CheckAudioCard(isOutCheck) == false)
            {
                Elite.galnoFen.App.Forms.MessageForm.Show("请选择声卡！", false);
                return;
            }

            if (FormSoundGain.Instance == null)
            {
                FormSoundGain frmTF = new FormSoundGain();
                frmTF.Show();
            }
            else
            {
                if (FormSoundGain.Instance.WindowState == FormWindowState.Minimized)
                {
                    FormSoundGain.Instance.WindowState = FormWindowState.Normal;
                }
            FormSoundGain.Instance.BringToFront();
            }
        }

        /// <summary>
        /// Returns whether the configured sound card is present. In ASIO mode only ASIO devices are
        /// listed and output is never checked. Otherwise both the input and output lists are
        /// enumerated, and when isOutCheck is true the selected output card must also be found.
        /// </summary>
        public bool CheckAudioCard(bool isOutCheck)
        {
            List<SoundDeviceInfo> inputDevices, outputDevices, asioDevices;
            var soundOperate = new SoundOperate();
            // In ASIO mode the input and output lists stay empty, so any match must come from the
            // ASIO list.
            if (GlobalConfig.instance.IsSoundCardAsio == true)
            {
                asioDevices = soundOperate.GetAsioDevices();
                inputDevices = new List<SoundDeviceInfo>();
                outputDevices = new List<SoundDeviceInfo>();
            }
            else
            {
                // An empty ASIO list is passed so the device queries run without ASIO devices.
                asioDevices = new List<SoundDeviceInfo>();
                inputDevices = soundOperate.GetInputDevices(asioDevices);
                outputDevices = soundOperate.GetOutputDevices(asioDevices);
            }

            bool isInSelected = false;
            // Only the first entry marked IsSelected is examined; the break below ends the scan
            // whether it matched or not. With no selected entry the result is false.
            foreach (var item in GlobalConfig.instance.InputAudioCard)
            {
                if (item.IsSelected)
                {
                    foreach (var devicesInfo in inputDevices)
                    {
                        // Matching is exact, case-sensitive device-name equality. For example, a
                        // selected "Line In" matches only a device named exactly "Line In".
                        if (devicesInfo.DeviceName == item.DeviceName)
                        {
                            isInSelected = true;
                            break;
                        }
                    }

                    if (!isInSelected)
                    {
                        foreach (var asioDevicesInfo in asioDevices)
                        {
                            if (asioDevicesInfo.DeviceName == item.DeviceName)
                            {
                                isInSelected = true;
                                break;
                            }
                        }
                    }

                    break;
                }
            }

            // In ASIO mode, or when isOutCheck is false, the input result alone decides.
            if (GlobalConfig.instance.IsSoundCardAsio == true || isOutCheck == false)
            { return isInSelected; }
            else if (isInSelected == false)
            {
                return false;
            }
            else
            {
                bool isOutSelected = false;
                // Like the input scan, only the first selected output entry is checked, and only
                // against the non-ASIO output devices.
                foreach (var item in GlobalConfig.instance.OutputAudioCard)
                {
                    if (item.IsSelected)
                    {
                        foreach (var devicesInfo in outputDevices)
                        {
                            if (devicesInfo.DeviceName == item.DeviceName)
                            {
                                isOutSelected = true;
                                break;
                            }
                        }

                        break;
                    }
                }

                if (isOutSelected == false)
                {
                    return false;
                }
                else
                    return true;
            }

        }
    }
}

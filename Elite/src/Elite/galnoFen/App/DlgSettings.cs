/*
 * A borderless preferences dialog. It binds fixed option lists to its combo boxes, loads the
 * shared GlobalConfig.instance into a private working copy, and lets each control's handler write
 * its new value into that copy. On 确定, tbSave_Click validates the copy and notes which fields
 * differ from the shared instance. It then copies the fields back and hands the list of changed
 * names to InvokeConfigChange. The sound-card and reverberation buttons skip the copy and write
 * straight to GlobalConfig.instance before closing. Dragging the title bar moves the window, and
 * two helpers serialize or read the shared config as GlobalConfig.json in the startup folder.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;
using Newtonsoft.Json;
using Serilog;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Elite.galnoFen.App
{
    public partial class DlgSettings : Form
    {
        /// <summary>
        /// Cursor position in the pressed control's own coordinates, captured on mouse-down and
        /// subtracted from the screen cursor while dragging; it is static, so every instance of the
        /// dialog shares it.
        /// </summary>
        public static Point MyPoint;

        /// <summary>
        /// Set by mouse-down so that mouse-move only repositions the form once a press has started
        /// on the title bar.
        /// </summary>
        private bool MyDown = false;

        /// <summary>
        /// Working copy edited by the control handlers; GlobalConfig.instance sees none of these
        /// edits until tbSave_Click copies them across.
        /// </summary>
        private GlobalConfig m_globalConfig = null;


        /// <summary>
        /// The designer code runs first so that every control exists before the icon is applied and
        /// before DlgSettings_Load binds data.
        /// </summary>
        public DlgSettings()
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);
        }



        /// <summary>
        /// Fills each combo box with key/value pairs, showing the Value and storing the Key. The
        /// working copy is created first because the SelectedIndex assignments below can raise the
        /// SelectedIndexChanged handlers, and those dereference m_globalConfig.
        /// </summary>
        private void GlobalConfigInit()
        {
            if (m_globalConfig == null)
            {
                m_globalConfig = new GlobalConfig();
            }


            //1.  RTA:Banding
            var list = new List<KeyValuePair<string, string>>();
            // The key, such as "1/3", is what RTA_Banding stores; the display text is only for the
            // list.
            list.Add(new KeyValuePair<string, string>("1", "Octave"));
            list.Add(new KeyValuePair<string, string>("1/3", "1/3 Oct"));
            list.Add(new KeyValuePair<string, string>("1/6", "1/6 Oct"));
            list.Add(new KeyValuePair<string, string>("1/12", "1/12 Oct"));
            list.Add(new KeyValuePair<string, string>("1/24", "1/24 Oct"));
            list.Add(new KeyValuePair<string, string>("1/48", "1/48 Oct"));
            cbBandingNew.DisplayMember = "Value";
            cbBandingNew.ValueMember = "Key";
            cbBandingNew.DataSource = list;
            // Index 1 ("1/3") is just a starting choice; DlgSettings_Load replaces it with the
            // stored banding.
            cbBandingNew.SelectedIndex = 1;


            //2. RTA AverageTime
            list = new List<KeyValuePair<string, string>>();//400 1000 3000  快slow 中mid 慢
            list.Add(new KeyValuePair<string, string>(Const.RTA_AverageFast, "快"));
            list.Add(new KeyValuePair<string, string>(Const.RTA_AverageMid, "中"));
            list.Add(new KeyValuePair<string, string>(Const.RTA_AverageSlow, "慢"));
            cbRTAAverageTimeNew.DisplayMember = "Value";
            cbRTAAverageTimeNew.ValueMember = "Key";
            cbRTAAverageTimeNew.DataSource = list;
            cbRTAAverageTimeNew.SelectedIndex = 0;


            //5. RTA:Peak Type
            list = new List<KeyValuePair<string, string>>();
            // Key and text are the same literal, and the handlers and tbSave_Click compare
            // SelectedValue against these exact strings.
            list.Add(new KeyValuePair<string, string>("无限", "无限"));
            list.Add(new KeyValuePair<string, string>("时限", "时限"));

            cbBoxPeakTypeNew.DisplayMember = "Value";
            cbBoxPeakTypeNew.ValueMember = "Key";
            cbBoxPeakTypeNew.DataSource = list;
            cbBoxPeakTypeNew.SelectedIndex = 0;



            //7. RTA:FreqScale
            cbBoxFreqScale.Source = new List<KeyValuePair<string, string>>();
            // This control takes a Source list rather than DataSource; its keys must match the
            // case labels in cbBoxFreqScale_SelectedChangedEvent and DlgSettings_Load.
            cbBoxFreqScale.Source.Add(new KeyValuePair<string, string>("Decade", "Decade"));
            cbBoxFreqScale.Source.Add(new KeyValuePair<string, string>("1/3 Octave", "1/3 Octave"));
            cbBoxFreqScale.Source.Add(new KeyValuePair<string, string>("Lin", "Lin"));
            cbBoxFreqScale.SelectedIndex = 1;






            //9. DataWindow:WeightingType
            list = new List<KeyValuePair<string, string>>();
            // The key ("None", "A" or "C") is stored as-is in RTA_WeightingType, so a stored value
            // outside these three matches no item when load sets SelectedValue.
            list.Add(new KeyValuePair<string, string>("None", "不计权"));
            list.Add(new KeyValuePair<string, string>("A", "A计权"));
            list.Add(new KeyValuePair<string, string>("C", "C计权"));


            cbBoxWeightingTypeNew.DisplayMember = "Value";
            cbBoxWeightingTypeNew.ValueMember = "Key";
            cbBoxWeightingTypeNew.DataSource = list;
            cbBoxWeightingTypeNew.SelectedIndex = 0;

            //8. DataWindow:WindowType
            list = new List<KeyValuePair<string, string>>();
            // These key strings must stay identical to the case labels in
            // cbBoxWindowTypeNew_SelectedIndexChanged and in the DataWindow switch in
            // DlgSettings_Load, or the enum mapping silently skips them.
            list.Add(new KeyValuePair<string, string>("None", "None"));//0
            list.Add(new KeyValuePair<string, string>("Hamming", "Hamming"));//1
            list.Add(new KeyValuePair<string, string>("Hanning", "Hanning"));//2
            list.Add(new KeyValuePair<string, string>("Rectangle", "Rectangle"));//3
            list.Add(new KeyValuePair<string, string>("Blackman", "Blackman"));//4

            cbBoxWindowTypeNew.DisplayMember = "Value";
            cbBoxWindowTypeNew.ValueMember = "Key";
            cbBoxWindowTypeNew.DataSource = list;
            // Index 2 is "Hanning" in the list above.
            cbBoxWindowTypeNew.SelectedIndex = 2;




            //11. TF:AverageTime
            list = new List<KeyValuePair<string, string>>();//500 3000 10000 快slow 中mid 慢
            list.Add(new KeyValuePair<string, string>(Const.TF_AverageFast, "快"));
            list.Add(new KeyValuePair<string, string>(Const.TF_AverageMid, "中"));
            list.Add(new KeyValuePair<string, string>(Const.TF_AverageSlow, "慢"));

            cbTFAverageTimeNew.DisplayMember = "Value";
            cbTFAverageTimeNew.ValueMember = "Key";
            cbTFAverageTimeNew.DataSource = list;
            cbTFAverageTimeNew.SelectedIndex = 0;


            //TF:PhaseSmooth
            list = new List<KeyValuePair<string, string>>();
            // "0" is the key for no smoothing; the other keys are the same fraction strings used
            // for banding.
            list.Add(new KeyValuePair<string, string>("0", "None"));
            list.Add(new KeyValuePair<string, string>("1/3", "1/3 Oct"));
            list.Add(new KeyValuePair<string, string>("1/6", "1/6 Oct"));
            list.Add(new KeyValuePair<string, string>("1/12", "1/12 Oct"));
            list.Add(new KeyValuePair<string, string>("1/24", "1/24 Oct"));
            list.Add(new KeyValuePair<string, string>("1/48", "1/48 Oct"));


            cbTFPhaseSmoothNew.DisplayMember = "Value";
            cbTFPhaseSmoothNew.ValueMember = "Key";
            cbTFPhaseSmoothNew.DataSource = list;
            cbTFPhaseSmoothNew.SelectedIndex = 1;


            //TF:OrderSmooth
            list = new List<KeyValuePair<string, string>>();
            list.Add(new KeyValuePair<string, string>("0", "None"));
            list.Add(new KeyValuePair<string, string>("1/3", "1/3 Oct"));
            list.Add(new KeyValuePair<string, string>("1/6", "1/6 Oct"));
            list.Add(new KeyValuePair<string, string>("1/12", "1/12 Oct"));
            list.Add(new KeyValuePair<string, string>("1/24", "1/24 Oct"));
            list.Add(new KeyValuePair<string, string>("1/48", "1/48 Oct"));

            cbTFOrderSmoothNew.DisplayMember = "Value";
            cbTFOrderSmoothNew.ValueMember = "Key";
            cbTFOrderSmoothNew.DataSource = list;
            cbTFOrderSmoothNew.SelectedIndex = 1;


            //混响参数
            // 1.扫频时长
            List<KeyValuePair<string, string>> RT_setFrequencyDuration = new List<KeyValuePair<string, string>>();
            // The key ("64", "128", …) is what RT_SweepDuration holds; btReverberationTime_Click
            // falls back to "64", the first key here.
            RT_setFrequencyDuration.Add(new KeyValuePair<string, string>("64", "64K 1.4s"));
            RT_setFrequencyDuration.Add(new KeyValuePair<string, string>("128", "128K 2.8s"));
            RT_setFrequencyDuration.Add(new KeyValuePair<string, string>("256", "256K 5.5s"));
            RT_setFrequencyDuration.Add(new KeyValuePair<string, string>("512", "512k 11.0s"));

            cbFrequencySweepDuration.DisplayMember = "Value";
            cbFrequencySweepDuration.ValueMember = "Key";
            cbFrequencySweepDuration.DataSource = RT_setFrequencyDuration;
            cbFrequencySweepDuration.SelectedIndex = 0;

            // 2.噪声平均时间
            List<KeyValuePair<string, string>> RT_setNoiseTime = new List<KeyValuePair<string, string>>();
            RT_setNoiseTime.Add(new KeyValuePair<string, string>(Const.RT_AverageFast, "快"));
            RT_setNoiseTime.Add(new KeyValuePair<string, string>(Const.RT_AverageMid, "中"));
            RT_setNoiseTime.Add(new KeyValuePair<string, string>(Const.RT_AverageSlow, "慢"));


            cbMeanNoiseTime.DisplayMember = "Value";
            cbMeanNoiseTime.ValueMember = "Key";
            cbMeanNoiseTime.DataSource = RT_setNoiseTime;
            cbMeanNoiseTime.SelectedIndex = 0;

        }



        ////===================================界面点击事件============================

        //毛玻璃窗体的拖拽
        private void tableLayoutPanel3_MouseDown(object sender, MouseEventArgs e)
        {
            // Records where the press landed inside the title bar, so the window keeps that offset
            // under the cursor while it moves.
            MyPoint = new Point(e.X, e.Y);
            MyDown = true;
        }
        private void tableLayoutPanel3_MouseMove(object sender, MouseEventArgs e)
        {
            if (MyDown)
            {
                // Only a left-button drag moves the window. Worked example: pressed at (10,5),
                // cursor now at screen (400,300), so DesktopLocation becomes (390,295).
                if (e.Button == MouseButtons.Left)
                {
                    Point MyPos = MousePosition;
                    MyPos.Offset(-MyPoint.X, -MyPoint.Y);
                    this.DesktopLocation = MyPos;     //设置窗体新位置
                }
            }
        }


        private void cbBandingNew_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the Key of the bound pair, such as "1/12", not the displayed "1/12
            // Oct".
            string resultValue = cbBandingNew.SelectedValue.ToString();
            m_globalConfig.RTA_Banding = resultValue;
        }


        private void cbRTAAverageTimeNew_SelectedIndexChanged(object sender, EventArgs e)
        {
            // RTA_AverageTime is an int, so the Const key string is parsed here; a key that is not
            // an integer string would make Convert.ToInt32 throw FormatException.
            m_globalConfig.RTA_AverageTime = Convert.ToInt32(cbRTAAverageTimeNew.SelectedValue.ToString());
        }



        /// <summary>
        /// Choosing 时限 shows the seconds box and its "S" label. Choosing 无限 hides them, stores 0
        /// and clears the box; clearing the box also raises tbPeakLockTime_TextChanged, which
        /// stores 0 again.
        /// </summary>
        private void cbBoxPeakTypeNew_SelectedIndexChanged(object sender, EventArgs e)
        {
            //显示或隐藏“时限”控件 
            tbPeakLockTime.Visible = cbBoxPeakTypeNew.SelectedValue.ToString() == "时限" ? true : false;
            labelZoom9.Visible = cbBoxPeakTypeNew.SelectedValue.ToString() == "时限" ? true : false;

            if (cbBoxPeakTypeNew.SelectedValue.ToString() == "无限")
            {
                m_globalConfig.RTA_PeakLockTime = 0; //表示无限 负数为不合法
                tbPeakLockTime.Text = "";
            }
        }

        /// <summary>
        /// "5" stores 5, while empty or non-numeric text stores 0, meaning unlimited. int.TryParse
        /// accepts a sign, so "-3" stores -3, and DlgSettings_Load treats any value &lt;= 0 as 无限.
        /// </summary>
        private void tbPeakLockTime_TextChanged(object sender, EventArgs e)
        {
            //数字
            if (int.TryParse(tbPeakLockTime.Text, out int result))
            {
                m_globalConfig.RTA_PeakLockTime = result;
            }
            else
            {
                m_globalConfig.RTA_PeakLockTime = 0; //表示无限 负数为不合法
            }
        }


        /// <summary>
        /// CheckedChanged fires on both the button being cleared and the one being set; only the
        /// newly checked button writes RTA_Graph.
        /// </summary>
        private void rbBar_CheckedChanged(object sender, EventArgs e)
        {
            if (rbBar.Checked)
            {
                m_globalConfig.RTA_Graph = RTAGraphType.Bar;
            }
        }

        private void rbLine_CheckedChanged(object sender, EventArgs e)
        {

            if (rbLine.Checked)
            {
                m_globalConfig.RTA_Graph = RTAGraphType.Line;
            }
        }

        private void rbBarAndLine_CheckedChanged(object sender, EventArgs e)
        {
            if (rbBarAndLine.Checked)
            {
                m_globalConfig.RTA_Graph = RTAGraphType.Both;
            }
        }

        private void cbBoxFreqScale_SelectedChangedEvent(object sender, EventArgs e)
        {
            // SelectedValue is compared against the Source keys; a value that matches no case
            // leaves RTA_Scale unchanged.
            switch (cbBoxFreqScale.SelectedValue)
            {
                case "Decade":
                    m_globalConfig.RTA_Scale = RTAScaleType.Decade;
                    break;
                case "1/3 Octave":
                    // The "1/3 Octave" entry maps to RTAScaleType.Octave; DlgSettings_Load applies
                    // the same mapping in reverse.
                    m_globalConfig.RTA_Scale = RTAScaleType.Octave;
                    break;
                case "Lin":
                    m_globalConfig.RTA_Scale = RTAScaleType.Lin;
                    break;
            }

        }




        private void cbBoxWeightingTypeNew_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_globalConfig.RTA_WeightingType = cbBoxWeightingTypeNew.SelectedValue.ToString();

        }

        private void cbBoxWindowTypeNew_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the key string to EnumDataWindow; a string that matches no case keeps the
            // previous DataWindow. This combo box is disabled in the designer, so only load-time
            // assignments normally reach here.
            string resultValue = cbBoxWindowTypeNew.SelectedValue.ToString();
            switch (resultValue)
            {
                case "None":
                    m_globalConfig.DataWindow = EnumDataWindow.WINDOW_NONE;
                    break;
                case "Blackman":
                    m_globalConfig.DataWindow = EnumDataWindow.WINDOW_BLACKMAN;
                    break;
                case "Hamming":
                    m_globalConfig.DataWindow = EnumDataWindow.WINDOW_HAMMING;
                    break;
                case "Hanning":
                    m_globalConfig.DataWindow = EnumDataWindow.WINDOW_HANNING;
                    break;
                case "Rectangle":
                    m_globalConfig.DataWindow = EnumDataWindow.WINDOW_RECTANGLE;
                    break;
            }
        }




        private void cbTFAverageTimeNew_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike RTA_AverageTime, TF_AverageTime is kept as the key string itself.
            m_globalConfig.TF_AverageTime = cbTFAverageTimeNew.SelectedValue.ToString();
        }

        private void cbTFPhaseSmoothNew_SelectedIndexChanged(object sender, EventArgs e)
        {
            string resultValue = cbTFPhaseSmoothNew.SelectedValue.ToString();

            m_globalConfig.TF_PhaseSmooth = resultValue;
        }

        private void cbTFOrderSmoothNew_SelectedIndexChanged(object sender, EventArgs e)
        {
            string resultValue = cbTFOrderSmoothNew.SelectedValue.ToString();
            m_globalConfig.TF_OrderSmooth = resultValue;

        }



        //写Json文件
        private void WriteJsonFile()
        {
            //获取程序启动目录
            var path = Application.StartupPath + "\\GlobalConfig.json";
            //判断文件是否存在，不存在则创建
            if (!File.Exists(path))
            {
                // The file is placed under Application.StartupPath and created empty if absent.
                // The serialized GlobalConfig.instance then replaces its contents, so only values
                // already saved to the shared instance are written, not the working copy.
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                fs.Close();
            }

            //将全局配置序列化为json字符文件
            File.WriteAllText(path, JsonConvert.SerializeObject(GlobalConfig.instance));
        }

        //读Json文件
        private GlobalConfig ReadJsonFile()
        {
            // Creates an empty file and returns null when none exists. Otherwise it deserializes
            // the file's JSON, and an empty or whitespace-only file also yields null from
            // Json.NET.
            var path = Application.StartupPath + "\\GlobalConfig.json";
            //判断文件是否存在，不存在则创建
            if (!File.Exists(path))
            {
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                fs.Close();

            }
            else
            {
                var jsonData = File.ReadAllText(path);
                var data = JsonConvert.DeserializeObject<GlobalConfig>(jsonData);
                return data;
            }
            return null;
        }

        /// <summary>
        /// Validates the working copy, builds the list of changed setting names, copies the working
        /// values into GlobalConfig.instance, notifies listeners and closes. Any validation failure
        /// returns early and leaves the dialog open with nothing saved.
        /// </summary>
        private void tbSave_Click(object sender, EventArgs e)
        { 

            //如果：在拳头界面，设置了声卡权限，此处用我赋值，会冲掉覆盖，导致二次弹出，不合理
            //So，不赋值，给globalconfig， 用既有值即可

            if (m_globalConfig.RTA_PeakLockTime == 0 && cbBoxPeakTypeNew.SelectedValue.ToString() == "时限")
            {
                // 时限 with no usable number would equal unlimited, so it is forced to 1 second.
                // Example: 时限 chosen with the box left empty, so TextChanged stored 0, and this
                // sets 1.
                m_globalConfig.RTA_PeakLockTime = 1;
                tbPeakLockTime.Text = "1";
            }


            // The threshold must be 100–10000 inclusive. "50" or "20000" shows the message and
            // aborts the save, while "500" is stored.
            if (float.TryParse(utbTHDThreshold.Text, out float result))
            {
                if(result < 100 || result > 10000)
                {
                    MessageForm.Show("啸叫检测阈值范围为100-10000！", false);
                    return;
                }
                else
                {
                    m_globalConfig.THDThreshold = result;
                }
            }
            else
            {
                // Text that does not parse (for example an empty box) is reset to 100 and the save
                // stops, so the user has to press 确定 again to save.
                m_globalConfig.THDThreshold = 100;
                utbTHDThreshold.Text = "100";
                return;
            }


            // Each entry holds a setting name when the working value differs from the shared
            // instance, and null otherwise. It must be built before the copy-back below, because
            // afterwards every comparison would be equal. The THD threshold change is reported
            // under the string "10". RTA_Graph, RTA_Scale, FFTPoints, AudioBits, SampleRate,
            // ChanelInfos and TF_AutoStopPlay are not compared, so changes to them are copied
            // without being reported.
            var configItems = new[]
            {
                m_globalConfig.RTA_AverageTime != GlobalConfig.instance.RTA_AverageTime ? "RTA_AverageTime" : null, //1
                m_globalConfig.RTA_Banding != GlobalConfig.instance.RTA_Banding? "RTA_Banding" : null, //2
                m_globalConfig.RTA_IsPeakStarted!=GlobalConfig.instance.RTA_IsPeakStarted?"RTA_IsPeakStarted":null,
                m_globalConfig.RTA_IsPeakLocked!=GlobalConfig.instance.RTA_IsPeakLocked?"RTA_IsPeakLocked":null,
                m_globalConfig.RTA_PeakLockTime != GlobalConfig.instance.RTA_PeakLockTime?"RTA_PeakLockTime":null,
                m_globalConfig.DataWindow!=GlobalConfig.instance.DataWindow?"RTA_WindowsType":null,
                m_globalConfig.TF_AverageTime!=GlobalConfig.instance.TF_AverageTime?"TF_AverageTime":null,
                m_globalConfig.TF_OrderSmooth!=GlobalConfig.instance.TF_OrderSmooth?"TF_OrderSmooth":null,
                m_globalConfig.TF_PhaseSmooth!=GlobalConfig.instance.TF_PhaseSmooth?"TF_PhaseSmooth":null,
                m_globalConfig.RTA_WeightingType!=GlobalConfig.instance.RTA_WeightingType?"RTA_WeightingType":null,
                m_globalConfig.IsRTACalibration!=GlobalConfig.instance.IsRTACalibration?"RTA_Calibration":null,

                m_globalConfig.THDThreshold!=GlobalConfig.instance.THDThreshold?10.ToString():null,
            };

            #region update
            // Copies the same set of fields that GlobalConfigInfoInit read in, whether or not they
            // changed.
            GlobalConfig.instance.RTA_AverageTime = m_globalConfig.RTA_AverageTime;
            GlobalConfig.instance.RTA_Banding = m_globalConfig.RTA_Banding;
            GlobalConfig.instance.RTA_IsPeakStarted = m_globalConfig.RTA_IsPeakStarted;
            GlobalConfig.instance.RTA_IsPeakLocked = m_globalConfig.RTA_IsPeakLocked;
            GlobalConfig.instance.RTA_PeakLockTime = m_globalConfig.RTA_PeakLockTime;
            GlobalConfig.instance.IsRTACalibration = m_globalConfig.IsRTACalibration;


            GlobalConfig.instance.RTA_Graph = m_globalConfig.RTA_Graph;
            GlobalConfig.instance.RTA_Scale = m_globalConfig.RTA_Scale;
            GlobalConfig.instance.RTA_WeightingType = m_globalConfig.RTA_WeightingType;

            GlobalConfig.instance.DataWindow = m_globalConfig.DataWindow;
            GlobalConfig.instance.FFTPoints = m_globalConfig.FFTPoints;

            GlobalConfig.instance.AudioBits = m_globalConfig.AudioBits;
            GlobalConfig.instance.SampleRate = m_globalConfig.SampleRate;

            GlobalConfig.instance.ChanelInfos = m_globalConfig.ChanelInfos;

            GlobalConfig.instance.TF_AverageTime = m_globalConfig.TF_AverageTime;
            GlobalConfig.instance.TF_PhaseSmooth = m_globalConfig.TF_PhaseSmooth;
            GlobalConfig.instance.TF_OrderSmooth = m_globalConfig.TF_OrderSmooth;
            GlobalConfig.instance.TF_AutoStopPlay = m_globalConfig.TF_AutoStopPlay;


            GlobalConfig.instance.THDThreshold = m_globalConfig.THDThreshold;

            // Listeners receive the full array, including null entries for unchanged settings,
            // after the shared instance already holds the new values.
            GlobalConfig.instance.InvokeConfigChange(configItems);


            //关闭对话框
            this.Close();


            #endregion
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            // Closes without copying anything, so edits made to the working copy are discarded.
            this.Close();
        }
        /// <summary>
        /// Fills the working copy from GlobalConfig.instance, field by field. The sound-card flag
        /// and the RT_ reverberation fields are not part of it, because those tabs read and write
        /// the shared instance directly.
        /// </summary>
        private void GlobalConfigInfoInit()
        {
            if (m_globalConfig == null)
            {
                m_globalConfig = new GlobalConfig();
            }
            //1.  RTA:Banding
            m_globalConfig.RTA_AverageTime = GlobalConfig.instance.RTA_AverageTime;
            m_globalConfig.RTA_Banding = GlobalConfig.instance.RTA_Banding;
            m_globalConfig.RTA_IsPeakStarted = GlobalConfig.instance.RTA_IsPeakStarted;
            m_globalConfig.RTA_IsPeakLocked = GlobalConfig.instance.RTA_IsPeakLocked;
            m_globalConfig.RTA_PeakLockTime = GlobalConfig.instance.RTA_PeakLockTime;


            m_globalConfig.RTA_Graph = GlobalConfig.instance.RTA_Graph;
            m_globalConfig.RTA_Scale = GlobalConfig.instance.RTA_Scale;
            m_globalConfig.RTA_WeightingType = GlobalConfig.instance.RTA_WeightingType;
            m_globalConfig.IsRTACalibration = GlobalConfig.instance.IsRTACalibration;


            m_globalConfig.DataWindow = GlobalConfig.instance.DataWindow;
            m_globalConfig.FFTPoints = GlobalConfig.instance.FFTPoints;

            m_globalConfig.AudioBits = GlobalConfig.instance.AudioBits;
            m_globalConfig.SampleRate = GlobalConfig.instance.SampleRate;

            m_globalConfig.ChanelInfos = GlobalConfig.instance.ChanelInfos;

            m_globalConfig.TF_AverageTime = GlobalConfig.instance.TF_AverageTime;
            m_globalConfig.TF_PhaseSmooth = GlobalConfig.instance.TF_PhaseSmooth;
            m_globalConfig.TF_OrderSmooth = GlobalConfig.instance.TF_OrderSmooth;
            m_globalConfig.TF_AutoStopPlay = GlobalConfig.instance.TF_AutoStopPlay;
            m_globalConfig.THDThreshold = GlobalConfig.instance.THDThreshold;

        }

        /// <summary>
        /// Order matters here. GlobalConfigInit binds the lists and picks default items,
        /// GlobalConfigInfoInit then overwrites the copy with the shared values, and the controls
        /// are set from the copy last. Each control assignment below can re-raise its handler,
        /// which writes the same value back into m_globalConfig.
        /// </summary>
        private void DlgSettings_Load(object sender, EventArgs e)
        {
            // Removes the sound-card tab from the tab control before binding; its radio buttons
            // are still set further down.
            this.uiTabControl1.TabPages.Remove(this.tabPage1);

            GlobalConfigInit();

            //赋值
            GlobalConfigInfoInit();

            //配置信息为空  为了不影响其他程序
            if (m_globalConfig == null)
            {
                return;
            }

            // Setting SelectedValue picks the item whose Key equals the stored string; a string
            // with no matching key selects nothing.
            cbBandingNew.SelectedValue = m_globalConfig.RTA_Banding;

            cbRTAAverageTimeNew.SelectedValue = m_globalConfig.RTA_AverageTime.ToString();

            switchPeakTrack.Active = m_globalConfig.RTA_IsPeakStarted;

            switchPeakLock.Active = m_globalConfig.RTA_IsPeakLocked;

            switchRTACalibration.Active = m_globalConfig.IsRTACalibration;

            // A lock time of 0 or less shows 无限, and a positive time shows 时限 with the number in
            // the box. Example: 5 selects 时限 and writes "5", which TextChanged parses straight
            // back to 5.
            if (m_globalConfig.RTA_PeakLockTime <= 0)
            {
                cbBoxPeakTypeNew.SelectedValue = "无限";
            }
            else
            {
                cbBoxPeakTypeNew.SelectedValue = "时限";
                tbPeakLockTime.Text = m_globalConfig.RTA_PeakLockTime.ToString();
            }

            switch (m_globalConfig.RTA_Graph)
            {
                case RTAGraphType.Bar:
                    rbBar.Checked = true;
                    break;
                case RTAGraphType.Line:
                    rbLine.Checked = true;
                    break;
                case RTAGraphType.Both:
                    rbBarAndLine.Checked = true;
                    break;
            }


            switch (m_globalConfig.RTA_Scale)
            {
                case RTAScaleType.Decade:
                    cbBoxFreqScale.SelectedValue = "Decade";
                    break;
                case RTAScaleType.Octave:
                    cbBoxFreqScale.SelectedValue = "1/3 Octave";
                    break;
                case RTAScaleType.Lin:
                    cbBoxFreqScale.SelectedValue = "Lin";
                    break;
            }
            cbBoxWeightingTypeNew.SelectedValue = m_globalConfig.RTA_WeightingType;

            switch (m_globalConfig.DataWindow)
            {
                case EnumDataWindow.WINDOW_NONE:
                    cbBoxWindowTypeNew.SelectedValue = "None";
                    break;
                case EnumDataWindow.WINDOW_BLACKMAN:
                    cbBoxWindowTypeNew.SelectedValue = "Blackman";
                    break;
                case EnumDataWindow.WINDOW_HAMMING:
                    cbBoxWindowTypeNew.SelectedValue = "Hamming";
                    break;
                case EnumDataWindow.WINDOW_HANNING:
                    cbBoxWindowTypeNew.SelectedValue = "Hanning";
                    break;
                case EnumDataWindow.WINDOW_RECTANGLE:
                    cbBoxWindowTypeNew.SelectedValue = "Rectangle";
                    break;
            }
            // Any stored TF_AverageTime other than these three strings falls back to "500" before
            // it is used to select an item.
            if (m_globalConfig.TF_AverageTime != "500" && m_globalConfig.TF_AverageTime != "3000"
                && m_globalConfig.TF_AverageTime != "10000")
            {
                m_globalConfig.TF_AverageTime = "500";
            }
            cbTFAverageTimeNew.SelectedValue = m_globalConfig.TF_AverageTime.ToString();

            cbTFPhaseSmoothNew.SelectedValue = m_globalConfig.TF_PhaseSmooth;
            cbTFOrderSmoothNew.SelectedValue = m_globalConfig.TF_OrderSmooth;
            SwitchAutoStopPlay.Active = m_globalConfig.TF_AutoStopPlay;

            // Reads the flag from the shared instance, not the working copy, because only
            // btnASIO_Click writes it.
            if (GlobalConfig.instance.IsSoundCardAsio)
            {
                rbASIO.Checked = true;
                rbWAVE.Checked = false;
            }
            else
            {
                rbASIO.Checked = false;
                rbWAVE.Checked = true;
            }

            //混响参数设置
            // 1.扫频时长
            cbFrequencySweepDuration.SelectedValue = GlobalConfig.instance.RT_SweepDuration;

            // 2.噪声平均时间
            cbMeanNoiseTime.SelectedValue = GlobalConfig.instance.RT_NoiseAverageTime;

            // 3.设置信噪比阈值
            if(GlobalConfig.instance.RT_SignalThreshold == GlobalConfig.RT_Threshold.T20)
            {
                // Any stored threshold other than T20 shows T30 as selected.
                rbT20.Checked = true;
                rbT30.Checked = false;
            }
            else
            {
                rbT20.Checked = false;
                rbT30.Checked = true;
            }

            //阈值检测处理
            utbTHDThreshold.Text = m_globalConfig.THDThreshold.ToString();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Closes the dialog without copying anything, the same as btClose_Click.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void switchPeakTrack_ValueChanged(object sender, bool value)
        {
            // Reads Active from the switch rather than the value argument; both give the switch's
            // new state.
            m_globalConfig.RTA_IsPeakStarted = switchPeakTrack.Active;
        }

        /// <summary>
        /// Despite its name, this is switchPeakLock's ValueChanged handler, as wired in the
        /// designer.
        /// </summary>
        private void uiSwitch1_ValueChanged(object sender, bool value)
        {
            m_globalConfig.RTA_IsPeakLocked = switchPeakLock.Active;
        }

        private void switchRTACalibration_ValueChanged(object sender, bool value)
        {
            // This switch and its label are hidden in the designer, so only the load-time
            // assignment normally changes it.
            m_globalConfig.IsRTACalibration = switchRTACalibration.Active;
        }

        private void pbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes the sound-card choice straight to GlobalConfig.instance and closes, with no entry
        /// passed to InvokeConfigChange.
        /// </summary>
        private void btnASIO_Click(object sender, EventArgs e)
        {

            GlobalConfig.instance.IsSoundCardAsio = rbASIO.Checked;
            this.Close();
        }

        /// <summary>
        /// Saves the reverberation settings straight to GlobalConfig.instance, without going
        /// through the working copy or change notification, then closes.
        /// </summary>
        private void btReverberationTime_Click(object sender, EventArgs e)
        {
            if (cbFrequencySweepDuration.SelectedValue == null)
            {
                // With nothing selected, the first sweep key is selected so that ToString below
                // has a value to read.
                cbFrequencySweepDuration.SelectedValue = "64";
            }
            GlobalConfig.instance.RT_SweepDuration = cbFrequencySweepDuration.SelectedValue.ToString();


            if(cbMeanNoiseTime.SelectedValue == null)
            {
                // With nothing selected, "400" is assigned as the fallback noise-averaging key
                // before it is read back.
                cbMeanNoiseTime.SelectedValue = "400";
            }
            GlobalConfig.instance.RT_NoiseAverageTime = cbMeanNoiseTime.SelectedValue.ToString();

            
            // The two radio buttons act as a pair, so anything other than T20 being checked saves
            // T30.
            if (rbT20.Checked)
            {
                GlobalConfig.instance.RT_SignalThreshold = GlobalConfig.RT_Threshold.T20;
            }
            else
            {
                GlobalConfig.instance.RT_SignalThreshold = GlobalConfig.RT_Threshold.T30;
            }

            this.Close();
        }

        private void utbTHDThreshold_TextChanged(object sender, EventArgs e)
        {
            // The pattern also matches an empty string, so clearing the box passes the regex,
            // fails the parse and is reset to "100". Any text with a non-digit, such as "1a", is
            // reset the same way. Writing Text re-raises this handler, but "100" then parses and
            // returns, which ends the recursion.
            Regex validate = new Regex(@"^[0-9]*$");
            if (validate.IsMatch(utbTHDThreshold.Text))
            {
                // Digit-only text such as "50" or "99999" is accepted here; the 100–10000 range is
                // enforced only in tbSave_Click.
                if (float.TryParse(utbTHDThreshold.Text, out float result))
                {
                    return;
                }
                else
                {
                    utbTHDThreshold.Text = "100";
                }

            }
            else
            {
                utbTHDThreshold.Text = "100";
            }

        }

        private void SwitchAutoStopPlay_ValueChanged(object sender, bool value)
        {
            // Stored only in the working copy; tbSave_Click copies it to the shared instance but
            // does not list it in configItems.
            m_globalConfig.TF_AutoStopPlay = SwitchAutoStopPlay.Active;
        }

    }
}

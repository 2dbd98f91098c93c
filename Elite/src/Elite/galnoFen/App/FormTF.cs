/*
 * Runs a maximized transfer-function window with a phase chart, a magnitude chart, a strip of
 * measurement channels and a panel of saved capture controls. The constructor builds the charts
 * and combo boxes, subscribes to the global config change event, adds a shift-click filter on the
 * capture panel and stores itself as the static Instance. Init is a separate step: it starts a 100
 * ms timer and a background paint thread, then sets up the first channel control from the selected
 * input channels and the current combo selections. The paint loop keeps going while the running
 * field is true.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Elite.galnoFen.App.UCControl;
using static Elite.galnoFen.Business.GlobalConfig;
using Elite.galnoFen.Business;
using eliteExtControl;
using Elite.galnoFen.App.Utility;
using Sunny.UI;
using Elite.galnoFen.Common;

namespace Elite.galnoFen.App
{ 
    public partial class FormTF : Form
    {
        /// <summary>
        /// InitializeComponent must run first, because every later step reads designer controls
        /// such as ChartPhase, cbAverage and plCapList. isSSQE is only stored, and that happens at
        /// the very end.
        /// </summary>
        public FormTF(bool isSSQE = false)
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);
            // The maximum size is capped at the working area of the form's screen, so maximizing
            // fills that area and does not cover the taskbar.
            this.MaximumSize = new System.Drawing.Size(Screen.GetWorkingArea(this).Width,
                                                        Screen.GetWorkingArea(this).Height);
            this.WindowState = FormWindowState.Maximized;
            btMaximum.BackgroundImage = Elite.galnoFen.App.Properties.Resources.maximum;

            LoadCaptureList();

            // The constructor subscribes here, and AddGlobalConfig subscribes again. Each
            // subscription adds one more call of OnConfigChange per change, so AddGlobalConfig is
            // meant to follow DelGlobalConfig.
            GlobalConfig.instance.OnConfigChange += OnConfigChange;
            // Both charts are cleared before the Initialize calls, so only the series those
            // methods add will exist.
            ChartPhase.Series.Clear();
            ChartMagnitude.Series.Clear();
            InitComboBox();
            InitializeChartPhase();
            InitializeChartMagnitude();
            // The wheel handler is attached to the form itself, not to ChartMagnitude, so wheel
            // events on the form reach it.
            this.MouseWheel += ChartMagnitude_MouseWheel;
            uiToolTip1.SetToolTip(UITipOfDelayCalculator, m_phaseDelayToolTip);

            // Only one static reference is kept, so a form built later replaces an earlier one as
            // Instance.
            _instance = this;

            // The filter watches the capture list's inner panel and raises ShiftSelectEvent with
            // the controls to select.
            shiftMessageFilter = new ShiftMessageFilter(plCapList.Panel);
            shiftMessageFilter.ShiftSelectEvent += ShiftMessageFilter_ShiftSelectEvent;

            m_isSoundEvaluation = isSSQE;
        }

        /// <summary>
        /// The args must be MyEventCtrlArgs and every control in the capture panel must be a
        /// UCTFCaptureListNew, or the casts throw. The result is an exact selection: all captures
        /// are cleared first, then only those in Param1 are selected. If Param1 is empty, nothing
        /// stays selected.
        /// </summary>
        private void ShiftMessageFilter_ShiftSelectEvent(object sender, EventArgs e)
        {
            MyEventCtrlArgs e2 = (MyEventCtrlArgs)e;
            
            foreach (Control item in this.plCapList.Panel.Controls)
            {
                ((UCTFCaptureListNew)item).Selected = false;
            }
            foreach (Control item in e2.Param1)
            {
                ((UCTFCaptureListNew)item).Selected = true;
            }
        }

        private void InitComboBox()
        {
            // In each list the Key is the stored value (ValueMember) and the Value is the text
            // shown. The averaging choices display fast, medium and slow.
            List<KeyValuePair<string, string>> init = new List<KeyValuePair<string, string>>();
            init.Add(new KeyValuePair<string, string>(Const.TF_AverageFast, "快"));
            init.Add(new KeyValuePair<string, string>(Const.TF_AverageMid, "中"));
            init.Add(new KeyValuePair<string, string>(Const.TF_AverageSlow, "慢"));

            cbAverage.DisplayMember = "Value";
            cbAverage.ValueMember = "Key";
            cbAverage.DataSource = init;

            // Each combo gets its own list instance, so the two smoothing boxes do not share a
            // data source or its current position. Key "0" is shown as "None".
            init = new List<KeyValuePair<string, string>>();
            init.Add(new KeyValuePair<string, string>("0", "None"));
            init.Add(new KeyValuePair<string, string>("1/3", "1/3"));
            init.Add(new KeyValuePair<string, string>("1/6", "1/6"));
            init.Add(new KeyValuePair<string, string>("1/12", "1/12"));
            init.Add(new KeyValuePair<string, string>("1/24", "1/24"));
            init.Add(new KeyValuePair<string, string>("1/48", "1/48"));

            cbPhaseSmooth.DisplayMember = "Value";
            cbPhaseSmooth.ValueMember = "Key";
            cbPhaseSmooth.DataSource = init;

            init = new List<KeyValuePair<string, string>>();
            init.Add(new KeyValuePair<string, string>("0", "None"));
            init.Add(new KeyValuePair<string, string>("1/3", "1/3"));
            init.Add(new KeyValuePair<string, string>("1/6", "1/6"));
            init.Add(new KeyValuePair<string, string>("1/12", "1/12"));
            init.Add(new KeyValuePair<string, string>("1/24", "1/24"));
            init.Add(new KeyValuePair<string, string>("1/48", "1/48"));

            cbMagSmooth.DisplayMember = "Value";
            cbMagSmooth.ValueMember = "Key";
            cbMagSmooth.DataSource = init;

            // Any stored averaging time other than "500", "3000" or "10000" is rewritten to "500"
            // in the global config before it is applied. For example, "2000" becomes "500".
            if (Elite.galnoFen.Business.GlobalConfig.instance.TF_AverageTime!= "500" 
                && Elite.galnoFen.Business.GlobalConfig.instance.TF_AverageTime != "3000"
                && Elite.galnoFen.Business.GlobalConfig.instance.TF_AverageTime != "10000"
                )
            {
                Elite.galnoFen.Business.GlobalConfig.instance.TF_AverageTime = "500";
            }
            // Selection is by key. This only works after DataSource has been set above, and a
            // saved smoothing key that matches no item leaves that box without the saved choice.
            cbAverage.SelectedValue = Elite.galnoFen.Business.GlobalConfig.instance.TF_AverageTime;
            cbPhaseSmooth.SelectedValue = Elite.galnoFen.Business.GlobalConfig.instance.TF_PhaseSmooth;
            cbMagSmooth.SelectedValue = Elite.galnoFen.Business. GlobalConfig.instance.TF_OrderSmooth;
            cbSignal.SelectedIndex = 0;
        }

        private static FormTF _instance = null;
        public static FormTF Instance
        {
            get
            {
                return _instance;
            }
        }

        private ShiftMessageFilter shiftMessageFilter;

        /// <summary>
        /// This pairs with DelGlobalConfig, which detaches the same handler. Calling it twice
        /// without a removal makes OnConfigChange run twice per change.
        /// </summary>
        public void AddGlobalConfig()
        {
            GlobalConfig.instance.OnConfigChange += OnConfigChange;
        }

        public void DelGlobalConfig()
        {
            if (GlobalConfig.instance.OnConfigChange != null)
                GlobalConfig.instance.OnConfigChange -= OnConfigChange;
        }

        /// <summary>
        /// This is the runtime start-up and must be called once after construction. Calling it
        /// again would start a second timer and paint thread and add UCTFChannelNew1 to
        /// ListOfChannels twice.
        /// </summary>
        private void Init()
        {
            // Due time 0 makes TimerCallBack fire at once, then every 100 ms on a thread-pool
            // thread, so it runs beside the UI thread.
            timerRender = new System.Threading.Timer(TimerCallBack, null, 0, 100);
            // The thread is a background thread, so it does not keep the process alive. It stops
            // on its own only when running turns false.
            ThreadMousePointPaint = new Thread(() => { paint(); }) { IsBackground = true };
            ThreadMousePointPaint.Start();

            List<KeyValuePair<string, string>> channelSource = new List<KeyValuePair<string, string>>();
            // Only channels that are both selected and marked IsIn become choices. Each keeps its
            // DeviceChannelNO as the key and shows "channel N" as its label.
            foreach (ChanelInfo info in GlobalConfig.instance.ChanelInfos)
            {
                if (info.IsSelected && info.IsIn)
                {
                    channelSource.Add(new KeyValuePair<string, string>(info.DeviceChannelNO, string.Format("通道{0}", info.ChannelNO)));
                }
            }
            // The same list serves as both the measurement and the reference source, so both
            // pickers offer the same channels.
            UCTFChannelNew1.MeasureChannelSource = channelSource;
            UCTFChannelNew1.RefChannelSource = channelSource;
            UCTFChannelNew1.SetChannelIndex(0, 1);
            UCTFChannelNew1.ChannelTFInfo.Name = lbName.Text;
            // At least one input audio card must be selected. Otherwise FirstOrDefault returns
            // null and reading DeviceName throws.
            UCTFChannelNew1.ChannelTFInfo.SoundDeviceName = GlobalConfig.instance.InputAudioCard.FirstOrDefault(t => t.IsSelected).DeviceName;
            // The averaging combo's selected key string is parsed as the duration. For example, a
            // key of "3000" gives 3000f.
            UCTFChannelNew1.ChannelTFInfo.Duration = Convert.ToSingle(cbAverage.SelectedValue);
            UCTFChannelNew1.PhaseOctave = GetBandingValue(cbPhaseSmooth.SelectedText);
            UCTFChannelNew1.FrequencyOctave = GetBandingValue(cbMagSmooth.SelectedText);
            // The first channel becomes the last-selected control, the first entry in
            // ListOfChannels and the visible one.
            LastSelectedCtrl = UCTFChannelNew1;
            ListOfChannels.Add(UCTFChannelNew1);
            SetCurrentChannelVisible(true);
            // The first default color is shared by the channel curve and its start/stop button, so
            // the two match.
            UCTFChannelNew1.ChannelColor = DefaultColorList[0];
            btnStartOrStopChannel.BackColor = DefaultColorList[0];

            // The dB offset found for the channel's name is recorded again under that same name.
            int offset = GetDBOffset(UCTFChannelNew1.ChannelTFInfo.Name);
            AddDBOffset(UCTFChannelNew1.ChannelTFInfo.Name, offset);
        }

        /// <summary>
        /// The loop paces mouse-point drawing to one pass per 300 ms. It waits for each
        /// MousePointPaint call to finish, then sleeps for what is left of the period. For example,
        /// a 120 ms pass sleeps 180 ms, and a 350 ms pass does not sleep.
        /// </summary>
        private void paint()
        {
            while (running)
            {
                try
                {
                    DateTime start = DateTime.Now;
                    IAsyncResult result = MousePointPaint();
                    result.AsyncWaitHandle.WaitOne();
                    TimeSpan elapsed = DateTime.Now - start;
                    int wait = 300 - (int)elapsed.TotalMilliseconds;
                    if (wait > 0)
                    {
                        Thread.Sleep(wait);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and the loop goes on with the next pass, so one failed
                    // draw does not end the thread.
                    Serilog.Log.Error(string.Format("FormTF.cs/paint() Exception:{0}{1}", Environment.NewLine, ex));
                }
            }
        }

        /// <summary>
        /// Sets up the phase chart's first chart area and adds two series: a one-point "init"
        /// series and the empty Phase series.
        /// </summary>
        private void InitializeChartPhase()
        {
            ChartArea area = ChartPhase.ChartAreas[0];
            // Scrollbars on both axes are drawn outside the plot area. The Y scrollbar is 20
            // pixels thick.
            area.AxisX.ScrollBar.Enabled = true;
            area.AxisX.ScrollBar.IsPositionedInside = false;
            area.AxisY.ScrollBar.Enabled = true;
            area.AxisY.ScrollBar.Size = 20;
            area.AxisY.ScrollBar.IsPositionedInside = false;
            // Users cannot drag a selection range. The cursor lines are gray on X and transparent
            // on Y, so only a vertical cursor line can be seen.
            area.CursorX.IsUserSelectionEnabled = false;
            area.CursorY.IsUserSelectionEnabled = false;
            area.CursorX.LineColor = Color.Gray;
            area.CursorY.LineColor = Color.Transparent;
            area.BackColor = Color.FromArgb(19, 21, 27);

            // Phase is wrapped to a fixed range from -180° to 180°, with labels every 30°.
            Axis axisY = area.AxisY;
            axisY.MajorGrid.LineColor = MajorLineColor;
            axisY.LabelStyle.ForeColor = ChartLabelForeColor;
            axisY.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            axisY.Interval = 30;
            axisY.Minimum = -180;
            axisY.Maximum = 180;
            axisY.MinorGrid.Enabled = false;
            axisY.MinorTickMark.Enabled = false;
            axisY.MajorTickMark.Enabled = false;
            axisY.LabelStyle.Format = "{0}°";

            // The right-hand axis repeats the left one, so degree labels appear on both sides.
            Axis axisY2 = area.AxisY2;
            axisY2.Enabled = AxisEnabled.True;
            axisY2.MajorGrid.LineColor = MajorLineColor;
            axisY2.LabelStyle.ForeColor = ChartLabelForeColor;
            axisY2.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            axisY2.Interval = 30;
            axisY2.Minimum = -180;
            axisY2.Maximum = 180;
            axisY2.MinorGrid.Enabled = false;
            axisY2.MinorTickMark.Enabled = false;
            axisY2.MajorTickMark.Enabled = false;
            axisY2.LabelStyle.Format = "{0}°";

            // The X axis is a position scale, not hertz. Its range depends on the length of
            // OctaveBand.AxisXTick: it runs from 1.322 to that length minus 1.678, with grid lines
            // every 0.333.
            Axis axisX = area.AxisX;
            axisX.Interval = 0.1;
            axisX.Minimum = 1.322;
            axisX.Maximum = OctaveBand.AxisXTick.Length - 1.678;
            axisX.MinorGrid.Enabled = false;
            axisX.MajorTickMark.Enabled = false;
            axisX.MajorGrid.Enabled = true;
            axisX.MajorGrid.Interval = 0.333;
            axisX.MajorGrid.LineColor = MajorLineColor;
            axisX.LabelStyle.ForeColor = ChartLabelForeColor;
            axisX.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            axisX.IsLabelAutoFit = false;

            // Frequency text comes from custom labels. Label i is placed at ToPosition i*2, so "8"
            // sits at 0, "1k" (i=7) at 14 and "32k" (i=12) at 24.
            string[] labels = new string[] { "8", "16", "31.5", "63", "125", "250", "500", "1k", "2k", "4k", "8k", "16k", "32k" };
            for (int i = 0; i < labels.Length; i++)
            {
                CustomLabel label = new CustomLabel();
                label.GridTicks = GridTickTypes.TickMark;
                label.ToPosition = i * 2;
                label.Text = labels[i];
                axisX.CustomLabels.Add(label);
            }

            // The series list is cleared again here, so this method can run on its own without
            // leaving duplicate series.
            ChartPhase.Series.Clear();
            Series initSeries = new Series("init");
            initSeries.ChartType = SeriesChartType.FastLine;
            initSeries.Color = Color.Black;
            // The black init series holds a single point at (1, 0), so the area has a series with
            // data before any phase is plotted.
            initSeries.Points.Add(new DataPoint(1, 0));
            ChartPhase.Series.Add(initSeries);

            // The phase series is added second, under PhaseLineName, and starts with no points.
            Series phaseSeries = new Series(PhaseLineName);
            phaseSeries.ChartType = SeriesChartType.FastLine;
            ChartPhase.Series.Add(phaseSeries);
        }

        /// <summary>
        /// Tooltip text for the delay calculator button. It says delay calculation needs two curves
        /// selected in the middle display area.
        /// </summary>
        private const string m_phaseDelayToolTip = "延时计算功能开启条件：\r\n1.选择两条曲线在中间显示区";
        private const string PhaseLineName = "Phase";
        private const string FrequencyLineName = "Frequency";
        private const string CoherenceLineName = "Coherence";
        /// <summary>
        /// Both colors are ARGB. Grid lines are a faint gray with alpha 20, and axis labels are
        /// white with alpha 184.
        /// </summary>
        private Color MajorLineColor = Color.FromArgb(20, 185, 185, 185);
        private Color ChartLabelForeColor = Color.FromArgb(184, 255, 255, 255);
        private System.Threading.Timer timerRender;
        private Thread ThreadMousePointPaint;
        public static Point MyPoint;
        private bool m_isSoundEvaluation = false;

        /// <summary>
        /// These properties are recomputed from the smoothing combos on every read and do not hold
        /// a cached value.
        /// </summary>
        public int m_measureOctave { get { return GetBandingValue(cbMagSmooth.SelectedText); } }
        public int m_phaseOctave { get { return GetBandingValue(cbPhaseSmooth.SelectedText); } }

        /// <summary>
        /// The dB offset fields come as a group: a single offset, a Hashtable of offsets, and a
        /// mutex that can guard access to that table from more than one thread.
        /// </summary>
        private int FrequencyDbOffset = 0;
        private Hashtable FrequencyDbOffsetList = new Hashtable();
        private System.Threading.Mutex dBOffsetMutex = new System.Threading.Mutex();

        private object LastSelectedCtrl = null;

        public TFProcessedComputeInfo TFComputeInfo = null;
        private bool CurrentChannelRunning = false;
        private bool CurrentChannelVisble = true;
        private int CursorAtX = -1;
        private bool MyDown = false;
        public SignalGeneratorProcess TF_signalGeneratorProcess;
        private UCTFCaptureListNew LastSelectedCapture = null;
        private List<UCTFChannelNew> ListOfChannels = new List<UCTFChannelNew>();
        /// <summary>
        /// The capture limit matches the number of entries in DefaultColorList, which holds 10
        /// colors.
        /// </summary>
        private int MaxSelectedCapture = 10;
        private List<UCTFCaptureListNew> ListOfCapture = new List<UCTFCaptureListNew>();
        private List<UCTFCaptureListNew> ListOfSelectedCapture = new List<UCTFCaptureListNew>();
        private List<String> ClickTFChannel = new List<String>();
        /// <summary>
        /// Index 0 is the first channel's color and is written as "#06BF8D". The other entries are
        /// written with a "0x" prefix.
        /// </summary>
        private List<Color> DefaultColorList = new List<Color>() {
            System.Drawing.ColorTranslator.FromHtml("#06BF8D"),
            System.Drawing.ColorTranslator.FromHtml("0xF70A90"),
            System.Drawing.ColorTranslator.FromHtml("0xE79800"),
            System.Drawing.ColorTranslator.FromHtml("0xE7D000"),
            System.Drawing.ColorTranslator.FromHtml("0x0078E7"),
            System.Drawing.ColorTranslator.FromHtml("0x2000E7"),
            System.Drawing.ColorTranslator.FromHtml("0x9D00E7"),
            System.Drawing.ColorTranslator.FromHtml("0xE7006F"),
            System.Drawing.ColorTranslator.FromHtml("0x00D9E7"),
            System.Drawing.ColorTranslator.FromHtml("0x66E700"),
        };
        public bool m_isStartRename = false;

        /// <summary>
        /// The paint loop checks this flag on every pass. Setting it to false ends the loop after
        /// the current pass.
        /// </summary>
        private bool running = true;
        private int m_tfYRange = 0;
        /// <summary>
        /// 通道延时值
        /// </summary>
        private float m_delay = 0;
        /// <summary>
        /// 反向通道延时值
        /// 注：有2个通道才运算
        /// </summary>
        private float m_reDelay = 0;
        /// <summary>
        /// 相关性 forward
        /// </summary>
        private bool m_forwardCheck = false;
        /// <summary>
        /// 相关性 reverse
        /// </summary>
        private bool m_reverseCheck = false;

        /// <summary>
        /// 相关性
        /// </summary>
        private TFComputeInfo CouplingInfoForward = null;
        private TFComputeInfo CouplingInfoReverse = null;


        private TFCaptureNameRules m_captureNameRules = new TFCaptureNameRules();

        #region m_isMouseDown
        //点击左键时为true，鼠标抬起时为false
        private bool IsMouseDown = false;
        #endregion

        #region 记录鼠标坐标
        /// <summary>
        /// Holds the point of the last mouse-down. It starts at Point.Empty, which is (0, 0).
        /// </summary>
        private Point MouseDownPoint = Point.Empty;
        #endregion

        #region 数据源的上一个起始位置
        /// <summary>
        /// Starts at 0.
        /// </summary>
        private int startLocation = 0;
        #endregion

        /// <summary>
        /// The fields below are the form's controls. The constructor and the setup methods use them
        /// only after InitializeComponent has run.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel2;
        private UITitlePanel uiTitlePanel1;
        private TableLayoutPanel tableLayoutPanel3;
        private UITitlePanel uiTitlePanel3;
        private UITitlePanel uiTitlePanel2;
        private Label label2;
        private UIComboBox cbMagSmooth;
        private Label label3;
        private UIComboBox cbPhaseSmooth;
        private Label label1;
        private UIComboBox cbAverage;
        private TableLayoutPanel tableLayoutPanel4;
        private UISwitch btnSignalSwitch;
        private UIComboBox cbSignal;
        private UITextBox tbSignalLevel;
        private UIButton btnSignalDec;
        private UIButton btnSignalAdd;
        private Chart ChartMagnitude;
        private Label label4;
        private UIContextMenuStrip uiContextMenuStrip1;
        private ToolStripMenuItem Detail;
        private ToolStripMenuItem RealTimeAverage;
        private ToolStripMenuItem SetColor;
        private ToolStripMenuItem Delete;
        private UIButton btnCapture;
        private Label lbCursorFre;
        private TableLayoutPanel tableLayoutPanel5;
        private Label lbCursorCoherence;
        private Label lbCursorPhase;
        private Label lbCursorMagnitude;
        private ContextMenuStrip muCaptureList;
        private ToolStripMenuItem miDetail;
        private ToolStripMenuItem miRename;
        private ToolStripMenuItem miSaveAs;
        private ToolStripMenuItem miFileLocation;
        private ToolStripMenuItem miCaptureDelete;
        private Label label5;
        private Label label6;
        private Panel panel1;
        private Label lbdB;
        private UIButton btndBAdd;
        private UIButton btndBReduce;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btClose;
        private Button btMaximum;
        private Button btMinimum;
        private Label label7;
        private Chart ChartPhase;
        private ToolStripMenuItem miExportData;
        private TableLayoutPanel tableLayoutPanel6;
        private PanelBuffered panelBuffered1;
        private UIButton uiButton1;
        private UIPanel uiPanel1;
        private UIPanel uiPanel2;
        private UISymbolButton UITipOfDelayCalculator;
        private Label label8;
        private UIToolTip uiToolTip1;
        private UISwitch btnDelayEnable;
        private UCTFChannelNew UCTFChannelNew1;
        private UIImageButton btnStartOrStopChannel;
        private Label lbName;
        private PictureBox pbCurrentVisible;
        private ToolStripMenuItem miAverage;
        private ToolStripMenuItem miHide;
        private UIContextMenuStrip uiContextMenuStrip2;
        private ToolStripMenuItem SetEngineColor;
        private UIPanel PanelDelayCalculator;
        private Label label10;
        private UIButton btnAutoDelay;
        private UIButton btnManualDelay;
        private UITextBox tbEndHz;
        private UITextBox tbStartHz;
        private Label label13;
        private UIImageButton btnStartCalculateDelay;
        private Label label12;
        private Label label11;
        private Label lbDelayDescribe;
        private ToolStripMenuItem ReName;
        private UIComboBox cbSelectedSeries;
        private FolderBrowserDialog dlgFolder;
        private ToolStripMenuItem miSetColor;
        private ToolStripMenuItem miImportData;
        private Label label9;
        private UISwitch btnCoherenceEnabled;
        private PictureBox pbReverseSave;
        private PictureBox pbForwardSave;
        private PictureBox pbReverse;
        private PictureBox pbForward;
        private Label lbReDelayDescribe;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem miImportDataPanel;
        private ToolStripMenuItem miHidePanel;
        private TextBox txtName;
        private PictureBox pbIcon;
        private Label lbCompression;
        private UIPanel uiPanel3;
        private UISwitch switchNameRules;
        private Label label14;
        private UIImageButton btnNameRules;
        private Panel panel2;
        private UCNewPanel plCapList;
        private ToolStripMenuItem miExportFIR;
    }
}
